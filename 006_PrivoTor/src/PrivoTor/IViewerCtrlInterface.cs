using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SolroFen.Frontend.Controls.DotNetActiveX;
using System.IO;

namespace PrivoTor
{
	/// <summary>
    /// IViewerCtrlInterface Interface.
	/// </summary>
	[Guid("1EE841B3-F0BB-4F94-889D-BFB4D2F6BC0C")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IViewerCtrlInterface
	{
		void Show(string File);
        void ShowToolbar(bool bShowToolbar);
        void ExplicitDispose();
	}
}
