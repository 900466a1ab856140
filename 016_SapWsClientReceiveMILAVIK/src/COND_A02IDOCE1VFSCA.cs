// COND_A02 scale segments.
namespace SapWsClient.ReceiveMILAVIK {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    public class COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAH {
        
        private string sCAIDField;
        
        private string sCABASField;
        
        private string sCATYField;
        
        private string sCAKZField;
        
        private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHE1VFSCAIX[] e1VFSCAIXField;
        
        private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHSEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCAID {
            get {
                return this.sCAIDField;
            }
            set {
                this.sCAIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCABAS {
            get {
                return this.sCABASField;
            }
            set {
                this.sCABASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCATY {
            get {
                return this.sCATYField;
            }
            set {
                this.sCATYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCAKZ {
            get {
                return this.sCAKZField;
            }
            set {
                this.sCAKZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("E1VFSCAIX", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHE1VFSCAIX[] E1VFSCAIX {
            get {
                return this.e1VFSCAIXField;
            }
            set {
                this.e1VFSCAIXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHSEGMENT SEGMENT {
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
    public class COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHE1VFSCAIX {
        
        private string sCAIDField;
        
        private string sCALVField;
        
        private string kBETRField;
        
        private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHE1VFSCAIXSEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCAID {
            get {
                return this.sCAIDField;
            }
            set {
                this.sCAIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCALV {
            get {
                return this.sCALVField;
            }
            set {
                this.sCALVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KBETR {
            get {
                return this.kBETRField;
            }
            set {
                this.kBETRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHE1VFSCAIXSEGMENT SEGMENT {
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
    public class COND_A02IDOCE1KOMGE1KONHE1KONPE1VFSCAR {
        
        private string sCAIDField;
        
        private string sCARGField;
        
        private string kBETRField;
        
        private COND_A02IDOCE1KOMGE1KONHE1KONPE1VFSCARSEGMENT sEGMENTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCAID {
            get {
                return this.sCAIDField;
            }
            set {
                this.sCAIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCARG {
            get {
                return this.sCARGField;
            }
            set {
                this.sCARGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KBETR {
            get {
                return this.kBETRField;
            }
            set {
                this.kBETRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public COND_A02IDOCE1KOMGE1KONHE1KONPE1VFSCARSEGMENT SEGMENT {
            get {
                return this.sEGMENTField;
            }
            set {
                this.sEGMENTField = value;
            }
        }
    }
}
