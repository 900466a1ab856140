using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SolroFen.Frontend.Controls.DotNetActiveX
{
	[ClassInterface(ClassInterfaceType.None)] // IMPORTANT!!! This flag is necessary to indicate that we want our class to only implement our own userdefined interface
	[Description("-- ActiveX Interface Wrapper for .NET UserControls --")]
	[ProgId("SolroFen.ActiveXUserControl")]
	[Guid("E4B90049-3ABF-485B-BF38-ECC60FDA3273")]
	public class ActiveXUserControl : UserControl
	{
		#region Member Variables
		private HandleRef m_SubclassHwnd;
		#endregion

		#region Native Function Calls

		#region SendMessage Overloads

		#region SendMessage Overload (4 args, (IntPtr, IntPtr))

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern IntPtr SendMessage(HandleRef hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);

		#endregion

		#region SendMessage Overload (4 args, (int, string))

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, [MarshalAs(UnmanagedType.LPTStr)]string lParam);

		#endregion

		#region SendMessage Overload (4 args, (int, int))

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, out int lParam);

		#endregion

		#region SendMessage Overload (4 args, (int, int)), used for getting the number of files in a FileMenu

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int GetNbFiles(HandleRef hwnd, uint wMsg, int wParam, int lParam);

		#endregion

		#region SendMessage Overload (4 args, (IntPtr[], int))

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int GetFileNames(HandleRef hwnd, uint wMsg, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] wParam, int lParam);

		#endregion

		#region SendMessage Overload (4 args, (int, StringBuilder))

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, [MarshalAs(UnmanagedType.LPTStr)]StringBuilder lParam);

		#endregion

		#endregion

		#endregion

		#region Initialization

		public ActiveXUserControl()
		{
		}

		public virtual void SetSubclassHwnd(HandleRef subclassHwnd)
		{
			m_SubclassHwnd = subclassHwnd;
		}

		#endregion

		#region Properties

		public HandleRef Hwnd
		{
			get {return m_SubclassHwnd;}
		}

		#endregion

		#region COM Registration Methods

		[ComRegisterFunction]
		public static void RegisterClass(string s_Key)
		{
			StringBuilder sb_Key = new StringBuilder(s_Key);
			sb_Key.Replace(@"HKEY_CLASSES_ROOT\", "");

			// Open the CLSID\{guid} key for write access
			Microsoft.Win32.RegistryKey k_CLSID = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb_Key.ToString(), true);

			// And create the 'Control' key - this allows it to show up in
			// the ActiveX control container			
			Microsoft.Win32.RegistryKey key = k_CLSID.CreateSubKey("Control");
			key.Close();

			// Next create the CodeBase entry - needed if not strong named and GACced.
			Microsoft.Win32.RegistryKey k_Inproc32 = k_CLSID.OpenSubKey("InprocServer32",true);
			k_Inproc32.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			k_Inproc32.Close();

			// Finally close the main key
			k_CLSID.Close();
		}

		[ComUnregisterFunction]
		public static void UnregisterClass(string s_Key)
		{
			StringBuilder sb_Key = new StringBuilder(s_Key);
			sb_Key.Replace(@"HKEY_CLASSES_ROOT\", "");

			// Open HKCR\CLSID\{guid} for write access
			Microsoft.Win32.RegistryKey k_CLSID = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb_Key.ToString(), true);

			k_CLSID.DeleteSubKey("Control", false);

			// Next open up InprocServer32
			Microsoft.Win32.RegistryKey k_Inproc32 = k_CLSID.OpenSubKey("InprocServer32", true);
			k_Inproc32.DeleteValue("CodeBase", false);
			k_Inproc32.Close();

			// Finally close the main key
			k_CLSID.Close();
		}

		#endregion

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ActiveXUserControl
            // 
            this.Name = "ActiveXUserControl";
            this.Size = new System.Drawing.Size(12, 10);
            this.ResumeLayout(false);

		}
	}
}
