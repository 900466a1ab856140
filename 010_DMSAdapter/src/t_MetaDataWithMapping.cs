using System;
using System.Linq;

namespace DMSAdapter
{
    /// <summary>
    /// holds DmsField, DmsIndex and value - usually from Pit
    /// </summary>
    public struct t_MetaDataWithMapping
    {
        /// <summary>
        /// The TDOC attribute
        /// </summary>
        public string m_sPitAttribute;
        /// <summary>
        /// The corresponding DMS field
        /// </summary>
        public string m_sDMSfield;
        /// <summary>
        /// the corresponding DMS field index 
        /// </summary>
        public string m_sDMSindex;
        /// <summary>
        /// The value of the TDOC
        /// </summary>
        public object m_objValue;
        /// <summary>
        /// the data type withing BW -> Integer, String, Date
        /// </summary>
        public string m_sDataType;
        /// <summary>
        /// the data type of the DMS
        /// </summary>
        public string m_sDmsDataType;         
    }
}
