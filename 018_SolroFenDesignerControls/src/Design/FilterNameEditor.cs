/*
 * File-name editor for filter files. It opens the dialog in a Filter\System folder derived from
 * the assembly's location and offers *.flt files. It returns the chosen path relative to that
 * folder.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace SolroFen.Designer.Controls.Design
{
	public class FilterNameEditor : FileNameEditor
	{														  
        private string _AbsolutePath;
		
		public FilterNameEditor()
		{
            _AbsolutePath = this.GetAbsolutePath();
		}

        /// <summary>
        /// Drops the last 19 characters of the executing assembly's location and appends
        /// Filter\System\; both the dialog and the relative path start from this folder.
        /// </summary>
        private string GetAbsolutePath()
        {
            Assembly exe = Assembly.GetExecutingAssembly();
            string path = exe.Location;
            path = path.Remove(path.Length - 19);
            path += "Filter\\System\\";
            return path;
        }

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
            // For a file picked inside that folder the result is just its name, e.g.
            // ...\Filter\System\a.flt gives a.flt.
            string filterPath = base.EditValue(context, provider, value) as string;
            return Util.RelativePathTo(_AbsolutePath, filterPath);
		}

        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.Filter = "Filter (*.flt)|*.flt|All files (*.*)|*.*";
            openFileDialog.Title = "Wählen Sie bitte die Filterdatei aus";
            openFileDialog.InitialDirectory = this._AbsolutePath;
        }

    }
}
