using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.Diagnostics;
using System.Threading;

namespace WeltaRo.Web.Service
{
    /// <summary>
    /// Provides easy tracing support
    /// </summary>
    public class Trace
    {
        static TraceSource s_TraceSource = new TraceSource("WeltaRo.Web.Service", SourceLevels.Off);

        /// <summary>
        /// Gets reference to internal trace source
        /// </summary>
        public static TraceSource GetTraceSource()
        {
            return s_TraceSource;
        }

        /// <summary>
        /// Writes a trace event
        /// </summary>
        public static void WriteEvent(TraceEventType traceEventType, string sMessage)
        {
            s_TraceSource.TraceEvent(traceEventType, 0, sMessage);
        }

        /// <summary>
        /// Writes an verbose trace event
        /// </summary>
        public static void WriteVerboseEvent(string sMessage)
        {
            s_TraceSource.TraceEvent(TraceEventType.Verbose, 0, sMessage);
        }

        /// <summary>
        /// Writes a start trace event and returns the new event id
        /// </summary>
        public static int WriteStartEvent(string sMessage)
        {
            int nEventId = Interlocked.Increment(ref s_nEventId) - 1;
            s_TraceSource.TraceEvent(TraceEventType.Start, nEventId, sMessage);
            return nEventId;
        }

        /// <summary>
        /// Writes a stop trace event
        /// </summary>
        public static void WriteStopEvent(int nEventId)
        {
            s_TraceSource.TraceEvent(TraceEventType.Stop, nEventId);
        }

        /// <summary>
        /// Writes an error trace event
        /// </summary>
        public static void WriteErrorEvent(string sMessage)
        {
            s_TraceSource.TraceEvent(TraceEventType.Error, 0, sMessage);
        }

        static int s_nEventId = 1;
    }
}
