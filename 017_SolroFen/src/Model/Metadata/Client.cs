/*
 * Models clients and client groups as data contracts, built once from native structures and then
 * read through getter-only properties. A Client copies its name, comment and number from a native
 * client. A ClientGroup holds a list of clients and a list of nested client groups, so groups can
 * form a tree. ClientList and ClientGroupList are plain List types with array and capacity
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolroFen.Model.Metadata
{
    [DataContract]
    public partial class Client
    {

        #region Data Members
        [DataMember(Name = "Number")]
        internal int m_nNumber;
        [DataMember(Name = "Name")]
        internal string m_sName;
        [DataMember(Name = "Comment")]
        internal string m_sComment;
        #endregion


        #region Public Members
        public int Number { get { return m_nNumber; } }
        public string Name { get { return m_sName; } }
        public string Comment { get { return m_sComment; } }
        #endregion


        #region Constructor & Destructor

        /// <summary>
        /// Name and comment are copied with new string up to the first null character, so the
        /// client does not depend on the native buffer afterwards.
        /// </summary>
        internal unsafe Client( Internal.Native.Client* nativeClient )
        {
            m_sName = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeClient->csName))));
            m_sComment = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeClient->csComment))));
            m_nNumber = nativeClient->nNumber;
        }

        internal Client()
        {
        }

        #endregion


        #region Set and Get
        private unsafe void Init(Internal.Native.Client* nativeClient)
        {
            m_sName = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeClient->csName))));
            m_sComment = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeClient->csComment))));
            m_nNumber = nativeClient->nNumber;
        }
        #endregion


        #region I/O Methoden
        #endregion


        #region Funktionen
        #endregion
    }


    /// <summary>
    /// DefaultMember("Item") names the list indexer as the type's default member for callers that
    /// use reflection.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.SerializableAttribute()]
    public class ClientList : List<Client>
    {
        #region Construktor
        /// <summary>
        /// Copies the array's elements into the new list; a null array makes the List constructor
        /// throw ArgumentNullException.
        /// </summary>
        public ClientList(Client[] arr)
            : base(arr)
        {
        }

        /// <summary>
        /// nSize is only the starting capacity: new ClientList(10) has Count 0.
        /// </summary>
        public ClientList(int nSize)
            : base(nSize)
        {
        }

        public ClientList()
        {
        }
        #endregion
    }


    [DataContract]
    public partial class ClientGroup
    {
        #region Data Members
        [DataMember(Name = "Name")]
        internal string m_sName;
        [DataMember(Name = "Printname")]
        internal string m_sPrintname;
        [DataMember(Name = "Clients")]
        internal ClientList m_arrClients;
        [DataMember(Name = "ClientGroups")]
        internal ClientGroupList m_arrClientGroups;
        #endregion


        #region Public Members
        public string Name { get { return m_sName; } }
        public string Printname { get { return m_sPrintname; } }
        public ClientList Clients { get { return m_arrClients; } }
        public ClientGroupList ClientGroups { get { return m_arrClientGroups; } }
        #endregion


        #region Constructor & Destructor
        /// <summary>
        /// Both lists are created before Init, so they are non-null while the native data is read.
        /// </summary>
        internal unsafe ClientGroup(Internal.Native.ClientGroup* nativeClientGroup)
        {
            this.m_arrClients = new ClientList();
            this.m_arrClientGroups = new ClientGroupList();

            this.Init(nativeClientGroup);
        }
        /// <summary>
        /// Also creates empty lists. Objects made by the data contract serializer skip this
        /// constructor, so their lists are null when the member is absent.
        /// </summary>
        internal ClientGroup()
        {
            this.m_arrClients = new ClientList();
            this.m_arrClientGroups = new ClientGroupList();
        }
        #endregion

    }


    [System.Reflection.DefaultMember("Item")]
    [System.SerializableAttribute()]
    public class ClientGroupList : List<ClientGroup>
    {
        #region Construktor
        public ClientGroupList(ClientGroup[] arr)
            : base(arr)
        {
        }

        public ClientGroupList(int nSize)
            : base(nSize)
        {
        }

        public ClientGroupList()
        {
        }

        #endregion

    }
}
