/*
 * Menu item that reports clicks with an integer ID, so one handler can serve many items. Base
 * click handling runs first, then ItemClicked receives the ID, which stays -1 unless set.
 */
using System.Windows.Forms;
namespace SelleNo
{
    /// <summary>
    /// MenuItem with events
    /// </summary>
    public class solroFen_MenuItem : System.Windows.Forms.MenuItem
    {
        public delegate void ItemClickedHandler(int id);
        public event ItemClickedHandler ItemClicked;
        private int _id = -1;
        
        public solroFen_MenuItem(string text)
            : base(text)
        {

        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (ItemClicked != null)
            {
                ItemClicked(_id);
            }
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }
}
