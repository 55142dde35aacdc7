/*
 * Declares the BizTalk XLANG/s types that an orchestration in this namespace binds to: five port
 * types, one multipart message type for MainRequest, and a correlation type keyed on the MsgId
 * property. Every port type here carries exactly one one-way operation. That operation is
 * described by a static OperationInfo field and is exposed again through an OperationsInformation
 * table keyed by the operation name. Request and Response messages travel through ports of these
 * types, and MsgIdCorrType lets the engine match related messages by their MsgId value.
 */
namespace Ixviro.MessageBroker.Orchestrations {
    using Ixviro.MessageBroker.Schemas;
    using Microsoft.XLANGs.Core;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    
    /// <summary>
    /// Port type for the one-way ReceiveFromTarget operation, whose only message type is Response;
    /// internal access and serializability let it live inside persisted orchestration state.
    /// </summary>
    [Serializable]
    [Microsoft.XLANGs.BaseTypes.PortTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("ReceiveFromTarget", new Type[] {
            typeof(__messagetype_Ixviro_MessageBroker_Schemas_Response)}, new string[0])]
    internal sealed class RcvResponseTargetPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        // Passes the port binding index and service proxy straight to BTXPortBase, which holds all
        // runtime state; this class adds none.
        public RcvResponseTargetPortType(int portInfo, IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        // Copy constructor that lets Clone duplicate a port through the base class's copying
        // logic.
        public RcvResponseTargetPortType(RcvResponseTargetPortType p) : 
                base(p) {
        }
        
        // Returns a new instance of this exact type so that a copied port keeps its operation
        // metadata.
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new RcvResponseTargetPortType(this);
        }
        
        // Builds a new Hashtable on every read, so a caller that changes the returned table does
        // not affect later reads.
        public static System.Collections.Hashtable OperationsInformation {
            get {
                System.Collections.Hashtable ht;
                ht = new System.Collections.Hashtable();
                // The key must equal the operation name given in PortTypeOperationAttribute and
                // OperationInfo, or a lookup by name will not find it.
                ht["ReceiveFromTarget"] = ReceiveFromTarget;
                return ht;
            }
        }
        
        // Repeats the eInternal access level given in PortTypeAttribute above.
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // One-way flow with empty type and name arrays, so the operation declares no faults;
        // OperationsInformation reads this field, and C# static initialization sets it before that
        // getter can run.
        public static Microsoft.XLANGs.Core.OperationInfo ReceiveFromTarget = new Microsoft.XLANGs.Core.OperationInfo("ReceiveFromTarget", System.Web.Services.Description.OperationFlow.OneWay, typeof(RcvResponseTargetPortType), typeof(__messagetype_Ixviro_MessageBroker_Schemas_Response), null, new Type[0] {}, new string[0] {});
    }
    
    /// <summary>
    /// Message type with a single part named "part" at index 0, holding the MainRequest schema
    /// whose root is identified as the Request element in the MainRequest namespace.
    /// </summary>
    [Serializable()]
    [Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "Ixviro.MessageBroker.Schemas.MainRequest", new System.Type[] {
            typeof(Ixviro.MessageBroker.Schemas.MainRequest)}, new string[] {
            "part"}, new System.Type[] {
            typeof(__Ixviro_MessageBroker_Schemas_MainRequest__)}, 0, "http://Ixviro.MessageBroker.Schemas.MainRequest#Request")]
    public sealed class __messagetype_Ixviro_MessageBroker_Schemas_MainRequest : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        // Typed handle to the message's only part; it is set by __CreatePartWrappers during
        // construction.
        public __Ixviro_MessageBroker_Schemas_MainRequest__ part;
        
        // The name "part" and index 0 must match the values in MessageTypeAttribute, because
        // AddPart registers the wrapper under both of them.
        private void __CreatePartWrappers() {
            this.part = new __Ixviro_MessageBroker_Schemas_MainRequest__(this, "part", 0);
            this.AddPart("part", 0, this.part);
        }
        
        // Creating the wrappers in the constructor ensures that part is never null once an
        // instance exists.
        public __messagetype_Ixviro_MessageBroker_Schemas_MainRequest(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            this.__CreatePartWrappers();
        }
    }
    
    /// <summary>
    /// Port type for the one-way SendToTarget operation, which carries RecipientRequest messages.
    /// </summary>
    [Serializable]
    [Microsoft.XLANGs.BaseTypes.PortTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("SendToTarget", new Type[] {
            typeof(__messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest)}, new string[0])]
    internal sealed class SndRequestTargetPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        // Forwards the binding index and proxy to the base port unchanged.
        public SndRequestTargetPortType(int portInfo, IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public SndRequestTargetPortType(SndRequestTargetPortType p) : 
                base(p) {
        }
        
        // Cloning goes through the copy constructor, so the copy keeps this type's operation
        // metadata.
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new SndRequestTargetPortType(this);
        }
        
        // Returns a new table each time, holding the single SendToTarget entry.
        public static System.Collections.Hashtable OperationsInformation {
            get {
                System.Collections.Hashtable ht;
                ht = new System.Collections.Hashtable();
                ht["SendToTarget"] = SendToTarget;
                return ht;
            }
        }
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Declared with no fault types; the message type given here must agree with the attribute
        // on the class.
        public static Microsoft.XLANGs.Core.OperationInfo SendToTarget = new Microsoft.XLANGs.Core.OperationInfo("SendToTarget", System.Web.Services.Description.OperationFlow.OneWay, typeof(SndRequestTargetPortType), typeof(__messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest), null, new Type[0] {}, new string[0] {});
    }
    
    /// <summary>
    /// Correlation type built on the single promoted property MsgId, so correlated messages must
    /// carry a matching MsgId value.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.CorrelationTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, new string[] {
            "Ixviro.MessageBroker.Schemas.PropertySchema.MsgId"})]
    internal sealed class MsgIdCorrType : Microsoft.XLANGs.Core.CorrelationType {
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // A single static array shared by both accessors below; changing one of its elements
        // changes what every instance reports.
        private static Microsoft.XLANGs.BaseTypes.PropertyBase[] _properties = new Microsoft.XLANGs.BaseTypes.PropertyBase[] {
                new Ixviro.MessageBroker.Schemas.PropertySchema.MsgId()};
        
        // The instance view that the correlation engine reads, backed by the same array as
        // PropertiesList.
        public override Microsoft.XLANGs.BaseTypes.PropertyBase[] Properties {
            get {
                return _properties;
            }
        }
        
        // Static access to the same property list, for use where no instance exists.
        public static Microsoft.XLANGs.BaseTypes.PropertyBase[] PropertiesList {
            get {
                return _properties;
            }
        }
    }
    
    /// <summary>
    /// Port type for the one-way ReceiveRequest operation, whose message is the MainRequest message
    /// type declared above.
    /// </summary>
    [Serializable]
    [Microsoft.XLANGs.BaseTypes.PortTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("ReceiveRequest", new Type[] {
            typeof(__messagetype_Ixviro_MessageBroker_Schemas_MainRequest)}, new string[0])]
    internal sealed class RcvRequestPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        public RcvRequestPortType(int portInfo, IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public RcvRequestPortType(RcvRequestPortType p) : 
                base(p) {
        }
        
        // Returns a copy of the same port type, built through the copy constructor.
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new RcvRequestPortType(this);
        }
        
        // Holds only the ReceiveRequest entry, keyed by the operation name in the attribute.
        public static System.Collections.Hashtable OperationsInformation {
            get {
                System.Collections.Hashtable ht;
                ht = new System.Collections.Hashtable();
                ht["ReceiveRequest"] = ReceiveRequest;
                return ht;
            }
        }
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Binds ReceiveRequest to __messagetype_Ixviro_MessageBroker_Schemas_MainRequest; changing
        // that class's part layout changes what arrives on this port.
        public static Microsoft.XLANGs.Core.OperationInfo ReceiveRequest = new Microsoft.XLANGs.Core.OperationInfo("ReceiveRequest", System.Web.Services.Description.OperationFlow.OneWay, typeof(RcvRequestPortType), typeof(__messagetype_Ixviro_MessageBroker_Schemas_MainRequest), null, new Type[0] {}, new string[0] {});
    }
    
    /// <summary>
    /// Port type for the one-way ReceiveResponse operation, which carries Response messages, the
    /// same message type that ReceiveFromTarget uses.
    /// </summary>
    [Serializable]
    [Microsoft.XLANGs.BaseTypes.PortTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("ReceiveResponse", new Type[] {
            typeof(__messagetype_Ixviro_MessageBroker_Schemas_Response)}, new string[0])]
    internal sealed class FromChildPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        public FromChildPortType(int portInfo, IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public FromChildPortType(FromChildPortType p) : 
                base(p) {
        }
        
        // Returns a copy of the same port type.
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new FromChildPortType(this);
        }
        
        public static System.Collections.Hashtable OperationsInformation {
            get {
                System.Collections.Hashtable ht;
                ht = new System.Collections.Hashtable();
                ht["ReceiveResponse"] = ReceiveResponse;
                return ht;
            }
        }
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Uses the same Response message type as RcvResponseTargetPortType but a different
        // operation name, so the two port types cannot be swapped for one another.
        public static Microsoft.XLANGs.Core.OperationInfo ReceiveResponse = new Microsoft.XLANGs.Core.OperationInfo("ReceiveResponse", System.Web.Services.Description.OperationFlow.OneWay, typeof(FromChildPortType), typeof(__messagetype_Ixviro_MessageBroker_Schemas_Response), null, new Type[0] {}, new string[0] {});
    }
    
    /// <summary>
    /// Port type for the one-way SendMainResponse operation, typed on the message class named for
    /// XmlDocument rather than on a specific schema type.
    /// </summary>
    [Serializable]
    [Microsoft.XLANGs.BaseTypes.PortTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("SendMainResponse", new Type[] {
            typeof(__messagetype_System_Xml_XmlDocument)}, new string[0])]
    internal sealed class SendMainResponsePortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        public SendMainResponsePortType(int portInfo, IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public SendMainResponsePortType(SendMainResponsePortType p) : 
                base(p) {
        }
        
        // Returns a copy of the same port type.
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new SendMainResponsePortType(this);
        }
        
        // Holds only the SendMainResponse entry.
        public static System.Collections.Hashtable OperationsInformation {
            get {
                System.Collections.Hashtable ht;
                ht = new System.Collections.Hashtable();
                ht["SendMainResponse"] = SendMainResponse;
                return ht;
            }
        }
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Any change to this message type must also be made in the PortTypeOperationAttribute on
        // the class, so that the two declarations agree.
        public static Microsoft.XLANGs.Core.OperationInfo SendMainResponse = new Microsoft.XLANGs.Core.OperationInfo("SendMainResponse", System.Web.Services.Description.OperationFlow.OneWay, typeof(SendMainResponsePortType), typeof(__messagetype_System_Xml_XmlDocument), null, new Type[0] {}, new string[0] {});
    }
}
