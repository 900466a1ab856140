/*
 * Event data for LostFocus that carries nothing beyond EventArgs itself.
 */
using System;

namespace SolroFen.Frontend.Controls.Events
{
    public class LostFocusEventArgs : EventArgs
    {
        public LostFocusEventArgs()
        {

        }
    }
}
