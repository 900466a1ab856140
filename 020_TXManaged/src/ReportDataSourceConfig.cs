/*
 * Names of the elements and attributes of the report data source configuration (XML), as the data
 * relations read and write them.
 */
namespace TXManaged
{
    internal class ReportDataSourceConfig
    {
        internal enum XmlElementName
        {
            datarelation,
            from,
            to
        }

        internal enum XmlAttributeName
        {
            name,
            tablename,
            columnname
        }
    }
}
