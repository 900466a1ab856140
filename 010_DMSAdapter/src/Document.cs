/*
 * Represents a DMS document as its ID plus a list of DocProperty entries; the constructor creates
 * an empty list, so DocProperties starts non-null until a caller assigns something else.
 */
using System.Collections.Generic;

namespace DMSAdapter
{
    public class Document
    {
        // Attributes
        private string m_sID;   //document Id found in DMS, acts as lookup
        private List<DocProperty> m_DocPropList;

        // Properties
        public string ID { get { return m_sID; } set { m_sID = value; } }
        public List<DocProperty> DocProperties { get { return m_DocPropList; } set { m_DocPropList = value; } }
        
        public Document()
        {
            DocProperties = new List<DocProperty>();
        }
    }
}
