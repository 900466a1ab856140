// Stand-in for the SAP .NET Connector (sapnco, namespace SAP.Middleware.Connector): outside code that speaks a
// proprietary protocol to a SAP system. Only the members SolroFenSapClient's BapiProxy calls, written from those
// calls. There is no SAP system: every destination reaches one in-process repository whose function definitions
// come from RfcRepository.xml beside this assembly. A function's tables are the repository's own, so the rows
// written through one function are read through the next one of that name; they start empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SAP.Middleware.Connector
{
    /// <summary>
    /// Every destination shares one lazily built repository. CreateFunction checks the name against
    /// it, and GetTable returns a table over row lists kept by "function.table" name. CurrentIndex
    /// picks or appends a row, and CurrentRow wraps that row so SetValue and GetValue accept only
    /// field names the table's metadata declares. Invoke has no effect here.
    /// </summary>
    public enum RfcDataType { CHAR, NUM, DATE, TIME, BCD, INT4, FLOAT, STRING }

    /// <summary>Connection parameters; the constants are the parameter names, looked up by field name.</summary>
    public class RfcConfigParameters : Dictionary<string, string>
    {
        public const string Name = "NAME";
        public const string AppServerHost = "ASHOST";
        public const string SystemNumber = "SYSNR";
        public const string SystemID = "SYSID";
        public const string Client = "CLIENT";
        public const string User = "USER";
        public const string Password = "PASSWD";
        public const string Language = "LANG";
    }

    public static class RfcDestinationManager
    {
        /// <summary>
        /// The parameters are ignored and no connection is made, unlike the connector, which builds
        /// its destination from these parameters. Every call returns a new destination over the
        /// same repository.
        /// </summary>
        public static RfcDestination GetDestination(RfcConfigParameters parameters)
        {
            return new RfcDestination();
        }
    }

    public class RfcDestination
    {
        public RfcRepository Repository { get { return RfcRepository.System; } }
    }

    public class RfcRepository
    {
        private static RfcRepository s_System;
        private readonly Dictionary<string, Dictionary<string, RfcTableMetadata>> m_Functions = new Dictionary<string, Dictionary<string, RfcTableMetadata>>();
        private readonly Dictionary<string, List<Dictionary<string, object>>> m_Rows = new Dictionary<string, List<Dictionary<string, object>>>();

        internal static RfcRepository System
        {
            get { return s_System ?? (s_System = new RfcRepository(Path.Combine(Path.GetDirectoryName(typeof(RfcRepository).Assembly.Location), "RfcRepository.xml"))); }
        }

        private RfcRepository(string sFile)
        {
            foreach (XElement function in XElement.Load(sFile).Elements("function"))
            {
                m_Functions[(string)function.Attribute("name")] = function.Elements("table").ToDictionary(t => (string)t.Attribute("name"),
                    t => new RfcTableMetadata(new RfcStructureMetadata(t.Elements("field").Select(f => new RfcFieldMetadata((string)f.Attribute("name"),
                        (string)f.Attribute("documentation"), (RfcDataType)Enum.Parse(typeof(RfcDataType), (string)f.Attribute("type")),
                        (int)f.Attribute("length"), (int?)f.Attribute("decimals") ?? 0)).ToList())));
            }
        }

        public IRfcFunction CreateFunction(string name)
        {
            if (!m_Functions.ContainsKey(name))
                throw new ArgumentException("The function " + name + " is not in the repository.");
            return new RfcFunction(this, name);
        }

        private class RfcFunction : IRfcFunction
        {
            private readonly RfcRepository m_Repository;
            private readonly string m_sName;

            public RfcFunction(RfcRepository repository, string sName)
            {
                m_Repository = repository;
                m_sName = sName;
            }

            /// <summary>The tables are the in-process system's own: nothing is sent or received.</summary>
            public void Invoke(RfcDestination destination)
            {
            }

            public IRfcTable GetTable(string name)
            {
                RfcTableMetadata metadata;
                if (!m_Repository.m_Functions[m_sName].TryGetValue(name, out metadata))
                    throw new ArgumentException("The function " + m_sName + " has no table " + name + ".");
                List<Dictionary<string, object>> rows;
                if (!m_Repository.m_Rows.TryGetValue(m_sName + "." + name, out rows))
                    m_Repository.m_Rows[m_sName + "." + name] = rows = new List<Dictionary<string, object>>();
                return new RfcTable(metadata, rows);
            }
        }

        private class RfcTable : IRfcTable
        {
            private readonly List<Dictionary<string, object>> m_Rows;
            private int m_nIndex;

            public RfcTable(RfcTableMetadata metadata, List<Dictionary<string, object>> rows)
            {
                Metadata = metadata;
                m_Rows = rows;
            }

            public RfcTableMetadata Metadata { get; }

            public int RowCount { get { return m_Rows.Count; } }

            /// <summary>Setting it to RowCount appends an empty row: the callers have no other way to add one.</summary>
            public int CurrentIndex
            {
                get { return m_nIndex; }
                set
                {
                    if (value < 0 || value > m_Rows.Count)
                        throw new ArgumentOutOfRangeException("CurrentIndex", value, "The table has " + m_Rows.Count + " rows.");
                    if (value == m_Rows.Count)
                        m_Rows.Add(new Dictionary<string, object>());
                    m_nIndex = value;
                }
            }

            public IRfcStructure CurrentRow
            {
                get
                {
                    if (m_nIndex >= m_Rows.Count)
                        throw new InvalidOperationException("The table has no current row.");
                    return new RfcStructure(Metadata.LineType, m_Rows[m_nIndex]);
                }
            }
        }

        private class RfcStructure : IRfcStructure
        {
            private readonly RfcStructureMetadata m_Metadata;
            private readonly Dictionary<string, object> m_Values;

            public RfcStructure(RfcStructureMetadata metadata, Dictionary<string, object> values)
            {
                m_Metadata = metadata;
                m_Values = values;
            }

            public void SetValue(string name, string value)
            {
                m_Values[m_Metadata.Field(name).Name] = value;
            }

            public object GetValue(string name)
            {
                object value;
                return m_Values.TryGetValue(m_Metadata.Field(name).Name, out value) ? value : "";
            }
        }
    }

    public interface IRfcFunction
    {
        void Invoke(RfcDestination destination);
        IRfcTable GetTable(string name);
    }

    public interface IRfcTable
    {
        int RowCount { get; }
        int CurrentIndex { get; set; }
        IRfcStructure CurrentRow { get; }
        RfcTableMetadata Metadata { get; }
    }

    public interface IRfcStructure
    {
        void SetValue(string name, string value);
        object GetValue(string name);
    }

    public class RfcTableMetadata
    {
        internal RfcTableMetadata(RfcStructureMetadata lineType)
        {
            LineType = lineType;
        }

        public RfcStructureMetadata LineType { get; }
    }

    public class RfcStructureMetadata
    {
        private readonly List<RfcFieldMetadata> m_Fields;

        internal RfcStructureMetadata(List<RfcFieldMetadata> fields)
        {
            m_Fields = fields;
        }

        public int FieldCount { get { return m_Fields.Count; } }

        public RfcFieldMetadata this[int index] { get { return m_Fields[index]; } }

        internal RfcFieldMetadata Field(string name)
        {
            RfcFieldMetadata field = m_Fields.FirstOrDefault(f => f.Name == name);
            if (field == null)
                throw new ArgumentException("The structure has no field " + name + ".");
            return field;
        }
    }

    public class RfcFieldMetadata
    {
        internal RfcFieldMetadata(string name, string documentation, RfcDataType dataType, int nucLength, int decimals)
        {
            Name = name;
            Documentation = documentation;
            DataType = dataType;
            NucLength = nucLength;
            Decimals = decimals;
        }

        public string Name { get; }
        public string Documentation { get; }
        public RfcDataType DataType { get; }
        public int NucLength { get; }
        public int Decimals { get; }
    }
}
