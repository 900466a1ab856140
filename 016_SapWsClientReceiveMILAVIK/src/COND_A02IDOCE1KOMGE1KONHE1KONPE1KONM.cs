using System.Xml.Serialization;

namespace SapWsClient.ReceiveMILAVIK {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
public class COND_A02IDOCE1KOMGE1KONHE1KONPE1KONM {
    
    private string kSTBMField;
    
    private string kBETRField;
    
    private COND_A02IDOCE1KOMGE1KONHE1KONPE1KONMSEGMENT sEGMENTField;
    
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
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1KONMSEGMENT SEGMENT {
        get {
            return this.sEGMENTField;
        }
        set {
            this.sEGMENTField = value;
        }
    }
}
}
