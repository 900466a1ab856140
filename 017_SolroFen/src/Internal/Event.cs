/*
 * Declares the event helper of the model: WriteTrace writes to the model's trace.
 */
namespace SolroFen.Internal
{
  using Internal.Native;
  using Model;
  using SolroFen.Model.Color;
  using System.CodeDom.Compiler;

  public class Event
  {
    /// <summary>
    /// Writes a message with its title to the trace of the model.
    /// </summary>
    public static void WriteTrace(string sTitle, string sMessage)
    {
      SolroFen.Model.Session.TraceEvent(System.Diagnostics.TraceEventType.Information, sTitle + sMessage);
    }
  }
}
