using System.Xml.Serialization;

namespace SapWsClient.ReceiveMILAVIK {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ixdalin.com/eenabling/wsp/types")]
public class COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONX
{

    private string kOPIDField;

    private string sCAIDField;

    private string sCABASField;

    private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAH e1VFSCAHField;

    private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXSEGMENT sEGMENTField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KOPID
    {
        get
        {
            return this.kOPIDField;
        }
        set
        {
            this.kOPIDField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SCAID
    {
        get
        {
            return this.sCAIDField;
        }
        set
        {
            this.sCAIDField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SCABAS
    {
        get
        {
            return this.sCABASField;
        }
        set
        {
            this.sCABASField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAH E1VFSCAH
    {
        get
        {
            return this.e1VFSCAHField;
        }
        set
        {
            this.e1VFSCAHField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXSEGMENT SEGMENT
    {
        get
        {
            return this.sEGMENTField;
        }
        set
        {
            this.sEGMENTField = value;
        }
    }
}
}
