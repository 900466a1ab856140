using System.Xml.Serialization;

namespace SapWsClient.ReceiveMILAVIK {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
public class COND_A02IDOCE1KOMGE1KONH {
    
    private string kNUMHField;
    
    private string dATABField;
    
    private string dATBIField;
    
    private string kOSRTField;
    
    private string kZUSTField;
    
    private string kNUMA_PIField;
    
    private string kNUMA_AGField;
    
    private string kNUMA_SQField;
    
    private string kNUMA_SDField;
    
    private string aKTNRField;
    
    private string kNUMA_BOField;
    
    private COND_A02IDOCE1KOMGE1KONHE1KONP[] e1KONPField;
    
    private COND_A02IDOCE1KOMGE1KONHSEGMENT sEGMENTField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KNUMH {
        get {
            return this.kNUMHField;
        }
        set {
            this.kNUMHField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DATAB {
        get {
            return this.dATABField;
        }
        set {
            this.dATABField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DATBI {
        get {
            return this.dATBIField;
        }
        set {
            this.dATBIField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KOSRT {
        get {
            return this.kOSRTField;
        }
        set {
            this.kOSRTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KZUST {
        get {
            return this.kZUSTField;
        }
        set {
            this.kZUSTField = value;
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
    public string KNUMA_SD {
        get {
            return this.kNUMA_SDField;
        }
        set {
            this.kNUMA_SDField = value;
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
    [System.Xml.Serialization.XmlElementAttribute("E1KONP", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public COND_A02IDOCE1KOMGE1KONHE1KONP[] E1KONP {
        get {
            return this.e1KONPField;
        }
        set {
            this.e1KONPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public COND_A02IDOCE1KOMGE1KONHSEGMENT SEGMENT {
        get {
            return this.sEGMENTField;
        }
        set {
            this.sEGMENTField = value;
        }
    }
}
}
