/*
 * Maps one recipient of a main request into its own recipient request, through an XSLT map that
 * reads an aggregate of two input parts. Part 0 holds the main request and part 1 holds a helper
 * that carries the recipient number. That number selects one CopyDest entry as the receiver and is
 * appended to the message id. Date, sender, comments and message are copied through, and the
 * message type is set to the constant Copy.
 */
namespace Ixviro.MessageBroker.Orchestrations {
    
    
    /// <summary>
    /// Ties the class to the two input schemas and the output schema that the schema lists below
    /// also name.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.SchemaReference(@"Ixviro.MessageBroker.Schemas.SplitMainRequestHelper", typeof(Ixviro.MessageBroker.Schemas.SplitMainRequestHelper))]
    [Microsoft.XLANGs.BaseTypes.SchemaReference(@"Ixviro.MessageBroker.Schemas.MainRequest", typeof(Ixviro.MessageBroker.Schemas.MainRequest))]
    [Microsoft.XLANGs.BaseTypes.SchemaReference(@"Ixviro.MessageBroker.Schemas.RecipientRequest", typeof(Ixviro.MessageBroker.Schemas.RecipientRequest))]
    public sealed class TransformRecipientRequest : Microsoft.XLANGs.BaseTypes.TransformBase {
        
        /// <summary>
        /// Example: with MsgId A7 and RecipientNumber 2, the output MsgId is A72, and Receiver Name
        /// and Id come from the second CopyDest, because a numeric predicate selects by 1-based
        /// position. A RecipientNumber of 0, one above the CopyDest count, or a non-number selects
        /// nothing, and Receiver Name and Id are then written as empty elements. The embedded
        /// StringConcat overloads return their single argument or join two, so the one-argument
        /// call yields the literal Copy.
        /// </summary>
        private const string _strMap = @"<?xml version=""1.0"" encoding=""UTF-16""?>
<xsl:stylesheet xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" xmlns:var=""http://schemas.microsoft.com/BizTalk/2003/var"" exclude-result-prefixes=""msxsl var s2 s0 s1 userCSharp"" version=""1.0"" xmlns:ns0=""http://Ixviro.MessageBroker.Schemas.RecipientRequest"" xmlns:s2=""http://schemas.microsoft.com/BizTalk/2003/aggschema"" xmlns:s0=""http://Ixviro.MessageBroker.Schemas.SplitMainRequestHelper"" xmlns:s1=""http://Ixviro.MessageBroker.Schemas.MainRequest"" xmlns:userCSharp=""http://schemas.microsoft.com/BizTalk/2003/userCSharp"">
  <xsl:output omit-xml-declaration=""yes"" method=""xml"" version=""1.0"" />
  <xsl:template match=""/"">
    <xsl:apply-templates select=""/s2:Root"" />
  </xsl:template>
  <xsl:template match=""/s2:Root"">
    <xsl:variable name=""var:v1"" select=""userCSharp:StringConcat(string(InputMessagePart_0/s1:Request/s1:MsgId/text()) , string(InputMessagePart_1/s0:SplitMainRequestHelper/RecipientNumber/text()))"" />
    <xsl:variable name=""var:v2"" select=""InputMessagePart_1/s0:SplitMainRequestHelper/RecipientNumber/text()"" />
    <xsl:variable name=""var:v3"" select=""InputMessagePart_0/s1:Request/s1:CopyDest[number($var:v2)]/s1:Name/text()"" />
    <xsl:variable name=""var:v4"" select=""InputMessagePart_0/s1:Request/s1:CopyDest[number($var:v2)]/s1:Id/text()"" />
    <xsl:variable name=""var:v5"" select=""userCSharp:StringConcat(&quot;Copy&quot;)"" />
    <ns0:Request>
      <ns0:MsgId>
        <xsl:value-of select=""$var:v1"" />
      </ns0:MsgId>
      <ns0:Date>
        <xsl:value-of select=""InputMessagePart_0/s1:Request/s1:Date/text()"" />
      </ns0:Date>
      <ns0:Sender>
        <ns0:Name>
          <xsl:value-of select=""InputMessagePart_0/s1:Request/s1:Sender/s1:Name/text()"" />
        </ns0:Name>
        <ns0:Id>
          <xsl:value-of select=""InputMessagePart_0/s1:Request/s1:Sender/s1:Id/text()"" />
        </ns0:Id>
      </ns0:Sender>
      <ns0:Receiver>
        <ns0:Name>
          <xsl:value-of select=""$var:v3"" />
        </ns0:Name>
        <ns0:Id>
          <xsl:value-of select=""$var:v4"" />
        </ns0:Id>
      </ns0:Receiver>
      <ns0:Comments>
        <xsl:value-of select=""InputMessagePart_0/s1:Request/s1:Comments/text()"" />
      </ns0:Comments>
      <ns0:Message>
        <xsl:value-of select=""InputMessagePart_0/s1:Request/s1:Message/text()"" />
      </ns0:Message>
      <ns0:MessageType>
        <xsl:value-of select=""$var:v5"" />
      </ns0:MessageType>
    </ns0:Request>
  </xsl:template>
  <msxsl:script language=""C#"" implements-prefix=""userCSharp""><![CDATA[
public string StringConcat(string param0)
{
   return param0;
}


public string StringConcat(string param0, string param1)
{
   return param0 + param1;
}



]]></msxsl:script>
</xsl:stylesheet>";
        
        /// <summary>
        /// No extension objects are passed in, because the only helper functions the stylesheet
        /// calls live in its own msxsl:script block.
        /// </summary>
        private const string _strArgList = @"<ExtensionObjects />";
        
        /// <summary>
        /// Fully qualified source schema names, returned by SourceSchemas in this order.
        /// </summary>
        private const string _strSrcSchemasList0 = "Ixviro.MessageBroker.Schemas.MainRequest";
        
        private const Ixviro.MessageBroker.Schemas.MainRequest _srcSchemaTypeReference0 = null;
        
        private const string _strSrcSchemasList1 = "Ixviro.MessageBroker.Schemas.SplitMainRequestHelper";
        
        private const Ixviro.MessageBroker.Schemas.SplitMainRequestHelper _srcSchemaTypeReference1 = null;
        
        private const string _strTrgSchemasList0 = "Ixviro.MessageBroker.Schemas.RecipientRequest";
        
        private const Ixviro.MessageBroker.Schemas.RecipientRequest _trgSchemaTypeReference0 = null;
        
        public override string XmlContent {
            get {
                return _strMap;
            }
        }
        
        public override string XsltArgumentListContent {
            get {
                return _strArgList;
            }
        }
        
        /// <summary>
        /// The order mirrors the stylesheet, which reads MainRequest elements under
        /// InputMessagePart_0 and helper elements under InputMessagePart_1, so the two entries must
        /// not be swapped.
        /// </summary>
        public override string[] SourceSchemas {
            get {
                // A new array is built on each call, so a caller that changes it does not alter
                // later results.
                string[] _SrcSchemas = new string [2];
                _SrcSchemas[0] = _strSrcSchemasList0;
                _SrcSchemas[1] = _strSrcSchemasList1;
                return _SrcSchemas;
            }
        }
        
        /// <summary>
        /// Single output: the recipient request whose ns0 Request root the stylesheet writes.
        /// </summary>
        public override string[] TargetSchemas {
            get {
                string[] _TrgSchemas = new string [1];
                _TrgSchemas[0] = _strTrgSchemasList0;
                return _TrgSchemas;
            }
        }
    }
}
