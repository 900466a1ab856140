namespace SapWsClient.ReceiveMILAVIK {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDP17 {
        
        private string qUALFField;
        
        private string lKONDField;
        
        private string lKTEXTField;
        
        private string lPRIOField;
        
        private BLAORD03IDOCE1EDP01E1EDP17SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QUALF {
            get {
                return this.qUALFField;
            }
            set {
                this.qUALFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LKOND {
            get {
                return this.lKONDField;
            }
            set {
                this.lKONDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LKTEXT {
            get {
                return this.lKTEXTField;
            }
            set {
                this.lKTEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LPRIO {
            get {
                return this.lPRIOField;
            }
            set {
                this.lPRIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDP17SEGMENT SEGMENT {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDPD1 {
        
        private string kNTTPField;
        
        private string bEDNRField;
        
        private string pRSDRField;
        
        private string uNTTOField;
        
        private string uEBTOField;
        
        private string uEBTKField;
        
        private string iNSMKField;
        
        private string sPINFField;
        
        private string mAHN1Field;
        
        private string mAHN2Field;
        
        private string mAHN3Field;
        
        private string bSTAEField;
        
        private string lABNRField;
        
        private string kZABSField;
        
        private string sCHPRField;
        
        private string mWSKZField;
        
        private string wEBREField;
        
        private string wERKSField;
        
        private string lGORTField;
        
        private string aBMNGField;
        
        private string mSGFNField;
        
        private string eLIKZField;
        
        private string mHDRZField;
        
        private string rETPOField;
        
        private string iPRKZField;
        
        private BLAORD03IDOCE1EDP01E1EDPD1SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KNTTP {
            get {
                return this.kNTTPField;
            }
            set {
                this.kNTTPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BEDNR {
            get {
                return this.bEDNRField;
            }
            set {
                this.bEDNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRSDR {
            get {
                return this.pRSDRField;
            }
            set {
                this.pRSDRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UNTTO {
            get {
                return this.uNTTOField;
            }
            set {
                this.uNTTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UEBTO {
            get {
                return this.uEBTOField;
            }
            set {
                this.uEBTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UEBTK {
            get {
                return this.uEBTKField;
            }
            set {
                this.uEBTKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INSMK {
            get {
                return this.iNSMKField;
            }
            set {
                this.iNSMKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPINF {
            get {
                return this.sPINFField;
            }
            set {
                this.sPINFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MAHN1 {
            get {
                return this.mAHN1Field;
            }
            set {
                this.mAHN1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MAHN2 {
            get {
                return this.mAHN2Field;
            }
            set {
                this.mAHN2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MAHN3 {
            get {
                return this.mAHN3Field;
            }
            set {
                this.mAHN3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSTAE {
            get {
                return this.bSTAEField;
            }
            set {
                this.bSTAEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LABNR {
            get {
                return this.lABNRField;
            }
            set {
                this.lABNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KZABS {
            get {
                return this.kZABSField;
            }
            set {
                this.kZABSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCHPR {
            get {
                return this.sCHPRField;
            }
            set {
                this.sCHPRField = value;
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
        public string WEBRE {
            get {
                return this.wEBREField;
            }
            set {
                this.wEBREField = value;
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
        public string LGORT {
            get {
                return this.lGORTField;
            }
            set {
                this.lGORTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABMNG {
            get {
                return this.aBMNGField;
            }
            set {
                this.aBMNGField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ELIKZ {
            get {
                return this.eLIKZField;
            }
            set {
                this.eLIKZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MHDRZ {
            get {
                return this.mHDRZField;
            }
            set {
                this.mHDRZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RETPO {
            get {
                return this.rETPOField;
            }
            set {
                this.rETPOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IPRKZ {
            get {
                return this.iPRKZField;
            }
            set {
                this.iPRKZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDPD1SEGMENT SEGMENT {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1ITXT1 {
        
        private string tDOBJECTField;
        
        private string tDIDField;
        
        private string tDSPRASField;
        
        private string tDNAMEField;
        
        private string mSGFNField;
        
        private BLAORD03IDOCE1EDP01E1ITXT1E1ITXT2[] e1ITXT2Field;
        
        private BLAORD03IDOCE1EDP01E1ITXT1SEGMENT sEGMENTField;
        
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
        public string TDSPRAS {
            get {
                return this.tDSPRASField;
            }
            set {
                this.tDSPRASField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("E1ITXT2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1ITXT1E1ITXT2[] E1ITXT2 {
            get {
                return this.e1ITXT2Field;
            }
            set {
                this.e1ITXT2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1ITXT1SEGMENT SEGMENT {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1ITXT1E1ITXT2 {
        
        private string tDFORMATField;
        
        private string tDLINEField;
        
        private BLAORD03IDOCE1EDP01E1ITXT1E1ITXT2SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDFORMAT {
            get {
                return this.tDFORMATField;
            }
            set {
                this.tDFORMATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDLINE {
            get {
                return this.tDLINEField;
            }
            set {
                this.tDLINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1ITXT1E1ITXT2SEGMENT SEGMENT {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDC20 {
        
        private string sGTYPField;
        
        private string pACKNOField;
        
        private string iNTROWField;
        
        private string eXTROWField;
        
        private string eXGRPField;
        
        private string rANGField;
        
        private string sUBPACKNOField;
        
        private string zLTYPField;
        
        private string lVALTField;
        
        private string zLARTField;
        
        private string sRVPOSField;
        
        private string mATKLField;
        
        private string mENGEField;
        
        private string mENEEField;
        
        private string pEINHField;
        
        private string pREISField;
        
        private string bRTWRField;
        
        private string nETWRField;
        
        private string cURCYField;
        
        private string uEBTOField;
        
        private string uEBTKField;
        
        private string lBNUMField;
        
        private string aUSGBField;
        
        private string sTLVPOSField;
        
        private string eXTSRVNOField;
        
        private string fRPOSField;
        
        private string tOPOSField;
        
        private string kTEXT1Field;
        
        private string pERNRField;
        
        private string lGARTField;
        
        private string zWERTField;
        
        private string kNT_MENGEField;
        
        private string kNT_WERTField;
        
        private string uNG_WERTField;
        
        private string uNG_MENGEField;
        
        private string aLTROWField;
        
        private string dELField;
        
        private string mSGFNField;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDC04 e1EDC04Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDC06 e1EDC06Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDC07 e1EDC07Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDCT3[] e1EDCT3Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SGTYP {
            get {
                return this.sGTYPField;
            }
            set {
                this.sGTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PACKNO {
            get {
                return this.pACKNOField;
            }
            set {
                this.pACKNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INTROW {
            get {
                return this.iNTROWField;
            }
            set {
                this.iNTROWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXTROW {
            get {
                return this.eXTROWField;
            }
            set {
                this.eXTROWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXGRP {
            get {
                return this.eXGRPField;
            }
            set {
                this.eXGRPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RANG {
            get {
                return this.rANGField;
            }
            set {
                this.rANGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUBPACKNO {
            get {
                return this.sUBPACKNOField;
            }
            set {
                this.sUBPACKNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZLTYP {
            get {
                return this.zLTYPField;
            }
            set {
                this.zLTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LVALT {
            get {
                return this.lVALTField;
            }
            set {
                this.lVALTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZLART {
            get {
                return this.zLARTField;
            }
            set {
                this.zLARTField = value;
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
        public string MATKL {
            get {
                return this.mATKLField;
            }
            set {
                this.mATKLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MENGE {
            get {
                return this.mENGEField;
            }
            set {
                this.mENGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MENEE {
            get {
                return this.mENEEField;
            }
            set {
                this.mENEEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PEINH {
            get {
                return this.pEINHField;
            }
            set {
                this.pEINHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PREIS {
            get {
                return this.pREISField;
            }
            set {
                this.pREISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BRTWR {
            get {
                return this.bRTWRField;
            }
            set {
                this.bRTWRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NETWR {
            get {
                return this.nETWRField;
            }
            set {
                this.nETWRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CURCY {
            get {
                return this.cURCYField;
            }
            set {
                this.cURCYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UEBTO {
            get {
                return this.uEBTOField;
            }
            set {
                this.uEBTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UEBTK {
            get {
                return this.uEBTKField;
            }
            set {
                this.uEBTKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LBNUM {
            get {
                return this.lBNUMField;
            }
            set {
                this.lBNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUSGB {
            get {
                return this.aUSGBField;
            }
            set {
                this.aUSGBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STLVPOS {
            get {
                return this.sTLVPOSField;
            }
            set {
                this.sTLVPOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXTSRVNO {
            get {
                return this.eXTSRVNOField;
            }
            set {
                this.eXTSRVNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRPOS {
            get {
                return this.fRPOSField;
            }
            set {
                this.fRPOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TOPOS {
            get {
                return this.tOPOSField;
            }
            set {
                this.tOPOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KTEXT1 {
            get {
                return this.kTEXT1Field;
            }
            set {
                this.kTEXT1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PERNR {
            get {
                return this.pERNRField;
            }
            set {
                this.pERNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LGART {
            get {
                return this.lGARTField;
            }
            set {
                this.lGARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZWERT {
            get {
                return this.zWERTField;
            }
            set {
                this.zWERTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KNT_MENGE {
            get {
                return this.kNT_MENGEField;
            }
            set {
                this.kNT_MENGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KNT_WERT {
            get {
                return this.kNT_WERTField;
            }
            set {
                this.kNT_WERTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UNG_WERT {
            get {
                return this.uNG_WERTField;
            }
            set {
                this.uNG_WERTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UNG_MENGE {
            get {
                return this.uNG_MENGEField;
            }
            set {
                this.uNG_MENGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ALTROW {
            get {
                return this.aLTROWField;
            }
            set {
                this.aLTROWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEL {
            get {
                return this.dELField;
            }
            set {
                this.dELField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDC04 E1EDC04 {
            get {
                return this.e1EDC04Field;
            }
            set {
                this.e1EDC04Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDC06 E1EDC06 {
            get {
                return this.e1EDC06Field;
            }
            set {
                this.e1EDC06Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDC07 E1EDC07 {
            get {
                return this.e1EDC07Field;
            }
            set {
                this.e1EDC07Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1EDCT3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDCT3[] E1EDCT3 {
            get {
                return this.e1EDCT3Field;
            }
            set {
                this.e1EDCT3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDC20SEGMENT SEGMENT {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDC20E1EDC04 {
        
        private string mWSKZField;
        
        private string mSATZField;
        
        private string mWSBTField;
        
        private string tXJCDField;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDC04SEGMENT sEGMENTField;
        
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
        public string MSATZ {
            get {
                return this.mSATZField;
            }
            set {
                this.mSATZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MWSBT {
            get {
                return this.mWSBTField;
            }
            set {
                this.mWSBTField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDC04SEGMENT SEGMENT {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDP01E1EDC20E1EDC06 {
        
        private string fORMELNRField;
        
        private string fRMVAL1Field;
        
        private string fRMVAL2Field;
        
        private string fRMVAL3Field;
        
        private string fRMVAL4Field;
        
        private string fRMVAL5Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20E1EDC06SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FORMELNR {
            get {
                return this.fORMELNRField;
            }
            set {
                this.fORMELNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRMVAL1 {
            get {
                return this.fRMVAL1Field;
            }
            set {
                this.fRMVAL1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRMVAL2 {
            get {
                return this.fRMVAL2Field;
            }
            set {
                this.fRMVAL2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRMVAL3 {
            get {
                return this.fRMVAL3Field;
            }
            set {
                this.fRMVAL3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRMVAL4 {
            get {
                return this.fRMVAL4Field;
            }
            set {
                this.fRMVAL4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRMVAL5 {
            get {
                return this.fRMVAL5Field;
            }
            set {
                this.fRMVAL5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDC20E1EDC06SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
