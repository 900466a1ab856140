/*
 * Example host for 021_Managed: does the part of the missing native half. It hands the settings
 * dialog its root category (as ShowSettingsDialog does), then sends a meeting request and its
 * cancellation with the mail settings the dialog saved.
 */
using System;
using System.Net.Mail;
using pit.@is.@managed;
using T = CSolroFen_Setting.DataType;

/// <summary>
/// Describes six settings with default values in two categories under one root, shows the settings
/// form on that root, then reads every value back through the same descriptor pointers. The values
/// are read only after ShowDialog returns, so they carry what the dialog saved. They set the SMTP
/// server and port, the organizer, attendee, location and the meeting's length. The cancellation is
/// sent only after the request went out, and exit code 0 means both were sent.
/// </summary>
static unsafe class Program
{
    [STAThread]
    static int Main()
    {
        CSolroFen_SettingDescriptor* server = CSolroFen_SettingDescriptor.Create("SMTP server", "Connection", "Host name of the mail server", T.Text, "127.0.0.1");
        CSolroFen_SettingDescriptor* port = CSolroFen_SettingDescriptor.Create("SMTP port", "Connection", "Port of the mail server", T.Integer, "18200");
        CSolroFen_SettingDescriptor* organizer = CSolroFen_SettingDescriptor.Create("Organizer", "Sender", "Mail address of the organizer", T.Text, "organizer@example.org");
        CSolroFen_SettingDescriptor* attendee = CSolroFen_SettingDescriptor.Create("Attendee", "Meeting", "Mail address of the attendee", T.Text, "attendee@example.org");
        CSolroFen_SettingDescriptor* hours = CSolroFen_SettingDescriptor.Create("Duration", "Meeting", "Length of the meeting in hours", T.Decimal, "1.5");
        CSolroFen_SettingDescriptor* location = CSolroFen_SettingDescriptor.Create("Location", "Meeting", "Where the meeting is held", T.Text, "Room 1", true);
        // The root holds no settings itself; empty arrays stand for "no subcategories" and "no
        // settings".
        CSolroFen_SettingCategoryDescriptor* root = CSolroFen_SettingCategoryDescriptor.Create("Settings", new[] {
            CSolroFen_SettingCategoryDescriptor.Create("Mail", new CSolroFen_SettingCategoryDescriptor*[0], new[] { server, port, organizer }),
            CSolroFen_SettingCategoryDescriptor.Create("Meeting", new CSolroFen_SettingCategoryDescriptor*[0], new[] { attendee, hours, location }) },
            new CSolroFen_SettingDescriptor*[0]);

        new Managed.SettingsForm(root).ShowDialog();
        // The field read matches the data type: Text uses m_pszValue, Integer m_nValue, Decimal
        // m_decValue.
        Console.WriteLine("SMTP server={0} port={1} organizer={2} attendee={3} duration={4}",
            server->m_pszValue->ToString(), port->m_nValue, organizer->m_pszValue->ToString(), attendee->m_pszValue->ToString(), hours->m_decValue);

        iCalendar meeting = new iCalendar();
        // Tomorrow at 10:00 local time; with the default duration of 1.5 the meeting ends at
        // 11:30.
        meeting.StartDate = DateTime.Today.AddDays(1).AddHours(10);
        meeting.EndDate = meeting.StartDate.AddHours((double)hours->m_decValue);
        meeting.TimeStamp = DateTime.Now;
        // A new UID on every run, so each run's request is a separate meeting.
        meeting.UID = Guid.NewGuid().ToString();
        meeting.Subject = "Planning meeting";
        meeting.Summary = "Agenda: next steps";
        meeting.Location = location->m_pszValue->ToString();
        meeting.OrganizerName = "Organizer";
        meeting.OrganizerEmail = organizer->m_pszValue->ToString();
        meeting.AttendeeList.Add(new MailAddress(attendee->m_pszValue->ToString()));

        iCalendar.SmtpServer smtp = new iCalendar.SmtpServer();
        smtp.ServerName = server->m_pszValue->ToString();
        smtp.Port = port->m_nValue;
        string error = null;
        bool sent = meeting.TrySendMeetingRequest(smtp, ref error);
        Console.WriteLine("meeting request sent: {0} {1}", sent, error);
        if (sent)
        {
            // Reuses the same error variable, so a failed cancellation prints its own error.
            sent = meeting.TrySendMeetingCancelation(smtp, ref error);
            Console.WriteLine("meeting cancellation sent: {0} {1}", sent, error);
        }
        return sent ? 0 : 1;
    }
}
