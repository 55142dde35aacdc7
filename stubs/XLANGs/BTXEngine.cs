// Stand-in for Microsoft.BizTalk.XLANGs.BTXEngine of BizTalk Server's XLANG/s engine, which no registry
// serves: ports that send and receive, messages, and the service an orchestration derives from. It runs
// one instance at a time to its end, on the caller's thread.
namespace Microsoft.BizTalk.XLANGs.BTXEngine {
    using System;
    using System.Xml;
    
    public abstract class BTXPortBase : Microsoft.XLANGs.Core.PortBase {
        private readonly Microsoft.XLANGs.Core.IServiceProxy _service;
        
        protected BTXPortBase(int portInfo, Microsoft.XLANGs.Core.IServiceProxy s) {
            this._service = s;
        }
        
        protected BTXPortBase(BTXPortBase p) {
            this._service = p._service;
        }
        
        public void SendMessage(Microsoft.XLANGs.Core.OperationInfo operation, BTXMessage message, Microsoft.XLANGs.Core.CorrelationType initialize) {
            XmlDocument document = message.Parts[0].Document;
            if (initialize != null) {
                initialize.Initialize(operation.MessageType, document);
            }
            this._service.Context.Post(operation.Name, document);
        }
        
        public void ReceiveMessage(Microsoft.XLANGs.Core.OperationInfo operation, BTXMessage message, Microsoft.XLANGs.Core.CorrelationType follow) {
            message.Parts[0].Document = this._service.Context.Take(operation, follow);
        }
    }
    
    public abstract class BTXMessage {
        internal readonly System.Collections.Generic.List<Microsoft.XLANGs.Core.Part> Parts = new System.Collections.Generic.List<Microsoft.XLANGs.Core.Part>();
        
        protected BTXMessage(string msgName, Microsoft.XLANGs.Core.Context ctx) {
        }
        
        protected void AddPart(string name, int index, Microsoft.XLANGs.Core.Part part) {
            this.Parts.Insert(index, part);
        }
    }
    
    public abstract class BTXService : Microsoft.XLANGs.Core.IServiceProxy {
        protected BTXService(Microsoft.XLANGs.Core.Context ctx) {
            this.Context = ctx;
        }
        
        public Microsoft.XLANGs.Core.Context Context { get; }
        
        /// <summary>
        /// Runs the instance to its end.
        /// </summary>
        public abstract void Run();
        
        /// <summary>
        /// Applies a map: the inputs, wrapped in the aggregate Root in the map's SourceSchemas order,
        /// go through its stylesheet, whose C# script blocks are compiled into extension objects, and
        /// the result is loaded into the output's part.
        /// </summary>
        public static void Transform(Microsoft.XLANGs.BaseTypes.TransformBase map, BTXMessage output, params BTXMessage[] inputs) {
            XmlDocument root = new XmlDocument();
            root.AppendChild(root.CreateElement("ns0", "Root", "http://schemas.microsoft.com/BizTalk/2003/aggschema"));
            string[] sources = map.SourceSchemas;
            for (int i = 0; i < sources.Length; i++) {
                BTXMessage input = Array.Find(inputs, m => Microsoft.XLANGs.BaseTypes.MessageTypeAttribute.Of(m.GetType()).SchemaTypes[0].FullName == sources[i]);
                XmlElement wrapper = root.CreateElement("InputMessagePart_" + i);
                wrapper.AppendChild(root.ImportNode(input.Parts[0].Document.DocumentElement, true));
                root.DocumentElement.AppendChild(wrapper);
            }
            System.Tuple<System.Xml.Xsl.XslCompiledTransform, System.Xml.Xsl.XsltArgumentList> compiled = _compiledMaps.GetOrAdd(map.GetType(), type => Compile(map));
            System.IO.StringWriter result = new System.IO.StringWriter();
            compiled.Item1.Transform(root, compiled.Item2, result);
            output.Parts[0].Document = new XmlDocument();
            output.Parts[0].Document.LoadXml(result.ToString());
        }
        
        // A map's stylesheet and scripts are compiled once per map type: the copies of one request
        // all go through the same map, and an assembly compiled from a script cannot be unloaded.
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, System.Tuple<System.Xml.Xsl.XslCompiledTransform, System.Xml.Xsl.XsltArgumentList>> _compiledMaps = new System.Collections.Concurrent.ConcurrentDictionary<Type, System.Tuple<System.Xml.Xsl.XslCompiledTransform, System.Xml.Xsl.XsltArgumentList>>();
        
        private static System.Tuple<System.Xml.Xsl.XslCompiledTransform, System.Xml.Xsl.XsltArgumentList> Compile(Microsoft.XLANGs.BaseTypes.TransformBase map) {
            XmlDocument stylesheet = new XmlDocument();
            stylesheet.LoadXml(map.XmlContent);
            XmlNamespaceManager ns = new XmlNamespaceManager(stylesheet.NameTable);
            ns.AddNamespace("msxsl", "urn:schemas-microsoft-com:xslt");
            System.Xml.Xsl.XsltArgumentList arguments = new System.Xml.Xsl.XsltArgumentList();
            foreach (XmlElement script in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<XmlElement>(stylesheet.SelectNodes("//msxsl:script", ns)))) {
                arguments.AddExtensionObject(script.GetNamespaceOfPrefix(script.GetAttribute("implements-prefix")), CompileScript(script.InnerText));
                script.ParentNode.RemoveChild(script);
            }
            System.Xml.Xsl.XslCompiledTransform transform = new System.Xml.Xsl.XslCompiledTransform();
            transform.Load(stylesheet);
            return System.Tuple.Create(transform, arguments);
        }
        
        // .NET runs no msxsl:script itself, so the block's members are compiled into a class with
        // Roslyn and an instance of it is handed to the stylesheet.
        private static object CompileScript(string members) {
            Microsoft.CodeAnalysis.CSharp.CSharpCompilation compilation = Microsoft.CodeAnalysis.CSharp.CSharpCompilation.Create(
                "Script" + Guid.NewGuid().ToString("N"),
                new[] { Microsoft.CodeAnalysis.CSharp.CSharpSyntaxTree.ParseText("using System; public class Script {" + members + "}") },
                System.Linq.Enumerable.Select(((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(System.IO.Path.PathSeparator), path => Microsoft.CodeAnalysis.MetadataReference.CreateFromFile(path)),
                new Microsoft.CodeAnalysis.CSharp.CSharpCompilationOptions(Microsoft.CodeAnalysis.OutputKind.DynamicallyLinkedLibrary));
            System.IO.MemoryStream image = new System.IO.MemoryStream();
            Microsoft.CodeAnalysis.Emit.EmitResult emitted = compilation.Emit(image);
            if (!emitted.Success) {
                throw new InvalidOperationException(string.Join(Environment.NewLine, emitted.Diagnostics));
            }
            return Activator.CreateInstance(System.Reflection.Assembly.Load(image.ToArray()).GetType("Script"));
        }
    }
}
