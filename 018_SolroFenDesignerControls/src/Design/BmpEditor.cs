/*
 * Bitmap property editor that returns a file path instead of an image. The file chosen in the
 * dialog is recorded while its image loads. EditValue then turns that file into a path relative to
 * an image folder, which is derived from the assembly's location.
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
	public class BmpEditor : BitmapEditor
	{
		private string _absolutePath;

		public BmpEditor() 
		{
            _absolutePath = this.GetAbsolutePath();
		}

        /// <summary>
        /// Takes the executing assembly's file location, drops its last 19 characters and appends
        /// image\; the constructor computes this once per editor.
        /// </summary>
        private string GetAbsolutePath()
        {
            Assembly exe = Assembly.GetExecutingAssembly();
            string path = exe.Location;
            path = path.Remove(path.Length - 19);
            path += "image\\";
            return path;
        }

		private string _pickedFile;

		/// <summary>
		/// Records the file's name when the stream is a FileStream, else null, so EditValue has a
		/// path; the base still loads the image.
		/// </summary>
		protected override System.Drawing.Image LoadFromStream(System.IO.Stream stream)
		{
			System.IO.FileStream file = stream as System.IO.FileStream;
			_pickedFile = file == null ? null : file.Name;
			return base.LoadFromStream(stream);
		}

		/// <summary>
		/// When neither the base result nor the recorded name gives a path, RelativePathTo throws
		/// ArgumentNullException.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
             // the editor gives the picked picture, whose file is meant
             string pathOfImage = base.EditValue(context,provider, value) as string ?? _pickedFile;
             return Util.RelativePathTo(_absolutePath, pathOfImage);
		}

		
		protected override string[] GetExtensions() 
		{
            String[] exts = { "bmp" };
            return exts;
		}
	}
}
