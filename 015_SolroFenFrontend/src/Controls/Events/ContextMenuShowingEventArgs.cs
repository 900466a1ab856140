/*
 * Event data for ContextMenuShowing that holds the click position as a System.Drawing.Point. The
 * constructor assigns it through the ClickPoint setter, which handlers may also call.
 */
using System;
using System.Drawing;

namespace SolroFen.Frontend.Controls.Events
{
    public class ContextMenuShowingEventArgs : EventArgs
    {
        private Point m_point;
        public Point ClickPoint
        {
            get
            {
                return m_point;
            }
            set
            {
                m_point = value;
            }
        }
        public ContextMenuShowingEventArgs(Point point)
        {
            ClickPoint = point;
        }
    }
}
