/*
 * Takes the place of System.Windows.Forms.Design.FileNameEditor for the designer's file properties
 * (File, and Filter through FilterNameEditor): Mono leaves that editor unimplemented (EditValue and
 * InitializeDialog throw NotImplementedException). It lets the user pick a file and gives its path.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls.Design
{
    public class FileNameEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                InitializeDialog(dialog);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : value;
            }
        }

        protected virtual void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.Filter = "All files (*.*)|*.*";
        }
    }
}
