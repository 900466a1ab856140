using System;
using System.ComponentModel.Design;

namespace SelleNo
{
    /// <summary>
    /// Edits the data columns in the configuration editor: adds, removes, orders and edits
    /// solroFen_ColumnDescription items, each listed by its ToString (ident, name, attribute, type).
    /// </summary>
    public class ColumnDescriptionCollectionEditor : CollectionEditor
    {
        public ColumnDescriptionCollectionEditor(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(solroFen_ColumnDescription);
        }
    }
}
