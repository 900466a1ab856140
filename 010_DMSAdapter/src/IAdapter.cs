/*
 * Declares the contract a document management adapter fulfils: connecting, flag settings, storing,
 * fetching, versioning and removing documents, metadata and full-text search, validation checks
 * and translation hooks. Most members hand an error message back through a ref string and report
 * success through a bool result. Documents are addressed by an ID plus an archive name, and
 * metadata travels as t_MetaDataWithMapping arrays.
 */
using System;
using System.Collections.Generic;

namespace DMSAdapter
{
    public interface IAdapter
	{
		/// <summary>
		/// networkHelper defaults to null, so callers may leave it out.
		/// </summary>
		void Init(string sUrl, t_MetaDataWithMapping[] aData, NetworkHelper networkHelper = null);
		bool ConnectToDMS(string sUser, string sPass, string sDomain, ref string sErrorMessage);
		bool DisconnectDMS(ref string sErrorMessage);
		string GetUrlFromSettings(Dictionary<string, string> dictSettings, ref string sErrorMessage);
		void SetDmsFlags(bool bUpdateMetaData, bool bCreateVersion, bool bCreateFolderIfNotExist, bool bShowCheckedOutDocuments, bool bOverwriteCheckin, ref string sErrorMessage);
		/// <summary>
		/// Overload that receives the flags as one ushort value instead of five bools.
		/// </summary>
		void SetDmsFlags(ushort nFlags, ref string sErrorMessage);
		bool IsActive(ref string sErrorMessage);
		/// <summary>
		/// ref lets the implementation hand values back in sDocumentID and VersionID; sDmsDocFolder
		/// comes last, after sErrorMessage.
		/// </summary>
		bool CheckIn(t_MetaDataWithMapping[] aData, string sDocPath, string sDmsArchiv, ref string sDocumentID, ref string VersionID, ref string sErrorMessage, string sDmsDocFolder);
		bool Update(t_MetaDataWithMapping[] aData, string sDocumentID, string sDmsArchiv, String sTempDocPath, ref string sVersionID, ref string sErrorMessage);
		string CheckOut(string sDocID, string sDmsArchiv, string sDestination, ref string sErrorMessage);
		string GetDocumentForReading(string sDocID, string sDmsArchiv, string sDestination, ref string sErrorMessage);
		bool Remove(string sDocumentID, string sDmsArchiv, ref string sErrorMessage);
		/// <summary>
		/// Besides the bool result, bIsCheckedOut is passed by ref so a second answer can reach the
		/// caller.
		/// </summary>
		bool Exists(string sDocumentID, string sDmsArchiv, ref bool bIsCheckedOut, ref string sErrorMessage);
		string GetMetaValueAsString(string sDocID, string sDmsArchiv, string sMetaField, ref string sErrorMessage);
		string GetDocumentVersion(string sDocumentID, string sDmsArchiv, string sDMSVersion, string sTempPath, bool bCheckOutVersion, ref string sErrorMessage);
		bool CheckVersionActivation(bool bActivate, string sDmsArchiv, ref string sErrorMessage);
		bool SyncFromDMS(string sDocumentID, string sDmsArchiv, ref Document doc, ref string sErrorMessage);
		/// <summary>
		/// The two overloads differ only in the result list: full Document objects or plain
		/// strings.
		/// </summary>
		bool SearchDocumentByMetadata(t_SearchDataWithMapping[] aSearch, string sDmsArchiv, ref List<Document> listDoc, ref string sErrorMessage);
		bool SearchDocumentByMetadata(t_SearchDataWithMapping[] aSearch, string sDmsArchiv, ref List<string> sListDoc, ref string sErrorMessage);
		bool SearchByFullText(string sSearchText, string sDmsArchivName, ref List<string> listDocIds, ref string sErrorMessage);
		bool HasValidMetaFields(ref t_MetaDataWithMapping[] aData, ref string sErrorMessage);
		bool IsValidTargetArchiv(string sArchiv, ref string sErrorMessage);
		bool IsValidID(string sDocId, ref string sErrorMessage);
		bool IsSupportedByAdapter(SUPPORTEDFUNCTION eFunction, ref string sErrorMessage);
		void InitTranslation(ref DelegateEvtTranslate EvtTranslate);
		string GetTranslation(string sText);
	}
}
