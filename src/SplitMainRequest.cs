/*
 * Splits one main request into per-recipient copies and gathers their answers into one reply. Run
 * takes the main request from the message box and counts its CopyDest entries. For each number
 * from 1 it maps a helper and the main request to a copy and runs a child to its end on this
 * thread. The children leave their Responses waiting, and a second loop collects exactly as many
 * as there were copies into MainResponse.
 */
namespace Ixviro.MessageBroker.Orchestrations {
    
    
    /// <summary>
    /// The parent orchestration. It receives a main request, starts one SendRecipientRequest per
    /// CopyDest with the copy that TransformRecipientRequest makes for RecipientNumber n, then sends
    /// one MainResponse holding the Responses its children hand back, in the order received.
    /// </summary>
    public sealed class SplitMainRequest : Microsoft.BizTalk.XLANGs.BTXEngine.BTXService {
        
        internal RcvRequestPortType RcvRequest;
        
        internal FromChildPortType FromChild;
        
        internal SendMainResponsePortType SendMainResponse;
        
        public SplitMainRequest(Microsoft.XLANGs.Core.Context ctx) : 
                base(ctx) {
            this.RcvRequest = new RcvRequestPortType(0, this);
            this.FromChild = new FromChildPortType(1, this);
            this.SendMainResponse = new SendMainResponsePortType(2, this);
        }
        
        public override void Run() {
            __messagetype_Ixviro_MessageBroker_Schemas_MainRequest MainRequest = new __messagetype_Ixviro_MessageBroker_Schemas_MainRequest("MainRequest", this.Context);
            this.RcvRequest.ReceiveMessage(RcvRequestPortType.ReceiveRequest, MainRequest, null);
            // Counts only direct children of the root named CopyDest in the MainRequest namespace.
            // A count of zero skips both loops, so the reply is an empty MainResponse.
            int count = MainRequest.part.Document.SelectNodes("/*/*[local-name()='CopyDest' and namespace-uri()='http://Ixviro.MessageBroker.Schemas.MainRequest']").Count;
            for (int n = 1; n <= count; n++) {
                __messagetype_Ixviro_MessageBroker_Schemas_SplitMainRequestHelper Helper = new __messagetype_Ixviro_MessageBroker_Schemas_SplitMainRequestHelper("Helper", this.Context);
                Helper.part.Document = new System.Xml.XmlDocument();
                Helper.part.Document.LoadXml("<ns0:SplitMainRequestHelper xmlns:ns0=\"http://Ixviro.MessageBroker.Schemas.SplitMainRequestHelper\"><RecipientNumber>" + n + "</RecipientNumber></ns0:SplitMainRequestHelper>");
                __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest RecipientRequest = new __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest("RecipientRequest", this.Context);
                // Transform places each input by matching its schema against the map's
                // SourceSchemas, so the argument order here does not decide which input part comes
                // first.
                Transform(new TransformRecipientRequest(), RecipientRequest, MainRequest, Helper);
                // The child sends its copy, takes its correlated Response and posts it back before
                // this call returns, so with an answering SendToTarget handler the Responses wait
                // in CopyDest order.
                new SendRecipientRequest(this.Context, RecipientRequest, this.FromChild).Run();
            }
            __messagetype_System_Xml_XmlDocument MainResponse = new __messagetype_System_Xml_XmlDocument("MainResponse", this.Context);
            MainResponse.part.Document = new System.Xml.XmlDocument();
            MainResponse.part.Document.AppendChild(MainResponse.part.Document.CreateElement("MainResponse"));
            for (int n = 1; n <= count; n++) {
                __messagetype_Ixviro_MessageBroker_Schemas_Response Response = new __messagetype_Ixviro_MessageBroker_Schemas_Response("Response", this.Context);
                // Follows no correlation, so it takes the first waiting Response. If fewer than
                // count Responses are waiting, Take throws InvalidOperationException.
                this.FromChild.ReceiveMessage(FromChildPortType.ReceiveResponse, Response, null);
                // Deep-imports each Response root, because a node from another XmlDocument must be
                // imported before it can be appended.
                MainResponse.part.Document.DocumentElement.AppendChild(MainResponse.part.Document.ImportNode(Response.part.Document.DocumentElement, true));
            }
            this.SendMainResponse.SendMessage(SendMainResponsePortType.SendMainResponse, MainResponse, null);
        }
    }
}
