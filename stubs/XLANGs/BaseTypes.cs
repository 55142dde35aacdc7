// Stand-in for Microsoft.XLANGs.BaseTypes of BizTalk Server's XLANG/s engine, which no registry serves:
// the attributes, enums and base classes that the orchestration assembly names, with the members it calls.
namespace Microsoft.XLANGs.BaseTypes {
    using System;
    
    public enum EXLangSAccess {
        eInternal,
        ePublic
    }
    
    public enum EXLangSMessageInfo {
        eThirdKind
    }
    
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PortTypeAttribute : Attribute {
        public PortTypeAttribute(EXLangSAccess access, string name) {
        }
    }
    
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PortTypeOperationAttribute : Attribute {
        public PortTypeOperationAttribute(string name, Type[] messageTypes, string[] faultNames) {
        }
    }
    
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CorrelationTypeAttribute : Attribute {
        public CorrelationTypeAttribute(EXLangSAccess access, string[] properties) {
        }
    }
    
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class SchemaReferenceAttribute : Attribute {
        public SchemaReferenceAttribute(string name, Type schema) {
        }
    }
    
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BPELExportableAttribute : Attribute {
        public BPELExportableAttribute(bool exportable) {
        }
    }
    
    /// <summary>
    /// Declares a message type: its schemas and parts, and the type string "namespace#root" that a
    /// document must carry to bind to it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MessageTypeAttribute : Attribute {
        public MessageTypeAttribute(EXLangSAccess access, EXLangSMessageInfo info, string name, Type[] schemaTypes, string[] partNames, Type[] partTypes, int bodyPart, string messageType) {
            this.SchemaTypes = schemaTypes;
            this.MessageType = messageType;
        }
        
        public Type[] SchemaTypes { get; }
        
        public string MessageType { get; }
        
        public static MessageTypeAttribute Of(Type messageType) {
            return (MessageTypeAttribute)Attribute.GetCustomAttribute(messageType, typeof(MessageTypeAttribute));
        }
    }
    
    /// <summary>
    /// A promoted property; a schema promotes it by naming it in a b:property of its annotation.
    /// </summary>
    public abstract class PropertyBase {
        public abstract System.Xml.XmlQualifiedName Name { get; }
    }
    
    public abstract class SchemaBase {
        public abstract string XmlContent { get; }
    }
    
    public abstract class TransformBase {
        public abstract string XmlContent { get; }
        
        public abstract string XsltArgumentListContent { get; }
        
        public abstract string[] SourceSchemas { get; }
        
        public abstract string[] TargetSchemas { get; }
    }
}
