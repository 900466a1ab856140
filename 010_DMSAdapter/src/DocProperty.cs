/*
 * Holds one named document property: a name, an untyped value and a PitName string, each exposed
 * through a plain get/set property with no checks.
 */
namespace DMSAdapter
{
    public class DocProperty
    {
        //Attributes
        private string m_sName;
        private object m_oValue;
        private string m_sPitName;

        //Properties
        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }
        public object Value
        {
            get { return m_oValue; }
            set { m_oValue = value; }
        }
        public string PitName
        {
            get { return m_sPitName; }
            set { m_sPitName = value; }
        }
    }
}
