/*
 * Stand-in for the managed wrapper of the kernel's native replication source (see ManagerWrapper.cs): the
 * entities a source hands on, its progress and log, its descriptors as XML, and the end of a replication
 * (commit or rollback of the session).
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SolroFen.Model;
using SolroFen.Model.Filter;
using SolroFen.Model.Userdata;

namespace WeltaRo.Replication
{
    public static class SourceWrapper
    {
        /// <summary>
        /// Selects the entities of a class (and its derived classes) that were stored within the source's open
        /// interval (all of them when it has no start); gives the list's handle and size.
        /// </summary>
        public static int SelectEntityListHandle(string sSessionID, string sClass, int nFlags, string sFilterPath, out int nCount)
        {
            int nSize = 0;
            int nHandle = ReplicationStore.Run(sSessionID, 0, session =>
            {
                ReplicationSource source = ReplicationStore.Source(session);
                string sTime = (string)ReplicationStore.Settings.Attribute("timeattribute");
                SimpleClassFilter filter = new SimpleClassFilter { Classname = sClass, FilterConditions = new FilterConditionList() };
                if (source.Start != DateTime.MinValue)
                    filter.FilterConditions.Add(new FilterCondition { Name = sTime, Value = source.Start, FilterOperator = FilterCondition.FILTEROPERATOR.GreaterEqual, FilterJoin = FilterCondition.FILTERJOIN.eAnd });
                // not stored at or after the end (entities never stored by a commit count as older)
                filter.FilterConditions.Add(new FilterCondition { Name = sTime, Value = source.End, FilterOperator = FilterCondition.FILTEROPERATOR.GreaterEqual, FilterJoin = FilterCondition.FILTERJOIN.eAnd, IsNot = true });
                int nList = EntityListData.SelectEntityListHandle(session, new FilterList { filter }, new SortingList());
                nSize = EntityListData.GetEntityListData(session, nList, new EntityListRequest { LimitSize = 1 }).FullSize;
                return nList;
            });
            nCount = nSize;
            return nHandle;
        }

        /// <summary>Writes a line to the source's log (and its log file, where one was named).</summary>
        public static bool LogMessage(string sSessionID, int nType, string sMessage)
        {
            return ReplicationStore.Run(sSessionID, false, session =>
            {
                ReplicationSource source = ReplicationStore.Source(session);
                string sLine = string.Format("{0:s} [{1}] {2}", DateTime.Now, nType, sMessage);
                source.Log.Add(sLine);
                if (!string.IsNullOrEmpty(source.LogFileName))
                    File.AppendAllText(source.LogFileName, sLine + Environment.NewLine);
                Trace.WriteLine(sLine);
                return true;
            });
        }

        /// <summary>
        /// The progress of a replication, which has no dialog here: event 1 sets the position, any other one a
        /// text; gives the position (0 when the source is missing).
        /// </summary>
        public static int DoProgressWizardDialogFct(string sSessionID, int nEventType, int nFlags, string sText)
        {
            return ReplicationStore.Run(sSessionID, 0, session =>
            {
                ReplicationSource source = ReplicationStore.Source(session);
                if (nEventType == 1)
                    source.Progress = nFlags;
                Trace.WriteLine(string.Format("{0}: {1}% {2}", source.Title, source.Progress, sText));
                return Math.Max(source.Progress, 1);
            });
        }

        public static int InitProgressWizardDialog(string sSessionID, string sTitle, string sLogFileName, int nFlags)
        {
            return ReplicationStore.Run(sSessionID, 0, session =>
            {
                ReplicationSource source = ReplicationStore.Source(session);
                source.Title = sTitle;
                source.Progress = 0;
                if (!string.IsNullOrEmpty(sLogFileName))
                    source.LogFileName = sLogFileName;
                return 1;
            });
        }

        public static bool GetReplicationDescriptorAsXml(string sSessionID, string sIdentifier, out string sDescriptorXml)
        {
            sDescriptorXml = ReplicationStore.Run(sSessionID, null, session => ReplicationStore.Descriptor(sIdentifier).ToString());
            return sDescriptorXml != null;
        }

        public static bool CommitReplication(string sSessionID)
        {
            return ReplicationStore.Run(sSessionID, false, session =>
            {
                session.Commit();
                return true;
            });
        }

        public static bool RollbackReplication(string sSessionID)
        {
            return ReplicationStore.Run(sSessionID, false, session =>
            {
                session.Rollback();
                return true;
            });
        }
    }
}
