/*
 * Calls a remote SAP function through the SAP .NET Connector and reads or writes one of its tables
 * row by row. Connection settings gather in a shared parameter set. CallFunction builds a
 * destination from them, then creates and invokes the function and keeps it. SetTable picks a
 * table from that function, and the row and field methods then work on that table, so calls must
 * run in that order.
 */
using System;
using System.Reflection;
using SAP.Middleware.Connector;

namespace SolroFen.SapClient
{
    public class BapiProxy : SolroFen.SapClient.IRfcProxy
    {
        public BapiProxy()
        {
            parameters = new RfcConfigParameters();
        }
        public void SetParameter(string strFieldName, string strValue)
        {
            Type dummy = parameters.GetType();
            // The argument names a public field of RfcConfigParameters, and that field's string
            // value is the real key stored in the parameter set.
            FieldInfo field = dummy.GetField(strFieldName);
            string name = (string)field.GetValue(parameters);
            parameters.Add(name, strValue);
        }
        public string GetParameter(string strFieldName)
        {
            Type dummy = parameters.GetType();
            FieldInfo field = dummy.GetField(strFieldName);
            string name = (string)field.GetValue(parameters);
            return parameters[name];
        }
        public void CallFunction(string strFunction)
        {
            // The destination is resolved from whatever parameters are set at the moment of the
            // call.
            RfcDestination dest = RfcDestinationManager.GetDestination(parameters);
            func = dest.Repository.CreateFunction(strFunction);
            func.Invoke(dest);
        }
        public void SetTable(string strTable)
        {
            // Reads from the function kept by the last CallFunction.
            table = func.GetTable(strTable);
        }
        public int GetRowCount()
        {
            return table.RowCount;            
        }
        public void SetRow(int i)
        {
            // Moves the current row, which the value getters and setters use.
            table.CurrentIndex = i;
        }
        public void SetValueFromString(string strName, string strValue)
        {
            table.CurrentRow.SetValue(strName, strValue);
        }
        public string GetValueAsString(string strName)
        {
            return Convert.ToString(table.CurrentRow.GetValue(strName));
        }
        public int GetFieldCount()
        {
            return table.Metadata.LineType.FieldCount;
        }
        public void GetFieldMetadata(int iField, ref string strName, ref string strDoc,
                                     ref string strType, ref int nLength, ref int nDecimals)
        {
            RfcFieldMetadata metaData = table.Metadata.LineType[iField];
            strName = metaData.Name;
            strDoc = metaData.Documentation;
            strType = metaData.DataType.ToString();
            // NucLength is the field length in the non-Unicode layout.
            nLength = metaData.NucLength;
            nDecimals = metaData.Decimals;
        }
        // pravidelny atributy:
        RfcConfigParameters     parameters;
        IRfcFunction            func;
        IRfcTable               table;
    }
}
