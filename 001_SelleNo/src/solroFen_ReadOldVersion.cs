/*
 * Rebuilds a grid description object from an older XML layout whose root element is
 * GridDescription, copying grid flags, sort and group columns, group views, a time scale and two
 * lists of column descriptions. Read walks the document top-down and hands each column element to
 * _ReadColumnDiscription. Every value passes through one of four small converters that turn a
 * missing element into an empty or zero default. Any exception during parsing or conversion ends
 * the read, and the caller gets null instead of a partly filled object.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace SelleNo
{
    internal class solroFen_ReadOldVersion
    {
        /// <summary>
        /// Returns the filled description, or null when the XML is malformed, when the root is not
        /// GridDescription, when the TimeScale or ObjectColumnDescriptionList element is absent, or
        /// when any boolean, integer or date text fails to convert.
        /// </summary>
        public solroFen_GridDescription Read(string xml)
        {
            solroFen_GridDescription neu = null;
            try
            {
                // The new object is tagged as version 0, apart from anything the XML contains.
                neu = new solroFen_GridDescription();
                neu.Version = 0;

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, the document cannot pull in external DTDs or entities while it
                // loads.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);

                // If the root has another name, s0 is null and the next member access throws, so
                // Read returns null.
                XmlNode s0 = xmlDoc.SelectSingleNode("GridDescription");
                // ShowRowNumber is always set to true, and no element in the XML is consulted for
                // it.
                neu.ShowRowNumber = true;
                neu.UsePrintSupport = _GetBooleanNodeValue(s0.SelectSingleNode("UsePrintSupport"));
                neu.PrintCaption = _GetTextNodeValue(s0.SelectSingleNode("PrintCaption"));
                neu.FormCaption = _GetTextNodeValue(s0.SelectSingleNode("FormCaption"));
                neu.DisablePassedItems = _GetBooleanNodeValue(s0.SelectSingleNode("DisablePassedItems"));
                neu.FormCaptionIcon = _GetTextNodeValue(s0.SelectSingleNode("FormCaptionIcon"));
                neu.EnableMoveItem = _GetBooleanNodeValue(s0.SelectSingleNode("EnableMoveItem"));
                neu.CanCreateRow = _GetBooleanNodeValue(s0.SelectSingleNode("CanCreateRow"));
                neu.CanDeleteRow = _GetBooleanNodeValue(s0.SelectSingleNode("CanDeleteRow"));
                neu.CanCopyRow = _GetBooleanNodeValue(s0.SelectSingleNode("CanCopyRow"));
                neu.CreateObjectDerived = _GetBooleanNodeValue(s0.SelectSingleNode("CreateObjectDerived"));
                neu.CreateDataDerived = _GetBooleanNodeValue(s0.SelectSingleNode("CreateDataDerived"));
                neu.ObjectPitClass = _GetTextNodeValue(s0.SelectSingleNode("ObjectPitClass"));
                neu.DataPitClass = _GetTextNodeValue(s0.SelectSingleNode("DataPitClass"));
                neu.AppointRessourceReferenceName = _GetTextNodeValue(s0.SelectSingleNode("AppointRessourceReferenceName"));
                neu.GroupCollapsed = _GetBooleanNodeValue(s0.SelectSingleNode("GroupCollapsed"));

                // Sort and group columns use the same SortGroupItem shape and the same loop. If
                // there are no matches, the result is an empty array rather than null.
                XmlNodeList so1 = s0.SelectNodes("SortColumns/SortGroupItem");
                 List<SortGroupItem> s1 = new List<SortGroupItem>();
                foreach (XmlNode n in so1)
                {
                    SortGroupItem d = new SortGroupItem();
                    d.ItemID = _GetTextNodeValue(n.SelectSingleNode("ItemID"));
                    d.SortAsk = _GetBooleanNodeValue(n.SelectSingleNode("SortAsk"));
                    s1.Add(d);
                }
                neu.SortColumns = s1.ToArray();

                XmlNodeList so2 = s0.SelectNodes("GroupColumns/SortGroupItem");
                List<SortGroupItem> s2 = new List<SortGroupItem>();
                foreach (XmlNode n in so2)
                {
                    SortGroupItem d = new SortGroupItem();
                    d.ItemID = _GetTextNodeValue(n.SelectSingleNode("ItemID"));
                    d.SortAsk = _GetBooleanNodeValue(n.SelectSingleNode("SortAsk"));
                    s2.Add(d);
                }
                neu.GroupColumns = s2.ToArray();

                // Each group view keeps only its three style strings. A missing style element
                // becomes an empty string.
                XmlNodeList so3 = s0.SelectNodes("GroupViewList/PitItemView");
                List<solroFen_ItemView> s3 = new List<solroFen_ItemView>();
                foreach (XmlNode n in so3)
                {
                    solroFen_ItemView d = new solroFen_ItemView();
                    d.BackColorAsString = _GetTextNodeValue(n.SelectSingleNode("BackColorAsString"));
                    d.ForeColorAsString = _GetTextNodeValue(n.SelectSingleNode("ForeColorAsString"));
                    d.FontAsString = _GetTextNodeValue(n.SelectSingleNode("FontAsString"));
                    s3.Add(d);
                }
                neu.GroupViewList = s3.ToArray();

                neu.EnableTimeScale = _GetBooleanNodeValue(s0.SelectSingleNode("EnableTimeScale"));
                // TimeScale must exist. If it is absent, s11 is null, the following reads throw,
                // and the whole result becomes null.
                XmlNode s11 = s0.SelectSingleNode("TimeScale");
                neu.TimeScale = new solroFen_GridTimeScale();
                neu.TimeScale.PitClassName = _GetTextNodeValue(s11.SelectSingleNode("PitClassName"));
                neu.TimeScale.PitStartDateAttribute = _GetTextNodeValue(s11.SelectSingleNode("PitStartDateAttribute"));
                neu.TimeScale.PitEndDateAttribute = _GetTextNodeValue(s11.SelectSingleNode("PitEndDateAttribute"));
                neu.TimeScale.ShowMonthAsName = _GetBooleanNodeValue(s11.SelectSingleNode("ShowMonthAsName"));
                // Start and end dates default to DateTime.MinValue when their elements are
                // missing.
                neu.TimeScale.StartDate = _GetDateTimeNodeValue(s11.SelectSingleNode("StartDate"));
                neu.TimeScale.EndDate = _GetDateTimeNodeValue(s11.SelectSingleNode("EndDate"));

                // Any text other than exactly "MONTH_YEAR", including "month_year", an empty value
                // or a missing element, keeps the week-month-year format.
                neu.TimeScale.ScaleFormat = TimeScaleFormat.WEEK_MONTH_YEAR;
                if (_GetTextNodeValue(s11.SelectSingleNode("ScaleFormat")) == "MONTH_YEAR")
                {
                    neu.TimeScale.ScaleFormat = TimeScaleFormat.MONTH_YEAR;
                }

                // Only children named ColumnDescription are read here.
                XmlNodeList s12 = s0.SelectNodes("DataColumnDescriptionList/ColumnDescription");
                foreach (XmlNode n in s12)
                {
                    neu.DataColumnDescriptionList.Add(_ReadColumnDiscription(n));
                }


                // Here the loop enumerates every child node of ObjectColumnDescriptionList,
                // whatever its name, and reads each one as a column. If the element is missing,
                // enumerating null throws and Read returns null.
                XmlNode s13 = s0.SelectSingleNode("ObjectColumnDescriptionList");
                foreach (XmlNode n in s13)
                {
                    neu.ObjectColumnDescriptionList.Add(_ReadColumnDiscription(n));
                }
            }
            catch (Exception)
            {
                return null;
            }

            return neu;
        }


        /// <summary>
        /// Maps one column element to a description. All paths are relative to n, and the nested
        /// selection info and both item views are always created, even when their elements are
        /// absent. Conversion errors propagate to Read's catch.
        /// </summary>
        private solroFen_ColumnDescription _ReadColumnDiscription(XmlNode n)
        {
            solroFen_ColumnDescription col = new solroFen_ColumnDescription();

            // Each selection setting is read from a path below ReferenceSelectEntityInfo. If that
            // element is missing, every text becomes empty and every flag false.
            col.ReferenceSelectEntityInfo = new solroFen_SelectEntityInfo();
            col.ReferenceSelectEntityInfo.ClassName = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/ClassName"));
            col.ReferenceSelectEntityInfo.Title = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/Title"));
            col.ReferenceSelectEntityInfo.Tree = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/Tree"));
            col.ReferenceSelectEntityInfo.Filter = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/Filter"));
            col.ReferenceSelectEntityInfo.DefaultEntity = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/DefaultEntity"));
            col.ReferenceSelectEntityInfo.SearchComplexAttributeName = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/SearchComplexAttributeName"));
            col.ReferenceSelectEntityInfo.SearchPattern = _GetTextNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/SearchPattern"));
            col.ReferenceSelectEntityInfo.DisableMandantSpecificEntities = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/DisableMandantSpecificEntities"));
            col.ReferenceSelectEntityInfo.HideDialogIfEntityUnique = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/HideDialogIfEntityUnique"));
            col.ReferenceSelectEntityInfo.EnableNullButton = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/EnableNullButton"));
            col.ReferenceSelectEntityInfo.DisableCreateNew = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/DisableCreateNew"));
            col.ReferenceSelectEntityInfo.DisableCreateDerived = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/DisableCreateDerived"));
            col.ReferenceSelectEntityInfo.DisableChangeTree = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/DisableChangeTree"));
            col.ReferenceSelectEntityInfo.FilterAllwaysActive = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/FilterAllwaysActive"));
            col.ReferenceSelectEntityInfo.HideOnUniqueParameterSearch = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/HideOnUniqueParameterSearch"));
            col.ReferenceSelectEntityInfo.EntitiesOfWriteableClientOnly = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/EntitiesOfWriteableClientOnly"));
            col.ReferenceSelectEntityInfo.ExplorerStyle = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/ExplorerStyle"));
            col.ReferenceSelectEntityInfo.DisableSelectFilter = _GetBooleanNodeValue(n.SelectSingleNode("ReferenceSelectEntityInfo/DisableSelectFilter"));
            col.ReferenceSortAttribute = _GetTextNodeValue(n.SelectSingleNode("ReferenceSortAttribute"));
            col.ReferenceAttribute = _GetTextNodeValue(n.SelectSingleNode("ReferenceAttribute"));
            col.ReferenceDisplayname = _GetTextNodeValue(n.SelectSingleNode("ReferenceDisplayname"));
            col.Ident = _GetTextNodeValue(n.SelectSingleNode("Ident"));
            col.SetGroupHeaderEditable = _GetBooleanNodeValue(n.SelectSingleNode("SetGroupHeaderEditable"));
            // A missing width gives 0. Non-numeric text throws FormatException, and Read returns
            // null.
            col.InitialColumnWidth = _GetIntNodeValue(n.SelectSingleNode("InitialColumnWidth"));
            col.Needed = _GetBooleanNodeValue(n.SelectSingleNode("Needed"));

            col.ColumnDescriptionView = new solroFen_ItemView();
            col.ColumnDescriptionView.BackColorAsString = _GetTextNodeValue(n.SelectSingleNode("ColumnDescriptionView/BackColorAsString"));
            col.ColumnDescriptionView.ForeColorAsString = _GetTextNodeValue(n.SelectSingleNode("ColumnDescriptionView/ForeColorAsString"));
            col.ColumnDescriptionView.FontAsString = _GetTextNodeValue(n.SelectSingleNode("ColumnDescriptionView/FontAsString"));

            col.DefaultDataItemView = new solroFen_ItemView();
            col.DefaultDataItemView.BackColorAsString = _GetTextNodeValue(n.SelectSingleNode("DefaultDataItemView/BackColorAsString"));
            col.DefaultDataItemView.ForeColorAsString = _GetTextNodeValue(n.SelectSingleNode("DefaultDataItemView/ForeColorAsString"));
            col.DefaultDataItemView.FontAsString = _GetTextNodeValue(n.SelectSingleNode("DefaultDataItemView/FontAsString"));

            // Orientation is vertical only for the exact, case-sensitive text "VERTICAL". Anything
            // else gives horizontal.
            col.Orientation = solroFen_eOrientation.HORIZONTAL;
            if (_GetTextNodeValue(n.SelectSingleNode("Orientation")) == "VERTICAL")
            {
                col.Orientation = solroFen_eOrientation.VERTICAL;
            }

            col.PitAttribute = _GetTextNodeValue(n.SelectSingleNode("PitAttribute"));
            col.DisplayName = _GetTextNodeValue(n.SelectSingleNode("DisplayName"));
            // The TEXT initializer does not act as a fallback. When parsing fails, TryParse sets
            // the out value to the enum's zero value. This overload matches names case-sensitively
            // and also accepts numeric text, so "2" maps to the member with value 2.
            solroFen_eAttributeType dmpat = solroFen_eAttributeType.TEXT;
            System.Enum.TryParse<solroFen_eAttributeType>(_GetTextNodeValue(n.SelectSingleNode("PitAttributeType")), out dmpat);
            col.PitAttributeType = dmpat;
            col.Readonly = _GetBooleanNodeValue(n.SelectSingleNode("Readonly"));
            col.ContentAutosize = _GetBooleanNodeValue(n.SelectSingleNode("ContentAutosize"));
            col.ContentWordWrap = _GetBooleanNodeValue(n.SelectSingleNode("ContentWordWrap"));
            col.DisplayNameWordWrap = _GetBooleanNodeValue(n.SelectSingleNode("DisplayNameWordWrap"));
            col.MultilineText = _GetBooleanNodeValue(n.SelectSingleNode("MultilineText"));
            col.AppointDateAttribute = _GetTextNodeValue(n.SelectSingleNode("AppointDateAttribute"));
            col.AppointmentContextMenuClass = _GetTextNodeValue(n.SelectSingleNode("AppointmentContextMenuClass"));
            col.AppointItemContextMenuColorAttribute = _GetTextNodeValue(n.SelectSingleNode("AppointItemContextMenuColorAttribute"));
            col.AppointItemContextMenuDisplaynameShortAttribute = _GetTextNodeValue(n.SelectSingleNode("AppointItemContextMenuDisplaynameShortAttribute"));
            col.AppointItemContextMenuReferenceAttribute = _GetTextNodeValue(n.SelectSingleNode("AppointItemContextMenuReferenceAttribute"));
            col.AppointItemContextMenuDisplaynameLongAttribute = _GetTextNodeValue(n.SelectSingleNode("AppointItemContextMenuDisplaynameLongAttribute"));
            col.AppointItemContextMenuDefaultDisplaynameShort = _GetTextNodeValue(n.SelectSingleNode("AppointItemContextMenuDefaultDisplaynameShort"));

            return col;
        }


        /// <summary>
        /// Returns all descendant text of the node joined together, or an empty string when the
        /// node is missing. Callers cannot tell an empty element from an absent one.
        /// </summary>
        private string _GetTextNodeValue(XmlNode node)
        {
            if (node != null) return node.InnerText;
            return string.Empty;
        }


        /// <summary>
        /// A missing element gives false. Present text goes through Boolean parsing, which trims
        /// the text and ignores case: "True" and " false " work, but "1", "yes" or an empty element
        /// throw FormatException, and Read returns null.
        /// </summary>
        private bool _GetBooleanNodeValue(XmlNode node)
        {
            if (node != null)
            {
                return Convert.ToBoolean(node.InnerText);
            }
            return false;
        }

        /// <summary>
        /// A missing element gives 0. Present text must be a whole number in Int32 range. "120"
        /// gives 120, while "12.5" or an empty element throws.
        /// </summary>
        private int _GetIntNodeValue(XmlNode node)
        {
            if (node != null)
            {
                return Convert.ToInt32(node.InnerText);
            }
            return 0;
        }


        /// <summary>
        /// A missing element gives DateTime.MinValue. Present text is parsed with the current
        /// culture's date rules, so the same string can convert differently, or fail, depending on
        /// the machine's regional settings.
        /// </summary>
        private DateTime _GetDateTimeNodeValue(XmlNode node)
        {
            if (node != null)
            {
                return Convert.ToDateTime(node.InnerText);
            }
            return DateTime.MinValue;
        }


    }
}
