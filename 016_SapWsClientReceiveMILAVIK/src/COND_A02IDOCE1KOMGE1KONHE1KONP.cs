using System.Xml.Serialization;

namespace SapWsClient.ReceiveMILAVIK {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
public class COND_A02IDOCE1KOMGE1KONHE1KONP {
    
    private string kSCHLField;
    
    private string kNUMTField;
    
    private string sTFKZField;
    
    private string kZBZGField;
    
    private string kSTBMField;
    
    private string kONMSField;
    
    private string kSTBWField;
    
    private string kONWSField;
    
    private string kRECHField;
    
    private string kBETRField;
    
    private string kONWAField;
    
    private string kPEINField;
    
    private string kMEINField;
    
    private string pRSCHField;
    
    private string kUMZAField;
    
    private string kUMNEField;
    
    private string mEINSField;
    
    private string mXWRTField;
    
    private string gKWRTField;
    
    private string pKWRTField;
    
    private string fKWRTField;
    
    private string rSWRTField;
    
    private string kWAEHField;
    
    private string uKBASField;
    
    private string kZNEPField;
    
    private string kUNNRField;
    
    private string lIFNRField;
    
    private string mWSK1Field;
    
    private string lOEVM_KOField;
    
    private string zAEHK_INDField;
    
    private string bOMATField;
    
    private string kBRUEField;
    
    private string kSPAEField;
    
    private string bOSTAField;
    
    private string kNUMA_PIField;
    
    private string kNUMA_AGField;
    
    private string kNUMA_SQField;
    
    private string vALTGField;
    
    private string vALDTField;
    
    private string zTERMField;
    
    private string aNZAUFField;
    
    private string mIKBASField;
    
    private string mXKBASField;
    
    private string kOMXWRTField;
    
    private string kLF_STGField;
    
    private string kLF_KALField;
    
    private string vKKALField;
    
    private string aKTNRField;
    
    private string kNUMA_BOField;
    
    private string mDFLGField;
    
    private string bOMAT_EXTERNALField;
    
    private string bOMAT_VERSIONField;
    
    private string bOMAT_GUIDField;
    
    private COND_A02IDOCE1KOMGE1KONHE1KONPE1KONM[] e1KONMField;
    
    private COND_A02IDOCE1KOMGE1KONHE1KONPE1KONW[] e1KONWField;

    private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONX[] e1VFKONXField;

    private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFSCAR[] e1VFSCARField;
    
    private COND_A02IDOCE1KOMGE1KONHE1KONPSEGMENT sEGMENTField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KSCHL {
        get {
            return this.kSCHLField;
        }
        set {
            this.kSCHLField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KNUMT {
        get {
            return this.kNUMTField;
        }
        set {
            this.kNUMTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string STFKZ {
        get {
            return this.sTFKZField;
        }
        set {
            this.sTFKZField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KZBZG {
        get {
            return this.kZBZGField;
        }
        set {
            this.kZBZGField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KSTBM {
        get {
            return this.kSTBMField;
        }
        set {
            this.kSTBMField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KONMS {
        get {
            return this.kONMSField;
        }
        set {
            this.kONMSField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KSTBW {
        get {
            return this.kSTBWField;
        }
        set {
            this.kSTBWField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KONWS {
        get {
            return this.kONWSField;
        }
        set {
            this.kONWSField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KRECH {
        get {
            return this.kRECHField;
        }
        set {
            this.kRECHField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KBETR {
        get {
            return this.kBETRField;
        }
        set {
            this.kBETRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KONWA {
        get {
            return this.kONWAField;
        }
        set {
            this.kONWAField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KPEIN {
        get {
            return this.kPEINField;
        }
        set {
            this.kPEINField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KMEIN {
        get {
            return this.kMEINField;
        }
        set {
            this.kMEINField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string PRSCH {
        get {
            return this.pRSCHField;
        }
        set {
            this.pRSCHField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KUMZA {
        get {
            return this.kUMZAField;
        }
        set {
            this.kUMZAField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KUMNE {
        get {
            return this.kUMNEField;
        }
        set {
            this.kUMNEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MEINS {
        get {
            return this.mEINSField;
        }
        set {
            this.mEINSField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MXWRT {
        get {
            return this.mXWRTField;
        }
        set {
            this.mXWRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GKWRT {
        get {
            return this.gKWRTField;
        }
        set {
            this.gKWRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string PKWRT {
        get {
            return this.pKWRTField;
        }
        set {
            this.pKWRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string FKWRT {
        get {
            return this.fKWRTField;
        }
        set {
            this.fKWRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RSWRT {
        get {
            return this.rSWRTField;
        }
        set {
            this.rSWRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KWAEH {
        get {
            return this.kWAEHField;
        }
        set {
            this.kWAEHField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string UKBAS {
        get {
            return this.uKBASField;
        }
        set {
            this.uKBASField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KZNEP {
        get {
            return this.kZNEPField;
        }
        set {
            this.kZNEPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KUNNR {
        get {
            return this.kUNNRField;
        }
        set {
            this.kUNNRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LIFNR {
        get {
            return this.lIFNRField;
        }
        set {
            this.lIFNRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MWSK1 {
        get {
            return this.mWSK1Field;
        }
        set {
            this.mWSK1Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LOEVM_KO {
        get {
            return this.lOEVM_KOField;
        }
        set {
            this.lOEVM_KOField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ZAEHK_IND {
        get {
            return this.zAEHK_INDField;
        }
        set {
            this.zAEHK_INDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BOMAT {
        get {
            return this.bOMATField;
        }
        set {
            this.bOMATField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KBRUE {
        get {
            return this.kBRUEField;
        }
        set {
            this.kBRUEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KSPAE {
        get {
            return this.kSPAEField;
        }
        set {
            this.kSPAEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BOSTA {
        get {
            return this.bOSTAField;
        }
        set {
            this.bOSTAField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KNUMA_PI {
        get {
            return this.kNUMA_PIField;
        }
        set {
            this.kNUMA_PIField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KNUMA_AG {
        get {
            return this.kNUMA_AGField;
        }
        set {
            this.kNUMA_AGField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KNUMA_SQ {
        get {
            return this.kNUMA_SQField;
        }
        set {
            this.kNUMA_SQField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VALTG {
        get {
            return this.vALTGField;
        }
        set {
            this.vALTGField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VALDT {
        get {
            return this.vALDTField;
        }
        set {
            this.vALDTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ZTERM {
        get {
            return this.zTERMField;
        }
        set {
            this.zTERMField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ANZAUF {
        get {
            return this.aNZAUFField;
        }
        set {
            this.aNZAUFField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MIKBAS {
        get {
            return this.mIKBASField;
        }
        set {
            this.mIKBASField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MXKBAS {
        get {
            return this.mXKBASField;
        }
        set {
            this.mXKBASField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KOMXWRT {
        get {
            return this.kOMXWRTField;
        }
        set {
            this.kOMXWRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KLF_STG {
        get {
            return this.kLF_STGField;
        }
        set {
            this.kLF_STGField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KLF_KAL {
        get {
            return this.kLF_KALField;
        }
        set {
            this.kLF_KALField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VKKAL {
        get {
            return this.vKKALField;
        }
        set {
            this.vKKALField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string AKTNR {
        get {
            return this.aKTNRField;
        }
        set {
            this.aKTNRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KNUMA_BO {
        get {
            return this.kNUMA_BOField;
        }
        set {
            this.kNUMA_BOField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MDFLG {
        get {
            return this.mDFLGField;
        }
        set {
            this.mDFLGField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BOMAT_EXTERNAL {
        get {
            return this.bOMAT_EXTERNALField;
        }
        set {
            this.bOMAT_EXTERNALField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BOMAT_VERSION {
        get {
            return this.bOMAT_VERSIONField;
        }
        set {
            this.bOMAT_VERSIONField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BOMAT_GUID {
        get {
            return this.bOMAT_GUIDField;
        }
        set {
            this.bOMAT_GUIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("E1KONM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1KONM[] E1KONM {
        get {
            return this.e1KONMField;
        }
        set {
            this.e1KONMField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("E1KONW", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1KONW[] E1KONW {
        get {
            return this.e1KONWField;
        }
        set {
            this.e1KONWField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("E1VFKONX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONX[] E1VFKONX
    {
        get
        {
            return this.e1VFKONXField;
        }
        set
        {
            this.e1VFKONXField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("E1VFSCAR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFSCAR[] E1VFSCAR
    {
        get
        {
            return this.e1VFSCARField;
        }
        set
        {
            this.e1VFSCARField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public COND_A02IDOCE1KOMGE1KONHE1KONPSEGMENT SEGMENT {
        get {
            return this.sEGMENTField;
        }
        set {
            this.sEGMENTField = value;
        }
    }
}
}
