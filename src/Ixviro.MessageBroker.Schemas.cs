/*
 * Declares the XML schemas of the broker's messages and the one promoted property they share. A
 * main request lists its recipients as CopyDest entries. The splitter counts them, pairs the main
 * request with a helper that names one recipient by number, and maps the pair to a recipient
 * request. Recipient requests and responses each promote MsgId through a b:property annotation
 * whose name resolves to the MsgId property. A correlation initialized on a sent copy therefore
 * accepts only a response that carries the same MsgId.
 */
namespace Ixviro.MessageBroker.Schemas {
    
    
    /// <summary>
    /// The main request: one sender and any number of CopyDest recipients of the same message.
    /// </summary>
    public sealed class MainRequest : Microsoft.XLANGs.BaseTypes.SchemaBase {
        
        /// <summary>
        /// CopyDest may occur zero or more times, and elementFormDefault is qualified, so every
        /// child of Request, CopyDest included, sits in the MainRequest namespace. The splitter's
        /// count XPath tests that namespace: two CopyDest entries yield two copies, and none yields
        /// no copies and an empty MainResponse.
        /// </summary>
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns=""http://Ixviro.MessageBroker.Schemas.MainRequest"" targetNamespace=""http://Ixviro.MessageBroker.Schemas.MainRequest"" elementFormDefault=""qualified"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:element name=""Request"">
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""MsgId"" type=""xs:string"" />
        <xs:element name=""Date"" type=""xs:string"" />
        <xs:element name=""Sender"" type=""Party"" />
        <xs:element name=""CopyDest"" type=""Party"" minOccurs=""0"" maxOccurs=""unbounded"" />
        <xs:element name=""Comments"" type=""xs:string"" />
        <xs:element name=""Message"" type=""xs:string"" />
      </xs:sequence>
    </xs:complexType>
  </xs:element>
  <xs:complexType name=""Party"">
    <xs:sequence>
      <xs:element name=""Name"" type=""xs:string"" />
      <xs:element name=""Id"" type=""xs:string"" />
    </xs:sequence>
  </xs:complexType>
</xs:schema>";
        
        public override string XmlContent {
            get {
                return _strSchema;
            }
        }
    }
    
    /// <summary>
    /// The copy of the main request sent to one recipient; it promotes MsgId for the correlation.
    /// </summary>
    public sealed class RecipientRequest : Microsoft.XLANGs.BaseTypes.SchemaBase {
        
        /// <summary>
        /// Carries exactly one Receiver where the main request has any number of CopyDest, plus a
        /// MessageType element. The promotion xpath matches the root and MsgId by local name and
        /// namespace URI, so the prefixes a copy uses do not change the value read.
        /// </summary>
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns=""http://Ixviro.MessageBroker.Schemas.RecipientRequest"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns:ns0=""http://Ixviro.MessageBroker.Schemas.PropertySchema"" targetNamespace=""http://Ixviro.MessageBroker.Schemas.RecipientRequest"" elementFormDefault=""qualified"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:element name=""Request"">
    <xs:annotation>
      <xs:appinfo>
        <b:properties>
          <b:property name=""ns0:MsgId"" xpath=""/*[local-name()='Request' and namespace-uri()='http://Ixviro.MessageBroker.Schemas.RecipientRequest']/*[local-name()='MsgId' and namespace-uri()='http://Ixviro.MessageBroker.Schemas.RecipientRequest']"" />
        </b:properties>
      </xs:appinfo>
    </xs:annotation>
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""MsgId"" type=""xs:string"" />
        <xs:element name=""Date"" type=""xs:string"" />
        <xs:element name=""Sender"" type=""Party"" />
        <xs:element name=""Receiver"" type=""Party"" />
        <xs:element name=""Comments"" type=""xs:string"" />
        <xs:element name=""Message"" type=""xs:string"" />
        <xs:element name=""MessageType"" type=""xs:string"" />
      </xs:sequence>
    </xs:complexType>
  </xs:element>
  <xs:complexType name=""Party"">
    <xs:sequence>
      <xs:element name=""Name"" type=""xs:string"" />
      <xs:element name=""Id"" type=""xs:string"" />
    </xs:sequence>
  </xs:complexType>
</xs:schema>";
        
        /// <summary>
        /// When a message type lists this class as its first schema, CorrelationType creates an
        /// instance and parses this text to find the b:property entries. Editing the annotation
        /// therefore changes which element's text the correlation compares.
        /// </summary>
        public override string XmlContent {
            get {
                return _strSchema;
            }
        }
    }
    
    /// <summary>
    /// Carries the 1-based number of the CopyDest that the map addresses; RecipientNumber is
    /// unqualified.
    /// </summary>
    public sealed class SplitMainRequestHelper : Microsoft.XLANGs.BaseTypes.SchemaBase {
        
        /// <summary>
        /// No elementFormDefault is given, so it defaults to unqualified and RecipientNumber
        /// belongs to no namespace. That is why the splitter writes it without a prefix inside the
        /// prefixed root. The xs:int holds the loop counter, 1 for the first CopyDest.
        /// </summary>
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns=""http://Ixviro.MessageBroker.Schemas.SplitMainRequestHelper"" targetNamespace=""http://Ixviro.MessageBroker.Schemas.SplitMainRequestHelper"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:element name=""SplitMainRequestHelper"">
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""RecipientNumber"" type=""xs:int"" />
      </xs:sequence>
    </xs:complexType>
  </xs:element>
</xs:schema>";
        
        public override string XmlContent {
            get {
                return _strSchema;
            }
        }
    }
    
    /// <summary>
    /// A target system's answer to one recipient request; it promotes MsgId for the correlation.
    /// </summary>
    public sealed class Response : Microsoft.XLANGs.BaseTypes.SchemaBase {
        
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns=""http://Ixviro.MessageBroker.Schemas.RecipientResponse"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns:ns0=""http://Ixviro.MessageBroker.Schemas.PropertySchema"" targetNamespace=""http://Ixviro.MessageBroker.Schemas.RecipientResponse"" elementFormDefault=""qualified"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:element name=""Response"">
    <xs:annotation>
      <xs:appinfo>
        <b:properties>
          <b:property name=""ns0:MsgId"" xpath=""/*[local-name()='Response' and namespace-uri()='http://Ixviro.MessageBroker.Schemas.RecipientResponse']/*[local-name()='MsgId' and namespace-uri()='http://Ixviro.MessageBroker.Schemas.RecipientResponse']"" />
        </b:properties>
      </xs:appinfo>
    </xs:annotation>
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""MsgId"" type=""xs:string"" />
      </xs:sequence>
    </xs:complexType>
  </xs:element>
</xs:schema>";
        
        public override string XmlContent {
            get {
                return _strSchema;
            }
        }
    }
}
namespace Ixviro.MessageBroker.Schemas.PropertySchema {
    
    
    /// <summary>
    /// The promoted MsgId that MsgIdCorrType correlates on.
    /// </summary>
    public sealed class MsgId : Microsoft.XLANGs.BaseTypes.PropertyBase {
        
        /// <summary>
        /// Promoted compares this qualified name with each b:property name after resolving its
        /// prefix in the schema. RecipientRequest and Response both map ns0 to this namespace, so a
        /// change to the name or namespace must be made in both annotations as well.
        /// </summary>
        private static readonly System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("MsgId", "http://Ixviro.MessageBroker.Schemas.PropertySchema");
        
        public override System.Xml.XmlQualifiedName Name {
            get {
                return _QName;
            }
        }
    }
}
