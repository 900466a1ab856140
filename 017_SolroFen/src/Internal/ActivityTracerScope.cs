using System;
using System.Diagnostics;

namespace SolroFen.Internal
{
    /// <summary>
    /// Traces one activity: a new activity id with a transfer from the caller's, Start on creation and
    /// Stop on Dispose, after which the caller's activity id is back.
    /// </summary>
    public class ActivityTracerScope : IDisposable
    {
        private readonly TraceSource m_TraceSource;
        private readonly string m_sActivityName;
        private readonly Guid m_OldActivityId;

        public ActivityTracerScope(TraceSource traceSource, string sActivityName)
        {
            m_TraceSource = traceSource;
            m_sActivityName = sActivityName;
            m_OldActivityId = Trace.CorrelationManager.ActivityId;
            Guid newActivityId = Guid.NewGuid();
            if (m_TraceSource != null)
                m_TraceSource.TraceTransfer(0, "Transfer to " + sActivityName, newActivityId);
            Trace.CorrelationManager.ActivityId = newActivityId;
            if (m_TraceSource != null)
                m_TraceSource.TraceEvent(TraceEventType.Start, 0, sActivityName);
        }

        public void Dispose()
        {
            if (m_TraceSource != null)
            {
                m_TraceSource.TraceTransfer(0, "Transfer back from " + m_sActivityName, m_OldActivityId);
                m_TraceSource.TraceEvent(TraceEventType.Stop, 0, m_sActivityName);
            }
            Trace.CorrelationManager.ActivityId = m_OldActivityId;
        }
    }
}
