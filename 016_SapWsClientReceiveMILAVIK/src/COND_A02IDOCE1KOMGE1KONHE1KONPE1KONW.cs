using System.Xml.Serialization;

namespace SapWsClient.ReceiveMILAVIK {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
public class COND_A02IDOCE1KOMGE1KONHE1KONPE1KONW {
    
    private string kSTBWField;
    
    private string kBETRField;
    
    private COND_A02IDOCE1KOMGE1KONHE1KONPE1KONWSEGMENT sEGMENTField;
    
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
    public string KBETR {
        get {
            return this.kBETRField;
        }
        set {
            this.kBETRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1KONWSEGMENT SEGMENT {
        get {
            return this.sEGMENTField;
        }
        set {
            this.sEGMENTField = value;
        }
    }
}
}
