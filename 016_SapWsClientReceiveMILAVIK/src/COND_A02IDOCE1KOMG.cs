namespace SapWsClient.ReceiveMILAVIK {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class COND_A02IDOCE1KOMG {
        
        private string kVEWEField;
        
        private string kOTABNRField;
        
        private string kAPPLField;
        
        private string kSCHLField;
        
        private string vAKEYField;
        
        private string vKORGField;
        
        private string vTWEGField;
        
        private string sPARTField;
        
        private string kUNNRField;
        
        private string kDGRPField;
        
        private string pLTYPField;
        
        private string kONDAField;
        
        private string kONDMField;
        
        private string wAERKField;
        
        private string mATNRField;
        
        private string bWTARField;
        
        private string cHARGField;
        
        private string pRODHField;
        
        private string mEINSField;
        
        private string bONUSField;
        
        private string eBONUField;
        
        private string pROVGField;
        
        private string aLANDField;
        
        private string wKREGField;
        
        private string wKCOUField;
        
        private string wKCTYField;
        
        private string lLANDField;
        
        private string rEGIOField;
        
        private string cOUNCField;
        
        private string cITYCField;
        
        private string tAXM1Field;
        
        private string tAXM2Field;
        
        private string tAXM3Field;
        
        private string tAXM4Field;
        
        private string tAXM5Field;
        
        private string tAXM6Field;
        
        private string tAXM7Field;
        
        private string tAXM8Field;
        
        private string tAXM9Field;
        
        private string tAXK1Field;
        
        private string tAXK2Field;
        
        private string tAXK3Field;
        
        private string tAXK4Field;
        
        private string tAXK5Field;
        
        private string tAXK6Field;
        
        private string tAXK7Field;
        
        private string tAXK8Field;
        
        private string tAXK9Field;
        
        private string lIFNRField;
        
        private string mATKLField;
        
        private string eKORGField;
        
        private string eSOKZField;
        
        private string wERKSField;
        
        private string rESWKField;
        
        private string kOLIFField;
        
        private string lTSNRField;
        
        private string wGLIFField;
        
        private string mWSKZField;
        
        private string wERKVField;
        
        private string wAGRPField;
        
        private string vRKMEField;
        
        private string eAN11Field;
        
        private string eANNRField;
        
        private string aUARTField;
        
        private string mEEINField;
        
        private string iNFNRField;
        
        private string eVRTNField;
        
        private string eVRTPField;
        
        private string iNCO1Field;
        
        private string iNCO2Field;
        
        private string bUKRSField;
        
        private string mTARTField;
        
        private string lIFREField;
        
        private string eKKOLField;
        
        private string eKKOAField;
        
        private string bSTMEField;
        
        private string wGHIEField;
        
        private string tAXIMField;
        
        private string tAXIKField;
        
        private string tAXIWField;
        
        private string tAXILField;
        
        private string tAXIRField;
        
        private string tXJCDField;
        
        private string fKARTField;
        
        private string vKORGAUField;
        
        private string hIENRField;
        
        private string vARCONDField;
        
        private string lAND1Field;
        
        private string zTERMField;
        
        private string gZOLXField;
        
        private string vBELNField;
        
        private string pOSNRField;
        
        private string uPMATField;
        
        private string uKONMField;
        
        private string aNZSNField;
        
        private string aUART_SDField;
        
        private string pRODH1Field;
        
        private string pRODH2Field;
        
        private string pRODH3Field;
        
        private string bZIRKField;
        
        private string vKGRPField;
        
        private string bRSCHField;
        
        private string vKBURField;
        
        private string pRCTRField;
        
        private string lHIENRField;
        
        private string kDKGRField;
        
        private string bSTYPField;
        
        private string bSARTField;
        
        private string eKGRPField;
        
        private string aKTNRField;
        
        private string vAKEY_LONGField;
        
        private string sRVPOSField;
        
        private string pSTYPField;
        
        private string hLANDField;
        
        private string aUSFUField;
        
        private string hERKLField;
        
        private string vERLDField;
        
        private string cOIMPField;
        
        private string sTAWNField;
        
        private string cASNRField;
        
        private string eXPRFField;
        
        private string cOKONField;
        
        private string cOPHAField;
        
        private string cOADIField;
        
        private string hERSEField;
        
        private string kTNUMField;
        
        private string pLNUMField;
        
        private string pREFAField;
        
        private string eILGRField;
        
        private COND_A02IDOCE1KOMGE1KONH[] e1KONHField;
        
        private COND_A02IDOCE1KOMGSEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KVEWE {
            get {
                return this.kVEWEField;
            }
            set {
                this.kVEWEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KOTABNR {
            get {
                return this.kOTABNRField;
            }
            set {
                this.kOTABNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KAPPL {
            get {
                return this.kAPPLField;
            }
            set {
                this.kAPPLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSCHL {
            get {
                return this.kSCHLField;
            }
            set {
                this.kSCHLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VAKEY {
            get {
                return this.vAKEYField;
            }
            set {
                this.vAKEYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VKORG {
            get {
                return this.vKORGField;
            }
            set {
                this.vKORGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VTWEG {
            get {
                return this.vTWEGField;
            }
            set {
                this.vTWEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPART {
            get {
                return this.sPARTField;
            }
            set {
                this.sPARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KUNNR {
            get {
                return this.kUNNRField;
            }
            set {
                this.kUNNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KDGRP {
            get {
                return this.kDGRPField;
            }
            set {
                this.kDGRPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLTYP {
            get {
                return this.pLTYPField;
            }
            set {
                this.pLTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KONDA {
            get {
                return this.kONDAField;
            }
            set {
                this.kONDAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KONDM {
            get {
                return this.kONDMField;
            }
            set {
                this.kONDMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WAERK {
            get {
                return this.wAERKField;
            }
            set {
                this.wAERKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MATNR {
            get {
                return this.mATNRField;
            }
            set {
                this.mATNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BWTAR {
            get {
                return this.bWTARField;
            }
            set {
                this.bWTARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHARG {
            get {
                return this.cHARGField;
            }
            set {
                this.cHARGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRODH {
            get {
                return this.pRODHField;
            }
            set {
                this.pRODHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MEINS {
            get {
                return this.mEINSField;
            }
            set {
                this.mEINSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BONUS {
            get {
                return this.bONUSField;
            }
            set {
                this.bONUSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EBONU {
            get {
                return this.eBONUField;
            }
            set {
                this.eBONUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PROVG {
            get {
                return this.pROVGField;
            }
            set {
                this.pROVGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ALAND {
            get {
                return this.aLANDField;
            }
            set {
                this.aLANDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WKREG {
            get {
                return this.wKREGField;
            }
            set {
                this.wKREGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WKCOU {
            get {
                return this.wKCOUField;
            }
            set {
                this.wKCOUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WKCTY {
            get {
                return this.wKCTYField;
            }
            set {
                this.wKCTYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LLAND {
            get {
                return this.lLANDField;
            }
            set {
                this.lLANDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REGIO {
            get {
                return this.rEGIOField;
            }
            set {
                this.rEGIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COUNC {
            get {
                return this.cOUNCField;
            }
            set {
                this.cOUNCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CITYC {
            get {
                return this.cITYCField;
            }
            set {
                this.cITYCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM1 {
            get {
                return this.tAXM1Field;
            }
            set {
                this.tAXM1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM2 {
            get {
                return this.tAXM2Field;
            }
            set {
                this.tAXM2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM3 {
            get {
                return this.tAXM3Field;
            }
            set {
                this.tAXM3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM4 {
            get {
                return this.tAXM4Field;
            }
            set {
                this.tAXM4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM5 {
            get {
                return this.tAXM5Field;
            }
            set {
                this.tAXM5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM6 {
            get {
                return this.tAXM6Field;
            }
            set {
                this.tAXM6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM7 {
            get {
                return this.tAXM7Field;
            }
            set {
                this.tAXM7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM8 {
            get {
                return this.tAXM8Field;
            }
            set {
                this.tAXM8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXM9 {
            get {
                return this.tAXM9Field;
            }
            set {
                this.tAXM9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK1 {
            get {
                return this.tAXK1Field;
            }
            set {
                this.tAXK1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK2 {
            get {
                return this.tAXK2Field;
            }
            set {
                this.tAXK2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK3 {
            get {
                return this.tAXK3Field;
            }
            set {
                this.tAXK3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK4 {
            get {
                return this.tAXK4Field;
            }
            set {
                this.tAXK4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK5 {
            get {
                return this.tAXK5Field;
            }
            set {
                this.tAXK5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK6 {
            get {
                return this.tAXK6Field;
            }
            set {
                this.tAXK6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK7 {
            get {
                return this.tAXK7Field;
            }
            set {
                this.tAXK7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK8 {
            get {
                return this.tAXK8Field;
            }
            set {
                this.tAXK8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXK9 {
            get {
                return this.tAXK9Field;
            }
            set {
                this.tAXK9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LIFNR {
            get {
                return this.lIFNRField;
            }
            set {
                this.lIFNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MATKL {
            get {
                return this.mATKLField;
            }
            set {
                this.mATKLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKORG {
            get {
                return this.eKORGField;
            }
            set {
                this.eKORGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ESOKZ {
            get {
                return this.eSOKZField;
            }
            set {
                this.eSOKZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WERKS {
            get {
                return this.wERKSField;
            }
            set {
                this.wERKSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RESWK {
            get {
                return this.rESWKField;
            }
            set {
                this.rESWKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KOLIF {
            get {
                return this.kOLIFField;
            }
            set {
                this.kOLIFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LTSNR {
            get {
                return this.lTSNRField;
            }
            set {
                this.lTSNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WGLIF {
            get {
                return this.wGLIFField;
            }
            set {
                this.wGLIFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MWSKZ {
            get {
                return this.mWSKZField;
            }
            set {
                this.mWSKZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WERKV {
            get {
                return this.wERKVField;
            }
            set {
                this.wERKVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WAGRP {
            get {
                return this.wAGRPField;
            }
            set {
                this.wAGRPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VRKME {
            get {
                return this.vRKMEField;
            }
            set {
                this.vRKMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EAN11 {
            get {
                return this.eAN11Field;
            }
            set {
                this.eAN11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EANNR {
            get {
                return this.eANNRField;
            }
            set {
                this.eANNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUART {
            get {
                return this.aUARTField;
            }
            set {
                this.aUARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MEEIN {
            get {
                return this.mEEINField;
            }
            set {
                this.mEEINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INFNR {
            get {
                return this.iNFNRField;
            }
            set {
                this.iNFNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EVRTN {
            get {
                return this.eVRTNField;
            }
            set {
                this.eVRTNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EVRTP {
            get {
                return this.eVRTPField;
            }
            set {
                this.eVRTPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INCO1 {
            get {
                return this.iNCO1Field;
            }
            set {
                this.iNCO1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INCO2 {
            get {
                return this.iNCO2Field;
            }
            set {
                this.iNCO2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BUKRS {
            get {
                return this.bUKRSField;
            }
            set {
                this.bUKRSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MTART {
            get {
                return this.mTARTField;
            }
            set {
                this.mTARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LIFRE {
            get {
                return this.lIFREField;
            }
            set {
                this.lIFREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKKOL {
            get {
                return this.eKKOLField;
            }
            set {
                this.eKKOLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKKOA {
            get {
                return this.eKKOAField;
            }
            set {
                this.eKKOAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSTME {
            get {
                return this.bSTMEField;
            }
            set {
                this.bSTMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WGHIE {
            get {
                return this.wGHIEField;
            }
            set {
                this.wGHIEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXIM {
            get {
                return this.tAXIMField;
            }
            set {
                this.tAXIMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXIK {
            get {
                return this.tAXIKField;
            }
            set {
                this.tAXIKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXIW {
            get {
                return this.tAXIWField;
            }
            set {
                this.tAXIWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXIL {
            get {
                return this.tAXILField;
            }
            set {
                this.tAXILField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXIR {
            get {
                return this.tAXIRField;
            }
            set {
                this.tAXIRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TXJCD {
            get {
                return this.tXJCDField;
            }
            set {
                this.tXJCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FKART {
            get {
                return this.fKARTField;
            }
            set {
                this.fKARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VKORGAU {
            get {
                return this.vKORGAUField;
            }
            set {
                this.vKORGAUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HIENR {
            get {
                return this.hIENRField;
            }
            set {
                this.hIENRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VARCOND {
            get {
                return this.vARCONDField;
            }
            set {
                this.vARCONDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LAND1 {
            get {
                return this.lAND1Field;
            }
            set {
                this.lAND1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZTERM {
            get {
                return this.zTERMField;
            }
            set {
                this.zTERMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GZOLX {
            get {
                return this.gZOLXField;
            }
            set {
                this.gZOLXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VBELN {
            get {
                return this.vBELNField;
            }
            set {
                this.vBELNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSNR {
            get {
                return this.pOSNRField;
            }
            set {
                this.pOSNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UPMAT {
            get {
                return this.uPMATField;
            }
            set {
                this.uPMATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UKONM {
            get {
                return this.uKONMField;
            }
            set {
                this.uKONMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ANZSN {
            get {
                return this.aNZSNField;
            }
            set {
                this.aNZSNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUART_SD {
            get {
                return this.aUART_SDField;
            }
            set {
                this.aUART_SDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRODH1 {
            get {
                return this.pRODH1Field;
            }
            set {
                this.pRODH1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRODH2 {
            get {
                return this.pRODH2Field;
            }
            set {
                this.pRODH2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRODH3 {
            get {
                return this.pRODH3Field;
            }
            set {
                this.pRODH3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZIRK {
            get {
                return this.bZIRKField;
            }
            set {
                this.bZIRKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VKGRP {
            get {
                return this.vKGRPField;
            }
            set {
                this.vKGRPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BRSCH {
            get {
                return this.bRSCHField;
            }
            set {
                this.bRSCHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VKBUR {
            get {
                return this.vKBURField;
            }
            set {
                this.vKBURField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRCTR {
            get {
                return this.pRCTRField;
            }
            set {
                this.pRCTRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LHIENR {
            get {
                return this.lHIENRField;
            }
            set {
                this.lHIENRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KDKGR {
            get {
                return this.kDKGRField;
            }
            set {
                this.kDKGRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSTYP {
            get {
                return this.bSTYPField;
            }
            set {
                this.bSTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSART {
            get {
                return this.bSARTField;
            }
            set {
                this.bSARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKGRP {
            get {
                return this.eKGRPField;
            }
            set {
                this.eKGRPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AKTNR {
            get {
                return this.aKTNRField;
            }
            set {
                this.aKTNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VAKEY_LONG {
            get {
                return this.vAKEY_LONGField;
            }
            set {
                this.vAKEY_LONGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SRVPOS {
            get {
                return this.sRVPOSField;
            }
            set {
                this.sRVPOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PSTYP {
            get {
                return this.pSTYPField;
            }
            set {
                this.pSTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HLAND {
            get {
                return this.hLANDField;
            }
            set {
                this.hLANDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUSFU {
            get {
                return this.aUSFUField;
            }
            set {
                this.aUSFUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HERKL {
            get {
                return this.hERKLField;
            }
            set {
                this.hERKLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VERLD {
            get {
                return this.vERLDField;
            }
            set {
                this.vERLDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COIMP {
            get {
                return this.cOIMPField;
            }
            set {
                this.cOIMPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STAWN {
            get {
                return this.sTAWNField;
            }
            set {
                this.sTAWNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CASNR {
            get {
                return this.cASNRField;
            }
            set {
                this.cASNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXPRF {
            get {
                return this.eXPRFField;
            }
            set {
                this.eXPRFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COKON {
            get {
                return this.cOKONField;
            }
            set {
                this.cOKONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COPHA {
            get {
                return this.cOPHAField;
            }
            set {
                this.cOPHAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COADI {
            get {
                return this.cOADIField;
            }
            set {
                this.cOADIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HERSE {
            get {
                return this.hERSEField;
            }
            set {
                this.hERSEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KTNUM {
            get {
                return this.kTNUMField;
            }
            set {
                this.kTNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLNUM {
            get {
                return this.pLNUMField;
            }
            set {
                this.pLNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PREFA {
            get {
                return this.pREFAField;
            }
            set {
                this.pREFAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EILGR {
            get {
                return this.eILGRField;
            }
            set {
                this.eILGRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1KONH", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public COND_A02IDOCE1KOMGE1KONH[] E1KONH {
            get {
                return this.e1KONHField;
            }
            set {
                this.e1KONHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public COND_A02IDOCE1KOMGSEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
