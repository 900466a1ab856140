/*
 * Sends a meeting request and then a cancellation through iCalendar to a local SMTP server that
 * stores each received mail in a Maildir. The test then picks its own mails out of that folder by
 * UID and checks their calendar text. A second test checks the false result and error text of a
 * failed send and of a meeting without attendees.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using pit.@is.@managed;
using Xunit;

public class iCalendarTests
{
    // test.sh starts the SMTP server (python3-aiosmtpd) on this port; it keeps what it receives in a Maildir.
    static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("MANAGED_SMTP_PORT") ?? "18200");

    static iCalendar Meeting(string uid)
    {
        iCalendar meeting = new iCalendar();
        // A fixed date keeps the expected text predictable: 6 May 2030 at 14:30 must appear as
        // DTSTART:20300506T143000.
        meeting.StartDate = new DateTime(2030, 5, 6, 14, 30, 0);
        meeting.EndDate = new DateTime(2030, 5, 6, 15, 0, 0);
        meeting.TimeStamp = DateTime.Now;
        meeting.UID = uid;
        meeting.Subject = "Review";
        meeting.Summary = "Quarterly review";
        meeting.Location = "Room 2";
        meeting.OrganizerName = "Org";
        meeting.OrganizerEmail = "org@example.org";
        meeting.AttendeeList.Add(new MailAddress("ann@example.org"));
        return meeting;
    }

    static iCalendar.SmtpServer Server(int port)
    {
        iCalendar.SmtpServer server = new iCalendar.SmtpServer();
        server.ServerName = "127.0.0.1";
        server.Port = port;
        return server;
    }

    [Fact]
    public void RequestAndCancellationReachTheSmtpServer()
    {
        // A fresh UID tells this run's mails apart from anything else already in the shared
        // Maildir.
        string uid = Guid.NewGuid().ToString();
        iCalendar meeting = Meeting(uid);
        string error = null;

        Assert.True(meeting.TrySendMeetingRequest(Server(Port), ref error), error);
        Assert.True(meeting.TrySendMeetingCancelation(Server(Port), ref error), error);

        string[] mails = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("MANAGED_SMTP_MAILDIR"), "new"))
            .Select(f => File.ReadAllText(f).Replace("\r\n", "\n")).Where(m => m.Contains("UID:" + uid)).ToArray();
        // Exactly one request and one cancellation must carry this UID.
        Assert.Equal(2, mails.Length);
        string request = mails.Single(m => m.Contains("METHOD:REQUEST"));
        Assert.Contains("text/calendar; method=REQUEST", request);
        Assert.Contains("DTSTART:20300506T143000", request);
        Assert.Contains("SUMMARY:Review", request);
        Assert.DoesNotContain("STATUS:CANCELLED", request);
        string cancel = mails.Single(m => m.Contains("METHOD:CANCEL"));
        Assert.Contains("BEGIN:VEVENT\nSTATUS:CANCELLED\n", cancel);
    }

    [Fact]
    public void FailedSendReturnsFalseWithItsError()
    {
        string error = null;
        // No server listens on Port + 1, so the send fails. The returned error text spans more
        // than one line.
        Assert.False(Meeting("1").TrySendMeetingRequest(Server(Port + 1), ref error));
        Assert.Contains("\n", error);

        iCalendar noAttendee = Meeting("2");
        noAttendee.AttendeeList.Clear();
        // A cancellation with an empty attendee list returns false with this exact message.
        Assert.False(noAttendee.TrySendMeetingCancelation(Server(Port), ref error));
        Assert.Equal("The attendee list must be not empty!", error);
    }
}
