// The example host, standing in for BizTalk Server's part: it binds SendToTarget to a stand-in target
// system, binds SendMainResponse to printing, delivers the request file named on the command line to
// ReceiveRequest and runs SplitMainRequest.
namespace Ixviro.MessageBroker.Host {
    
    
    public static class Program {
        
        public static int Main(string[] args) {
            Microsoft.XLANGs.Core.Context ctx = new Microsoft.XLANGs.Core.Context();
            ctx.Bind("SendToTarget", request => {
                System.Console.WriteLine("To target: " + request.OuterXml);
                ctx.Post("ReceiveFromTarget", Target(request));
            });
            ctx.Bind("SendMainResponse", response => System.Console.WriteLine("Main response: " + response.OuterXml));
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(args[0]);
            ctx.Post("ReceiveRequest", document);
            try {
                new Ixviro.MessageBroker.Orchestrations.SplitMainRequest(ctx).Run();
                return 0;
            }
            catch (System.InvalidOperationException e) {
                System.Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
        
        /// <summary>
        /// The stand-in target system: it answers a RecipientRequest with a Response carrying its MsgId.
        /// </summary>
        public static System.Xml.XmlDocument Target(System.Xml.XmlDocument request) {
            System.Xml.XmlDocument response = new System.Xml.XmlDocument();
            response.LoadXml("<ns0:Response xmlns:ns0=\"http://Ixviro.MessageBroker.Schemas.RecipientResponse\"><ns0:MsgId /></ns0:Response>");
            response.DocumentElement.FirstChild.InnerText = request.DocumentElement["MsgId", "http://Ixviro.MessageBroker.Schemas.RecipientRequest"].InnerText;
            return response;
        }
    }
}
