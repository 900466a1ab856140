using System.Runtime.Serialization;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web;
using System.Web.Configuration;

namespace WeltaRo.Web.Service.DataDefinition
{
	// beällen, die von DataObjectBase remeinerben, muss das Attribut "DataContract" haben... aber erstmal die basisklasse:
	[System.Runtime.Serialization.DataContractAttribute()]
	public abstract class DataObjectBase : IExtensibleDataObject
    {
		public virtual ExtensionDataObject ExtensionData
        {
            get { return m_ExtensionData; }
            set { m_ExtensionData = value; }
        }
		ExtensionDataObject m_ExtensionData = null;
    }
}
