/*
 * Defines the request and response messages of a WCF replication service, plus a fault type and an
 * operation behavior that turns exceptions into typed faults. Each request class overrides
 * Execute(sessionID). It passes its serialized data members, together with the caller's session
 * ID, to a static method on ManagerWrapper or SourceWrapper. It then copies the return value and
 * any out or ref results into a new response, which goes back as a ResponseBase. Every message
 * contract shares the "WeltaRo.Web.Replication" namespace, so clients must use the same one. When
 * ReplicationFaultBehavior is applied to an operation, it wraps that operation's invoker in
 * ReplicationFaultInvoker. An exception thrown during a synchronous call then reaches the client
 * as FaultException<SystemFault> carrying the exception message.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.ServiceModel;
using WSHost;
using WeltaRo.Replication;
using SolroFen.Model.Metadata;

namespace WeltaRo.Web.Replication
{
	namespace Communication
	{
        /// <summary>
        /// Common return type of every Execute override below. Implementing IExtensibleDataObject
        /// lets DataContractSerializer keep data members it does not recognise in ExtensionData.
        /// Fields sent by a newer peer therefore survive a deserialize and reserialize round trip
        /// instead of being dropped.
        /// </summary>
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public abstract class ResponseBase : IExtensibleDataObject
        {
            /// <summary>
            /// Only the serializer writes and reads this; no code here sets it, and it is not
            /// marked DataMember because the serializer handles it through the interface.
            /// </summary>
            public ExtensionDataObject ExtensionData { get; set; }
        }

        // request class for tracking instance of IReplicationSource
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class InstantiateSourceRequest : RequestBase
        {
            /// <summary>
            /// Passes bMaster to ManagerWrapper.InstantiateSource for this session and returns the
            /// integer it reports as is, with no conversion to bool.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                InstantiateSourceResponse response = new InstantiateSourceResponse();
                response.Success = ManagerWrapper.InstantiateSource(sessionID, this.bMaster);
                return response;
            }

            /// <summary>
            /// With no Name given, DataMember uses the property name, so this travels as "bMaster";
            /// renaming the property changes the wire contract.
            /// </summary>
            [DataMember]
            public bool bMaster { get; set; }
        }
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class InstantiateSourceResponse : ResponseBase
        {
            /// <summary>
            /// Unlike most responses here, Success is an int, so clients must read it by this type
            /// rather than assume a bool.
            /// </summary>
            [DataMember]
            public int Success { get; set; }
        }

        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class RegisterClientRequest : RequestBase
        {

            /// <summary>
            /// Registers a client through ManagerWrapper.RegisterClient. The slave identifier goes
            /// in by ref and may come back changed, and a database id part comes back through an
            /// out parameter; both are returned next to the integer status.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                RegisterClientResponse response = new RegisterClientResponse();
                uint dbIdPart = 0;
                // A property cannot be passed as a ref argument in C#, so the identifier is copied
                // to a local first and the possibly updated local is copied back afterwards.
                string slaveIdenti = this.SlaveIdentifier;
                response.Success = ManagerWrapper.RegisterClient(
                    sessionID,
                    ref slaveIdenti,
                    this.HostIdentifier,
                    this.DatabaseIdentifier,
                    this.LogFileName,
                    this.Flags,
                    out dbIdPart);
                // Both outputs are copied into the response after the call, so the client sees the
                // values the callee left behind, not the ones it sent.
                response.DbIdPart = dbIdPart;
                response.SlaveIdentifier = slaveIdenti;
                return response;
            }



            [DataMember]
            public string SlaveIdentifier { get; set; }

            [DataMember]
            public string HostIdentifier { get; set; }

            [DataMember]
            public string DatabaseIdentifier { get; set; }

            [DataMember]
            public string LogFileName { get; set; }

            /// <summary>
            /// Passed straight through as an unsigned value; its bits are not inspected here.
            /// </summary>
            [DataMember]
            public uint Flags { get; set; }
        }

        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class RegisterClientResponse : ResponseBase
        {
            [DataMember]
            public int Success { get; set; }

            /// <summary>
            /// Filled from RegisterClient's out value; the client sends it back later as
            /// LogonClientRequest.DbIdPart.
            /// </summary>
            [DataMember]
            public uint DbIdPart { get; set; }

            /// <summary>
            /// Echoes the identifier after RegisterClient has had the chance to rewrite it through
            /// the ref parameter.
            /// </summary>
            [DataMember]
            public string SlaveIdentifier { get; set; }
        }


        // request class for IReplicationSource
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class LogonClientRequest : RequestBase
        {

            /// <summary>
            /// Logs a registered client on through ManagerWrapper.LogonClient. The call returns a
            /// bool success and two set identifiers through out parameters, one per direction going
            /// by the M2S and S2M suffixes.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                LogonClientResponse response = new LogonClientResponse();
                string Setid_M2S = "";
                string Setid_S2M = "";
                response.Success = ManagerWrapper.LogonClient(
                    sessionID,
                    this.SlaveIdentifier,
                    this.HostIdentifier,
                    this.DatabaseIdentifier,
                    this.LogFileName,
                    this.DbIdPart,
                    this.MandantNumber,
                    out Setid_M2S,
                    out Setid_S2M);
                // Both identifiers are copied whether or not the logon succeeded, so a client
                // should check Success before using them.
                response.SetId_M2S = Setid_M2S;
                response.SetId_S2M = Setid_S2M;
                return response;
                
            }


            [DataMember]
            public string SlaveIdentifier { get; set; }

            [DataMember]
            public string HostIdentifier { get; set; }

            [DataMember]
            public string DatabaseIdentifier { get; set; }

            [DataMember]
            public string LogFileName { get; set; }

            [DataMember]
            public uint DbIdPart { get; set; }

            /// <summary>
            /// Forwarded unchanged as the seventh argument; it is not validated here.
            /// </summary>
            [DataMember]
            public int MandantNumber { get; set; }
        }

        // response message of IReplicationSource.LogonClient
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class LogonClientResponse : ResponseBase
        {
            [DataMember]
            public string SetId_M2S { get; set; }

            [DataMember]
            public string SetId_S2M { get; set; }

            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.SelectEntityListHandle
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class SelectEntityListHandleRequest : RequestBase
        {

            /// <summary>
            /// Unlike most requests here, this one goes to SourceWrapper rather than
            /// ManagerWrapper. Its integer return value becomes the response Handle, and the out
            /// parameter becomes Count.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                SelectEntityListHandleResponse response = new SelectEntityListHandleResponse();
                int count = 0;
                response.Handle = SourceWrapper.SelectEntityListHandle(
                    sessionID,
                    this.Class,
                    this.Flags,
                    this.FilterPath,
                    out count);
                // The count comes only from the out parameter; the handle value itself is not
                // checked here before it is returned.
                response.Count = count;
                return response;
                
            }

            [DataMember]
            public string Class { get; set; }

            [DataMember]
            public int Flags { get; set; }

            [DataMember]
            public string FilterPath { get; set; }
        }

        // response message of IReplicationSource.SelectEntityListHandle
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class SelectEntityListHandleResponse : ResponseBase
        {
            [DataMember]
            public int Handle { get; set; }

            [DataMember]
            public int Count { get; set; }
        }


        // request message of IReplicationSource.ReadReplicationTimes
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class ReadReplicationTimesRequest : RequestBase
        {

            /// <summary>
            /// Reads a start and end time for the given TimeType and slave through
            /// ManagerWrapper.ReadReplicationTimes. Both times are returned by out parameters and
            /// copied into the response next to the success flag.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                ReadReplicationTimesResponse response = new ReadReplicationTimesResponse();
                DateTime StartTime = DateTime.MinValue;
                DateTime EndTime = DateTime.MaxValue;
                response.Success = ManagerWrapper.ReadReplicationTimes(
                    sessionID, 
                    this.TimeType,
                    this.SlaveId,
                    out StartTime, 
                    out EndTime);
                response.StartTime = StartTime;
                response.EndTime = EndTime;
                return response;
            }

            /// <summary>
            /// Typed as Int16, so it serializes as a short, while the other time requests in this
            /// file send Direction as an int.
            /// </summary>
            [DataMember]
            public Int16 TimeType { get; set; }

            [DataMember]
            public string SlaveId { get; set; }
        }

        // response message of IReplicationSource.ReadReplicationTimes
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class ReadReplicationTimesResponse : ResponseBase
        {
            /// <summary>
            /// DataContractSerializer writes DateTime together with its Kind, so a Local, Utc or
            /// Unspecified value read on the server reaches the client with the same kind.
            /// </summary>
            [DataMember]
            public DateTime StartTime { get; set; }

            [DataMember]
            public DateTime EndTime { get; set; }

            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.LogMessage
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class LogMessageRequest : RequestBase
        {

            /// <summary>
            /// Forwards a message and its numeric type to SourceWrapper.LogMessage and returns only
            /// the bool it reports.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                LogMessageResponse response = new LogMessageResponse();
                response.Success = SourceWrapper.LogMessage(
                    sessionID,
                    this.nType,
                    this.Message);
                return response;
            }

            [DataMember]
            public string Message { get; set; }

            /// <summary>
            /// Passed as the second argument, before Message, even though it is declared after
            /// Message here; member order has no bearing on the call.
            /// </summary>
            [DataMember]
            public int nType { get; set; }
        }

        // response message of IReplicationSource.LogMessage
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class LogMessageResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.GetReplicationDescriptorIdentifier
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetReplicationDescriptorIdentifierRequest : RequestBase
        {

            /// <summary>
            /// Returns only the descriptor identifier chosen by the two flags; the response has no
            /// separate success field.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                GetReplicationDescriptorIdentifierResponse response = new GetReplicationDescriptorIdentifierResponse();
                response.ReplicationDescriptorIdentifier = ManagerWrapper.GetReplicationDescriptorIdentifier(
                    sessionID,
                    this.IsSystem,
                    this.IsMasterToSlave);
                return response;
            }

            [DataMember]
            public bool IsSystem { get; set; }

            [DataMember]
            public bool IsMasterToSlave { get; set; }
        }

        // response message of IReplicationSource.GetReplicationDescriptorIdentifier
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetReplicationDescriptorIdentifierResponse : ResponseBase
        {
            [DataMember]
            public string ReplicationDescriptorIdentifier { get; set; }
        }


        // request message of IReplicationSource.DoProgressWizardDialogFct
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class DoProgressWizardDialogFctRequest : RequestBase
        {

            /// <summary>
            /// Forwards EventType, Flags and Text to SourceWrapper.DoProgressWizardDialogFct and
            /// returns its integer result unchanged.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                DoProgressWizardDialogFctResponse response = new DoProgressWizardDialogFctResponse();
                response.Result = SourceWrapper.DoProgressWizardDialogFct(
                    sessionID,
                    this.EventType,
                    this.Flags,
                    this.Text);
                return response;
            }

            [DataMember]
            public int EventType { get; set; }

            [DataMember]
            public int Flags { get; set; }

            [DataMember]
            public string Text { get; set; }
        }

        // response message of IReplicationSource.DoProgressWizardDialogFct
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class DoProgressWizardDialogFctResponse : ResponseBase
        {
            [DataMember]
            public int Result { get; set; }
        }


        // request message of IReplicationSource.InitProgressWizardDialog
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class InitProgressWizardDialogRequest : RequestBase
        {

            /// <summary>
            /// Calls SourceWrapper.InitProgressWizardDialog with Title, LogFileName and Flags.
            /// Without an explicit Order, DataContractSerializer writes data members
            /// alphabetically, so these go on the wire as Flags, LogFileName, Title whatever order
            /// they are declared in.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                InitProgressWizardDialogResponse response = new InitProgressWizardDialogResponse();
                response.Result = SourceWrapper.InitProgressWizardDialog(
                    sessionID,
                    this.Title,
                    this.LogFileName,
                    this.Flags);
                return response;
            }


            [DataMember]
            public int Flags { get; set; }

            [DataMember]
            public string Title { get; set; }

            [DataMember]
            public string LogFileName { get; set; }
        }

        // response message of IReplicationSource.InitProgressWizardDialog
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class InitProgressWizardDialogResponse : ResponseBase
        {
            [DataMember]
            public int Result { get; set; }
        }


        // request message of IReplicationSource.GetReplicationDescriptorAsXml
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetReplicationDescriptorAsXmlRequest : RequestBase
        {

            /// <summary>
            /// Fetches the descriptor named by Identifier as XML text through an out parameter,
            /// with the bool return kept separately in Result.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                GetReplicationDescriptorAsXmlResponse response = new GetReplicationDescriptorAsXmlResponse();
                string DescriptorXmlString = "";
                response.Result = SourceWrapper.GetReplicationDescriptorAsXml(
                    sessionID, 
                    this.Identifier,
                    out DescriptorXmlString);
                response.DescriptorXmlString = DescriptorXmlString;
                return response;
            }


            [DataMember]
            public string Identifier { get; set; }
        }

        // response message of IReplicationSource.GetReplicationDescriptorAsXml
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetReplicationDescriptorAsXmlResponse : ResponseBase
        {
            /// <summary>
            /// The XML is carried as a plain string, so it is escaped inside the message rather
            /// than nested as elements, and the client has to parse it itself.
            /// </summary>
            [DataMember]
            public string DescriptorXmlString { get; set; }

            [DataMember]
            public bool Result { get; set; }
        }


        // request message of IReplicationSource.RollbackReplication
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class RollbackReplicationRequest : RequestBase
        {

            /// <summary>
            /// Carries no data members, so the request body holds nothing and the session ID alone
            /// tells SourceWrapper.RollbackReplication which replication to roll back.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                RollbackReplicationResponse response = new RollbackReplicationResponse();
                response.Success = SourceWrapper.RollbackReplication(sessionID);
                return response;
            }
        }

        // response message of IReplicationSource.RollbackReplication
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class RollbackReplicationResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.CommitReplication
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class CommitReplicationRequest : RequestBase
        {

            /// <summary>
            /// Like RollbackReplicationRequest, this relies only on the session ID. It returns the
            /// bool from SourceWrapper.CommitReplication.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                CommitReplicationResponse response = new CommitReplicationResponse();
                response.Success = SourceWrapper.CommitReplication(sessionID);
                return response;
            }
        }

        // response message of IReplicationSource.CommitReplication
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class CommitReplicationResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.FindReplicationStartTime
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class FindReplicationStartTimeRequest : RequestBase
        {

            /// <summary>
            /// Forwards the start time, direction and slave id to
            /// ManagerWrapper.FindReplicationStartTime. Only the success flag comes back; no time
            /// is returned in the response.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                FindReplicationStartTimeResponse response = new FindReplicationStartTimeResponse();
                response.Success = ManagerWrapper.FindReplicationStartTime(
                    sessionID,
                    this.ReplicationStartTime,
                    this.Direction,
                    this.SlaveId);
                return response;
            }

            [DataMember]
            public DateTime ReplicationStartTime { get; set; }

            [DataMember]
            public int Direction { get; set; }

            [DataMember]
            public string SlaveId { get; set; }
        }

        // response message of IReplicationSource.FindReplicationStartTime
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class FindReplicationStartTimeResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.WriteReplicationTimes
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class WriteReplicationTimesRequest : RequestBase
        {

            /// <summary>
            /// Stores a start and end time for a direction and slave through
            /// ManagerWrapper.WriteReplicationTimes. The arguments go in the order start, end,
            /// direction, slave.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                WriteReplicationTimesResponse response = new WriteReplicationTimesResponse();
                response.Success = ManagerWrapper.WriteReplicationTimes(
                    sessionID, 
                    this.ReplicationStartTime,
                    this.ReplicationEndTime,
                    this.Direction,
                    this.SlaveId);
                return response;
            }


            [DataMember]
            public DateTime ReplicationStartTime { get; set; }

            [DataMember]
            public DateTime ReplicationEndTime { get; set; }

            [DataMember]
            public int Direction { get; set; }

            [DataMember]
            public string SlaveId { get; set; }
        }

        // response message of IReplicationSource.WriteReplicationTimes
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class WriteReplicationTimesResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.DeleteReplicationTime
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class DeleteReplicationTimeRequest : RequestBase
        {

            /// <summary>
            /// Removes one replication time, identified by time, direction and slave id, through
            /// ManagerWrapper.DeleteReplicationTime.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                DeleteReplicationTimeResponse response = new DeleteReplicationTimeResponse();
                response.Success = ManagerWrapper.DeleteReplicationTime(
                    sessionID,
                    this.ReplicationTime,
                    this.Direction,
                    this.SlaveId);
                return response;
            }


            [DataMember]
            public DateTime ReplicationTime { get; set; }

            [DataMember]
            public int Direction { get; set; }

            [DataMember]
            public string SlaveId { get; set; }
        }

        // response message of IReplicationSource.DeleteReplicationTime
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class DeleteReplicationTimeResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }
        }


        // request message of IReplicationSource.OpenSource
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class OpenSourceRequest : RequestBase
        {

            /// <summary>
            /// Opens the source for a time window and log level through ManagerWrapper.OpenSource.
            /// The database path and name come back through out parameters next to the success
            /// flag.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                OpenSourceResponse response = new OpenSourceResponse();
                string DbPath = "";
                string DbName = "";
                response.Success = ManagerWrapper.OpenSource(
                    sessionID,
                    this.ReplicationStartTime,
                    this.ReplicationEndTime,
                    this.LogLevel,
                    out DbPath,
                    out DbName);
                // Path and name are copied even when Success is false, so their contents then
                // depend entirely on what OpenSource assigned.
                response.DbPath = DbPath;
                response.DbName = DbName;
                return response;
            }


            [DataMember]
            public DateTime ReplicationStartTime { get; set; }

            [DataMember]
            public DateTime ReplicationEndTime { get; set; }

            [DataMember]
            public int LogLevel { get; set; }
        }

        // response message of IReplicationSource.OpenSource
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class OpenSourceResponse : ResponseBase
        {
            [DataMember]
            public bool Success { get; set; }

            [DataMember]
            public string DbName { get; set; }

            [DataMember]
            public string DbPath { get; set; }
        }


        // request message of IReplicationManager.GetLastError
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetLastErrorRequest : RequestBase
        {

            /// <summary>
            /// Reads the last error text for the session from ManagerWrapper.GetLastError.
            /// </summary>
            public override ResponseBase Execute(string sessionID)
            {
                GetLastErrorResponse response = new GetLastErrorResponse();
                response.LastError = ManagerWrapper.GetLastError(sessionID);
                // Success is set to true unconditionally, so it says only that the lookup ran;
                // whether an error occurred has to be judged from LastError.
                response.Success = true;
                return response;
            }
        }

        
        // response message of IReplicationManager.GetLastError
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetLastErrorResponse : ResponseBase
        {
            [DataMember]
            public string LastError { get; set; }

            [DataMember]
            public bool Success { get; set; }
        }


        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetAttributeDescriptorListRequest : RequestBase
        {

            public override ResponseBase Execute(string sessionID)
            {
                GetAttributeDescriptorListResponse response = new GetAttributeDescriptorListResponse();
                return response;
            }
            
            [DataMember]
            public int Flags { get; set; }
        }

        
        [DataContract(Namespace = "WeltaRo.Web.Replication")]
        public class GetAttributeDescriptorListResponse : ResponseBase
        {
            [DataMember]
            public AttributeDescriptorList AttributeDescriptors { get; set; }
        }


    } //Communication


//=====================================

    [DataContract]
    public class SystemFault
    {
        /// <summary>
        /// Backing store for Message; the constructor and the setter are the only writers.
        /// </summary>
        private string m_sMessage;

        /// <summary>
        /// Keeps only the exception's message, not its type, stack trace or inner exceptions, so
        /// that is all a client can learn from the fault. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public SystemFault(Exception ex)
        {
            m_sMessage = ex.Message;
        }

        [DataMember]
        public string Message
        {
            get { return m_sMessage; }
            // DataContractSerializer does not run constructors when deserializing, so on the
            // client this field is set only through the DataMember property.
            set { m_sMessage = value; }
        }
    } // SystemFault

    /// <summary>
    /// Decorates another IOperationInvoker and forwards every member to it. Only the synchronous
    /// Invoke adds behavior: it catches any exception and rethrows it as a
    /// FaultException&lt;SystemFault&gt;.
    /// </summary>
    class ReplicationFaultInvoker : System.ServiceModel.Dispatcher.IOperationInvoker
    {
        /// <summary>
        /// The invoker that was installed on the operation before this one; set once in the
        /// constructor.
        /// </summary>
        System.ServiceModel.Dispatcher.IOperationInvoker m_innerOperationInvoker;
        
        public ReplicationFaultInvoker(System.ServiceModel.Dispatcher.IOperationInvoker innerOperationInvoker)
        {
            this.m_innerOperationInvoker = innerOperationInvoker;
        }
        
        /// <summary>
        /// Delegated so the parameter array matches whatever the wrapped invoker expects.
        /// </summary>
        public object[] AllocateInputs()
        {
            return m_innerOperationInvoker.AllocateInputs();
        }

        /// <summary>
        /// Asynchronous begin calls pass straight through without the try/catch that Invoke adds.
        /// </summary>
        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return m_innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
        }

        /// <summary>
        /// Exceptions thrown while ending an asynchronous call are likewise not converted by this
        /// class.
        /// </summary>
        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return m_innerOperationInvoker.InvokeEnd(instance, out outputs, result);
        }

        /// <summary>
        /// Runs the wrapped operation and converts any exception, including a FaultException it
        /// throws, into a typed fault. WCF otherwise sends clients a generic fault without the
        /// exception message, unless exception detail is switched on.
        /// </summary>
        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            try
            {
                return this.m_innerOperationInvoker.Invoke(instance, inputs, out outputs);
            }
            catch (Exception ex)
            {
                // Both the detail object and the fault reason carry ex.Message, so a client can
                // read the text either from Detail.Message or from the fault's reason.
                throw new FaultException<SystemFault>(new SystemFault(ex), ex.Message);
            }

        }

        /// <summary>
        /// Reports the wrapped invoker's value, so WCF chooses between the sync and async paths
        /// just as it would without the wrapper.
        /// </summary>
        public bool IsSynchronous
        {
            get { return this.m_innerOperationInvoker.IsSynchronous; }
        }
    } // class ReplicationFaultInvoker


    /// <summary>
    /// As an attribute that implements IOperationBehavior, it is picked up by WCF when placed on an
    /// operation, and it acts only on the service side. The client-side, validation and binding
    /// hooks are left empty.
    /// </summary>
    public class ReplicationFaultBehavior : Attribute, System.ServiceModel.Description.IOperationBehavior
    {

        #region IOperationBehavior Members

        public void ApplyClientBehavior(System.ServiceModel.Description.OperationDescription operationDescription, System.ServiceModel.Dispatcher.ClientOperation clientOperation)
        {
            
        }

        /// <summary>
        /// Replaces the operation's invoker with a wrapper around the one already there. Any
        /// behavior applied after this one that also replaces the invoker will wrap outside it.
        /// </summary>
        public void ApplyDispatchBehavior(System.ServiceModel.Description.OperationDescription operationDescription, System.ServiceModel.Dispatcher.DispatchOperation dispatchOperation)
        {
            // The current invoker is read before the assignment, so the wrapper holds the previous
            // invoker and does not reference itself.
            dispatchOperation.Invoker = new ReplicationFaultInvoker(dispatchOperation.Invoker);
        }

        /// <summary>
        /// No checks are made, so applying this behavior to any operation description is accepted.
        /// </summary>
        public void Validate(System.ServiceModel.Description.OperationDescription operationDescription)
        {
            
        }

        /// <summary>
        /// Adds nothing to the binding parameters; wrapping the invoker is the only effect this
        /// behavior has.
        /// </summary>
        public void AddBindingParameters(System.ServiceModel.Description.OperationDescription operationDescription, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
            
        }

        #endregion
    }
} //namespace WeltaRo.Web.Replication
