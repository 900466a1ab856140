/*
 * Drives the static Navigator functions the host calls, against a DMS whose URL is a local folder
 * inside a temporary root made for each test instance. The constructor creates that root with a
 * Contracts folder and Dispose deletes it again, along with every copy the tests write under it.
 * Connect resolves the URL from settings and then calls Init with a mapping from a host attribute
 * to a DMS field; a test must call it before any document call. The tests cover check-in,
 * check-out, update, versions, removal, searches, translated load errors and the mapping of type
 * and operator names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DMSAdapter;
using Xunit;

// The host (the native front end) calls Navigator's static functions; these tests make those calls.
public class NavigatorTests : IDisposable
{
    /// <summary>
    /// The Guid in "N" format makes each test's root folder name unique, so no two tests share
    /// documents or output files.
    /// </summary>
    private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "dms-" + Guid.NewGuid().ToString("N"));

    public NavigatorTests()
    {
        // Every test passes "Contracts" as the folder argument, and this creates it under the URL
        // folder given to GetUrlFromSettings.
        Directory.CreateDirectory(Path.Combine(m_sRoot, "dms", "Contracts"));
    }

    public void Dispose()
    {
        // The recursive delete also removes the out, read and v1 folders, since the tests put
        // every output path under the root.
        Directory.Delete(m_sRoot, true);
    }

    /// <summary>
    /// The data type is "string" even when the value is an int, as with 4711 in the first test.
    /// </summary>
    private static t_MetaDataWithMapping Meta(string sPit, string sDms, object oValue)
    {
        return new t_MetaDataWithMapping { m_sPitAttribute = sPit, m_sDMSfield = sDms, m_objValue = oValue, m_sDataType = "string" };
    }

    /// <summary>
    /// Source files for CheckIn and Update are written inside the root, so Dispose removes them
    /// too.
    /// </summary>
    private string NewFile(string sName, string sText)
    {
        string sPath = Path.Combine(m_sRoot, sName);
        File.WriteAllText(sPath, sText);
        return sPath;
    }

    /// <summary>
    /// The same type number 100 goes to GetUrlFromSettings and Init. Init must return connection id
    /// 1, and its error text becomes the assertion's message. The error string is returned so the
    /// caller keeps passing it by ref.
    /// </summary>
    private string Connect()
    {
        string sError = null;
        string sUrl = Navigator.GetUrlFromSettings(100, new Dictionary<string, string> { { "Url", Path.Combine(m_sRoot, "dms") } }, ref sError);
        int nId = Navigator.Init(100, sUrl, "anna", "pw", "", new[] { Meta("CustomerNo", "KDNR", null) }, ref sError);
        Assert.True(nId == 1, sError);
        return sError;
    }

    [Fact]
    public void CheckInCheckOutUpdateVersionsAndRemove()
    {
        string sError = Connect();
        // the adapter that is loaded is taken again, with no error
        Assert.True(Navigator.LoadAdapter(100, ref sError));
        Assert.Null(sError);
        string sDocId = null, sVersion = null;
        // CheckIn fills in the new document id and its version, and the first version is "1".
        Assert.True(Navigator.CheckIn(new[] { Meta("CustomerNo", "KDNR", 4711) }, NewFile("offer.txt", "first draft"), "Contracts", ref sDocId, ref sVersion, ref sError), sError);
        Assert.Equal("1", sVersion);
        // The int 4711 given at check-in is read back by DMS field name as the text "4711".
        Assert.Equal("4711", Navigator.GetMetaValueAsString(sDocId, "Contracts", "KDNR", ref sError));

        // CheckOut copies the file into the given folder, returns its path and marks the document
        // checked out, as the next Exists shows.
        string sOut = Navigator.CheckOut(sDocId, "Contracts", Path.Combine(m_sRoot, "out"), ref sError);
        Assert.Equal("first draft", File.ReadAllText(sOut));
        bool bCheckedOut = false;
        Assert.True(Navigator.Exists(sDocId, "Contracts", ref bCheckedOut, ref sError));
        Assert.True(bCheckedOut);
        // A second check-out of a document that is already checked out returns null instead of a
        // path.
        Assert.Null(Navigator.CheckOut(sDocId, "Contracts", Path.Combine(m_sRoot, "out2"), ref sError));

        // With these flags set, CheckVersionActivation must succeed for Contracts, and the Update
        // below must raise the version from 1 to 2.
        Navigator.SetDmsFlags(true, true, false, false, false, ref sError);
        Assert.True(Navigator.CheckVersionActivation(true, "Contracts", ref sError));
        File.WriteAllText(sOut, "signed");
        // Update takes the edited checked-out file together with new metadata. Afterwards the
        // document is no longer checked out.
        Assert.True(Navigator.Update(new[] { Meta("CustomerNo", "KDNR", 4712) }, sDocId, "Contracts", sOut, ref sVersion, ref sError), sError);
        Assert.Equal("2", sVersion);
        Assert.Equal("4712", Navigator.GetMetaValueAsString(sDocId, "Contracts", "KDNR", ref sError));
        Assert.Equal("signed", File.ReadAllText(Navigator.GetDocumentForReading(sDocId, "Contracts", Path.Combine(m_sRoot, "read"), ref sError)));
        // Version "1" still returns the first text after the update, so earlier versions stay
        // readable.
        Assert.Equal("first draft", File.ReadAllText(Navigator.GetDocumentVersion(sDocId, "Contracts", "1", Path.Combine(m_sRoot, "v1"), false, ref sError)));
        Assert.True(Navigator.Exists(sDocId, "Contracts", ref bCheckedOut, ref sError));
        Assert.False(bCheckedOut);

        Assert.True(Navigator.Remove(sDocId, "Contracts", ref sError));
        Assert.False(Navigator.Exists(sDocId, "Contracts", ref bCheckedOut, ref sError));
        Assert.True(Navigator.Disconnect(ref sError));
    }

    [Fact]
    public void SyncAndSearchByMetadataAndFullText()
    {
        string sError = Connect();
        string sFirst = null, sSecond = null, sVersion = null;
        Navigator.CheckIn(new[] { Meta("CustomerNo", "KDNR", "100") }, NewFile("a.txt", "delivery note"), "Contracts", ref sFirst, ref sVersion, ref sError);
        Navigator.CheckIn(new[] { Meta("CustomerNo", "KDNR", "200") }, NewFile("b.txt", "invoice"), "Contracts", ref sSecond, ref sVersion, ref sError);

        Document doc = null;
        // SyncFromDMS fills a Document whose properties carry the host attribute name (PitName)
        // instead of the DMS field name.
        Assert.True(Navigator.SyncFromDMS(sSecond, "Contracts", ref doc, ref sError), sError);
        Assert.Equal(sSecond, doc.ID);
        Assert.Equal("CustomerNo", doc.DocProperties[0].PitName);
        Assert.Equal("200", doc.DocProperties[0].Value);

        // "Greater" than "150" matches only the document with "200". The one with "100" is left
        // out whether the values are compared as numbers or as text.
        var aSearch = new[] { new t_SearchDataWithMapping { m_MetaDataWithMapping = Meta("CustomerNo", "KDNR", "150"), m_sOperator = "Greater" } };
        var listIds = new List<string>();
        Assert.True(Navigator.SearchDocumentByMetadata(aSearch, "Contracts", ref listIds, ref sError));
        Assert.Equal(new[] { sSecond }, listIds);
        var listDocs = new List<Document>();
        // This overload returns Document objects for the same search instead of bare ids.
        Assert.True(Navigator.SearchDocumentByMetadata(aSearch, "Contracts", ref listDocs, ref sError));
        Assert.Equal(sSecond, listDocs[0].ID);

        // "NOTE" finds "delivery note", so the full-text search ignores case.
        Assert.True(Navigator.SearchByFullText("NOTE", "Contracts", ref listIds, ref sError));
        Assert.Equal(new[] { sFirst }, listIds);
    }

    [Fact]
    public void UnknownOrMissingDmsTypeReturnsItsTranslatedErrorMessage()
    {
        // The brackets show which parts passed through the translation event. Each message text is
        // translated, while the type number and the two trailing newlines are appended
        // untranslated.
        DelegateEvtTranslate translate = s => "[" + s + "]";
        Navigator.EvtTranslate += translate;
        try
        {
            string sError = null;
            Assert.False(Navigator.LoadAdapter(999, ref sError, true));
            Assert.Equal("[«i53.1.127»Fehler beim Laden des DMS-Adapters!\n][«i53.1.86»Es existiert kein DMS mit dem Spezifizierer ]999.\n\n", sError);

            sError = null;
            // A second unknown number gives the same message, ending with that number.
            Assert.False(Navigator.LoadAdapter(150, ref sError, true));
            Assert.EndsWith("]150.\n\n", sError);

            sError = null;
            // For a known type whose adapter fails to load, the message names the library
            // nscale7.dll.
            Assert.False(Navigator.LoadAdapter((int)Navigator.DMSTYPE.eNScale, ref sError, true));
            Assert.Contains("nscale7.dll", sError);
        }
        finally
        {
            // EvtTranslate is static, so the handler is removed in finally to keep the brackets
            // out of other tests' messages.
            Navigator.EvtTranslate -= translate;
        }
    }

    [Fact]
    public void NamesOfDataTypesAndSearchOperatorsMapBothWays()
    {
        // Operator names are matched without regard to case, and a name with no operator, such as
        // "Between", yields eError.
        Assert.Equal(Navigator.SEARCHOPERATOR.eStartsWith, Navigator.GetSearchOperator("startswith"));
        Assert.Equal(Navigator.SEARCHOPERATOR.eError, Navigator.GetSearchOperator("Between"));
        Assert.Equal("IsNull", Navigator.GetSearchOperatorAsString(Navigator.SEARCHOPERATOR.eIsNull));
        Assert.Equal(Navigator.DATATYPE.eEntityId, Navigator.GetDataType("entityid"));
        Assert.Equal(Navigator.DATATYPE.eError, Navigator.GetDataType("bool"));
        // eFloat80 maps back to the name "float". The data type names are therefore not the enum
        // names.
        Assert.Equal("float", Navigator.GetDataTypeAsString(Navigator.DATATYPE.eFloat80));
    }
}
