/*
 * Declares message types, each a BTXMessage with one part named part at index 0. Each constructor
 * calls __CreatePartWrappers, which creates that part and registers it with the base message
 * through AddPart, so the field and the base's part list hold the same object. The MessageType
 * attributes bind each message to its schema class, its part wrapper type and a namespace#root
 * string. The part wrapper classes only pass the owning message, name and index through to Part.
 */
namespace Ixviro.MessageBroker.Orchestrations {
    
    
    /// <summary>
    /// The trailing string is the namespace#root that names the document type of the part.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.MessageType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "Ixviro.MessageBroker.Schemas.Response", new System.Type[] {
        typeof(Ixviro.MessageBroker.Schemas.Response)}, new string[] {
        "part"}, new System.Type[] {
        typeof(__Ixviro_MessageBroker_Schemas_Response__)}, 0, "http://Ixviro.MessageBroker.Schemas.RecipientResponse#Response")]
    [System.Serializable()]
    public sealed class __messagetype_Ixviro_MessageBroker_Schemas_Response : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        // Typed handle to the single part, set by __CreatePartWrappers during construction.
        public __Ixviro_MessageBroker_Schemas_Response__ part;
        
        private void __CreatePartWrappers() {
            // The name and index here must agree with the part name array and its position in the
            // MessageType attribute above.
            this.part = new __Ixviro_MessageBroker_Schemas_Response__(this, "part", 0);
            // Without this call the part would exist only in the field and not in the base
            // message's part list.
            base.AddPart("part", 0, this.part);
        }
        
        public __messagetype_Ixviro_MessageBroker_Schemas_Response(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            // Parts are created after the base constructor has run, so the base is set up before
            // AddPart is called.
            this.__CreatePartWrappers();
        }
    }
    
    /// <summary>
    /// Message type for the recipient request that TransformRecipientRequest produces, typed
    /// against the Request root.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.MessageType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "Ixviro.MessageBroker.Schemas.RecipientRequest", new System.Type[] {
        typeof(Ixviro.MessageBroker.Schemas.RecipientRequest)}, new string[] {
        "part"}, new System.Type[] {
        typeof(__Ixviro_MessageBroker_Schemas_RecipientRequest__)}, 0, "http://Ixviro.MessageBroker.Schemas.RecipientRequest#Request")]
    [System.Serializable()]
    public sealed class __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        public __Ixviro_MessageBroker_Schemas_RecipientRequest__ part;
        
        private void __CreatePartWrappers() {
            this.part = new __Ixviro_MessageBroker_Schemas_RecipientRequest__(this, "part", 0);
            base.AddPart("part", 0, this.part);
        }
        
        public __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            this.__CreatePartWrappers();
        }
    }
    
    /// <summary>
    /// Message type for the helper that carries the recipient number, which the transform reads
    /// from its second input part.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.MessageType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "Ixviro.MessageBroker.Schemas.SplitMainRequestHelper", new System.Type[] {
        typeof(Ixviro.MessageBroker.Schemas.SplitMainRequestHelper)}, new string[] {
        "part"}, new System.Type[] {
        typeof(__Ixviro_MessageBroker_Schemas_SplitMainRequestHelper__)}, 0, "http://Ixviro.MessageBroker.Schemas.SplitMainRequestHelper#SplitMainRequestHelper")]
    [System.Serializable()]
    public sealed class __messagetype_Ixviro_MessageBroker_Schemas_SplitMainRequestHelper : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        public __Ixviro_MessageBroker_Schemas_SplitMainRequestHelper__ part;
        
        private void __CreatePartWrappers() {
            this.part = new __Ixviro_MessageBroker_Schemas_SplitMainRequestHelper__(this, "part", 0);
            base.AddPart("part", 0, this.part);
        }
        
        public __messagetype_Ixviro_MessageBroker_Schemas_SplitMainRequestHelper(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            this.__CreatePartWrappers();
        }
    }
    
    /// <summary>
    /// Wrapper for main request content, with nothing beyond the pass-through constructor.
    /// </summary>
    [System.Serializable()]
    public sealed class __Ixviro_MessageBroker_Schemas_MainRequest__ : Microsoft.XLANGs.Core.Part {
        
        public __Ixviro_MessageBroker_Schemas_MainRequest__(Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
    }
    
    [System.Serializable()]
    public sealed class __Ixviro_MessageBroker_Schemas_Response__ : Microsoft.XLANGs.Core.Part {
        
        public __Ixviro_MessageBroker_Schemas_Response__(Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
    }
    
    [System.Serializable()]
    public sealed class __Ixviro_MessageBroker_Schemas_RecipientRequest__ : Microsoft.XLANGs.Core.Part {
        
        public __Ixviro_MessageBroker_Schemas_RecipientRequest__(Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
    }
    
    [System.Serializable()]
    public sealed class __Ixviro_MessageBroker_Schemas_SplitMainRequestHelper__ : Microsoft.XLANGs.Core.Part {
        
        public __Ixviro_MessageBroker_Schemas_SplitMainRequestHelper__(Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
    }
    
    /// <summary>
    /// This declares an untyped message whose single part holds any XmlDocument; it carries no
    /// message type string, so it is only sent.
    /// </summary>
    [System.Serializable()]
    public sealed class __messagetype_System_Xml_XmlDocument : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        /// <summary>
        /// Plain Part with no schema-specific wrapper type, unlike the typed parts above.
        /// </summary>
        public Microsoft.XLANGs.Core.Part part;
        
        private void __CreatePartWrappers() {
            this.part = new Microsoft.XLANGs.Core.Part(this, "part", 0);
            base.AddPart("part", 0, this.part);
        }
        
        /// <summary>
        /// Same construction order as the typed messages: base first, then the single part.
        /// </summary>
        public __messagetype_System_Xml_XmlDocument(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            this.__CreatePartWrappers();
        }
    }
}
