// BLAORD03 header segments; fields as in SAP's standard segments.
namespace SapWsClient.ReceiveMILAVIK {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class BLAORD03IDOCE1EDK01 {
        
        private string aCTIONField;
        
        private string kZABSField;
        
        private string cURCYField;
        
        private string hWAERSField;
        
        private string wKURSField;
        
        private string zTERMField;
        
        private string kUNDEUINRField;
        
        private string eIGENUINRField;
        
        private string bSARTField;
        
        private string bELNRField;
        
        private string nTGEWField;
        
        private string bRGEWField;
        
        private string gEWEIField;
        
        private string fKART_RLField;
        
        private string aBLADField;
        
        private string bSTZDField;
        
        private string vSARTField;
        
        private string vSART_BEZField;
        
        private string rECIPNT_NOField;
        
        private string kZAZUField;
        
        private string aUTLFField;
        
        private string aUGRUField;
        
        private string aUGRU_BEZField;
        
        private string aBRVWField;
        
        private string aBRVW_BEZField;
        
        private string fKTYPField;
        
        private string lIFSKField;
        
        private string lIFSK_BEZField;
        
        private string eMPSTField;
        
        private string aBTNRField;
        
        private string dELCOField;
        
        private string wKURS_MField;
        
        private BLAORD03IDOCE1EDK01SEGMENT sEGMENTField;
        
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
        public string KZABS {
            get {
                return this.kZABSField;
            }
            set {
                this.kZABSField = value;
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
        public string HWAERS {
            get {
                return this.hWAERSField;
            }
            set {
                this.hWAERSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WKURS {
            get {
                return this.wKURSField;
            }
            set {
                this.wKURSField = value;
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
        public string KUNDEUINR {
            get {
                return this.kUNDEUINRField;
            }
            set {
                this.kUNDEUINRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EIGENUINR {
            get {
                return this.eIGENUINRField;
            }
            set {
                this.eIGENUINRField = value;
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
        public string BELNR {
            get {
                return this.bELNRField;
            }
            set {
                this.bELNRField = value;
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
        public string BRGEW {
            get {
                return this.bRGEWField;
            }
            set {
                this.bRGEWField = value;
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
        public string FKART_RL {
            get {
                return this.fKART_RLField;
            }
            set {
                this.fKART_RLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ABLAD {
            get {
                return this.aBLADField;
            }
            set {
                this.aBLADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSTZD {
            get {
                return this.bSTZDField;
            }
            set {
                this.bSTZDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VSART {
            get {
                return this.vSARTField;
            }
            set {
                this.vSARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VSART_BEZ {
            get {
                return this.vSART_BEZField;
            }
            set {
                this.vSART_BEZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RECIPNT_NO {
            get {
                return this.rECIPNT_NOField;
            }
            set {
                this.rECIPNT_NOField = value;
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
        public string AUTLF {
            get {
                return this.aUTLFField;
            }
            set {
                this.aUTLFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUGRU {
            get {
                return this.aUGRUField;
            }
            set {
                this.aUGRUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUGRU_BEZ {
            get {
                return this.aUGRU_BEZField;
            }
            set {
                this.aUGRU_BEZField = value;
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
        public string ABRVW_BEZ {
            get {
                return this.aBRVW_BEZField;
            }
            set {
                this.aBRVW_BEZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FKTYP {
            get {
                return this.fKTYPField;
            }
            set {
                this.fKTYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LIFSK {
            get {
                return this.lIFSKField;
            }
            set {
                this.lIFSKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LIFSK_BEZ {
            get {
                return this.lIFSK_BEZField;
            }
            set {
                this.lIFSK_BEZField = value;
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
        public string DELCO {
            get {
                return this.dELCOField;
            }
            set {
                this.dELCOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WKURS_M {
            get {
                return this.wKURS_MField;
            }
            set {
                this.wKURS_MField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDK01SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDKD1 {
        
        private string kDATBField;
        
        private string kDATEField;
        
        private string kTWRTField;
        
        private string eKGRPField;
        
        private string iHREZField;
        
        private string vERKFField;
        
        private string tELF1Field;
        
        private string aNGNRField;
        
        private string iHRANField;
        
        private string mSGFNField;
        
        private BLAORD03IDOCE1EDKD1SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KDATB {
            get {
                return this.kDATBField;
            }
            set {
                this.kDATBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KDATE {
            get {
                return this.kDATEField;
            }
            set {
                this.kDATEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KTWRT {
            get {
                return this.kTWRTField;
            }
            set {
                this.kTWRTField = value;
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
        public string IHREZ {
            get {
                return this.iHREZField;
            }
            set {
                this.iHREZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VERKF {
            get {
                return this.vERKFField;
            }
            set {
                this.vERKFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELF1 {
            get {
                return this.tELF1Field;
            }
            set {
                this.tELF1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ANGNR {
            get {
                return this.aNGNRField;
            }
            set {
                this.aNGNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IHRAN {
            get {
                return this.iHRANField;
            }
            set {
                this.iHRANField = value;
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
        public BLAORD03IDOCE1EDKD1SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDK14 {
        
        private string qUALFField;
        
        private string oRGIDField;
        
        private BLAORD03IDOCE1EDK14SEGMENT sEGMENTField;
        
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
        public string ORGID {
            get {
                return this.oRGIDField;
            }
            set {
                this.oRGIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDK14SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDK03 {
        
        private string iDDATField;
        
        private string dATUMField;
        
        private string uZEITField;
        
        private BLAORD03IDOCE1EDK03SEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IDDAT {
            get {
                return this.iDDATField;
            }
            set {
                this.iDDATField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDK03SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDKA1 {
        
        private string pARVWField;
        
        private string pARTNField;
        
        private string lIFNRField;
        
        private string nAME1Field;
        
        private string nAME2Field;
        
        private string nAME3Field;
        
        private string nAME4Field;
        
        private string sTRASField;
        
        private string sTRS2Field;
        
        private string pFACHField;
        
        private string oRT01Field;
        
        private string cOUNCField;
        
        private string pSTLZField;
        
        private string pSTL2Field;
        
        private string lAND1Field;
        
        private string aBLADField;
        
        private string pERNRField;
        
        private string pARNRField;
        
        private string tELF1Field;
        
        private string tELF2Field;
        
        private string tELBXField;
        
        private string tELFXField;
        
        private string tELTXField;
        
        private string tELX1Field;
        
        private string sPRASField;
        
        private string aNREDField;
        
        private string oRT02Field;
        
        private string hAUSNField;
        
        private string sTOCKField;
        
        private string rEGIOField;
        
        private string pARGEField;
        
        private string iSOALField;
        
        private string iSONUField;
        
        private string fCODEField;
        
        private string iHREZField;
        
        private string bNAMEField;
        
        private string pAORGField;
        
        private string oRGTXField;
        
        private string pAGRUField;
        
        private string kNREFField;
        
        private string iLNNRField;
        
        private string pFORTField;
        
        private string sPRAS_ISOField;
        
        private string tITLEField;
        
        private BLAORD03IDOCE1EDKA1SEGMENT sEGMENTField;
        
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
        public string PARTN {
            get {
                return this.pARTNField;
            }
            set {
                this.pARTNField = value;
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
        public string NAME1 {
            get {
                return this.nAME1Field;
            }
            set {
                this.nAME1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAME2 {
            get {
                return this.nAME2Field;
            }
            set {
                this.nAME2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAME3 {
            get {
                return this.nAME3Field;
            }
            set {
                this.nAME3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAME4 {
            get {
                return this.nAME4Field;
            }
            set {
                this.nAME4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STRAS {
            get {
                return this.sTRASField;
            }
            set {
                this.sTRASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STRS2 {
            get {
                return this.sTRS2Field;
            }
            set {
                this.sTRS2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PFACH {
            get {
                return this.pFACHField;
            }
            set {
                this.pFACHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ORT01 {
            get {
                return this.oRT01Field;
            }
            set {
                this.oRT01Field = value;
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
        public string PSTLZ {
            get {
                return this.pSTLZField;
            }
            set {
                this.pSTLZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PSTL2 {
            get {
                return this.pSTL2Field;
            }
            set {
                this.pSTL2Field = value;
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
        public string ABLAD {
            get {
                return this.aBLADField;
            }
            set {
                this.aBLADField = value;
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
        public string PARNR {
            get {
                return this.pARNRField;
            }
            set {
                this.pARNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELF1 {
            get {
                return this.tELF1Field;
            }
            set {
                this.tELF1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELF2 {
            get {
                return this.tELF2Field;
            }
            set {
                this.tELF2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELBX {
            get {
                return this.tELBXField;
            }
            set {
                this.tELBXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELFX {
            get {
                return this.tELFXField;
            }
            set {
                this.tELFXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELTX {
            get {
                return this.tELTXField;
            }
            set {
                this.tELTXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TELX1 {
            get {
                return this.tELX1Field;
            }
            set {
                this.tELX1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPRAS {
            get {
                return this.sPRASField;
            }
            set {
                this.sPRASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ANRED {
            get {
                return this.aNREDField;
            }
            set {
                this.aNREDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ORT02 {
            get {
                return this.oRT02Field;
            }
            set {
                this.oRT02Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HAUSN {
            get {
                return this.hAUSNField;
            }
            set {
                this.hAUSNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STOCK {
            get {
                return this.sTOCKField;
            }
            set {
                this.sTOCKField = value;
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
        public string PARGE {
            get {
                return this.pARGEField;
            }
            set {
                this.pARGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ISOAL {
            get {
                return this.iSOALField;
            }
            set {
                this.iSOALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ISONU {
            get {
                return this.iSONUField;
            }
            set {
                this.iSONUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FCODE {
            get {
                return this.fCODEField;
            }
            set {
                this.fCODEField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BNAME {
            get {
                return this.bNAMEField;
            }
            set {
                this.bNAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PAORG {
            get {
                return this.pAORGField;
            }
            set {
                this.pAORGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ORGTX {
            get {
                return this.oRGTXField;
            }
            set {
                this.oRGTXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PAGRU {
            get {
                return this.pAGRUField;
            }
            set {
                this.pAGRUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KNREF {
            get {
                return this.kNREFField;
            }
            set {
                this.kNREFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ILNNR {
            get {
                return this.iLNNRField;
            }
            set {
                this.iLNNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PFORT {
            get {
                return this.pFORTField;
            }
            set {
                this.pFORTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPRAS_ISO {
            get {
                return this.sPRAS_ISOField;
            }
            set {
                this.sPRAS_ISOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TITLE {
            get {
                return this.tITLEField;
            }
            set {
                this.tITLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDKA1SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDK02 {
        
        private string qUALFField;
        
        private string bELNRField;
        
        private string pOSNRField;
        
        private string dATUMField;
        
        private string uZEITField;
        
        private BLAORD03IDOCE1EDK02SEGMENT sEGMENTField;
        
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
        public string POSNR {
            get {
                return this.pOSNRField;
            }
            set {
                this.pOSNRField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDK02SEGMENT SEGMENT {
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
    public class BLAORD03IDOCE1EDK17 {
        
        private string qUALFField;
        
        private string lKONDField;
        
        private string lKTEXTField;
        
        private BLAORD03IDOCE1EDK17SEGMENT sEGMENTField;
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BLAORD03IDOCE1EDK17SEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
