// Stand-in for the SAP web services that 016's proxies call (the SAP system can't be had here): a loopback SOAP 1.1
// server over HttpListener, on the URL of the WebServiceUrl setting. It checks Basic credentials, parses each request,
// keeps what it receives, answers one-way calls with 202, request-response calls with their response element, and
// errors as SOAP faults.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SapWebService
{
    public class SapWebServiceStandIn : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Types = "http://www.ixdalin.com/eenabling/wsp/types";
        static readonly XNamespace Eworks = "urn:starteworks";
        static readonly XNamespace Cre = "http://www.ixdalin.com/rbpitfmcre/webservices";
        static readonly XNamespace Rfc = "urn:sap-com:document:sap:rfc:functions";

        class Operation
        {
            public string Action;
            public XName Body;
            public Func<XElement, string> Check;      // error text, or null
            public Func<XElement, XElement> Reply;    // null: one-way
        }

        static readonly Operation[] Operations =
        {
            new Operation { Action = "urn:sendBlaOrd03", Body = Types + "BLAORD03", Check = b => CheckIdocs(b, "BLAORD03") },
            new Operation { Action = "urn:sendCondA02", Body = Types + "COND_A02", Check = b => CheckIdocs(b, "COND_A02") },
            new Operation { Action = "urn:sendUserGroup", Body = Types + "RECUSRGRP", Check = b => Required(b.Elements("USGRP"), "UNAME") },
            new Operation { Action = "urn:starteworks/Callstarteworks", Body = Eworks + "Callstarteworks",
                Check = b => b.Element(Eworks + "Data") == null ? "Data missing" : Required(b.Descendants("generalrequestdata"), "requestid"),
                Reply = b => new XElement(Eworks + "CallstarteworksResponse") },
            new Operation { Action = Cre.NamespaceName + "/NotifyOfChange", Body = Cre + "ArchitecturalObjectChangeNotification",
                Check = b => Required(b.Elements("ArchitecturalObject"), "ID") },
            new Operation { Action = "urn:sap-com:document:sap:rfc:functions:_RB04_YT1_RE_Space_Occ_Notif:_RB04_YT1_RE_OCCUPATIONRequest",
                Body = Rfc + "_RB04_YT1_RE_OCCUPATION", Reply = OccupationReply },
        };

        readonly HttpListener m_listener = new HttpListener();
        readonly string m_user, m_password;
        readonly Thread m_thread;

        /// <summary>Bodies of the accepted requests, in the order they came.</summary>
        public readonly List<XElement> Received = new List<XElement>();

        /// <param name="user">null: no credentials asked</param>
        public SapWebServiceStandIn(string url, string user, string password)
        {
            m_user = user;
            m_password = password;
            m_listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Fault(context.Response, "soap:Server", e.Message); }
            }
        }

        void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            if (m_user != null && !Authorized(request.Headers["Authorization"]))
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"SAP\"");
                response.Close();
                return;
            }
            XElement envelope;
            try
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    envelope = XElement.Parse(reader.ReadToEnd());
            }
            catch (Exception e)
            {
                Fault(response, "soap:Client", "Request is no XML: " + e.Message);
                return;
            }
            if (envelope.Name != Soap + "Envelope")
            {
                Fault(response, "soap:VersionMismatch", "Expected a SOAP 1.1 envelope, got " + envelope.Name);
                return;
            }
            XElement body = envelope.Element(Soap + "Body")?.Elements().FirstOrDefault();
            string action = (request.Headers["SOAPAction"] ?? "").Trim('"');
            Operation operation = Operations.FirstOrDefault(o => o.Action == action);
            if (operation == null)
            {
                Fault(response, "soap:Client", "Unknown SOAPAction '" + action + "'");
                return;
            }
            if (body == null || body.Name != operation.Body)
            {
                Fault(response, "soap:Client", "Expected body element " + operation.Body + ", got " + (body == null ? "none" : body.Name.ToString()));
                return;
            }
            string error = operation.Check?.Invoke(body);
            if (error != null)
            {
                Fault(response, "soap:Client", error);
                return;
            }
            lock (Received)
                Received.Add(body);
            if (operation.Reply == null)
            {
                response.StatusCode = 202;
                response.Close();
                return;
            }
            Send(response, 200, operation.Reply(body));
        }

        bool Authorized(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return false;
            string pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            return pair == m_user + ":" + m_password;
        }

        static string CheckIdocs(XElement body, string idocType)
        {
            int n = 0;
            foreach (XElement idoc in body.Elements("IDOC"))
            {
                n++;
                if ((string)idoc.Attribute("BEGIN") != "1")
                    return "IDOC " + n + ": BEGIN must be 1";
                XElement control = idoc.Element("EDI_DC40");
                if (control == null)
                    return "IDOC " + n + ": control record EDI_DC40 missing";
                if ((string)control.Element("IDOCTYP") != idocType)
                    return "IDOC " + n + ": IDOCTYP " + (string)control.Element("IDOCTYP") + " is not " + idocType;
                XElement segment = idoc.Descendants().FirstOrDefault(e => e.Attribute("SEGMENT") != null && (string)e.Attribute("SEGMENT") != "1");
                if (segment != null)
                    return "IDOC " + n + ": segment " + segment.Name + " has SEGMENT " + (string)segment.Attribute("SEGMENT");
            }
            return n == 0 ? "No IDOC in " + body.Name.LocalName : null;
        }

        static string Required(IEnumerable<XElement> items, string field)
        {
            int n = 0;
            foreach (XElement item in items)
            {
                n++;
                if (string.IsNullOrEmpty((string)item.Element(field)))
                    return item.Name.LocalName + " " + n + ": " + field + " missing";
            }
            return n == 0 ? "Nothing to receive" : null;
        }

        // The RFC answers business errors in its MESSAGE table (BAPIRET2 rows of TYPE E) and leaves it out when all is well.
        static XElement OccupationReply(XElement body)
        {
            var messages = new List<XElement>();
            int row = 0;
            foreach (XElement item in body.Elements("OCCUPANCY").Elements("item"))
            {
                row++;
                foreach (string field in new[] { "SWENR", "SMENR", "VALID_FROM" })
                    if (string.IsNullOrEmpty((string)item.Element(field)))
                        messages.Add(new XElement("item", new XElement("TYPE", "E"), new XElement("MESSAGE", "Occupancy " + row + ": " + field + " missing"),
                            new XElement("ROW", row), new XElement("FIELD", field)));
            }
            if (row == 0)
                messages.Add(new XElement("item", new XElement("TYPE", "E"), new XElement("MESSAGE", "No occupancy given"), new XElement("ROW", 0)));
            return new XElement(Rfc + "_RB04_YT1_RE_OCCUPATIONResponse", messages.Count == 0 ? null : new XElement("MESSAGE", messages));
        }

        static void Fault(HttpListenerResponse response, string code, string text)
        {
            Send(response, 500, new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", text),
                new XElement("detail", new XElement("error", text))));
        }

        static void Send(HttpListenerResponse response, int status, XElement content)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
