/*
 * Loads one DMS adapter assembly chosen by a numeric type code, registers the IAdapter it exports,
 * and forwards document operations to it through static methods. LoadAdapter maps the code to a
 * DLL beside the executing assembly. When that folder cannot be seen, it falls back to a UNC path
 * through NetworkHelper. It then lets ExtractPlugin create the adapter and store it in g_dmsList
 * via CreateAdapter. Init must follow a successful load: it wires the translation and settings
 * events, initializes the adapter and connects. The other operations take the last entry of
 * g_dmsList, call the adapter method of the same name, and turn any exception into text appended
 * to sErrorMessage with a false, null or zero result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace DMSAdapter
{
    /// <summary>
    /// Each value is a distinct power of two, so options combine with bitwise OR; eCreateVersion |
    /// eUpdateMetaData gives 6, small enough for the ushort taken by SetDmsFlags(ushort).
    /// </summary>
    public enum Flags
    {
        eCreateFolderIfNotExist = 1,
        eCreateVersion = 2,
        eUpdateMetaData = 4,
        eShowCheckedOutDocuments = 8,
        eOverwriteCheckIn = 16,
        eForceCheckOut = 32,
        eAddPathToSearchResults = 64
    };

    /// <summary>
    /// Signature of the settings callback; GetSettings calls it with bUserSettings and returns its
    /// dictionary, or null when no handler is attached.
    /// </summary>
    public delegate Dictionary<string, string> DelegateEvtSettings(bool bUserSettings = false);
    /// <summary>
    /// Signature of the translation callback used by GetTranslation; when no handler is attached
    /// the text passes through unchanged.
    /// </summary>
    public delegate string DelegateEvtTranslate(string sText);

    // All constants, types and functions that are used to communicate with the outside (DLL interface)

    internal class Navigator
    {
        /// <summary>
        /// eMin and eMax are exclusive bounds, so LoadAdapter accepts only codes 1 to 406. A code
        /// inside that range with no matching case, such as 150, still fails in its default branch.
        /// </summary>
        public enum DMSTYPE
        {
            eMin = 0,

            eFileSystem = 100,  //FileSystem adapter

            eSharepoint2010 = 210,   //Sharepoint 2010 adapter
            eSharepoint2013 = 213,   //Sharepoint 2013 adapter

            eNScale = 300,  //NScale adapter

            eDocuWare51 = 400,  //Docuware 5.1 adapter
            eDocuWare68 = 405,  //Docuware 6.8 adapter
            eDocuWare69 = 406,  //Docuware 6.9 adapter

            eMax = 407
        };

        public enum DATATYPE
        {
            /// <summary>
            /// Returned by GetDataType when a name is not found in s_NamedType.
            /// </summary>
            eError = -1,

            eInt32 = 1,
            eFloat80 = 2,
            eString = 3,
            eTime = 4,
            eDate = 5,
            eEntityId = 6
        };

        /// <summary>
        /// Pairs a DATATYPE with its expression name; s_NamedType holds one entry per valid type,
        /// with no entry for eError.
        /// </summary>
        private struct NAMED_DATATYPE
        {
            public DATATYPE   eDataType;
            public string     sName; // Name as used in the expression
        };

        public enum SEARCHOPERATOR
        {
            /// <summary>
            /// Returned by GetSearchOperator when a name is not found in s_NamedOperators.
            /// </summary>
            eError = -1,

            eEquals = 1,     // =    Wert ist gleich
            eContains = 2,   // %    Enthält Wert
            eStartsWith = 3, // %=   startsWith Wert
            eEndsWith = 4,    // =%  EndsWith Wert
            eGreater = 5,   // >    Wert ist größer als
            eLess = 6,    // <    Wert ist kleiner
            eIsNull = 7    // null  Wert ist Null (operand hat hier keine Bedeutung)
        };

        private struct NAMED_SEARCHOPERATOR
        {
            public SEARCHOPERATOR eOperator;
            public string sName; // Name as used in the expression
        };

        //Attributes
        private static List<t_AdapterID> g_dmsList = new List<t_AdapterID>();
        /// <summary>
        /// ExistsPlugIn compares candidate adapters against this list by assembly-qualified type
        /// name; it is also exposed through PluginList.
        /// </summary>
        private static List<IAdapter> g_PluginList = new List<IAdapter>();
        /// <summary>
        /// Shared result slot written by Init and the three search methods; the search methods
        /// reset it to false before calling the adapter.
        /// </summary>
        private static bool g_bReturn;
        /// <summary>
        /// Set by LoadAdapter for the file-system adapter; Init then hands g_NetWorkHelper to the
        /// adapter instead of null.
        /// </summary>
        private static bool g_bCreateUnc;
        /// <summary>
        /// Together with g_iLoadedDMS, this lets LoadAdapter skip reloading when the same DMS code
        /// is requested again.
        /// </summary>
        private static bool g_bAdapterLoaded = false;
        private static int g_iLoadedDMS = 0;
        /// <summary>
        /// Shared helper used by LoadAdapter to turn a mapped-drive path into a UNC path, and
        /// passed to the adapter by Init when g_bCreateUnc is set.
        /// </summary>
        private static NetworkHelper g_NetWorkHelper = new NetworkHelper();

        //Events
        public static event DelegateEvtTranslate EvtTranslate = null;
        /// <summary>
        /// Init passes both events by reference to the adapter; GetTranslation and GetSettings
        /// raise them here.
        /// </summary>
        public static event DelegateEvtSettings EvtSettings = null;

        /// <summary>
        /// Scanned linearly by GetDataTypeAsString and GetDataType; lookups by name are
        /// case-insensitive.
        /// </summary>
        private static NAMED_DATATYPE[] s_NamedType = new NAMED_DATATYPE[]
	    { 
		    new NAMED_DATATYPE() { eDataType = DATATYPE.eInt32,     sName = "int32" },
		    new NAMED_DATATYPE() { eDataType = DATATYPE.eFloat80,   sName = "float" },
		    new NAMED_DATATYPE() { eDataType = DATATYPE.eString,    sName = "string" },
		    new NAMED_DATATYPE() { eDataType = DATATYPE.eTime,      sName = "time" },
		    new NAMED_DATATYPE() { eDataType = DATATYPE.eDate,      sName = "date" },
            new NAMED_DATATYPE() { eDataType = DATATYPE.eEntityId,  sName = "EntityId" }
	    };

        /// <summary>
        /// Same scheme for search operators, used by GetSearchOperatorAsString and
        /// GetSearchOperator.
        /// </summary>
        private static NAMED_SEARCHOPERATOR[] s_NamedOperators = new NAMED_SEARCHOPERATOR[]{
            new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eEquals,      sName = "Equals" },
		    new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eContains,    sName = "Contains" },
		    new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eStartsWith,  sName = "StartsWith" },
		    new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eEndsWith,    sName = "EndsWith" },
		    new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eGreater,     sName = "Greater" },
		    new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eLess,        sName = "Less" },
            new NAMED_SEARCHOPERATOR() { eOperator = SEARCHOPERATOR.eIsNull,      sName = "IsNull" }
	    };
        

        // Map enum value to a string
        public static string GetDataTypeAsString(DATATYPE eIndex)
        {
            foreach (NAMED_DATATYPE nc in s_NamedType)
            {
                if (nc.eDataType == eIndex)
                {
                    return nc.sName;
                }
            }
            // Reached for eError or for any value with no table entry.
            return null;
        }

        // Map string to an enum value
        public static DATATYPE GetDataType(string sName)
        {
            foreach (NAMED_DATATYPE nc in s_NamedType)
            {
                // The comparison ignores case, so "INT32" and "Int32" both give eInt32; a null
                // name matches no entry and ends in eError.
                if (String.Compare(nc.sName, sName, true) == 0)
                {
                    return nc.eDataType;
                }
            }
            return DATATYPE.eError;
        }

        public static string GetSearchOperatorAsString(SEARCHOPERATOR eIndex)
        {
            foreach (NAMED_SEARCHOPERATOR op in s_NamedOperators)
            {
                if (op.eOperator == eIndex)
                {
                    return op.sName;
                }
            }
            // Reached for eError or for any value with no table entry.
            return null;
        }

        public static SEARCHOPERATOR GetSearchOperator(string sName)
        {
            foreach (NAMED_SEARCHOPERATOR op in s_NamedOperators)
            {
                // The comparison ignores case as well, so "contains" yields eContains; unknown or
                // null names give eError.
                if (String.Compare(op.sName, sName, true) == 0)
                {
                    return op.eOperator;
                }
            }
            return SEARCHOPERATOR.eError;
        }

        /// <summary>
        /// Returns true when an adapter for iTargetDMS is registered in g_dmsList. The reasons for
        /// a false result are appended to sErrorMessage.
        /// </summary>
        public static bool LoadAdapter(int iTargetDMS, ref string sErrorMessage, bool bForceReload = false)
        {
            // Reuses the adapter already registered for this code unless bForceReload is set; a
            // request for a different code always loads again.
            if (g_bAdapterLoaded && !bForceReload && g_iLoadedDMS == iTargetDMS)
                return true;

            // The header is appended before any check. On failure the specific reason follows it;
            // on success the whole message is set to null at the end.
            sErrorMessage += GetTranslation("«i53.1.127»Fehler beim Laden des DMS-Adapters!\n");

            // Range guard using the exclusive bounds, so 0 and 407 both fail here.
            if (iTargetDMS <= (int)DMSTYPE.eMin || iTargetDMS >= (int)DMSTYPE.eMax)
            {
                sErrorMessage += GetTranslation("«i53.1.86»Es existiert kein DMS mit dem Spezifizierer ") + iTargetDMS.ToString() + ".\n\n";
                return false;
            }

            string sAssemblyPath = null;
            DMSTYPE eDMS = (DMSTYPE)iTargetDMS;
            // Each case builds the path from the folder of the executing assembly plus a fixed DLL
            // file name.
            switch (eDMS)
            {
                case DMSTYPE.eFileSystem:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\FileAdapter.dll";
                    // Only the file-system case sets this flag, which makes Init give the adapter
                    // the network helper.
                    g_bCreateUnc = true;
                    break;

                case DMSTYPE.eNScale:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\nscale7.dll";
                    break;

                case DMSTYPE.eDocuWare51:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\DocuWare51c.dll";
                    break;

                case DMSTYPE.eDocuWare68:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\DocuWare68.dll";
                    break;

                case DMSTYPE.eDocuWare69:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\DocuWare69.dll";
                    break;

                case DMSTYPE.eSharepoint2010:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\SharePoint2010.dll";
                    break;

                case DMSTYPE.eSharepoint2013:
                    sAssemblyPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; // Raw path
                    sAssemblyPath = sAssemblyPath + "\\SharePoint2013.dll";
                    break;

                default:
                    sErrorMessage += GetTranslation("«i53.1.86»Es existiert kein DMS mit dem Spezifizierer ") + iTargetDMS.ToString() + ".\n\n";
                    return false;
            }

            // If the DLL's folder cannot be seen, for example a mapped drive not visible to the
            // current account, the path is rewritten to its UNC form using the drive mapping list.
            string sAbsPath = Path.GetDirectoryName(sAssemblyPath);
            if (!Directory.Exists(sAbsPath))
            {
                sAssemblyPath = g_NetWorkHelper.GetUncPath(sAssemblyPath, false);
                // GetUncPath returns an empty string when no mapped drive matches the path's root.
                if (String.IsNullOrEmpty(sAssemblyPath))
                {
                    sErrorMessage += GetTranslation("«i53.1.128»Das aktuelle Verzeichnis ist nicht verfügbar.\nMöglichweise versuchen sie mit einem anderen Benutzerkonto auf ein gemapptes Laufwerk zuzugreifen.\nDieser Vorgang wird derzeit nicht unterstützt.\nVerzeichnis: ") + sAbsPath;
                    return false;
                }
            }

            try
            {
                // LoadFile takes an absolute path, which the folder-based paths above provide;
                // load and reflection errors land in the catch below.
                Assembly assembly = Assembly.LoadFile(sAssemblyPath);

                // ExtractPlugin registers the adapter into g_dmsList as a side effect; false means
                // no new IAdapter type was created.
                if (!ExtractPlugin(assembly))
                {
                    sErrorMessage += GetTranslation("«i53.1.87»Der DMS-Adapter konnte keine gültigen Plugins finden.\nPfad: ") + sAssemblyPath + "\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                sErrorMessage += GetTranslation("«i53.1.189»Stellen Sie sicher dass folgende Datei mit den verwendeten Binärdateien kompatibel ist:\nPfad: ") + sAssemblyPath + "\n\n";
                sErrorMessage += GetTranslation("«i53.1.190»Interne Meldung:\n") + e.ToString();
                return false;
            }

            // Only reached on success. It records the loaded code for the early return above and
            // clears the error text, including anything the caller passed in.
            g_bAdapterLoaded = true;
            g_iLoadedDMS = iTargetDMS;
            sErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Returns the adapter's id after a successful connect, and 0 after a failed load, a failed
        /// connect or an exception, with the reason in sErrorMessage.
        /// </summary>
        public static int Init(int iTargetDMS, string sUrl, string sUser, string sPass, string sDomain, t_MetaDataWithMapping[] aMeta, ref string sErrorMessage)
        {
            try
            {
                if(!LoadAdapter(iTargetDMS, ref sErrorMessage))
                    return 0;

                // The adapter just loaded or reused is the last list entry; with an empty list
                // ElementAt(-1) throws and the catch reports it.
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                
                // Passed by reference, so anything the adapter assigns is visible in the same
                // delegate field that GetTranslation reads.
                adapterId.m_adapter.InitTranslation(ref EvtTranslate);

                // Settings are only offered to adapters that also implement IExtendedAdapter.
                IExtendedAdapter pAdapterExtended = adapterId.m_adapter as IExtendedAdapter;
                if (pAdapterExtended != null)
                {
                    pAdapterExtended.InitSettings(ref EvtSettings);
                }

                // Only the file-system adapter receives the helper for resolving mapped drives;
                // all other adapters get null.
                if (g_bCreateUnc)
                    adapterId.m_adapter.Init(sUrl, aMeta, g_NetWorkHelper);
                else 
                    adapterId.m_adapter.Init(sUrl, aMeta, null);

                // The connection result is also kept in the shared g_bReturn.
                g_bReturn = adapterId.m_adapter.ConnectToDMS(sUser, sPass, sDomain, ref sErrorMessage);
                if (g_bReturn)
                {
                    // CreateAdapter clears the list before adding, so this id is 1 in every
                    // successful case.
                    return adapterId.m_iId;
                }
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
            }

            return 0;
        }

        /// <summary>
        /// Replaces any registered adapter with this one. After Clear the count is 0, so the id is
        /// always 1. When an assembly exports several IAdapter types, each call replaces the
        /// previous one and the last one created remains.
        /// </summary>
        public static int CreateAdapter(IAdapter adapter)
        {
            g_dmsList.Clear();

            t_AdapterID adapterId;
            adapterId.m_adapter = adapter;
            adapterId.m_iId = g_dmsList.Count + 1;  //static id for backward compatibility
            g_dmsList.Add(adapterId);

            return adapterId.m_iId;
        }

        public static bool Disconnect(ref string sErrorMessage)
        {
            try
            {
                // Same pattern as every forwarding method below: use the last registered adapter.
                // If none is registered, ElementAt(-1) throws ArgumentOutOfRangeException, which
                // becomes text in sErrorMessage and a false result.
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.DisconnectDMS(ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        /// <summary>
        /// sDocumentID and sVersionID are passed by reference, so values the adapter assigns reach
        /// the caller; sDmsDocFolder defaults to an empty string.
        /// </summary>
        public static bool CheckIn(t_MetaDataWithMapping[] aData, string sDocPath, string sDmsArchiv, ref string sDocumentID, ref string sVersionID, ref string sErrorMessage, string sDmsDocFolder = "")
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.CheckIn(aData, sDocPath, sDmsArchiv, ref sDocumentID, ref sVersionID, ref sErrorMessage, sDmsDocFolder);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        public static string CheckOut(string sDocID, string sDmsArchiv, string sDestinationTempPath, ref string sErrorMessage)
        {
            // Stays null if the adapter throws, so an exception yields a null result.
            string sDoc = null;
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                sDoc = adapterId.m_adapter.CheckOut(sDocID, sDmsArchiv, sDestinationTempPath, ref sErrorMessage);
                return sDoc;
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return sDoc;
            }
        }

        public static string GetDocumentForReading(string sDocID, string sDmsArchiv, string sDestinationTempPath, ref string sErrorMessage)
        {
            // Same shape as CheckOut: null after an exception or when no adapter is registered.
            string sDoc = null;
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                sDoc = adapterId.m_adapter.GetDocumentForReading(sDocID, sDmsArchiv, sDestinationTempPath, ref sErrorMessage);
                return sDoc;
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return sDoc;
            }
        }

        /// <summary>
        /// sVersionID is passed by reference, so the version value the adapter assigns reaches the
        /// caller.
        /// </summary>
        public static bool Update(t_MetaDataWithMapping[] aData, string sDocumentID, string sDmsArchiv, string sDocTempPath, ref string sVersionID, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.Update(aData, sDocumentID, sDmsArchiv, sDocTempPath, ref sVersionID, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        public static bool Remove(string sDocID, string sDmsArchiv, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.Remove(sDocID, sDmsArchiv, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        public static bool CheckVersionActivation(bool bActivate, string sDmsArchiv, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.CheckVersionActivation(bActivate, sDmsArchiv, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        /// <summary>
        /// Returns null when the adapter throws or no adapter is registered.
        /// </summary>
        public static string GetDocumentVersion(string sDocumentID, string sDmsArchiv, string sDMSVersion, string sTempPath, bool bCheckOutVersion, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.GetDocumentVersion(sDocumentID, sDmsArchiv, sDMSVersion, sTempPath, bCheckOutVersion, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return null;
            }
        }

        /// <summary>
        /// doc is passed by reference, so the adapter may fill or replace the caller's Document.
        /// </summary>
        public static bool SyncFromDMS(string sDocumentID, string sDmsArchiv, ref Document doc, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.SyncFromDMS(sDocumentID, sDmsArchiv, ref doc, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        /// <summary>
        /// This overload collects full Document objects; the next one collects only document ids.
        /// Both return false from the catch, whatever g_bReturn holds.
        /// </summary>
        public static bool SearchDocumentByMetadata(t_SearchDataWithMapping[] aSearch, string sDmsArchiv, ref List<Document> listDoc, ref string sErrorMessage)
        {
            g_bReturn = false;
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                g_bReturn = adapterId.m_adapter.SearchDocumentByMetadata(aSearch, sDmsArchiv, ref listDoc, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
            return g_bReturn;
        }

        public static bool SearchDocumentByMetadata(t_SearchDataWithMapping[] aSearch, string sDmsArchiv, ref List<string> listDocIds, ref string sErrorMessage)
        {
            g_bReturn = false;
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                g_bReturn = adapterId.m_adapter.SearchDocumentByMetadata(aSearch, sDmsArchiv, ref listDocIds, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
            return g_bReturn;
        }

        //NScale specific function
        public static bool SearchByFullText(string sSearchText, string sDmsArchivName, ref List<string> listDocIds, ref string sErrorMessage)
        {
            g_bReturn = false;
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                g_bReturn = adapterId.m_adapter.SearchByFullText(sSearchText, sDmsArchivName, ref listDocIds, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
            return g_bReturn;
        }

        /// <summary>
        /// sMetaField names the metadata field to read; the result is null after an exception.
        /// </summary>
        public static string GetMetaValueAsString(string sDocID, string sDmsArchiv, string sMetaField, ref string sErrorMessage)
        {
            string sReturn;
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                sReturn = adapterId.m_adapter.GetMetaValueAsString(sDocID, sDmsArchiv, sMetaField, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return null;
            }
            return sReturn;
        }

        /// <summary>
        /// The return value and bIsCheckedOut both come from the adapter; after an exception the
        /// method returns false and bIsCheckedOut keeps the caller's value.
        /// </summary>
        public static bool Exists(string sDocumentID, string sDmsArchiv, ref bool bIsCheckedOut, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.Exists(sDocumentID, sDmsArchiv, ref bIsCheckedOut, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        /// <summary>
        /// Loads the adapter for nTarget if needed and asks it to build a URL from settingsList. No
        /// connection is made, and only translation is wired, not settings. Returns null on load
        /// failure or exception.
        /// </summary>
        public static string GetUrlFromSettings(int nTarget, Dictionary<string, string> settingsList, ref string sErrorMessage)
        {
            string sUrl = null;
            try
            {
                if (!LoadAdapter(nTarget, ref sErrorMessage))
                    return null;

                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                adapterId.m_adapter.InitTranslation(ref EvtTranslate);

                sUrl = adapterId.m_adapter.GetUrlFromSettings(settingsList, ref sErrorMessage);
                return sUrl;
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
            }

            return sUrl;
        }

        /// <summary>
        /// False both when the adapter reports no support and when no adapter is registered.
        /// </summary>
        public static bool IsSupportedByAdapter(SUPPORTEDFUNCTION eFunction, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                return adapterId.m_adapter.IsSupportedByAdapter(eFunction, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
                return false;
            }
        }

        /// <summary>
        /// Boolean form covering five of the Flags options. Because the method returns nothing,
        /// errors surface only through sErrorMessage.
        /// </summary>
        public static void SetDmsFlags(bool bUpdateMetaData, bool bCreateVersion, bool bCreateFolderIfNotExist, bool bShowCheckedOutDocuments, bool bOverwriteCheckin, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                adapterId.m_adapter.SetDmsFlags(bUpdateMetaData, bCreateVersion, bCreateFolderIfNotExist, bShowCheckedOutDocuments, bOverwriteCheckin, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
            }
        }

        /// <summary>
        /// Takes the options as one ushort that Flags values combine into, e.g.
        /// eCreateFolderIfNotExist | eOverwriteCheckIn = 1 | 16 = 17.
        /// </summary>
        public static void SetDmsFlags(ushort nFlags, ref string sErrorMessage)
        {
            try
            {
                int iLastIndex = g_dmsList.Count;
                t_AdapterID adapterId = g_dmsList.ElementAt(iLastIndex - 1);
                adapterId.m_adapter.SetDmsFlags(nFlags, ref sErrorMessage);
            }
            catch (Exception e)
            {
                sErrorMessage += e.ToString() + "\n";
            }
        }

        /// <summary>
        /// LoadAdapter passes every error string through here; without a handler the text is
        /// returned unchanged.
        /// </summary>
        private static string GetTranslation(string sText)
        {
            string sRet = sText;
            if (EvtTranslate != null)
            {
                sRet = EvtTranslate(sText);
            }
            return sRet;
        }

        /// <summary>
        /// Returns null when no settings handler is attached.
        /// </summary>
        private static Dictionary<string, string> GetSettings(bool bUserSettings = false)
        {
            Dictionary<string, string> dictSettings = null;
            if (EvtSettings != null)
            {
                dictSettings = EvtSettings(bUserSettings);
            }
            return dictSettings;
        }

        public static List<IAdapter> PluginList { get { return g_PluginList; } }

        private static Boolean ExtractPlugin(Assembly assembly)
        {
            int iNumAdapters = 0;

            // Scans only public types; GetInterfaces lists every interface a type implements,
            // including inherited ones, and the test asks for IAdapter exactly.
            foreach (Type t in assembly.GetExportedTypes())
            {
                foreach (Type i in t.GetInterfaces())
                {
                    if (i == typeof(IAdapter))
                    {
                        // CreateInstance looks the type up by its full name and needs a public
                        // parameterless constructor.
                        IAdapter adapter = assembly.CreateInstance(t.ToString()) as IAdapter;

                        // Skips types whose assembly-qualified name is already in g_PluginList;
                        // each new one goes through CreateAdapter, which replaces the previous
                        // entry.
                        if (!ExistsPlugIn(adapter))
                        {
                            CreateAdapter(adapter);
                            iNumAdapters++;
                        }
                    }
                }
            }

            // True when at least one adapter was registered during this scan.
            return (iNumAdapters > 0);
        }

        private static Boolean ExistsPlugIn(IAdapter plugin)
        {
            foreach (IAdapter p in g_PluginList)
            {
                // Identity is the assembly-qualified type name, so the same class from a
                // differently named or versioned assembly counts as a different plugin.
                if (p.GetType().AssemblyQualifiedName.CompareTo(plugin.GetType().AssemblyQualifiedName) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Value type pairing an adapter with its id; ElementAt returns a copy, so changing a local
        /// copy does not change the list entry.
        /// </summary>
        private struct t_AdapterID
        {
            public IAdapter m_adapter;
            public int m_iId;
        }
    }
}
