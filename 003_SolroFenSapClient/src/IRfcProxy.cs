/*
 * Declares the string-based contract for a remote-function proxy: named parameters, calling a
 * function by name, and row-and-field access to a selected table.
 */
namespace SolroFen.SapClient
{
	/// <summary>
	///		Interface to the SAP RFC Client
	/// </summary>
	public interface IRfcProxy
	{
		void SetParameter(string strName, string strValue);

		string GetParameter(string strName);

		void CallFunction(string strFunction);

		void SetTable(string strTable);

		int GetRowCount();

		void SetRow(int i);

		int GetFieldCount ();

		/// <summary>
		/// Returns a field's metadata through five ref arguments instead of a return value.
		/// </summary>
		void GetFieldMetadata(int iField, ref string strName, ref string strDoc, ref string strType, ref int nLength, ref int nDecimals);

		string GetValueAsString(string strName);

		void SetValueFromString(string strName, string strValue);
	}
}
