/*
 * Runs the TransformRecipientRequest map against the fixed main request and checks the recipient
 * request it produces. Map loads the main request and a helper message holding a recipient number
 * into one shared context, runs the transform and returns the output's root element. Text then
 * reads single output values by XPath, using the prefix r. The test covers an in-range recipient
 * number and one past the last CopyDest.
 */
namespace Ixviro.MessageBroker.Tests {
    using Ixviro.MessageBroker.Orchestrations;
    using Xunit;
    
    public class TransformRecipientRequestTests {
        
        /// <summary>
        /// A main request with two CopyDest, which the tests send.
        /// </summary>
        internal const string MainRequestXml = @"<ns0:Request xmlns:ns0=""http://Ixviro.MessageBroker.Schemas.MainRequest""><ns0:MsgId>M100</ns0:MsgId><ns0:Date>2026-12-13</ns0:Date><ns0:Sender><ns0:Name>Ann</ns0:Name><ns0:Id>S1</ns0:Id></ns0:Sender><ns0:CopyDest><ns0:Name>Bob</ns0:Name><ns0:Id>R1</ns0:Id></ns0:CopyDest><ns0:CopyDest><ns0:Name>Cy</ns0:Name><ns0:Id>R2</ns0:Id></ns0:CopyDest><ns0:Comments>note</ns0:Comments><ns0:Message>hello</ns0:Message></ns0:Request>";
        
        /// <summary>
        /// The recipientNumber is spliced into the helper's RecipientNumber element and picks which
        /// CopyDest becomes the receiver, counting from 1.
        /// </summary>
        private static System.Xml.XmlElement Map(int recipientNumber) {
            Microsoft.XLANGs.Core.Context ctx = new Microsoft.XLANGs.Core.Context();
            __messagetype_Ixviro_MessageBroker_Schemas_MainRequest main = new __messagetype_Ixviro_MessageBroker_Schemas_MainRequest("MainRequest", ctx);
            main.part.Document = new System.Xml.XmlDocument();
            main.part.Document.LoadXml(MainRequestXml);
            __messagetype_Ixviro_MessageBroker_Schemas_SplitMainRequestHelper helper = new __messagetype_Ixviro_MessageBroker_Schemas_SplitMainRequestHelper("Helper", ctx);
            helper.part.Document = new System.Xml.XmlDocument();
            helper.part.Document.LoadXml("<ns0:SplitMainRequestHelper xmlns:ns0=\"http://Ixviro.MessageBroker.Schemas.SplitMainRequestHelper\"><RecipientNumber>" + recipientNumber + "</RecipientNumber></ns0:SplitMainRequestHelper>");
            __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest copy = new __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest("RecipientRequest", ctx);
            // The output message comes first, followed by the main request and the helper, and
            // copy has no document loaded beforehand.
            Microsoft.BizTalk.XLANGs.BTXEngine.BTXService.Transform(new TransformRecipientRequest(), copy, main, helper);
            return copy.part.Document.DocumentElement;
        }
        
        private static string Text(System.Xml.XmlElement request, string path) {
            System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(request.OwnerDocument.NameTable);
            ns.AddNamespace("r", "http://Ixviro.MessageBroker.Schemas.RecipientRequest");
            // SelectSingleNode yields null for an absent path, so a missing element throws here
            // instead of returning an empty string.
            return request.SelectSingleNode(path, ns).InnerText;
        }
        
        [Fact]
        public void MapsTheNumberedCopyDestAndCopiesTheRest() {
            System.Xml.XmlElement second = Map(2);
            Assert.Equal("Cy", Text(second, "r:Receiver/r:Name"));
            Assert.Equal("R2", Text(second, "r:Receiver/r:Id"));
            // The expected value is the source MsgId M100 with the recipient number 2 appended,
            // giving M1002.
            Assert.Equal("M1002", Text(second, "r:MsgId"));
            Assert.Equal("Copy", Text(second, "r:MessageType"));
            Assert.Equal("2026-12-13|Ann|S1|note|hello", string.Join("|", Text(second, "r:Date"), Text(second, "r:Sender/r:Name"), Text(second, "r:Sender/r:Id"), Text(second, "r:Comments"), Text(second, "r:Message")));
            // The request has only two CopyDest elements, so number 3 matches none. The
            // empty-string asserts show the Receiver elements are still emitted, just with empty
            // text.
            System.Xml.XmlElement pastTheEnd = Map(3);
            Assert.Equal("", Text(pastTheEnd, "r:Receiver/r:Name"));
            Assert.Equal("", Text(pastTheEnd, "r:Receiver/r:Id"));
        }
    }
}
