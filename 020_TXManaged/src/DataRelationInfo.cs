/*
 * Describes a link from a column of a main table to a column of a child table, with an optional
 * name, and converts it to and from XML. Reading goes through the XmlElement constructor into
 * Parse, which fills every property or throws; writing appends one datarelation element with from
 * and to children to a given parent. Both directions take element and attribute names from the
 * same ReportDataSourceConfig enum members via ToString. Setters are private, so an instance does
 * not change after construction.
 */
using System;
using System.Linq;
using System.Xml;
using TXManaged.Properties;

namespace TXManaged   
{
    #region relations

    internal class DataRelationInfo
    {
        public DataRelationInfo(XmlElement elem)
        {
            Parse(elem);
        }

        /// <summary>
        /// Values are stored as given, with no checks; null or empty names pass through unchanged.
        /// </summary>
        public DataRelationInfo(string name, string mainTableName, string mainColumnName,
                string childTableName, string childColumnName)
        {
            MainTableName = mainTableName;
            MainColumnName = mainColumnName;
            ChildTableName = childTableName;
            ChildColumnName = childColumnName;
            Name = name;
        }

        /// <summary>
        /// Uses an empty name; written out, this gives an empty name attribute, which Parse accepts
        /// because it only checks that the attribute exists.
        /// </summary>
        public DataRelationInfo(string mainTableName, string mainColumnName,
                string childTableName, string childColumnName) : this(string.Empty, mainTableName, mainColumnName, childTableName, childColumnName)
        {
        }

        public string MainTableName { get; private set; }
        public string MainColumnName { get; private set; }
        public string ChildTableName { get; private set; }
        public string ChildColumnName { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// Appends rather than replaces, so calling it twice on the same parent gives two identical
        /// datarelation elements. The main table goes on the from child and the child table on the
        /// to child, matching what Parse reads back.
        /// </summary>
        internal void AddToXmlElem(XmlElement elemRels)
        {
            XmlDocument dom = elemRels.OwnerDocument;

            XmlElement elemRel = dom.CreateElement(ReportDataSourceConfig.XmlElementName.datarelation.ToString());
            elemRels.AppendChild(elemRel);

            XmlAttribute attributeName = dom.CreateAttribute(ReportDataSourceConfig.XmlAttributeName.name.ToString());
            attributeName.Value = Name;
            elemRel.Attributes.Append(attributeName);

            XmlElement elemFrom = dom.CreateElement(ReportDataSourceConfig.XmlElementName.from.ToString());

            elemRel.AppendChild(elemFrom);
            attributeName = dom.CreateAttribute(ReportDataSourceConfig.XmlAttributeName.tablename.ToString()); ;
            attributeName.Value = this.MainTableName;
            elemFrom.Attributes.Append(attributeName);

            attributeName = dom.CreateAttribute(ReportDataSourceConfig.XmlAttributeName.columnname.ToString()); ;
            attributeName.Value = this.MainColumnName;
            elemFrom.Attributes.Append(attributeName);

            XmlElement elemTo = dom.CreateElement(ReportDataSourceConfig.XmlElementName.to.ToString());
            elemRel.AppendChild(elemTo);

            attributeName = dom.CreateAttribute(ReportDataSourceConfig.XmlAttributeName.tablename.ToString()); ;
            attributeName.Value = this.ChildTableName;
            elemTo.Attributes.Append(attributeName);

            attributeName = dom.CreateAttribute(ReportDataSourceConfig.XmlAttributeName.columnname.ToString()); ;
            attributeName.Value = this.ChildColumnName;
            elemTo.Attributes.Append(attributeName);
        }

        /// <summary>
        /// Every missing piece throws the same exception with the same resource message, so a
        /// caller cannot tell which part was wrong. Properties set before a throw are never seen,
        /// because the constructor fails.
        /// </summary>
        private void Parse(XmlElement elem)
        {
            XmlAttribute attribute;

            attribute = elem.Attributes[ReportDataSourceConfig.XmlAttributeName.name.ToString()];
            if (attribute == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            Name = attribute.Value;

            // GetElementsByTagName searches all descendants, not only direct children, so a from
            // element nested deeper also counts. Exactly one of each is required: for example, one
            // from and two to elements throws at the to check.
            XmlNodeList elemsFrom = elem.GetElementsByTagName(ReportDataSourceConfig.XmlElementName.from.ToString());
            if (elemsFrom.Count == 0 || elemsFrom.Count > 1)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            XmlElement elemFrom = elemsFrom[0] as XmlElement;
            if (elemFrom == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }

            XmlNodeList elemsTo = elem.GetElementsByTagName(ReportDataSourceConfig.XmlElementName.to.ToString());
            if (elemsTo.Count == 0 || elemsTo.Count > 1)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            XmlElement elemTo = elemsTo[0] as XmlElement;
            if (elemTo == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }

            // Only presence is checked; an attribute with an empty value is accepted as an empty
            // table or column name.
            attribute = elemFrom.Attributes[ReportDataSourceConfig.XmlAttributeName.tablename.ToString()];
            if (attribute == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            MainTableName = attribute.Value;
            attribute = elemFrom.Attributes[ReportDataSourceConfig.XmlAttributeName.columnname.ToString()];
            if (attribute == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            MainColumnName = attribute.Value;


            attribute = elemTo.Attributes[ReportDataSourceConfig.XmlAttributeName.tablename.ToString()];
            if (attribute == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            ChildTableName = attribute.Value;
            attribute = elemTo.Attributes[ReportDataSourceConfig.XmlAttributeName.columnname.ToString()];
            if (attribute == null)
            {
                throw new System.Exception(Resources.EXC_INVALID_REPORT_DATA_SOURCE_CONFIG);
            }
            ChildColumnName = attribute.Value;
        }
    }
    #endregion

}
