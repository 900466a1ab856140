namespace SapWsClient.ReceiveMILAVIK {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDK18 {
        
        private string qUALFField;
        
        private string tAGEField;
        
        private string pRZNTField;
        
        private string zTERM_TXTField;
        
        private BLAORD03IDOCE1EDK18SEGMENT sEGMENTField;
        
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
        public string TAGE {
            get {
                return this.tAGEField;
            }
            set {
                this.tAGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRZNT {
            get {
                return this.pRZNTField;
            }
            set {
                this.pRZNTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZTERM_TXT {
            get {
                return this.zTERM_TXTField;
            }
            set {
                this.zTERM_TXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDK18SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDKP1 {
        
        private string eKORGField;
        
        private string lTSNRField;
        
        private string wERKSField;
        
        private string pARVWField;
        
        private string lIFN2Field;
        
        private string dEFPAField;
        
        private string mSGFNField;
        
        private BLAORD03IDOCE1EDKP1SEGMENT sEGMENTField;
        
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
        public string LTSNR {
            get {
                return this.lTSNRField;
            }
            set {
                this.lTSNRField = value;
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
        public string PARVW {
            get {
                return this.pARVWField;
            }
            set {
                this.pARVWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LIFN2 {
            get {
                return this.lIFN2Field;
            }
            set {
                this.lIFN2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEFPA {
            get {
                return this.dEFPAField;
            }
            set {
                this.dEFPAField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDKP1SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1HTXT1 {
        
        private string tDOBJECTField;
        
        private string tDIDField;
        
        private string tDSPRASField;
        
        private string tDNAMEField;
        
        private string mSGFNField;
        
        private BLAORD03IDOCE1HTXT1E1HTXT2[] e1HTXT2Field;
        
        private BLAORD03IDOCE1HTXT1SEGMENT sEGMENTField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("E1HTXT2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1HTXT1E1HTXT2[] E1HTXT2 {
            get {
                return this.e1HTXT2Field;
            }
            set {
                this.e1HTXT2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1HTXT1SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1HTXT1E1HTXT2 {
        
        private string tDFORMATField;
        
        private string tDLINEField;
        
        private BLAORD03IDOCE1HTXT1E1HTXT2SEGMENT sEGMENTField;
        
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
        public BLAORD03IDOCE1HTXT1E1HTXT2SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDP01 {
        
        private string pOSEXField;
        
        private string aCTIONField;
        
        private string pSTYPField;
        
        private string kZABSField;
        
        private string mENGEField;
        
        private string mENEEField;
        
        private string bMNG2Field;
        
        private string pMENEField;
        
        private string aBFTZField;
        
        private string vPREIField;
        
        private string pEINHField;
        
        private string nETWRField;
        
        private string aNETWField;
        
        private string sKFBPField;
        
        private string nTGEWField;
        
        private string gEWEIField;
        
        private string eINKZField;
        
        private string cURCYField;
        
        private string pREISField;
        
        private string mATKLField;
        
        private string uEPOSField;
        
        private string gRKORField;
        
        private string eVERSField;
        
        private string bPUMNField;
        
        private string bPUMZField;
        
        private string aBGRUField;
        
        private string aBGRTField;
        
        private string aNTLFField;
        
        private string fIXMGField;
        
        private string kZAZUField;
        
        private string bRGEWField;
        
        private string pSTYVField;
        
        private string eMPSTField;
        
        private string aBTNRField;
        
        private string aBRVWField;
        
        private string wERKSField;
        
        private string lPRIOField;
        
        private string lPRIO_BEZField;
        
        private string rOUTEField;
        
        private string rOUTE_BEZField;
        
        private string lGORTField;
        
        private string vSTELField;
        
        private string dELCOField;
        
        private string mATNRField;
        
        private string vALTGField;
        
        private string hIPOSField;
        
        private string hIEVWField;
        
        private string pOSGUIDField;
        
        private string mATNR_EXTERNALField;
        
        private string mATNR_VERSIONField;
        
        private string mATNR_GUIDField;
        
        private string iUID_RELEVANTField;
        
        private BLAORD03IDOCE1EDP01E1EDP02[] e1EDP02Field;
        
        private BLAORD03IDOCE1EDP01E1EDP19[] e1EDP19Field;
        
        private BLAORD03IDOCE1EDP01E1EDP17[] e1EDP17Field;
        
        private BLAORD03IDOCE1EDP01E1EDPD1 e1EDPD1Field;
        
        private BLAORD03IDOCE1EDP01E1ITXT1[] e1ITXT1Field;
        
        private BLAORD03IDOCE1EDP01E1EDC20[] e1EDC20Field;
        
        private BLAORD03IDOCE1EDP01SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSEX {
            get {
                return this.pOSEXField;
            }
            set {
                this.pOSEXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ACTION {
            get {
                return this.aCTIONField;
            }
            set {
                this.aCTIONField = value;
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
        public string KZABS {
            get {
                return this.kZABSField;
            }
            set {
                this.kZABSField = value;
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
        public string BMNG2 {
            get {
                return this.bMNG2Field;
            }
            set {
                this.bMNG2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PMENE {
            get {
                return this.pMENEField;
            }
            set {
                this.pMENEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABFTZ {
            get {
                return this.aBFTZField;
            }
            set {
                this.aBFTZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VPREI {
            get {
                return this.vPREIField;
            }
            set {
                this.vPREIField = value;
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
        public string NETWR {
            get {
                return this.nETWRField;
            }
            set {
                this.nETWRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ANETW {
            get {
                return this.aNETWField;
            }
            set {
                this.aNETWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKFBP {
            get {
                return this.sKFBPField;
            }
            set {
                this.sKFBPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NTGEW {
            get {
                return this.nTGEWField;
            }
            set {
                this.nTGEWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GEWEI {
            get {
                return this.gEWEIField;
            }
            set {
                this.gEWEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EINKZ {
            get {
                return this.eINKZField;
            }
            set {
                this.eINKZField = value;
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
        public string PREIS {
            get {
                return this.pREISField;
            }
            set {
                this.pREISField = value;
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
        public string UEPOS {
            get {
                return this.uEPOSField;
            }
            set {
                this.uEPOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GRKOR {
            get {
                return this.gRKORField;
            }
            set {
                this.gRKORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EVERS {
            get {
                return this.eVERSField;
            }
            set {
                this.eVERSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BPUMN {
            get {
                return this.bPUMNField;
            }
            set {
                this.bPUMNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BPUMZ {
            get {
                return this.bPUMZField;
            }
            set {
                this.bPUMZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABGRU {
            get {
                return this.aBGRUField;
            }
            set {
                this.aBGRUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABGRT {
            get {
                return this.aBGRTField;
            }
            set {
                this.aBGRTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ANTLF {
            get {
                return this.aNTLFField;
            }
            set {
                this.aNTLFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FIXMG {
            get {
                return this.fIXMGField;
            }
            set {
                this.fIXMGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KZAZU {
            get {
                return this.kZAZUField;
            }
            set {
                this.kZAZUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BRGEW {
            get {
                return this.bRGEWField;
            }
            set {
                this.bRGEWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PSTYV {
            get {
                return this.pSTYVField;
            }
            set {
                this.pSTYVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EMPST {
            get {
                return this.eMPSTField;
            }
            set {
                this.eMPSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABTNR {
            get {
                return this.aBTNRField;
            }
            set {
                this.aBTNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABRVW {
            get {
                return this.aBRVWField;
            }
            set {
                this.aBRVWField = value;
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
        public string LPRIO {
            get {
                return this.lPRIOField;
            }
            set {
                this.lPRIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LPRIO_BEZ {
            get {
                return this.lPRIO_BEZField;
            }
            set {
                this.lPRIO_BEZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROUTE {
            get {
                return this.rOUTEField;
            }
            set {
                this.rOUTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROUTE_BEZ {
            get {
                return this.rOUTE_BEZField;
            }
            set {
                this.rOUTE_BEZField = value;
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
        public string VSTEL {
            get {
                return this.vSTELField;
            }
            set {
                this.vSTELField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DELCO {
            get {
                return this.dELCOField;
            }
            set {
                this.dELCOField = value;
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
        public string VALTG {
            get {
                return this.vALTGField;
            }
            set {
                this.vALTGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HIPOS {
            get {
                return this.hIPOSField;
            }
            set {
                this.hIPOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HIEVW {
            get {
                return this.hIEVWField;
            }
            set {
                this.hIEVWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSGUID {
            get {
                return this.pOSGUIDField;
            }
            set {
                this.pOSGUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MATNR_EXTERNAL {
            get {
                return this.mATNR_EXTERNALField;
            }
            set {
                this.mATNR_EXTERNALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MATNR_VERSION {
            get {
                return this.mATNR_VERSIONField;
            }
            set {
                this.mATNR_VERSIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MATNR_GUID {
            get {
                return this.mATNR_GUIDField;
            }
            set {
                this.mATNR_GUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IUID_RELEVANT {
            get {
                return this.iUID_RELEVANTField;
            }
            set {
                this.iUID_RELEVANTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1EDP02", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDP02[] E1EDP02 {
            get {
                return this.e1EDP02Field;
            }
            set {
                this.e1EDP02Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1EDP19", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDP19[] E1EDP19 {
            get {
                return this.e1EDP19Field;
            }
            set {
                this.e1EDP19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1EDP17", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDP17[] E1EDP17 {
            get {
                return this.e1EDP17Field;
            }
            set {
                this.e1EDP17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDPD1 E1EDPD1 {
            get {
                return this.e1EDPD1Field;
            }
            set {
                this.e1EDPD1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1ITXT1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1ITXT1[] E1ITXT1 {
            get {
                return this.e1ITXT1Field;
            }
            set {
                this.e1ITXT1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1EDC20", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BLAORD03IDOCE1EDP01E1EDC20[] E1EDC20 {
            get {
                return this.e1EDC20Field;
            }
            set {
                this.e1EDC20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDP01E1EDP02 {
        
        private string qUALFField;
        
        private string bELNRField;
        
        private string zEILEField;
        
        private string dATUMField;
        
        private string uZEITField;
        
        private string bSARKField;
        
        private string iHREZField;
        
        private BLAORD03IDOCE1EDP01E1EDP02SEGMENT sEGMENTField;
        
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
        public string BELNR {
            get {
                return this.bELNRField;
            }
            set {
                this.bELNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZEILE {
            get {
                return this.zEILEField;
            }
            set {
                this.zEILEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DATUM {
            get {
                return this.dATUMField;
            }
            set {
                this.dATUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UZEIT {
            get {
                return this.uZEITField;
            }
            set {
                this.uZEITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSARK {
            get {
                return this.bSARKField;
            }
            set {
                this.bSARKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IHREZ {
            get {
                return this.iHREZField;
            }
            set {
                this.iHREZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDP02SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDP01E1EDP19 {
        
        private string qUALFField;
        
        private string iDTNRField;
        
        private string kTEXTField;
        
        private string mFRPNField;
        
        private string mFRNRField;
        
        private string iDTNR_EXTERNALField;
        
        private string iDTNR_VERSIONField;
        
        private string iDTNR_GUIDField;
        
        private BLAORD03IDOCE1EDP01E1EDP19SEGMENT sEGMENTField;
        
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
        public string IDTNR {
            get {
                return this.iDTNRField;
            }
            set {
                this.iDTNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KTEXT {
            get {
                return this.kTEXTField;
            }
            set {
                this.kTEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MFRPN {
            get {
                return this.mFRPNField;
            }
            set {
                this.mFRPNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MFRNR {
            get {
                return this.mFRNRField;
            }
            set {
                this.mFRNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IDTNR_EXTERNAL {
            get {
                return this.iDTNR_EXTERNALField;
            }
            set {
                this.iDTNR_EXTERNALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IDTNR_VERSION {
            get {
                return this.iDTNR_VERSIONField;
            }
            set {
                this.iDTNR_VERSIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IDTNR_GUID {
            get {
                return this.iDTNR_GUIDField;
            }
            set {
                this.iDTNR_GUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDP01E1EDP19SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
