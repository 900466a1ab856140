/*
 * Provides a UserControl base that is registered as a COM ActiveX control and can send window
 * messages to a host window. SetSubclassHwnd stores the target handle, which Hwnd reads back. The
 * routed SendMessage wrappers deliver a message directly to the handler of a window owned by a
 * control in this process and pass messages for any other window to user32. SendTextBuffer lends
 * the receiver a writable text buffer for one message. The register and unregister functions add
 * and remove the registry entries that mark the class as a control and record its assembly
 * location.
 */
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
        /// <summary>
        /// This starts as a HandleRef with a zero handle, so the routed SendMessage overloads and
        /// SendTextBuffer send nothing and return zero until SetSubclassHwnd is called.
        /// </summary>
        private HandleRef m_SubclassHwnd;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(HandleRef hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int NativeSendMessage(HandleRef hwnd, uint wMsg, int wParam, [MarshalAs(UnmanagedType.LPTStr)] String lParam);

        /// <summary>
        /// A window of this process (a managed host form) gets the message through its own WndProc, as user32 would
        /// deliver it; Mono has no user32 behind the import. Other windows get it from user32; no window, nothing.
        /// </summary>
        public static IntPtr SendMessage(HandleRef hwnd, uint wMsg, IntPtr wParam, IntPtr lParam)
        {
            if (hwnd.Handle == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            // Control.FromHandle finds a control only for a window handle belonging to a control
            // in this process, so a null result means the window lies outside them.
            Control target = Control.FromHandle(hwnd.Handle);
            if (target == null)
            {
                return NativeSendMessage(hwnd, wMsg, wParam, lParam);
            }
            Message message = Message.Create(hwnd.Handle, (int)wMsg, wParam, lParam);
            // OnMessage on the control's WindowTarget runs its normal message handling as a real
            // send would, and leaves the handler's answer in message.Result.
            target.WindowTarget.OnMessage(ref message);
            return message.Result;
        }

        /// <summary>The text goes as a pointer to a UTF-16 string in lParam.</summary>
        public static int SendMessage(HandleRef hwnd, uint wMsg, int wParam, String lParam)
        {
            if (hwnd.Handle != IntPtr.Zero && Control.FromHandle(hwnd.Handle) == null)
            {
                return NativeSendMessage(hwnd, wMsg, wParam, lParam);
            }
            // A zero handle also reaches this path: the string is still copied to unmanaged
            // memory, and the IntPtr overload then returns zero.
            IntPtr text = Marshal.StringToHGlobalUni(lParam);
            try
            {
                return (int)SendMessage(hwnd, wMsg, new IntPtr(wParam), text);
            }
            finally
            {
                // The text is freed right after the synchronous send, so a receiver that needs it
                // later must copy it before returning.
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>The host reads the text from a UTF-16 buffer of nMax characters in wParam and may write over it.</summary>
        protected static int SendTextBuffer(HandleRef hwnd, uint wMsg, StringBuilder text, int nMax)
        {
            // The size in bytes is (nMax + 1) * 2, which is nMax UTF-16 characters plus a
            // terminator, so nMax 10 gives 22 bytes.
            IntPtr buffer = Marshal.AllocHGlobal((nMax + 1) * 2);
            try
            {
                // The char array is zero-filled, and all nMax + 1 chars are copied into the
                // uninitialized buffer, so every slot after the text, including the last, holds a
                // terminator.
                char[] chars = new char[nMax + 1];
                // At most nMax characters are copied: a 15-character text with nMax 10 sends only
                // its first 10. A negative nMax throws before anything is sent.
                text.CopyTo(0, chars, 0, Math.Min(text.Length, nMax));
                Marshal.Copy(chars, 0, buffer, chars.Length);
                // The buffer address goes in wParam and the capacity nMax in lParam, the reverse
                // of the string overload's layout.
                int result = (int)SendMessage(hwnd, wMsg, buffer, new IntPtr(nMax));
                // The text is read back up to the first terminator, so whatever the receiver wrote
                // replaces the caller's text. If it wrote nothing, the original, possibly
                // truncated, text stays.
                text.Clear().Append(Marshal.PtrToStringUni(buffer));
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// These extern overloads always go to user32 and skip the in-process routing above.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, out int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int GetNbFiles(HandleRef hwnd, uint wMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int GetFileNames(HandleRef hwnd, uint wMsg, [MarshalAs(UnmanagedType.LPArray)]IntPtr[] wParam, int lParam);

        /// <summary>
        /// With a StringBuilder in lParam, the marshaler passes a writable buffer sized by its
        /// capacity and copies the contents back after the call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(HandleRef hwnd, uint wMsg, int wParam, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lParam);


        public ActiveXUserControl()
        {
        }

        /// <summary>
        /// This is virtual so a derived control can act on the handle, and the stored value is what
        /// Hwnd returns.
        /// </summary>
        public virtual void SetSubclassHwnd(HandleRef subclassHwnd)
        {
            m_SubclassHwnd = subclassHwnd;
        }

        public HandleRef Hwnd
        {
            get { return m_SubclassHwnd; }
        }

        /// <summary>
        /// COM registration calls this with the class key path under HKEY_CLASSES_ROOT, and the
        /// prefix is stripped because Registry.ClassesRoot already starts there.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(string s_Key)
        {
            StringBuilder smKey = new StringBuilder(s_Key);
            smKey.Replace(@"HKEY_CLASSES_ROOT\", "");
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey(smKey.ToString(), true);
            // The empty Control subkey marks the class as an ActiveX control for containers that
            // list available controls.
            rk.CreateSubKey("Control").Close();
            RegistryKey ctrl = rk.OpenSubKey("InprocServer32", true);
            // CodeBase records where the assembly file is, so the runtime can load it when the
            // assembly is not in the global assembly cache.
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
            // The false arguments here and on DeleteValue let unregistering succeed even when the
            // entry is already gone.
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
