/*
 * Stand-in for the kernel's native replication manager (CSolroFenReplication_Manager with its sources), which is
 * not here, and for its managed wrappers ManagerWrapper and SourceWrapper that 023's message contracts call.
 * It keeps the replication bookkeeping of this process's kernel in memory: a replication source per session
 * (master or slave, opened for a time interval), this database's registrations as a replication client of a
 * master, the replication times per slave and direction, a log per source and the last error per session.
 * The descriptors come from replication.xml beside this assembly; entities are read and written through 017's
 * model. A call that fails returns 0/false/null and leaves its message for GetLastError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolroFen.Model;
using SolroFen.Model.Metadata;

namespace WeltaRo.Replication
{
    internal class ReplicationSource
    {
        public bool Master;
        public DateTime Start = DateTime.MinValue, End = DateTime.MaxValue;
        public int LogLevel, Progress;
        public string Title, LogFileName;
        public List<string> Log = new List<string>();
    }

    internal class ReplicationClient
    {
        public string SlaveIdentifier, HostIdentifier, DatabaseIdentifier, LogFileName;
        public uint Flags, DbIdPart;
    }

    internal class ReplicationTime
    {
        public string SlaveId;
        public int Direction;
        public DateTime Start, End;
    }

    internal static class ReplicationStore
    {
        public static readonly XElement Settings = XElement.Load(Path.Combine(Path.GetDirectoryName(typeof(ReplicationStore).Assembly.Location), "replication.xml"));
        public static readonly Dictionary<string, ReplicationSource> Sources = new Dictionary<string, ReplicationSource>();
        public static readonly List<ReplicationClient> Clients = new List<ReplicationClient>();
        public static readonly List<ReplicationTime> Times = new List<ReplicationTime>();
        static readonly Dictionary<string, string> s_errors = new Dictionary<string, string>();

        /// <summary>Runs a call with the open session of this id; its error becomes the session's last error.</summary>
        public static T Run<T>(string sSessionID, T failed, Func<Session, T> call)
        {
            lock (Sources)
            {
                try
                {
                    return call(Session.GetExistingSession(sSessionID));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    s_errors[sSessionID ?? ""] = ex.Message;
                    return failed;
                }
            }
        }

        public static string LastError(string sSessionID)
        {
            lock (Sources)
                return s_errors.TryGetValue(sSessionID ?? "", out string sError) ? sError : "";
        }

        public static ReplicationSource Source(Session session)
        {
            if (!Sources.TryGetValue(session.Id, out ReplicationSource source))
                throw new InvalidOperationException("No replication source is instantiated for session " + session.Id + ".");
            return source;
        }

        public static XElement Descriptor(string sIdentifier)
        {
            XElement descriptor = Settings.Elements("descriptor").FirstOrDefault(d => (string)d.Attribute("identifier") == sIdentifier);
            if (descriptor == null)
                throw new ArgumentException("The replication descriptor '" + sIdentifier + "' doesn't exist.");
            return descriptor;
        }

        public static ReplicationClient Client(string sSlaveIdentifier)
        {
            ReplicationClient client = Clients.FirstOrDefault(c => c.SlaveIdentifier == sSlaveIdentifier);
            if (client == null)
                throw new ArgumentException("The replication client '" + sSlaveIdentifier + "' isn't registered.");
            return client;
        }
    }

    public static class ManagerWrapper
    {
        /// <summary>In system mode a session works with every client available to it.</summary>
        public static void SetSystemMode(string sSessionID, bool bSystemMode)
        {
            ReplicationStore.Run(sSessionID, false, session =>
            {
                if (bSystemMode)
                    Client.SetActiveClients(session, new IntList(Client.GetAvailableClients(session, false).Select(c => c.Number).ToArray()));
                return true;
            });
        }

        /// <summary>The session becomes the master's or a slave's replication source; 1 when done.</summary>
        public static int InstantiateSource(string sSessionID, bool bMaster)
        {
            return ReplicationStore.Run(sSessionID, 0, session =>
            {
                ReplicationStore.Sources[session.Id] = new ReplicationSource { Master = bMaster };
                return 1;
            });
        }

        /// <summary>
        /// Registers this database as a replication client of the master named by host and database: the first
        /// registration gets a new slave identifier (when none is given) and the next database id part.
        /// </summary>
        public static int RegisterClient(string sSessionID, ref string sSlaveIdentifier, string sHostIdentifier, string sDatabaseIdentifier, string sLogFileName, uint nFlags, out uint nDbIdPart)
        {
            string sSlave = sSlaveIdentifier;
            uint nPart = 0;
            int nResult = ReplicationStore.Run(sSessionID, 0, session =>
            {
                ReplicationStore.Source(session);
                ReplicationClient client = ReplicationStore.Clients.FirstOrDefault(c => c.HostIdentifier == sHostIdentifier && c.DatabaseIdentifier == sDatabaseIdentifier);
                if (client == null)
                {
                    client = new ReplicationClient { SlaveIdentifier = string.IsNullOrEmpty(sSlave) ? Guid.NewGuid().ToString("N") : sSlave,
                        HostIdentifier = sHostIdentifier, DatabaseIdentifier = sDatabaseIdentifier, DbIdPart = (uint)ReplicationStore.Clients.Count + 1 };
                    ReplicationStore.Clients.Add(client);
                }
                client.LogFileName = sLogFileName;
                client.Flags = nFlags;
                sSlave = client.SlaveIdentifier;
                nPart = client.DbIdPart;
                return 1;
            });
            sSlaveIdentifier = sSlave;
            nDbIdPart = nPart;
            return nResult;
        }

        /// <summary>
        /// Logs a registered client on for a replication (a mandant number other than 0 becomes the client new
        /// entities are written to); gives the descriptors of both directions.
        /// </summary>
        public static bool LogonClient(string sSessionID, string sSlaveIdentifier, string sHostIdentifier, string sDatabaseIdentifier, string sLogFileName, uint nDbIdPart, int nMandantNumber, out string sSetIdM2S, out string sSetIdS2M)
        {
            string sM2S = "", sS2M = "";
            bool bResult = ReplicationStore.Run(sSessionID, false, session =>
            {
                ReplicationClient client = ReplicationStore.Client(sSlaveIdentifier);
                if (client.HostIdentifier != sHostIdentifier || client.DatabaseIdentifier != sDatabaseIdentifier || client.DbIdPart != nDbIdPart)
                    throw new ArgumentException("The replication client '" + sSlaveIdentifier + "' is registered for another master.");
                ReplicationStore.Source(session).LogFileName = sLogFileName;
                if (nMandantNumber != 0)
                    Client.SetCurrentWriteableClient(session, nMandantNumber);
                sM2S = GetReplicationDescriptorIdentifier(sSessionID, false, true);
                sS2M = GetReplicationDescriptorIdentifier(sSessionID, false, false);
                return true;
            });
            sSetIdM2S = sM2S;
            sSetIdS2M = sS2M;
            return bResult;
        }

        /// <summary>The identifier of the descriptor of a direction, "" when there is none.</summary>
        public static string GetReplicationDescriptorIdentifier(string sSessionID, bool bIsSystem, bool bIsMasterToSlave)
        {
            return ReplicationStore.Run(sSessionID, null, session => ReplicationStore.Settings.Elements("descriptor")
                .Where(d => (bool)d.Attribute("system") == bIsSystem && (string)d.Attribute("direction") == (bIsMasterToSlave ? "M2S" : "S2M"))
                .Select(d => (string)d.Attribute("identifier")).FirstOrDefault() ?? "");
        }

        /// <summary>The interval of the last replication of a slave in a direction; false when there was none.</summary>
        public static bool ReadReplicationTimes(string sSessionID, short nTimeType, string sSlaveId, out DateTime startTime, out DateTime endTime)
        {
            ReplicationTime last = ReplicationStore.Run(sSessionID, null, session => ReplicationStore.Times
                .Where(t => t.SlaveId == sSlaveId && t.Direction == nTimeType).OrderBy(t => t.End).LastOrDefault());
            startTime = last == null ? DateTime.MinValue : last.Start;
            endTime = last == null ? DateTime.MinValue : last.End;
            return last != null;
        }

        /// <summary>Whether a replication may start at this time: it goes on where the last one ended (or is the first).</summary>
        public static bool FindReplicationStartTime(string sSessionID, DateTime replicationStartTime, int nDirection, string sSlaveId)
        {
            return ReplicationStore.Run(sSessionID, false, session =>
            {
                List<ReplicationTime> times = ReplicationStore.Times.Where(t => t.SlaveId == sSlaveId && t.Direction == nDirection).ToList();
                if (times.Count == 0 ? replicationStartTime != DateTime.MinValue : !times.Any(t => t.End == replicationStartTime))
                    throw new ArgumentException("No replication of '" + sSlaveId + "' ended at " + replicationStartTime.ToString("o") + ".");
                return true;
            });
        }

        public static bool WriteReplicationTimes(string sSessionID, DateTime replicationStartTime, DateTime replicationEndTime, int nDirection, string sSlaveId)
        {
            return ReplicationStore.Run(sSessionID, false, session =>
            {
                ReplicationStore.Times.Add(new ReplicationTime { SlaveId = sSlaveId, Direction = nDirection, Start = replicationStartTime, End = replicationEndTime });
                return true;
            });
        }

        /// <summary>Deletes the replication of a slave in a direction that started at this time; false when there is none.</summary>
        public static bool DeleteReplicationTime(string sSessionID, DateTime replicationTime, int nDirection, string sSlaveId)
        {
            return ReplicationStore.Run(sSessionID, false, session =>
                ReplicationStore.Times.RemoveAll(t => t.SlaveId == sSlaveId && t.Direction == nDirection && t.Start == replicationTime) > 0);
        }

        /// <summary>Opens the session's source for the interval of a replication; gives the folder and name of its database.</summary>
        public static bool OpenSource(string sSessionID, DateTime replicationStartTime, DateTime replicationEndTime, int nLogLevel, out string sDbPath, out string sDbName)
        {
            string sDatabase = CSolroFen.GetDatabaseFile();
            sDbPath = Path.GetDirectoryName(sDatabase);
            sDbName = Path.GetFileNameWithoutExtension(sDatabase);
            return ReplicationStore.Run(sSessionID, false, session =>
            {
                ReplicationSource source = ReplicationStore.Source(session);
                source.Start = replicationStartTime;
                source.End = replicationEndTime;
                source.LogLevel = nLogLevel;
                return true;
            });
        }

        public static string GetLastError(string sSessionID)
        {
            return ReplicationStore.LastError(sSessionID);
        }
    }
}
