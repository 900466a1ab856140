/*
 * Links one SourceGrid row to its cell wrappers, an arbitrary attached resource object and its row
 * group, if any. It holds references only, and nothing here keeps these fields consistent with one
 * another.
 */
using System.Collections.Generic;

namespace SelleNo
{
    public class solroFen_GridRow
    {       
        #region Field

        private object _SolroFenWrapperRessource = null;
        private SourceGrid.GridRow _GridRow = null;
        private List<solroFen_GridCell> _CellList = new List<solroFen_GridCell>();
        /// <summary>
        /// Null for rows outside any group. The XLSX export reaches RowGroup.Collapsed through a
        /// group cell's row.
        /// </summary>
        private solroFen_GridRowGroup _RowGroup = null;

        #endregion


        #region Property

        public object SolroFenWrapperRessource
        {
            get { return _SolroFenWrapperRessource; }
            set { _SolroFenWrapperRessource = value; }
        }

        public SourceGrid.GridRow GridRow
        {
            get { return _GridRow; }
            set { _GridRow = value; }
        }

        public List<solroFen_GridCell> CellList
        {
            get { return _CellList; }
            set { _CellList = value; }
        }

        public solroFen_GridRowGroup RowGroup
        {
            get { return _RowGroup; }
            set { _RowGroup = value; }

        }

        #endregion
    }
}
