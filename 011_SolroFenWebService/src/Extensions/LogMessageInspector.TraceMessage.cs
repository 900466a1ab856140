using System.IO;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace SolroFen.Web.Service.Extensions
{
    public partial class LogMessageInspector
    {
        // Logs a copy of the buffered message under the title and hands back a fresh message to go on with
        protected System.ServiceModel.Channels.Message TraceMessage( MessageBuffer buffer, string sTitle ) {
            System.ServiceModel.Channels.Message message = buffer.CreateMessage();
            StringWriter writer = new StringWriter();
            using( XmlWriter xmlWriter = XmlWriter.Create( writer, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true } ) ) {
                message.WriteMessage( xmlWriter );
            }
            TraceMessage( writer.ToString(), sTitle );
            return buffer.CreateMessage();
        }
    }
}
