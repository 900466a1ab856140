/*
 * Ties an attribute value to a SourceGrid cell and its owning row. All three references start as
 * null and are set only through the properties, with no checks.
 */
namespace SelleNo
{
    public class solroFen_GridCell
    {
        #region "Attributes"
        private solroFen_AttributeValue _Value = null;
        private SourceGrid.Cells.Cell _Cell = null;
        /// <summary>
        /// Setting GridRow only stores the reference here and does not add this cell to that row.
        /// </summary>
        private solroFen_GridRow _PidGridRow = null;


        public solroFen_AttributeValue Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public SourceGrid.Cells.Cell Cell
        {
            get { return _Cell; }
            set { _Cell = value; }
        }

        public solroFen_GridRow GridRow
        {   
             get { return _PidGridRow; }
             set { _PidGridRow = value; }
        }
        #endregion
        #region "Constructor and Init"
        public solroFen_GridCell() { }
        #endregion

    }
}
