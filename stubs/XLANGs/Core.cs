// Stand-in for Microsoft.XLANGs.Core of BizTalk Server's XLANG/s engine, which no registry serves: ports,
// operations, message parts, correlations, and a Context that holds one run's message box.
namespace Microsoft.XLANGs.Core {
    using System;
    using System.Xml;
    
    public interface IServiceProxy {
        Context Context { get; }
    }
    
    public abstract class PortBase {
        public abstract PortBase Clone();
    }
    
    public class OperationInfo {
        public OperationInfo(string name, System.Web.Services.Description.OperationFlow flow, Type portType, Type messageType, Type responseType, Type[] faultTypes, string[] faultNames) {
            this.Name = name;
            this.MessageType = messageType;
        }
        
        public string Name { get; }
        
        public Type MessageType { get; }
    }
    
    /// <summary>
    /// A message part; it holds the part's XmlDocument.
    /// </summary>
    public class Part {
        public Part(Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage message, string name, int index) {
        }
        
        public XmlDocument Document { get; set; }
    }
    
    /// <summary>
    /// An instance of a correlation set: initialized from the values a sent message promotes, then
    /// followed by a received message only when it promotes the same values.
    /// </summary>
    public abstract class CorrelationType {
        private string[] _values;
        
        public abstract Microsoft.XLANGs.BaseTypes.PropertyBase[] Properties { get; }
        
        internal void Initialize(Type messageType, XmlDocument document) {
            this._values = this.Promoted(messageType, document);
        }
        
        internal bool Follows(Type messageType, XmlDocument document) {
            return System.Linq.Enumerable.SequenceEqual(this._values, this.Promoted(messageType, document));
        }
        
        // Each property's value is read with the xpath that the message type's schema gives it in
        // the b:property of its annotation.
        private string[] Promoted(Type messageType, XmlDocument document) {
            XmlDocument xsd = new XmlDocument();
            xsd.LoadXml(((Microsoft.XLANGs.BaseTypes.SchemaBase)Activator.CreateInstance(Microsoft.XLANGs.BaseTypes.MessageTypeAttribute.Of(messageType).SchemaTypes[0])).XmlContent);
            XmlNamespaceManager ns = new XmlNamespaceManager(xsd.NameTable);
            ns.AddNamespace("b", "http://schemas.microsoft.com/BizTalk/2003");
            return Array.ConvertAll(this.Properties, property => {
                foreach (XmlElement promotion in xsd.SelectNodes("//b:property", ns)) {
                    string[] name = promotion.GetAttribute("name").Split(':');
                    if (new XmlQualifiedName(name[1], promotion.GetNamespaceOfPrefix(name[0])) == property.Name) {
                        return document.SelectSingleNode(promotion.GetAttribute("xpath"))?.InnerText;
                    }
                }
                return null;
            });
        }
    }
    
    /// <summary>
    /// One run's message box. A document posted under an operation name goes to the handler the
    /// host bound to that name, or else waits there until a receive on that operation takes it.
    /// </summary>
    public sealed class Context {
        private readonly System.Collections.Generic.Dictionary<string, Action<XmlDocument>> _handlers = new System.Collections.Generic.Dictionary<string, Action<XmlDocument>>();
        
        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, XmlDocument>> _waiting = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, XmlDocument>>();
        
        public void Bind(string operation, Action<XmlDocument> handler) {
            this._handlers[operation] = handler;
        }
        
        public void Post(string operation, XmlDocument document) {
            if (this._handlers.TryGetValue(operation, out Action<XmlDocument> handler)) {
                handler(document);
            }
            else {
                this._waiting.Add(new System.Collections.Generic.KeyValuePair<string, XmlDocument>(operation, document));
            }
        }
        
        /// <summary>
        /// Takes the first document waiting under the operation's name whose "namespace#root" is the
        /// operation's message type and, when a correlation is followed, that follows it.
        /// </summary>
        internal XmlDocument Take(OperationInfo operation, CorrelationType follow) {
            string type = Microsoft.XLANGs.BaseTypes.MessageTypeAttribute.Of(operation.MessageType).MessageType;
            int index = this._waiting.FindIndex(w => w.Key == operation.Name
                && w.Value.DocumentElement.NamespaceURI + "#" + w.Value.DocumentElement.LocalName == type
                && (follow == null || follow.Follows(operation.MessageType, w.Value)));
            if (index < 0) {
                throw new InvalidOperationException("Operation '" + operation.Name + "' has no waiting message of type '" + type + "' to receive.");
            }
            XmlDocument document = this._waiting[index].Value;
            this._waiting.RemoveAt(index);
            return document;
        }
    }
}
