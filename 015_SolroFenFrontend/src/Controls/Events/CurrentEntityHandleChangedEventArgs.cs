/*
 * Event data for CurrentEntityHandleChanged that carries an integer entity handle. The constructor
 * writes the backing field directly. The property has a public setter, so any handler can
 * overwrite the handle after construction.
 */
using System;

namespace SolroFen.Frontend.Controls.Events
{
    public class CurrentEntityHandleChangedEventArgs:EventArgs
    {
        private int m_nCurrentEntityHandle;
        public int CurrentEntityHandle
        {
            get
            {
                return m_nCurrentEntityHandle;
            }
            set
            {
                m_nCurrentEntityHandle = value;
            }
        }
        public CurrentEntityHandleChangedEventArgs(int nEntityHandle)
        {
            m_nCurrentEntityHandle = nEntityHandle;
        }
    }
}
