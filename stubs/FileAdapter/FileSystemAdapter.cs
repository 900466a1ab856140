// Stand-in for the file system DMS plug-in "FileAdapter.dll" (outside code, not in this project), which
// DMSAdapter's Navigator loads from beside its own assembly for DMS type 100. Written from Navigator's calls and
// the IAdapter/IExtendedAdapter contracts: the URL given to Init is a folder that really keeps the documents, one
// folder per document (<url>\<archiv>[\<folder>]\<id>) with its versions (sub-folders 1, 2, …) and its metadata
// and check-out state (meta.xml).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DMSAdapter;

namespace FileAdapter
{
    public class FileSystemAdapter : IExtendedAdapter
    {
        private const string c_sMetaFile = "meta.xml";
        private const string c_sVersioningFile = "versioning";

        //Attributes
        private string m_sRoot;
        private t_MetaDataWithMapping[] m_aMeta;
        private NetworkHelper m_NetworkHelper;
        private bool m_bConnected;
        private ushort m_nFlags;
        private DelegateEvtTranslate m_EvtTranslate;
        private DelegateEvtSettings m_EvtSettings;

        public void Init(string sUrl, t_MetaDataWithMapping[] aData, NetworkHelper networkHelper = null)
        {
            m_sRoot = sUrl;
            m_aMeta = aData ?? new t_MetaDataWithMapping[0];
            m_NetworkHelper = networkHelper;
        }

        public bool ConnectToDMS(string sUser, string sPass, string sDomain, ref string sErrorMessage)
        {
            m_bConnected = !String.IsNullOrEmpty(m_sRoot) && Directory.Exists(m_sRoot);
            if (!m_bConnected)
                sErrorMessage += GetTranslation("The DMS folder does not exist: ") + m_sRoot + "\n";
            return m_bConnected;
        }

        public bool DisconnectDMS(ref string sErrorMessage)
        {
            m_bConnected = false;
            return true;
        }

        public string GetUrlFromSettings(Dictionary<string, string> dictSettings, ref string sErrorMessage)
        {
            string sUrl;
            if ((dictSettings ?? GetSettings()).TryGetValue("Url", out sUrl))
                return sUrl;
            sErrorMessage += GetTranslation("The settings have no Url.") + "\n";
            return null;
        }

        public void SetDmsFlags(bool bUpdateMetaData, bool bCreateVersion, bool bCreateFolderIfNotExist, bool bShowCheckedOutDocuments, bool bOverwriteCheckin, ref string sErrorMessage)
        {
            m_nFlags = (ushort)((bUpdateMetaData ? Flags.eUpdateMetaData : 0) | (bCreateVersion ? Flags.eCreateVersion : 0)
                | (bCreateFolderIfNotExist ? Flags.eCreateFolderIfNotExist : 0) | (bShowCheckedOutDocuments ? Flags.eShowCheckedOutDocuments : 0)
                | (bOverwriteCheckin ? Flags.eOverwriteCheckIn : 0));
        }

        public void SetDmsFlags(ushort nFlags, ref string sErrorMessage)
        {
            m_nFlags = nFlags;
        }

        public bool IsActive(ref string sErrorMessage)
        {
            return m_bConnected;
        }

        public bool CheckIn(t_MetaDataWithMapping[] aData, string sDocPath, string sDmsArchiv, ref string sDocumentID, ref string VersionID, ref string sErrorMessage, string sDmsDocFolder)
        {
            string sFolder = Path.Combine(m_sRoot, sDmsArchiv, sDmsDocFolder ?? "");
            if (!Directory.Exists(sFolder) && !HasFlag(Flags.eCreateFolderIfNotExist))
            {
                sErrorMessage += GetTranslation("The folder does not exist: ") + sFolder + "\n";
                return false;
            }
            string sID = Guid.NewGuid().ToString("N");
            string sDocDir = Path.Combine(sFolder, sID);
            Directory.CreateDirectory(Path.Combine(sDocDir, "1"));
            File.Copy(sDocPath, Path.Combine(sDocDir, "1", Path.GetFileName(sDocPath)));
            XElement meta = new XElement("document", new XAttribute("file", Path.GetFileName(sDocPath)), new XAttribute("checkedOut", false));
            SetMetaValues(meta, aData);
            meta.Save(Path.Combine(sDocDir, c_sMetaFile));
            sDocumentID = sID;
            VersionID = "1";
            return true;
        }

        public bool Update(t_MetaDataWithMapping[] aData, string sDocumentID, string sDmsArchiv, String sTempDocPath, ref string sVersionID, ref string sErrorMessage)
        {
            string sDocDir = FindDocument(sDocumentID, sDmsArchiv, ref sErrorMessage);
            if (sDocDir == null)
                return false;
            XElement meta = XElement.Load(Path.Combine(sDocDir, c_sMetaFile));
            int nVersion = LastVersion(sDocDir);
            if (HasFlag(Flags.eCreateVersion) && File.Exists(Path.Combine(m_sRoot, sDmsArchiv, c_sVersioningFile)))
                nVersion++;
            string sVersionDir = Path.Combine(sDocDir, nVersion.ToString());
            if (Directory.Exists(sVersionDir))
                Directory.Delete(sVersionDir, true);
            Directory.CreateDirectory(sVersionDir);
            File.Copy(sTempDocPath, Path.Combine(sVersionDir, (string)meta.Attribute("file")));
            if (HasFlag(Flags.eUpdateMetaData))
                SetMetaValues(meta, aData);
            meta.SetAttributeValue("checkedOut", false);
            meta.Save(Path.Combine(sDocDir, c_sMetaFile));
            sVersionID = nVersion.ToString();
            return true;
        }

        public string CheckOut(string sDocID, string sDmsArchiv, string sDestination, ref string sErrorMessage)
        {
            return GetDocumentVersion(sDocID, sDmsArchiv, null, sDestination, true, ref sErrorMessage);
        }

        public string GetDocumentForReading(string sDocID, string sDmsArchiv, string sDestination, ref string sErrorMessage)
        {
            return GetDocumentVersion(sDocID, sDmsArchiv, null, sDestination, false, ref sErrorMessage);
        }

        public bool Remove(string sDocumentID, string sDmsArchiv, ref string sErrorMessage)
        {
            string sDocDir = FindDocument(sDocumentID, sDmsArchiv, ref sErrorMessage);
            if (sDocDir == null)
                return false;
            Directory.Delete(sDocDir, true);
            return true;
        }

        public bool Exists(string sDocumentID, string sDmsArchiv, ref bool bIsCheckedOut, ref string sErrorMessage)
        {
            string sIgnored = null;
            string sDocDir = FindDocument(sDocumentID, sDmsArchiv, ref sIgnored);
            bIsCheckedOut = sDocDir != null && (bool)XElement.Load(Path.Combine(sDocDir, c_sMetaFile)).Attribute("checkedOut");
            return sDocDir != null;
        }

        public string GetMetaValueAsString(string sDocID, string sDmsArchiv, string sMetaField, ref string sErrorMessage)
        {
            string sDocDir = FindDocument(sDocID, sDmsArchiv, ref sErrorMessage);
            if (sDocDir == null)
                return null;
            XElement field = XElement.Load(Path.Combine(sDocDir, c_sMetaFile)).Elements("field").FirstOrDefault(f => (string)f.Attribute("name") == sMetaField);
            if (field == null)
                sErrorMessage += GetTranslation("The document has no field ") + sMetaField + "\n";
            return field == null ? null : field.Value;
        }

        public string GetDocumentVersion(string sDocumentID, string sDmsArchiv, string sDMSVersion, string sTempPath, bool bCheckOutVersion, ref string sErrorMessage)
        {
            string sDocDir = FindDocument(sDocumentID, sDmsArchiv, ref sErrorMessage);
            if (sDocDir == null)
                return null;
            XElement meta = XElement.Load(Path.Combine(sDocDir, c_sMetaFile));
            if (bCheckOutVersion && (bool)meta.Attribute("checkedOut") && !HasFlag(Flags.eForceCheckOut))
            {
                sErrorMessage += GetTranslation("The document is already checked out: ") + sDocumentID + "\n";
                return null;
            }
            string sSource = Path.Combine(sDocDir, sDMSVersion ?? LastVersion(sDocDir).ToString(), (string)meta.Attribute("file"));
            if (!File.Exists(sSource))
            {
                sErrorMessage += GetTranslation("The document has no version ") + sDMSVersion + "\n";
                return null;
            }
            Directory.CreateDirectory(sTempPath);
            string sTarget = Path.Combine(sTempPath, Path.GetFileName(sSource));
            File.Copy(sSource, sTarget, true);
            if (bCheckOutVersion)
            {
                meta.SetAttributeValue("checkedOut", true);
                meta.Save(Path.Combine(sDocDir, c_sMetaFile));
            }
            return sTarget;
        }

        public bool CheckVersionActivation(bool bActivate, string sDmsArchiv, ref string sErrorMessage)
        {
            string sFile = Path.Combine(m_sRoot, sDmsArchiv, c_sVersioningFile);
            if (bActivate && !File.Exists(sFile) && Directory.Exists(Path.GetDirectoryName(sFile)))
                File.WriteAllText(sFile, "");
            return File.Exists(sFile);
        }

        public bool SyncFromDMS(string sDocumentID, string sDmsArchiv, ref Document doc, ref string sErrorMessage)
        {
            string sDocDir = FindDocument(sDocumentID, sDmsArchiv, ref sErrorMessage);
            if (sDocDir == null)
                return false;
            doc = ReadDocument(sDocDir);
            return true;
        }

        public bool SearchDocumentByMetadata(t_SearchDataWithMapping[] aSearch, string sDmsArchiv, ref List<Document> listDoc, ref string sErrorMessage)
        {
            listDoc = Documents(sDmsArchiv).Where(d => Matches(d, aSearch)).Select(ReadDocument).ToList();
            return true;
        }

        public bool SearchDocumentByMetadata(t_SearchDataWithMapping[] aSearch, string sDmsArchiv, ref List<string> sListDoc, ref string sErrorMessage)
        {
            sListDoc = Documents(sDmsArchiv).Where(d => Matches(d, aSearch)).Select(d => Path.GetFileName(d)).ToList();
            return true;
        }

        public bool SearchByFullText(string sSearchText, string sDmsArchivName, ref List<string> listDocIds, ref string sErrorMessage)
        {
            listDocIds = Documents(sDmsArchivName).Where(d => File.ReadAllText(Path.Combine(d, LastVersion(d).ToString(),
                (string)XElement.Load(Path.Combine(d, c_sMetaFile)).Attribute("file"))).IndexOf(sSearchText, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(d => Path.GetFileName(d)).ToList();
            return true;
        }

        public bool HasValidMetaFields(ref t_MetaDataWithMapping[] aData, ref string sErrorMessage)
        {
            bool bValid = true;
            foreach (t_MetaDataWithMapping data in aData)
            {
                if (String.IsNullOrEmpty(data.m_sDMSfield))
                {
                    sErrorMessage += GetTranslation("No DMS field for ") + data.m_sPitAttribute + "\n";
                    bValid = false;
                }
            }
            return bValid;
        }

        public bool IsValidTargetArchiv(string sArchiv, ref string sErrorMessage)
        {
            if (!String.IsNullOrEmpty(sArchiv) && Directory.Exists(Path.Combine(m_sRoot, sArchiv)))
                return true;
            sErrorMessage += GetTranslation("The archive does not exist: ") + sArchiv + "\n";
            return false;
        }

        public bool IsValidID(string sDocId, ref string sErrorMessage)
        {
            Guid id;
            if (Guid.TryParseExact(sDocId, "N", out id))
                return true;
            sErrorMessage += GetTranslation("Not a document id: ") + sDocId + "\n";
            return false;
        }

        public bool IsSupportedByAdapter(SUPPORTEDFUNCTION eFunction, ref string sErrorMessage)
        {
            return eFunction != SUPPORTEDFUNCTION.eError;
        }

        public void InitTranslation(ref DelegateEvtTranslate EvtTranslate)
        {
            m_EvtTranslate = EvtTranslate;
        }

        public string GetTranslation(string sText)
        {
            return m_EvtTranslate != null ? m_EvtTranslate(sText) : sText;
        }

        public void InitSettings(ref DelegateEvtSettings EvtSettings)
        {
            m_EvtSettings = EvtSettings;
        }

        public Dictionary<string, string> GetSettings(bool bUserSettings = false)
        {
            return (m_EvtSettings != null ? m_EvtSettings(bUserSettings) : null) ?? new Dictionary<string, string>();
        }

        private bool HasFlag(Flags eFlag)
        {
            return (m_nFlags & (ushort)eFlag) != 0;
        }

        private IEnumerable<string> Documents(string sDmsArchiv)
        {
            string sArchivDir = Path.Combine(m_sRoot, sDmsArchiv);
            if (!Directory.Exists(sArchivDir))
                return new string[0];
            return Directory.GetFiles(sArchivDir, c_sMetaFile, SearchOption.AllDirectories).Select(Path.GetDirectoryName);
        }

        private string FindDocument(string sDocumentID, string sDmsArchiv, ref string sErrorMessage)
        {
            string sDocDir = Documents(sDmsArchiv).FirstOrDefault(d => Path.GetFileName(d) == sDocumentID);
            if (sDocDir == null)
                sErrorMessage += GetTranslation("The document does not exist: ") + sDocumentID + "\n";
            return sDocDir;
        }

        private static int LastVersion(string sDocDir)
        {
            return Directory.GetDirectories(sDocDir).Select(d => Int32.Parse(Path.GetFileName(d))).Max();
        }

        private static void SetMetaValues(XElement meta, t_MetaDataWithMapping[] aData)
        {
            foreach (t_MetaDataWithMapping data in aData ?? new t_MetaDataWithMapping[0])
            {
                XElement field = meta.Elements("field").FirstOrDefault(f => (string)f.Attribute("name") == data.m_sDMSfield);
                if (field == null)
                    meta.Add(field = new XElement("field", new XAttribute("name", data.m_sDMSfield)));
                field.Value = Convert.ToString(data.m_objValue, CultureInfo.InvariantCulture) ?? "";
            }
        }

        private Document ReadDocument(string sDocDir)
        {
            Document doc = new Document() { ID = Path.GetFileName(sDocDir) };
            foreach (XElement field in XElement.Load(Path.Combine(sDocDir, c_sMetaFile)).Elements("field"))
            {
                string sName = (string)field.Attribute("name");
                doc.DocProperties.Add(new DocProperty() { Name = sName, Value = field.Value,
                    PitName = m_aMeta.Where(m => m.m_sDMSfield == sName).Select(m => m.m_sPitAttribute).FirstOrDefault() });
            }
            return doc;
        }

        private static bool Matches(string sDocDir, t_SearchDataWithMapping[] aSearch)
        {
            XElement meta = XElement.Load(Path.Combine(sDocDir, c_sMetaFile));
            foreach (t_SearchDataWithMapping search in aSearch.Where(s => !s.m_bIsInactive))
            {
                string sWanted = Convert.ToString(search.m_MetaDataWithMapping.m_objValue, CultureInfo.InvariantCulture) ?? "";
                string sValue = search.m_bIsDmsId ? Path.GetFileName(sDocDir)
                    : (string)meta.Elements("field").FirstOrDefault(f => (string)f.Attribute("name") == search.m_MetaDataWithMapping.m_sDMSfield);
                if (!Matches(sValue, search.m_sOperator, sWanted))
                    return false;
            }
            return true;
        }

        private static bool Matches(string sValue, string sOperator, string sWanted)
        {
            switch ((sOperator ?? "Equals").ToLowerInvariant())
            {
                case "isnull": return String.IsNullOrEmpty(sValue);
                case "contains": return sValue != null && sValue.IndexOf(sWanted, StringComparison.OrdinalIgnoreCase) >= 0;
                case "startswith": return sValue != null && sValue.StartsWith(sWanted, StringComparison.OrdinalIgnoreCase);
                case "endswith": return sValue != null && sValue.EndsWith(sWanted, StringComparison.OrdinalIgnoreCase);
                case "greater": return sValue != null && Compare(sValue, sWanted) > 0;
                case "less": return sValue != null && Compare(sValue, sWanted) < 0;
                default: return String.Equals(sValue, sWanted, StringComparison.OrdinalIgnoreCase);
            }
        }

        private static int Compare(string sValue, string sWanted)
        {
            double dValue, dWanted;
            DateTime tValue, tWanted;
            if (Double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) && Double.TryParse(sWanted, NumberStyles.Float, CultureInfo.InvariantCulture, out dWanted))
                return dValue.CompareTo(dWanted);
            if (DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out tValue) && DateTime.TryParse(sWanted, CultureInfo.InvariantCulture, DateTimeStyles.None, out tWanted))
                return tValue.CompareTo(tWanted);
            return String.CompareOrdinal(sValue, sWanted);
        }
    }
}
