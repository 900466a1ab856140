using System;
using System.Windows.Forms;
using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// The rtf edit field the front end places on its forms: a text control that tells the front end when its
    /// content changes, when it loses the focus and where its context menu is asked for.
    /// </summary>
    public class SolroFen_ManagedRtfEdit : UserControl
    {
        private TextControl _textControl;

        public event DelegateEvtShowContextMenu EvtShowContextMenu;
        public event DelegateEvtContentChanged EvtContentChanged;
        public event DelegateEvtKillFocus EvtKillFocus;

        public SolroFen_ManagedRtfEdit()
        {
            _textControl = new TextControl();
            _textControl.Dock = DockStyle.Fill;
            _textControl.Changed += new EventHandler(TextControl_Changed);
            _textControl.TextContextMenuOpening += new TextContextMenuEventHandler(TextControl_TextContextMenuOpening);
            Controls.Add(_textControl);
            Leave += new EventHandler(ManagedRtfEdit_Leave);
        }

        /// <summary>
        /// Locks or unlocks the text for editing.
        /// </summary>
        public void SetReadOnly(bool bReadOnly)
        {
            _textControl.EditMode = bReadOnly ? EditMode.ReadOnly : EditMode.Edit;
        }

        private void TextControl_Changed(object sender, EventArgs e)
        {
            if (EvtContentChanged != null)
            {
                EvtContentChanged();
            }
        }

        private void ManagedRtfEdit_Leave(object sender, EventArgs e)
        {
            if (EvtKillFocus != null)
            {
                EvtKillFocus();
            }
        }

        private void TextControl_TextContextMenuOpening(object sender, TextContextMenuEventArgs e)
        {
            // the front end shows its own menu at the mouse position
            if (EvtShowContextMenu != null)
            {
                e.Cancel = true;
                EvtShowContextMenu(Cursor.Position.X, Cursor.Position.Y);
            }
        }
    }
}
