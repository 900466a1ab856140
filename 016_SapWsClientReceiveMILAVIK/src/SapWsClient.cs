namespace SapWsClient.ReceiveMILAVIK {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.bosch.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDC20E1EDC07 {
        
        private string uSERF1_NUMField;
        
        private string uSERF2_NUMField;
        
        private string uSERF1_TXTField;
        
        private string uSERF2_TXTField;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDC07SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string USERF1_NUM {
            get {
                return this.uSERF1_NUMField;
            }
            set {
                this.uSERF1_NUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string USERF2_NUM {
            get {
                return this.uSERF2_NUMField;
            }
            set {
                this.uSERF2_NUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string USERF1_TXT {
            get {
                return this.uSERF1_TXTField;
            }
            set {
                this.uSERF1_TXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string USERF2_TXT {
            get {
                return this.uSERF2_TXTField;
            }
            set {
                this.uSERF2_TXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDC07SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.bosch.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDC20E1EDCT3 {
        private string tDOBJECTField;
        
        private string tDIDField;
        
        private string tSSPRAS_ISOField;
        
        private string tDNAMEField;
        
        private string mSGFNField;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDCT3E1EDCT4[] e1EDCT4Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDCT3SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDOBJECT {
            get {
                return this.tDOBJECTField;
            }
            set {
                this.tDOBJECTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDID {
            get {
                return this.tDIDField;
            }
            set {
                this.tDIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TSSPRAS_ISO {
            get {
                return this.tSSPRAS_ISOField;
            }
            set {
                this.tSSPRAS_ISOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDNAME {
            get {
                return this.tDNAMEField;
            }
            set {
                this.tDNAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSGFN {
            get {
                return this.mSGFNField;
            }
            set {
                this.mSGFNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1EDCT4", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDCT3E1EDCT4[] E1EDCT4 {
            get {
                return this.e1EDCT4Field;
            }
            set {
                this.e1EDCT4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDCT3SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.bosch.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDC20E1EDCT3E1EDCT4 {
        private string tDLINEField;
        
        private string tDFORMATField;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDCT3E1EDCT4SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDLINE {
            get {
                return this.tDLINEField;
            }
            set {
                this.tDLINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDFORMAT {
            get {
                return this.tDFORMATField;
            }
            set {
                this.tDFORMATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDCT3E1EDCT4SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.bosch.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDS01 {
        private string sUMIDField;
        
        private string sUMMEField;
        
        private string sUNITField;
        
        private string wAERQField;
        
        private BLAORD03IDOCE1EDS01SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUMID {
            get {
                return this.sUMIDField;
            }
            set {
                this.sUMIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUMME {
            get {
                return this.sUMMEField;
            }
            set {
                this.sUMMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUNIT {
            get {
                return this.sUNITField;
            }
            set {
                this.sUNITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WAERQ {
            get {
                return this.wAERQField;
            }
            set {
                this.wAERQField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDS01SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.bosch.com/eenabling/wsp/types")]
    public class COND_A02IDOC {
        private COND_A02IDOCEDI_DC40 eDI_DC40Field;
        
        private COND_A02IDOCE1KOMG e1KOMGField;
        
        private COND_A02IDOCBEGIN bEGINField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public COND_A02IDOCEDI_DC40 EDI_DC40 {
            get {
                return this.eDI_DC40Field;
            }
            set {
                this.eDI_DC40Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public COND_A02IDOCE1KOMG E1KOMG {
            get {
                return this.e1KOMGField;
            }
            set {
                this.e1KOMGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public COND_A02IDOCBEGIN BEGIN {
            get {
                return this.bEGINField;
            }
            set {
                this.bEGINField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.bosch.com/eenabling/wsp/types")]
    public class COND_A02IDOCEDI_DC40 {
        
        private string tABNAMField;
        
        private string mANDTField;
        
        private string dOCNUMField;
        
        private string dOCRELField;
        
        private string sTATUSField;
        
        private COND_A02IDOCEDI_DC40DIRECT dIRECTField;
        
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
        
        private COND_A02IDOCEDI_DC40SEGMENT sEGMENTField;
        
        public COND_A02IDOCEDI_DC40() {
            this.tABNAMField = "EDI_DC40";
            this.iDOCTYPField = "COND_A02";
            this.cIMTYPField = "";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TABNAM {
            get {
                return this.tABNAMField;
            }
            set {
                this.tABNAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MANDT {
            get {
                return this.mANDTField;
            }
            set {
                this.mANDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DOCNUM {
            get {
                return this.dOCNUMField;
            }
            set {
                this.dOCNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DOCREL {
            get {
                return this.dOCRELField;
            }
            set {
                this.dOCRELField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STATUS {
            get {
                return this.sTATUSField;
            }
            set {
                this.sTATUSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public COND_A02IDOCEDI_DC40DIRECT DIRECT {
            get {
                return this.dIRECTField;
            }
            set {
                this.dIRECTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OUTMOD {
            get {
                return this.oUTMODField;
            }
            set {
                this.oUTMODField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXPRSS {
            get {
                return this.eXPRSSField;
            }
            set {
                this.eXPRSSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TEST {
            get {
                return this.tESTField;
            }
            set {
                this.tESTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IDOCTYP {
            get {
                return this.iDOCTYPField;
            }
            set {
                this.iDOCTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CIMTYP {
            get {
                return this.cIMTYPField;
            }
            set {
                this.cIMTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESTYP {
            get {
                return this.mESTYPField;
            }
            set {
                this.mESTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESCOD {
            get {
                return this.mESCODField;
            }
            set {
                this.mESCODField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESFCT {
            get {
                return this.mESFCTField;
            }
            set {
                this.mESFCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STD {
            get {
                return this.sTDField;
            }
            set {
                this.sTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STDVRS {
            get {
                return this.sTDVRSField;
            }
            set {
                this.sTDVRSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STDMES {
            get {
                return this.sTDMESField;
            }
            set {
                this.sTDMESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPOR {
            get {
                return this.sNDPORField;
            }
            set {
                this.sNDPORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPRT {
            get {
                return this.sNDPRTField;
            }
            set {
                this.sNDPRTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPFC {
            get {
                return this.sNDPFCField;
            }
            set {
                this.sNDPFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDPRN {
            get {
                return this.sNDPRNField;
            }
            set {
                this.sNDPRNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDSAD {
            get {
                return this.sNDSADField;
            }
            set {
                this.sNDSADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNDLAD {
            get {
                return this.sNDLADField;
            }
            set {
                this.sNDLADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPOR {
            get {
                return this.rCVPORField;
            }
            set {
                this.rCVPORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPRT {
            get {
                return this.rCVPRTField;
            }
            set {
                this.rCVPRTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPFC {
            get {
                return this.rCVPFCField;
            }
            set {
                this.rCVPFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVPRN {
            get {
                return this.rCVPRNField;
            }
            set {
                this.rCVPRNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVSAD {
            get {
                return this.rCVSADField;
            }
            set {
                this.rCVSADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RCVLAD {
            get {
                return this.rCVLADField;
            }
            set {
                this.rCVLADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CREDAT {
            get {
                return this.cREDATField;
            }
            set {
                this.cREDATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CRETIM {
            get {
                return this.cRETIMField;
            }
            set {
                this.cRETIMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFINT {
            get {
                return this.rEFINTField;
            }
            set {
                this.rEFINTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFGRP {
            get {
                return this.rEFGRPField;
            }
            set {
                this.rEFGRPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFMES {
            get {
                return this.rEFMESField;
            }
            set {
                this.rEFMESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARCKEY {
            get {
                return this.aRCKEYField;
            }
            set {
                this.aRCKEYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SERIAL {
            get {
                return this.sERIALField;
            }
            set {
                this.sERIALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public COND_A02IDOCEDI_DC40SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
