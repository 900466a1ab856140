/*
 * Describes a collapsible group of grid rows: its name, whether it is folded, its member rows, a
 * header row and the handler it works with. The XLSX export reads the Collapsed flag to hide the
 * group's member rows. All properties are plain get/set with no checks.
 */
using System.Collections.Generic;

namespace SelleNo
{
    public class solroFen_GridRowGroup
    {
        #region Field

        private string _GroupName = "";
        private bool _Collapsed = false;
        private List<solroFen_GridRow> _GridRows = new List<solroFen_GridRow>();
        /// <summary>
        /// A row object exists from construction, so Row is only null if set to null.
        /// </summary>
        private solroFen_GridRow _Row = new solroFen_GridRow();
        private solroFen_GridHandler _Handler = null;

        #endregion


        #region Property

        public solroFen_GridRow Row
        {
            get { return _Row; }
            set { _Row = value; }
        }

        public solroFen_GridHandler Handler
        {
            get { return _Handler; }
            set { _Handler = value; }
        }

        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        public bool Collapsed
        {
            get { return _Collapsed; }
            set { _Collapsed = value; }
        }

        public List<solroFen_GridRow> GridRows
        {
            get { return _GridRows; }
            set { _GridRows = value; }
        }

        #endregion
    }
}
