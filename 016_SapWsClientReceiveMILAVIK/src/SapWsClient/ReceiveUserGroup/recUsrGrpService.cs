// Proxy of mode 2 (user groups), written from WebServiceWrapper's calls.
namespace SapWsClient.ReceiveUserGroup {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="recUsrGrpBinding", Namespace="http://www.ixdalin.com/eenabling/recUsrGrp/wsdl/1.0")]
    public class recUsrGrpService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:sendUserGroup", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void receiveUserGroup([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.ixdalin.com/eenabling/wsp/types")] [System.Xml.Serialization.XmlArrayItemAttribute("USGRP", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] RECUSRGRPUSGRP[] RECUSRGRP) {
            this.Invoke("receiveUserGroup", new object[] {
                        RECUSRGRP});
        }
    }
}
