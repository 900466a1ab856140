/*
 * Reads an XML settings file from the program's base directory and builds one Host per "service"
 * element from that element's attributes. Each host is started and its addresses printed; the
 * program then waits for Ctrl+C and disposes every host. A missing "port" attribute or a type name
 * that cannot be resolved throws and stops startup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace SolroFen.Web.Service
{
    /// <summary>
    /// The web service program: opens a Host for each service of its settings file
    /// (SolroFenWebService.xml beside it) and runs until stopped (Ctrl+C).
    /// </summary>
    internal static class Program
    {
        static void Main( string[] args ) {
            XElement settings = XElement.Load( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "SolroFenWebService.xml" ) );
            string sHostname = (string)settings.Attribute( "hostname" );
            string sLogFilePath = (string)settings.Attribute( "logfile" );
            if( !string.IsNullOrEmpty( sLogFilePath ) )
                sLogFilePath = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, sLogFilePath );
            // The nullable cast turns an absent "debug" attribute into false instead of throwing.
            bool bDebug = (bool?)settings.Attribute( "debug" ) ?? false;
            List<Host> hosts = new List<Host>();
            foreach( XElement service in settings.Elements( "service" ) ) {
                int nPort = (int)service.Attribute( "port" );
                // Without "wsdlport" the service port is reused, so port 8080 gives 8080 for both.
                Host host = new Host( Type.GetType( (string)service.Attribute( "type" ), true ), Type.GetType( (string)service.Attribute( "contract" ), true ),
                    sHostname, (string)service.Attribute( "address" ), nPort, (int?)service.Attribute( "wsdlport" ) ?? nPort,
                    false, (bool?)service.Attribute( "webscript" ) ?? false, (bool?)service.Attribute( "duplex" ) ?? false,
                    (bool?)service.Attribute( "maxreceivedmessagesize" ) ?? false, false );
                host.Start( bDebug, sLogFilePath );
                hosts.Add( host );
                foreach( string sAddressInfo in host.AddressInfoCollection )
                    Console.WriteLine( "{0}: {1}", host.ServiceName, sAddressInfo );
            }
            ManualResetEvent stopped = new ManualResetEvent( false );
            // Setting Cancel keeps the process alive, so WaitOne returns and the hosts below are
            // disposed.
            Console.CancelKeyPress += delegate( object sender, ConsoleCancelEventArgs e ) { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            foreach( Host host in hosts )
                host.Dispose();
        }
    }
}
