/*
 * Feeds WebServiceWrapper the calls the front end makes. Connection settings are set as attributes
 * of the "@SETTING" entity, entities are created by type and id, and attributes named "Type.Field"
 * are set either to values or to the id of a child entity. ConnectEntities then adds further
 * children in order. Commit sends the message for the wrapper's mode to the local server in
 * m_server, which records each body it accepts. The tests inspect that XML, or the false result
 * and error text when the server refuses.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;
using SapWebService;
using SapWsClient;
using Xunit;

// Each test makes the calls the native front end makes: settings, entities, attributes, relations, Commit.
public class WebServiceWrapperTests : IDisposable
{
    /// <summary>
    /// The same configured values start the server and fill the wrapper's settings, so credentials
    /// match unless a test passes another password.
    /// </summary>
    static readonly string Url = ConfigurationManager.AppSettings["WebServiceUrl"];
    static readonly string User = ConfigurationManager.AppSettings["WebServiceUser"];
    static readonly string Password = ConfigurationManager.AppSettings["WebServicePassword"];
    /// <summary>
    /// A new server is created for each test instance and disposed in Dispose, so Received holds
    /// only that test's messages.
    /// </summary>
    readonly SapWebServiceStandIn m_server = new SapWebServiceStandIn(Url, User, Password);

    public void Dispose() => m_server.Dispose();

    /// <summary>
    /// A null password falls back to the configured one, and WrongPasswordIsRefused passes "wrong"
    /// instead.
    /// </summary>
    static WebServiceWrapper Wrapper(int mode, string password = null)
    {
        var wrapper = new WebServiceWrapper(mode);
        wrapper.SetAttribute("@SETTING", "WebServiceUrl", Url);
        wrapper.SetAttribute("@SETTING", "WebServiceUser", User);
        wrapper.SetAttribute("@SETTING", "WebServicePassword", password ?? Password);
        return wrapper;
    }

    static void Set(WebServiceWrapper wrapper, string entityId, string name, string value)
    {
        // The attribute name is the assertion message, so a refused attribute is easy to spot.
        Assert.True(wrapper.SetAttribute(entityId, name, value), name);
    }

    [Fact]
    public void Mode0SendsBlanketOrderIdoc()
    {
        WebServiceWrapper w = Wrapper(0);
        Assert.True(w.CreateEntity("E2_BLAORD03IDOC", "E2_BLAORD03IDOC:1"));
        Set(w, "E2_BLAORD03IDOC:1", "E2_BLAORD03IDOC.BEGIN", "1");
        // Setting a reference attribute to an id makes that id usable for the following Set calls
        // without a CreateEntity call for it.
        Set(w, "E2_BLAORD03IDOC:1", "E2_BLAORD03IDOC.EDI_DC40", "E2_EDI_DC40:1");
        Set(w, "E2_EDI_DC40:1", "E2_EDI_DC40.DIRECT", "2");
        Set(w, "E2_EDI_DC40:1", "E2_EDI_DC40.MESTYP", "BLAORD");
        Set(w, "E2_BLAORD03IDOC:1", "E2_BLAORD03IDOC.E1EDK01", "E2_E1EDK01:1");
        Set(w, "E2_E1EDK01:1", "E2_E1EDK01.BELNR", "4600000017");
        // The partners are connected in the order AG and then LF, and the XML must list the
        // E1EDKA1 segments in that same order.
        foreach (string role in new[] { "AG", "LF" })
        {
            Assert.True(w.CreateEntity("E2_E1EDKA1", "E2_E1EDKA1:" + role));
            Set(w, "E2_E1EDKA1:" + role, "E2_E1EDKA1.PARVW", role);
            w.ConnectEntities("E2_BLAORD03IDOC:1", "E2_E1EDKA1:" + role);
        }
        w.CreateEntity("E2_E1EDP01", "E2_E1EDP01:10");
        Set(w, "E2_E1EDP01:10", "E2_E1EDP01.POSEX", "00010");
        w.CreateEntity("E2_E1EDP19", "E2_E1EDP19:10");
        Set(w, "E2_E1EDP19:10", "E2_E1EDP19.IDTNR", "MAT-4711");
        // The child item segment is attached to its position before the position is attached to
        // the IDoc, and it still ends up nested under E1EDP01.
        w.ConnectEntities("E2_E1EDP01:10", "E2_E1EDP19:10");
        w.ConnectEntities("E2_BLAORD03IDOC:1", "E2_E1EDP01:10");
        // An attribute named for another segment type (E1EDP19) is refused on an E1EDP01 entity.
        Assert.False(w.SetAttribute("E2_E1EDP01:10", "E2_E1EDP19.IDTNR", "x"));

        Assert.True(w.Commit(out string ack, out string err), err);

        // Single requires exactly one message. IDOCTYP "BLAORD03" is never set by the test, so the
        // wrapper fills it in for mode 0.
        XElement idoc = m_server.Received.Single().Element("IDOC");
        Assert.Equal("BLAORD03", (string)idoc.Element("EDI_DC40").Element("IDOCTYP"));
        Assert.Equal("2", (string)idoc.Element("EDI_DC40").Element("DIRECT"));
        Assert.Equal("4600000017", (string)idoc.Element("E1EDK01").Element("BELNR"));
        Assert.Equal(new[] { "AG", "LF" }, idoc.Elements("E1EDKA1").Select(p => (string)p.Element("PARVW")));
        Assert.Equal("MAT-4711", (string)idoc.Element("E1EDP01").Element("E1EDP19").Element("IDTNR"));
    }

    [Fact]
    public void Mode1SendsConditionIdocWithScales()
    {
        WebServiceWrapper w = Wrapper(1);
        w.CreateEntity("E2_COND_A02IDOC", "E2_COND_A02IDOC:1");
        Set(w, "E2_COND_A02IDOC:1", "E2_COND_A02IDOC.EDI_DC40", "E2_EDI_DC40:1");
        Set(w, "E2_COND_A02IDOC:1", "E2_COND_A02IDOC.E1KOMG", "E2_E1KOMG:1");
        Set(w, "E2_E1KOMG:1", "E2_E1KOMG.KSCHL", "PB00");
        w.CreateEntity("E2_E1KONH", "E2_E1KONH:1");
        Set(w, "E2_E1KONH:1", "E2_E1KONH.DATAB", "20270101");
        w.ConnectEntities("E2_E1KOMG:1", "E2_E1KONH:1");
        w.CreateEntity("E2_E1KONP", "E2_E1KONP:1");
        Set(w, "E2_E1KONP:1", "E2_E1KONP.KBETR", "12.50");
        w.ConnectEntities("E2_E1KONH:1", "E2_E1KONP:1");
        // Scales 100 and 500 are connected in that order and must come back in that order under
        // E1KONP.
        foreach (string quantity in new[] { "100", "500" })
        {
            w.CreateEntity("E2_E1KONM", "E2_E1KONM:" + quantity);
            Set(w, "E2_E1KONM:" + quantity, "E2_E1KONM.KSTBM", quantity);
            w.ConnectEntities("E2_E1KONP:1", "E2_E1KONM:" + quantity);
        }
        w.CreateEntity("E2_E1VFKONX", "E2_E1VFKONX:1");
        // This reference creates E2_E1VFSCAH:1, and the ConnectEntities call below then hangs the
        // scale item under it.
        Set(w, "E2_E1VFKONX:1", "E2_E1VFKONX.E1VFSCAH", "E2_E1VFSCAH:1");
        w.ConnectEntities("E2_E1KONP:1", "E2_E1VFKONX:1");
        w.CreateEntity("E2_E1VFSCAIX", "E2_E1VFSCAIX:1");
        Set(w, "E2_E1VFSCAIX:1", "E2_E1VFSCAIX.KBETR", "11.00");
        w.ConnectEntities("E2_E1VFSCAH:1", "E2_E1VFSCAIX:1");

        Assert.True(w.Commit(out string ack, out string err), err);

        XElement idoc = m_server.Received.Single().Element("IDOC");
        // Mode 1 sets the IDoc type COND_A02 by itself.
        Assert.Equal("COND_A02", (string)idoc.Element("EDI_DC40").Element("IDOCTYP"));
        XElement position = idoc.Element("E1KOMG").Element("E1KONH").Element("E1KONP");
        Assert.Equal("PB00", (string)idoc.Element("E1KOMG").Element("KSCHL"));
        Assert.Equal("12.50", (string)position.Element("KBETR"));
        Assert.Equal(new[] { "100", "500" }, position.Elements("E1KONM").Select(m => (string)m.Element("KSTBM")));
        Assert.Equal("11.00", (string)position.Element("E1VFKONX").Element("E1VFSCAH").Element("E1VFSCAIX").Element("KBETR"));
    }

    [Fact]
    public void Mode2SendsUserGroups()
    {
        WebServiceWrapper w = Wrapper(2);
        // The entity is created with type E2_RECUSRGRPUSGRP, while its id and attribute names use
        // E2_USGRP, and the XML element is USGRP.
        w.CreateEntity("E2_RECUSRGRPUSGRP", "E2_USGRP:1");
        Set(w, "E2_USGRP:1", "E2_USGRP.UNAME", "MEIER");
        Set(w, "E2_USGRP:1", "E2_USGRP.EKORG", "1000");

        Assert.True(w.Commit(out string ack, out string err), err);

        XElement group = m_server.Received.Single().Element("USGRP");
        Assert.Equal("MEIER", (string)group.Element("UNAME"));
        Assert.Equal("1000", (string)group.Element("EKORG"));
    }

    [Fact]
    public void Mode3StartsEworksWithTypedValuesAndFileNames()
    {
        WebServiceWrapper w = Wrapper(3);
        w.CreateEntity("eWorksData", "eWorksData:1");
        Set(w, "eWorksData:1", "eWorksData.generalrequestdata", "eWorksGeneralRequestData:1");
        Set(w, "eWorksGeneralRequestData:1", "eWorksGeneralRequestData.requestid", "R-17");
        // The date is given as day, month and year without separators and must be sent as
        // 2026-12-24. The "1" for urgent must be sent as "true".
        Set(w, "eWorksGeneralRequestData:1", "eWorksGeneralRequestData.requestdate", "24122026");
        Set(w, "eWorksGeneralRequestData:1", "eWorksGeneralRequestData.urgent", "1");
        foreach (string pos in new[] { "10", "20" })
        {
            w.CreateEntity("eWorksPositionData", "eWorksPositionData:" + pos);
            Set(w, "eWorksPositionData:" + pos, "eWorksPositionData.posno", pos);
            Set(w, "eWorksPositionData:" + pos, "eWorksPositionData.price", pos == "10" ? "19.99" : "-19.99");
            // The empty delivery date of position 20 leaves the element out, so the XML read at
            // the end yields null for it.
            Set(w, "eWorksPositionData:" + pos, "eWorksPositionData.deliverydate", pos == "10" ? "01022027" : "");
            w.ConnectEntities("eWorksData:1", "eWorksPositionData:" + pos);
        }
        foreach (string file in new[] { "offer.pdf", "plan.dwg" })
        {
            w.CreateEntity("eWorksFileName", "eWorksFileName:" + file);
            Set(w, "eWorksFileName:" + file, "eWorksFileName.FileName", file);
            w.ConnectEntities("eWorksData:1", "eWorksFileName:" + file);
        }

        Assert.True(w.Commit(out string ack, out string err), err);

        // The eWorks data is the single child of the received body.
        XElement data = m_server.Received.Single().Elements().Single();
        XElement general = data.Element("generalrequestdata");
        Assert.Equal("2026-12-24", (string)general.Element("requestdate"));
        Assert.Equal("true", (string)general.Element("urgent"));
        Assert.Equal(new[] { "19.99", "-19.99" }, data.Elements("positiondata").Select(p => (string)p.Element("price")));
        Assert.Equal(new[] { "2027-02-01", null }, data.Elements("positiondata").Select(p => (string)p.Element("deliverydate")));
        // Each FileName element holds the file name directly as its text.
        Assert.Equal(new[] { "offer.pdf", "plan.dwg" }, data.Elements("FileName").Select(f => (string)f));
    }

    [Fact]
    public void Mode4NotifiesArchitecturalObjectChange()
    {
        WebServiceWrapper w = Wrapper(4);
        w.CreateEntity("E2_AO_ChangeNotification", "N:1");
        Set(w, "N:1", "E2_AO_ChangeNotification.Header", "E2_AO_Header:1");
        Set(w, "E2_AO_Header:1", "E2_AO_Header.ID", "CHG-1");
        w.CreateEntity("E2_AO_ArchitecturalObject", "AO:1");
        Set(w, "AO:1", "E2_AO_ArchitecturalObject.ID", "1000/1/1");
        w.CreateEntity("E2_AO_Measurement", "M:1");
        Set(w, "M:1", "E2_AO_Measurement.Value", "123.45");
        w.ConnectEntities("AO:1", "M:1");
        w.ConnectEntities("N:1", "AO:1");

        Assert.True(w.Commit(out string ack, out string err), err);

        // Here the received body is the notification itself, and the element names drop the
        // "E2_AO_" prefix of the entity types.
        XElement notification = m_server.Received.Single();
        Assert.Equal("CHG-1", (string)notification.Element("Header").Element("ID"));
        Assert.Equal("123.45", (string)notification.Element("ArchitecturalObject").Element("Measurement").Element("Value"));
    }

    /// <summary>
    /// Builds a mode 5 occupation with one occupancy. An empty rental object makes the server
    /// answer with an error message table.
    /// </summary>
    static WebServiceWrapper Occupation(string rentalObject)
    {
        WebServiceWrapper w = Wrapper(5);
        w.CreateEntity("ReSpace_Occupation", "O:1");
        w.CreateEntity("ReSpace_Occupancy", "OC:1");
        Set(w, "OC:1", "ReSpace_Occupancy.SWENR", "1000");
        Set(w, "OC:1", "ReSpace_Occupancy.SMENR", rentalObject);
        Set(w, "OC:1", "ReSpace_Occupancy.VALID_FROM", "2027-01-01");
        Set(w, "OC:1", "ReSpace_Occupancy.AREA", "12.5");
        w.ConnectEntities("O:1", "OC:1");
        return w;
    }

    [Fact]
    public void Mode5SendsOccupationOverWcf()
    {
        // Commit must succeed, and the occupancy arrives as an item under OCCUPANCY.
        Assert.True(Occupation("12").Commit(out string ack, out string err), err);

        XElement item = m_server.Received.Single().Element("OCCUPANCY").Element("item");
        Assert.Equal("12", (string)item.Element("SMENR"));
        Assert.Equal("12.5", (string)item.Element("AREA"));
    }

    [Fact]
    public void Mode5MessageTableMakesCommitFalseWithTheResponse()
    {
        // Commit returns false when the response's message table holds an error entry, and err
        // carries the response text with TYPE E.
        Assert.False(Occupation("").Commit(out string ack, out string err));
        Assert.Contains("<TYPE>E</TYPE>", err);
        Assert.Contains("SMENR missing", err);
    }

    [Fact]
    public void FaultMakesCommitFalseWithFaultTextAndDetail()
    {
        WebServiceWrapper w = Wrapper(1);
        w.CreateEntity("E2_COND_A02IDOC", "E2_COND_A02IDOC:1");
        // No control record is set, so the server answers with a fault. err joins the fault text
        // and its detail with "\n", and nothing is recorded as received.
        Set(w, "E2_COND_A02IDOC:1", "E2_COND_A02IDOC.E1KOMG", "E2_E1KOMG:1");

        Assert.False(w.Commit(out string ack, out string err));
        Assert.Equal("IDOC 1: control record EDI_DC40 missing\n<error>IDOC 1: control record EDI_DC40 missing</error>", err);
        Assert.Empty(m_server.Received);
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        WebServiceWrapper w = Wrapper(2, "wrong");
        w.CreateEntity("E2_RECUSRGRPUSGRP", "E2_USGRP:1");
        Set(w, "E2_USGRP:1", "E2_USGRP.UNAME", "MEIER");

        // A refused login gives a non-empty error, and no message reaches the server.
        Assert.False(w.Commit(out string ack, out string err));
        Assert.NotEqual("", err);
        Assert.Empty(m_server.Received);
    }

    [Fact]
    public void MissingSettingsAreReported()
    {
        // Without settings, Commit first reports the URL. Once URL and user are set, the missing
        // password is reported.
        var w = new WebServiceWrapper(0);
        Assert.False(w.Commit(out string ack, out string err));
        Assert.Equal("WebServiceUrl not defined", err);
        w.SetAttribute("@SETTING", "WebServiceUrl", Url);
        w.SetAttribute("@SETTING", "WebServiceUser", User);
        Assert.False(w.Commit(out ack, out err));
        Assert.Equal("WebServicePassword not defined", err);
    }
}
