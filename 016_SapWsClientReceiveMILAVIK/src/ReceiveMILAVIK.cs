namespace SapWsClient.ReceiveMILAVIK {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MILAVIKBinding", Namespace="http://www.ixdalin.com/eenabling/sendMILAVIK/wsdl/1.0")]
    public class MILAVIKService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback receiveBlaOrd03OperationCompleted;
        
        private System.Threading.SendOrPostCallback receiveCondA02OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MILAVIKService() {
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event receiveBlaOrd03CompletedEventHandler receiveBlaOrd03Completed;
        
        /// <remarks/>
        public event receiveCondA02CompletedEventHandler receiveCondA02Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:sendBlaOrd03", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void receiveBlaOrd03([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.ixdalin.com/eenabling/wsp/types")] [System.Xml.Serialization.XmlArrayItemAttribute("IDOC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] BLAORD03IDOC[] BLAORD03) {
            this.Invoke("receiveBlaOrd03", new object[] {
                        BLAORD03});
        }
        
        /// <remarks/>
        public void receiveBlaOrd03Async(BLAORD03IDOC[] BLAORD03) {
            this.receiveBlaOrd03Async(BLAORD03, null);
        }
        
        /// <remarks/>
        public void receiveBlaOrd03Async(BLAORD03IDOC[] BLAORD03, object userState) {
            if ((this.receiveBlaOrd03OperationCompleted == null)) {
                this.receiveBlaOrd03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnreceiveBlaOrd03OperationCompleted);
            }
            this.InvokeAsync("receiveBlaOrd03", new object[] {
                        BLAORD03}, this.receiveBlaOrd03OperationCompleted, userState);
        }
        
        private void OnreceiveBlaOrd03OperationCompleted(object arg) {
            if ((this.receiveBlaOrd03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.receiveBlaOrd03Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:sendCondA02", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void receiveCondA02([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.ixdalin.com/eenabling/wsp/types")] [System.Xml.Serialization.XmlArrayItemAttribute("IDOC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] COND_A02IDOC[] COND_A02) {
            this.Invoke("receiveCondA02", new object[] {
                        COND_A02});
        }
        
        /// <remarks/>
        public void receiveCondA02Async(COND_A02IDOC[] COND_A02) {
            this.receiveCondA02Async(COND_A02, null);
        }
        
        /// <remarks/>
        public void receiveCondA02Async(COND_A02IDOC[] COND_A02, object userState) {
            if ((this.receiveCondA02OperationCompleted == null)) {
                this.receiveCondA02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnreceiveCondA02OperationCompleted);
            }
            this.InvokeAsync("receiveCondA02", new object[] {
                        COND_A02}, this.receiveCondA02OperationCompleted, userState);
        }
        
        private void OnreceiveCondA02OperationCompleted(object arg) {
            if ((this.receiveCondA02Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.receiveCondA02Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOC {
        
        private BLAORD03IDOCEDI_DC40 eDI_DC40Field;
        
        private BLAORD03IDOCE1EDK01 e1EDK01Field;
        
        private BLAORD03IDOCE1EDKD1 e1EDKD1Field;
        
        private BLAORD03IDOCE1EDK14[] e1EDK14Field;
        
        private BLAORD03IDOCE1EDK03[] e1EDK03Field;
        
        private BLAORD03IDOCE1EDKA1[] e1EDKA1Field;
        
        private BLAORD03IDOCE1EDK02[] e1EDK02Field;
        
        private BLAORD03IDOCE1EDK17[] e1EDK17Field;
        
        private BLAORD03IDOCE1EDK18[] e1EDK18Field;
        
        private BLAORD03IDOCE1EDKP1[] e1EDKP1Field;
        
        private BLAORD03IDOCE1HTXT1[] e1HTXT1Field;
        
        private BLAORD03IDOCE1EDP01[] e1EDP01Field;
        
        private BLAORD03IDOCE1EDS01[] e1EDS01Field;
        
        private BLAORD03IDOCBEGIN bEGINField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCEDI_DC40 EDI_DC40 {
            get {
                return this.eDI_DC40Field;
            }
            set {
                this.eDI_DC40Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDK01 E1EDK01 {
            get {
                return this.e1EDK01Field;
            }
            set {
                this.e1EDK01Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDKD1 E1EDKD1 {
            get {
                return this.e1EDKD1Field;
            }
            set {
                this.e1EDKD1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDK14", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDK14[] E1EDK14 {
            get {
                return this.e1EDK14Field;
            }
            set {
                this.e1EDK14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDK03", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDK03[] E1EDK03 {
            get {
                return this.e1EDK03Field;
            }
            set {
                this.e1EDK03Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDKA1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDKA1[] E1EDKA1 {
            get {
                return this.e1EDKA1Field;
            }
            set {
                this.e1EDKA1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDK02", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDK02[] E1EDK02 {
            get {
                return this.e1EDK02Field;
            }
            set {
                this.e1EDK02Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDK17", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDK17[] E1EDK17 {
            get {
                return this.e1EDK17Field;
            }
            set {
                this.e1EDK17Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDK18", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDK18[] E1EDK18 {
            get {
                return this.e1EDK18Field;
            }
            set {
                this.e1EDK18Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDKP1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDKP1[] E1EDKP1 {
            get {
                return this.e1EDKP1Field;
            }
            set {
                this.e1EDKP1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1HTXT1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1HTXT1[] E1HTXT1 {
            get {
                return this.e1HTXT1Field;
            }
            set {
                this.e1HTXT1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDP01", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01[] E1EDP01 {
            get {
                return this.e1EDP01Field;
            }
            set {
                this.e1EDP01Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1EDS01", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDS01[] E1EDS01 {
            get {
                return this.e1EDS01Field;
            }
            set {
                this.e1EDS01Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCBEGIN BEGIN {
            get {
                return this.bEGINField;
            }
            set {
                this.bEGINField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCEDI_DC40 {
        
        private string tABNAMField;
        
        private string mANDTField;
        
        private string dOCNUMField;
        
        private string dOCRELField;
        
        private string sTATUSField;
        
        private BLAORD03IDOCEDI_DC40DIRECT dIRECTField;
        
        private string oUTMODField;
        
        private string eXPRSSField;
        
        private string tESTField;
        
        private string iDOCTYPField;
        
        private string cIMTYPField;
        
        private string mESTYPField;
        
        private string mESCODField;
        
        private string mESFCTField;
        
        private string sTDField;
        
        private string sTDVRSField;
        
        private string sTDMESField;
        
        private string sNDPORField;
        
        private string sNDPRTField;
        
        private string sNDPFCField;
        
        private string sNDPRNField;
        
        private string sNDSADField;
        
        private string sNDLADField;
        
        private string rCVPORField;
        
        private string rCVPRTField;
        
        private string rCVPFCField;
        
        private string rCVPRNField;
        
        private string rCVSADField;
        
        private string rCVLADField;
        
        private string cREDATField;
        
        private string cRETIMField;
        
        private string rEFINTField;
        
        private string rEFGRPField;
        
        private string rEFMESField;
        
        private string aRCKEYField;
        
        private string sERIALField;
        
        private BLAORD03IDOCEDI_DC40SEGMENT sEGMENTField;
        
        public BLAORD03IDOCEDI_DC40() {
            this.tABNAMField = "EDI_DC40";
            this.iDOCTYPField = "BLAORD03";
            this.cIMTYPField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TABNAM {
            get {
                return this.tABNAMField;
            }
            set {
                this.tABNAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MANDT {
            get {
                return this.mANDTField;
            }
            set {
                this.mANDTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DOCNUM {
            get {
                return this.dOCNUMField;
            }
            set {
                this.dOCNUMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DOCREL {
            get {
                return this.dOCRELField;
            }
            set {
                this.dOCRELField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STATUS {
            get {
                return this.sTATUSField;
            }
            set {
                this.sTATUSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCEDI_DC40DIRECT DIRECT {
            get {
                return this.dIRECTField;
            }
            set {
                this.dIRECTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OUTMOD {
            get {
                return this.oUTMODField;
            }
            set {
                this.oUTMODField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXPRSS {
            get {
                return this.eXPRSSField;
            }
            set {
                this.eXPRSSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TEST {
            get {
                return this.tESTField;
            }
            set {
                this.tESTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IDOCTYP {
            get {
                return this.iDOCTYPField;
            }
            set {
                this.iDOCTYPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CIMTYP {
            get {
                return this.cIMTYPField;
            }
            set {
                this.cIMTYPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESTYP {
            get {
                return this.mESTYPField;
            }
            set {
                this.mESTYPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESCOD {
            get {
                return this.mESCODField;
            }
            set {
                this.mESCODField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESFCT {
            get {
                return this.mESFCTField;
            }
            set {
                this.mESFCTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STD {
            get {
                return this.sTDField;
            }
            set {
                this.sTDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STDVRS {
            get {
                return this.sTDVRSField;
            }
            set {
                this.sTDVRSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STDMES {
            get {
                return this.sTDMESField;
            }
            set {
                this.sTDMESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPOR {
            get {
                return this.sNDPORField;
            }
            set {
                this.sNDPORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPRT {
            get {
                return this.sNDPRTField;
            }
            set {
                this.sNDPRTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPFC {
            get {
                return this.sNDPFCField;
            }
            set {
                this.sNDPFCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPRN {
            get {
                return this.sNDPRNField;
            }
            set {
                this.sNDPRNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDSAD {
            get {
                return this.sNDSADField;
            }
            set {
                this.sNDSADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDLAD {
            get {
                return this.sNDLADField;
            }
            set {
                this.sNDLADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPOR {
            get {
                return this.rCVPORField;
            }
            set {
                this.rCVPORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPRT {
            get {
                return this.rCVPRTField;
            }
            set {
                this.rCVPRTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPFC {
            get {
                return this.rCVPFCField;
            }
            set {
                this.rCVPFCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPRN {
            get {
                return this.rCVPRNField;
            }
            set {
                this.rCVPRNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVSAD {
            get {
                return this.rCVSADField;
            }
            set {
                this.rCVSADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVLAD {
            get {
                return this.rCVLADField;
            }
            set {
                this.rCVLADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CREDAT {
            get {
                return this.cREDATField;
            }
            set {
                this.cREDATField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CRETIM {
            get {
                return this.cRETIMField;
            }
            set {
                this.cRETIMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFINT {
            get {
                return this.rEFINTField;
            }
            set {
                this.rEFINTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFGRP {
            get {
                return this.rEFGRPField;
            }
            set {
                this.rEFGRPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFMES {
            get {
                return this.rEFMESField;
            }
            set {
                this.rEFMESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARCKEY {
            get {
                return this.aRCKEYField;
            }
            set {
                this.aRCKEYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SERIAL {
            get {
                return this.sERIALField;
            }
            set {
                this.sERIALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCEDI_DC40SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
