/*
 * Stand-in for the server connection of the native replication client (CliReplicationClient.dll, C++/CLI glue
 * over the kernel's native replication engine; 014_part keeps its remains, out of the build). Server.Service
 * loads it by name and hands itself over. When the client starts a replication, this class copies from the
 * master (the service's session in this process's kernel) to the slave (the client's session, reached through
 * the callback channel): the slave's source is set up, registered and logged on by the message contracts, the
 * slave's descriptor names the classes, each with its key and attributes, the master's source picks the
 * entities stored since the slave's last replication, and the slave finds each by its key through the callback
 * model and creates or changes it, then commits (rolls back on an error) and records the replication's times.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SolroFen.Model;
using SolroFen.Model.Filter;
using SolroFen.Model.Userdata;
using WeltaRo.Web.Replication;
using WeltaRo.Web.Replication.Communication;
using WeltaRo.Web.Replication.Server;

namespace WeltaRo.Replication.Web.Wrapper
{
    public class ServerConnection
    {
        const int MasterToSlave = 0;

        public void SetStartServerReplicationEventHandler(Service service)
        {
            service.OnStartReplicationEvent += OnStartReplication;
        }

        static void Check(bool bSuccess, string sCall, ICallback slave)
        {
            if (!bSuccess)
                throw new Exception(string.Format("Replication: {0} failed on the slave. {1}", sCall, slave.GetLastError(new GetLastErrorRequest()).LastError));
        }

        static void CheckMaster(bool bSuccess, string sCall, string sMaster)
        {
            if (!bSuccess)
                throw new Exception(string.Format("Replication: {0} failed on the master. {1}", sCall, ManagerWrapper.GetLastError(sMaster)));
        }

        void OnStartReplication(object sender, EventArgs e)
        {
            Service service = (Service)sender;
            string sMaster = service.ServerSessionID, sSlave = service.ClientSessionID;
            ICallback slave = service.ClientProxy;

            // The master is named by its host and database, which its source tells when opened
            string sDbPath, sDbName;
            CheckMaster(ManagerWrapper.InstantiateSource(sMaster, true) == 1, "InstantiateSource", sMaster);
            CheckMaster(ManagerWrapper.OpenSource(sMaster, DateTime.MinValue, DateTime.MaxValue, 0, out sDbPath, out sDbName), "OpenSource", sMaster);
            string sHost = Environment.MachineName;

            Check(slave.InstantiateSource(new InstantiateSourceRequest { bMaster = false }).Success == 1, "InstantiateSource", slave);
            RegisterClientResponse client = slave.RegisterClient(new RegisterClientRequest { SlaveIdentifier = "", HostIdentifier = sHost, DatabaseIdentifier = sDbName, LogFileName = "" });
            Check(client.Success == 1, "RegisterClient", slave);
            Check(slave.LogonClient(new LogonClientRequest { SlaveIdentifier = client.SlaveIdentifier, HostIdentifier = sHost, DatabaseIdentifier = sDbName, LogFileName = "", DbIdPart = client.DbIdPart }).Success, "LogonClient", slave);
            Check(slave.InitProgressWizardDialog(new InitProgressWizardDialogRequest { Title = "Replication from " + sHost + " " + sDbName }).Result == 1, "InitProgressWizardDialog", slave);

            string sIdentifier = slave.GetReplicationDescriptorIdentifier(new GetReplicationDescriptorIdentifierRequest { IsSystem = false, IsMasterToSlave = true }).ReplicationDescriptorIdentifier;
            GetReplicationDescriptorAsXmlResponse descriptor = slave.GetReplicationDescriptorAsXml(new GetReplicationDescriptorAsXmlRequest { Identifier = sIdentifier });
            Check(descriptor.Result, "GetReplicationDescriptorAsXml", slave);
            slave.GetAttributeDescriptorList(new GetAttributeDescriptorListRequest());

            // The interval goes on from the end of the slave's last replication
            ReadReplicationTimesResponse last = slave.ReadReplicationTimes(new ReadReplicationTimesRequest { TimeType = MasterToSlave, SlaveId = client.SlaveIdentifier });
            DateTime start = last.Success ? last.EndTime : DateTime.MinValue, end = DateTime.Now;
            Check(slave.FindReplicationStartTime(new FindReplicationStartTimeRequest { ReplicationStartTime = start, Direction = MasterToSlave, SlaveId = client.SlaveIdentifier }).Success, "FindReplicationStartTime", slave);
            Check(slave.OpenSource(new OpenSourceRequest { ReplicationStartTime = start, ReplicationEndTime = end, LogLevel = 1 }).Success, "OpenSource", slave);
            CheckMaster(ManagerWrapper.OpenSource(sMaster, start, end, 1, out sDbPath, out sDbName), "OpenSource", sMaster);

            try
            {
                XElement[] classes = XElement.Parse(descriptor.DescriptorXmlString).Elements("class").ToArray();
                for (int i = 0; i < classes.Length; i++)
                {
                    Copy(service, sMaster, slave, sSlave, classes[i]);
                    slave.DoProgressWizardDialogFct(new DoProgressWizardDialogFctRequest { EventType = 1, Flags = (i + 1) * 100 / classes.Length, Text = (string)classes[i].Attribute("name") });
                }
                Check(slave.CommitReplication(new CommitReplicationRequest()).Success, "CommitReplication", slave);
            }
            catch (Exception)
            {
                slave.RollbackReplication(new RollbackReplicationRequest());
                throw;
            }

            Check(slave.WriteReplicationTimes(new WriteReplicationTimesRequest { ReplicationStartTime = start, ReplicationEndTime = end, Direction = MasterToSlave, SlaveId = client.SlaveIdentifier }).Success, "WriteReplicationTimes", slave);
            if (last.Success)
                slave.DeleteReplicationTime(new DeleteReplicationTimeRequest { ReplicationTime = last.StartTime, Direction = MasterToSlave, SlaveId = client.SlaveIdentifier });
        }

        /// <summary>Copies the entities of one class of the descriptor and logs how many (and how many the slave changed).</summary>
        static void Copy(Service service, string sMaster, ICallback slave, string sSlave, XElement descriptorClass)
        {
            string sClass = (string)descriptorClass.Attribute("name"), sKey = (string)descriptorClass.Attribute("key");
            StringList names = new StringList(((string)descriptorClass.Attribute("attributes")).Split(','));
            names.Insert(0, sKey);

            int nCount;
            int nList = SourceWrapper.SelectEntityListHandle(sMaster, sClass, 0, "", out nCount);
            CheckMaster(nList != 0, "SelectEntityListHandle", sMaster);
            SelectEntityListHandleResponse changed = slave.SelectEntityListHandleForReplication(new SelectEntityListHandleRequest { Class = sClass, FilterPath = "" });
            Check(changed.Handle != 0, "SelectEntityListHandle", slave);

            foreach (EntityData entity in service.GetEntityListData(sMaster, nList, new EntityListRequest { ComplexAttributeNames = names }).EntityDataArray)
            {
                NamedValueList values = new NamedValueList();
                foreach (string sName in names)
                    values.Add(sName, entity.GetAttributeValue(sName));
                FilterCondition key = new FilterCondition { Name = sKey, Value = values[0].Value, FilterOperator = FilterCondition.FILTEROPERATOR.Equal, FilterJoin = FilterCondition.FILTERJOIN.eAnd };
                FilterList filters = new FilterList { new SimpleClassFilter { Classname = sClass, FilterConditions = new FilterConditionList { key } } };
                EntityListData found = slave.SelectEntityListHandleAndGetData(sSlave, filters, new SortingList(), new EntityListRequest { LimitSize = 1 });
                if (found.FullSize == 0)
                    slave.CreateEntity(sSlave, entity.Classname, values);
                else
                    slave.SetEntityAttributes(sSlave, found.EntityDataArray[0].Handle, values);
            }
            slave.LogMessage(new LogMessageRequest { nType = 0, Message = string.Format("{0}: {1} copied from the master, {2} changed on the slave in the same time", sClass, nCount, changed.Count) });
        }
    }
}
