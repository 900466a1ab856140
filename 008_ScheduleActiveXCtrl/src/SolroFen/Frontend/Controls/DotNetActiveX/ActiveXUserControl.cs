using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace SolroFen.Frontend.Controls.DotNetActiveX
{
    [Guid("49D45F89-D9A5-4FE4-9852-88949F868E62")]
    [ProgId("SolroFen.ActiveXUserControl")]
    [Description("-- ActiveX Interface Wrapper for .NET UserControls --")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ActiveXUserControl : UserControl
    {
        private HandleRef m_SubclassHwnd;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(HandleRef hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, [MarshalAs(UnmanagedType.LPTStr)] String lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, out int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int GetNbFiles(HandleRef hwnd, uint wMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int GetFileNames(HandleRef hwnd, uint wMsg, [MarshalAs(UnmanagedType.LPArray)]IntPtr[] wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lParam);


        public ActiveXUserControl()
        {
        }

        public virtual void SetSubclassHwnd(HandleRef subclassHwnd)
        {
            m_SubclassHwnd = subclassHwnd;
        }

        public HandleRef Hwnd
        {
            get { return m_SubclassHwnd; }
        }

        [ComRegisterFunction]
        public static void RegisterClass(string s_Key)
        {
            StringBuilder smKey = new StringBuilder(s_Key);
            smKey.Replace(@"HKEY_CLASSES_ROOT\", "");
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey(smKey.ToString(), true);
            rk.CreateSubKey("Control").Close();
            RegistryKey ctrl = rk.OpenSubKey("InprocServer32", true);
            ctrl.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
            ctrl.Close();
            rk.Close();
        }

        [ComUnregisterFunction]
        public static void UnregisterClass(string s_Key)
        {
            StringBuilder smKey = new StringBuilder(s_Key);
            smKey.Replace(@"HKEY_CLASSES_ROOT\", "");
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey(smKey.ToString(), true);
            rk.DeleteSubKey("Control", false);
            RegistryKey ctrl = rk.OpenSubKey("InprocServer32", true);
            ctrl.DeleteValue("CodeBase", false);
            ctrl.Close();
            rk.Close();
        }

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
