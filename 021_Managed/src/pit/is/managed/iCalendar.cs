/*
 * Describes one meeting through public fields and sends it as a calendar e-mail over SMTP. The two
 * public Try methods differ only in the object type they pass to TrySendEmailSmtp, which calls
 * SendEmailSmtp and turns any exception into a false return plus error text. BuildMailMessage
 * checks that an organizer and attendees exist and copies them, the subject and the summary into a
 * MailMessage. BuildCalendarString then reads that message and the date, location and UID fields
 * to write VCALENDAR text.
 */
using System;
using System.Text;

using System.Net.Mail;
using System.Windows.Forms;

namespace pit.@is.@managed
{
    partial class iCalendar
    {
        /// <summary>
        /// Connection data handed unchanged to SendEmailSmtp by both public send methods.
        /// </summary>
        public class SmtpServer
        {
            public string ServerName;
            public int Port;
            public string UserName;
            public string Password;
        }

        /// <summary>
        /// Chooses between a request and a cancellation; only TrySendEmailSmtp passes it on.
        /// </summary>
        private enum CALENDAROBJECTTYPE { eMeetingRequest, eMeetingCancelation }

        public DateTime StartDate;
        public DateTime EndDate;
        public string Subject;
        public string Summary;
        public string Location;
        /// <summary>
        /// Created up front so callers can add attendees directly; BuildMailMessage throws if it is
        /// still empty.
        /// </summary>
        public MailAddressCollection AttendeeList = new MailAddressCollection();
        public string OrganizerName;
        public string OrganizerEmail;
        public DateTime TimeStamp;
        public string UID;

        public bool TrySendMeetingRequest( SmtpServer smtpServer, ref string sErrorMessage )
        {
	        return TrySendEmailSmtp( smtpServer, CALENDAROBJECTTYPE.eMeetingRequest, ref sErrorMessage );
        }

        public bool TrySendMeetingCancelation( SmtpServer smtpServer, ref string sErrorMessage)
        {
	        return TrySendEmailSmtp( smtpServer, CALENDAROBJECTTYPE.eMeetingCancelation, ref sErrorMessage );
        }

        /// <summary>
        /// Returns true only when SendEmailSmtp finishes without throwing; sErrorMessage is written
        /// only on failure.
        /// </summary>
        private bool TrySendEmailSmtp( SmtpServer smtpServer, CALENDAROBJECTTYPE eCalendarObjectType, ref string sErrorMessage )
        {
	        try
	        {
		        SendEmailSmtp(smtpServer, eCalendarObjectType);
	        }
	        catch( Exception e )
	        {
		        sErrorMessage = e.Message;

		        // Appends each inner message on its own line, e.g. outer "Send failed" with inner
		        // "Unable to connect" yields "Send failed\nUnable to connect".
		        if( e.InnerException != null )
		        {
			        while( e.InnerException != null )
			        {
				        sErrorMessage += "\n" + e.InnerException.Message;

				        e = e.InnerException;
			        }
		        }

		        return false;
	        }

	        return true;
        }

        /// <summary>
        /// Sends the message with the calendar text as its text/calendar alternative; a
        /// cancellation turns the request into METHOD:CANCEL with STATUS:CANCELLED.
        /// </summary>
        private void SendEmailSmtp( SmtpServer smtpServer, CALENDAROBJECTTYPE eCalendarObjectType )
        {
            MailMessage msg = BuildMailMessage();
            StringBuilder sbCalendarString = BuildCalendarString( msg );

            string sMethod = "REQUEST";
            if( eCalendarObjectType == CALENDAROBJECTTYPE.eMeetingCancelation )
            {
                sMethod = "CANCEL";
                sbCalendarString.Replace( "METHOD:REQUEST", "METHOD:CANCEL" );
                sbCalendarString.Replace( "BEGIN:VEVENT" + Environment.NewLine, "BEGIN:VEVENT" + Environment.NewLine + "STATUS:CANCELLED" + Environment.NewLine );
            }

            System.Net.Mime.ContentType contentType = new System.Net.Mime.ContentType( "text/calendar" );
            contentType.Parameters.Add( "method", sMethod );
            contentType.CharSet = "utf-8";
            msg.AlternateViews.Add( AlternateView.CreateAlternateViewFromString( sbCalendarString.ToString(), contentType ) );

            using( SmtpClient client = new SmtpClient( smtpServer.ServerName, smtpServer.Port ) )
            {
                if( !string.IsNullOrEmpty( smtpServer.UserName ) )
                    client.Credentials = new System.Net.NetworkCredential( smtpServer.UserName, smtpServer.Password );
                client.Send( msg );
            }
        }

        /// <summary>
        /// Both checks run before any MailMessage is created, so a missing organizer or attendee
        /// list yields no partial message.
        /// </summary>
        private MailMessage BuildMailMessage()
        {
            if( string.IsNullOrEmpty( OrganizerEmail ) )
                throw new Exception("The organizer mail address must be not empty!");
            if( AttendeeList.Count == 0 )
                throw new Exception("The attendee list must be not empty!");

            MailMessage msgCalendar = new MailMessage();

            // OrganizerName is only the display name; OrganizerEmail must be a valid address or
            // MailAddress throws.
            msgCalendar.From = new MailAddress(OrganizerEmail, OrganizerName);
            foreach( MailAddress mailAddress in AttendeeList )
            {
                msgCalendar.To.Add( mailAddress );
            }

            msgCalendar.Subject = Subject;
            msgCalendar.Body = Summary;

            return msgCalendar;
        }

        private StringBuilder BuildCalendarString( MailMessage msg )
        {
            StringBuilder sbCalendarString = new StringBuilder();
            sbCalendarString.AppendLine("BEGIN:VCALENDAR");
            string sProdID = GetProdID();
            sbCalendarString.AppendLine( string.Format("PRODID:{0}", sProdID) );
            sbCalendarString.AppendLine("VERSION:2.0");
            // METHOD:REQUEST is written on every call.
            sbCalendarString.AppendLine("METHOD:REQUEST");
            sbCalendarString.AppendLine("BEGIN:VEVENT");
            // Times are written with no zone suffix, e.g. 14:30:00 becomes T143000.
            sbCalendarString.AppendLine( string.Format("DTSTART:{0:yyyyMMddTHHmmss}", StartDate) );
            sbCalendarString.AppendLine( string.Format("DTEND:{0:yyyyMMddTHHmmss}", EndDate) );
            sbCalendarString.AppendLine( string.Format("DTSTAMP:{0:yyyyMMddTHHmmss}", TimeStamp) );
            sbCalendarString.AppendLine( string.Format("LOCATION:{0}", Location) );
            sbCalendarString.AppendLine( string.Format("UID:{0}", UID) );
            // The plain body is reused as the HTML alternative on the next line.
            sbCalendarString.AppendLine( string.Format("DESCRIPTION:{0}", msg.Body) );
            sbCalendarString.AppendLine( string.Format("X-ALT-DESC;FMTTYPE=text/html:{0}", msg.Body) );
            sbCalendarString.AppendLine( string.Format("SUMMARY:{0}", msg.Subject) );
            sbCalendarString.AppendLine( string.Format("ORGANIZER:MAILTO:{0}", msg.From.Address) );
            // MailAddressCollection.ToString joins all attendees with ", ", so several attendees
            // share one ATTENDEE line, used both as CN and as the mailto target.
            sbCalendarString.AppendLine( string.Format("ATTENDEE;CN=\"{0}\";RSVP=TRUE:mailto:{1}", msg.To.ToString(), msg.To.ToString()) );
            sbCalendarString.AppendLine("BEGIN:VALARM");
            // The alarm fires 15 minutes before DTSTART.
            sbCalendarString.AppendLine("TRIGGER:-PT15M");
            sbCalendarString.AppendLine("ACTION:DISPLAY");
            sbCalendarString.AppendLine("DESCRIPTION:Reminder");
            sbCalendarString.AppendLine("END:VALARM");
            sbCalendarString.AppendLine("END:VEVENT");
            sbCalendarString.AppendLine("END:VCALENDAR");

            return sbCalendarString;
        }

        /// <summary>
        /// Fixed product identifier written to the PRODID line.
        /// </summary>
        private string GetProdID()
        {
            return "Fabrikam iCalendar Creation";
        }
    }
}
