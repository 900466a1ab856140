/*
 * Two plain data holders with no behaviour: one with public fields for a combo box entry, one with
 * two auto-properties.
 */
namespace SelleNo
{
    class ComboBoxItem
    {
        public int comboBoxItem;
        public string displayName;
        public string attributeName;
        public string columnID;
    }
    public class SortGroupItem
    {

        public string ItemID { get; set; }
        public bool SortAsk { get; set; }

    }
}
