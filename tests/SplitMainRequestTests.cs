namespace Ixviro.MessageBroker.Tests {
    using Ixviro.MessageBroker.Orchestrations;
    using Xunit;
    
    public class SplitMainRequestTests {
        
        /// <summary>
        /// Binds SendToTarget as the example host does: each copy is recorded and answered by its
        /// stand-in target system.
        /// </summary>
        private static Microsoft.XLANGs.Core.Context Host(System.Collections.Generic.List<System.Xml.XmlDocument> sent) {
            Microsoft.XLANGs.Core.Context ctx = new Microsoft.XLANGs.Core.Context();
            ctx.Bind("SendToTarget", request => {
                sent.Add(request);
                // The handler runs inside the child's send, so the answer is already waiting under
                // ReceiveFromTarget when the child's receive looks for it.
                ctx.Post("ReceiveFromTarget", Ixviro.MessageBroker.Host.Program.Target(request));
            });
            return ctx;
        }
        
        /// <summary>
        /// Delivers the request to ReceiveRequest, runs SplitMainRequest and returns what it sent on
        /// SendMainResponse.
        /// </summary>
        private static System.Xml.XmlDocument Run(Microsoft.XLANGs.Core.Context ctx, string request) {
            System.Xml.XmlDocument mainResponse = null;
            // Bound before the run, so the reply lands in this variable instead of waiting in the
            // box.
            ctx.Bind("SendMainResponse", document => mainResponse = document);
            ctx.Post("ReceiveRequest", Document(request));
            new SplitMainRequest(ctx).Run();
            return mainResponse;
        }
        
        private static System.Xml.XmlDocument Document(string xml) {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(xml);
            return document;
        }
        
        private static string Response(string msgId) {
            return "<ns0:Response xmlns:ns0=\"http://Ixviro.MessageBroker.Schemas.RecipientResponse\"><ns0:MsgId>" + msgId + "</ns0:MsgId></ns0:Response>";
        }
        
        [Fact]
        public void SplitsOneCopyPerCopyDest() {
            System.Collections.Generic.List<System.Xml.XmlDocument> sent = new System.Collections.Generic.List<System.Xml.XmlDocument>();
            Run(Host(sent), TransformRecipientRequestTests.MainRequestXml);
            // The assertions expect two copies in CopyDest order, with MsgIds M1001 and M1002. The
            // Receiver's first child is its Name.
            Assert.Equal(new[] { "M1001", "M1002" }, sent.ConvertAll(copy => copy.DocumentElement["MsgId", "http://Ixviro.MessageBroker.Schemas.RecipientRequest"].InnerText));
            Assert.Equal(new[] { "Bob", "Cy" }, sent.ConvertAll(copy => copy.DocumentElement["Receiver", "http://Ixviro.MessageBroker.Schemas.RecipientRequest"].FirstChild.InnerText));
        }
        
        [Fact]
        public void EachChildTakesOnlyTheResponseWithItsMsgId() {
            Microsoft.XLANGs.Core.Context ctx = new Microsoft.XLANGs.Core.Context();
            // No SendToTarget handler is bound, so the answers are posted up front: OTHER first,
            // then M1002 before M1001. Each child's correlation skips any answer whose MsgId
            // differs from its copy's.
            ctx.Post("ReceiveFromTarget", Document(Response("OTHER")));
            ctx.Post("ReceiveFromTarget", Document(Response("M1002")));
            ctx.Post("ReceiveFromTarget", Document(Response("M1001")));
            // InnerText joins the MsgIds in reply order. M1001M1002 shows that the first child
            // took M1001 even though it was posted later, and that OTHER stayed waiting.
            Assert.Equal("M1001M1002", Run(ctx, TransformRecipientRequestTests.MainRequestXml).DocumentElement.InnerText);
        }
        
        [Fact]
        public void MainResponseHoldsTheResponsesAndIsEmptyWithoutCopyDest() {
            System.Collections.Generic.List<System.Xml.XmlDocument> sent = new System.Collections.Generic.List<System.Xml.XmlDocument>();
            System.Xml.XmlDocument mainResponse = Run(Host(sent), TransformRecipientRequestTests.MainRequestXml);
            Assert.Equal(Document("<MainResponse>" + Response("M1001") + Response("M1002") + "</MainResponse>").OuterXml, mainResponse.OuterXml);
            sent.Clear();
            // The lazy pattern drops each CopyDest element whose start and end tags share a line,
            // since . does not match a newline by default. The request then has no recipients.
            mainResponse = Run(Host(sent), System.Text.RegularExpressions.Regex.Replace(TransformRecipientRequestTests.MainRequestXml, "<ns0:CopyDest>.*?</ns0:CopyDest>", ""));
            Assert.Empty(sent);
            Assert.Equal("<MainResponse />", mainResponse.OuterXml);
        }
        
        [Fact]
        public void ReceiveRefusesADocumentOfAnotherMessageType() {
            // A Response root's namespace and name do not form the main request's type string.
            // Take therefore finds nothing under ReceiveRequest and throws a message that names
            // the operation.
            System.InvalidOperationException refused = Assert.Throws<System.InvalidOperationException>(() => Run(new Microsoft.XLANGs.Core.Context(), Response("M100")));
            Assert.Contains("ReceiveRequest", refused.Message);
        }
    }
}
