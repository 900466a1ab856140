/*
 * Holds the metadata for one entity class: its class name, singular and plural display names,
 * attribute descriptors, base class names, root name and a flags bit-field. An instance is created
 * either empty or from a pointer to a native descriptor, whose names and flags are copied into
 * managed fields. The fields are data-contract members under the given names, and read-only
 * properties expose them. GetFlag and SetFlag test and change single bits of the flags value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SolroFen.Model.Metadata
{
    [DataContract]
    public partial class EntityDescriptor
    {
        #region Enumeration
        /// <summary>
        /// Bit values that are combined in the Flags integer, so 0x301 means instanceable with read
        /// and write privilege.
        /// </summary>
        public enum FLAGVALUE
        {
            Instanceable = 0x00000001,

            MandantSpecific = 0x00000002,
            HasReadPrivilege = 0x00000100,
            HasWritePrivilege = 0x00000200,
            HasCreatePrivilege = 0x00000400
        }
        #endregion

        #region Data Members
        [DataMember(Name = "Classname")]
        internal string m_sClassname;
        [DataMember(Name = "Printname")]
        internal string m_sPrintname;
        [DataMember(Name = "PluralPrintname")]
        internal string m_sPluralPrintname;
        [DataMember(Name = "AttributeDescriptors")]
        internal AttributeDescriptorList m_arrAttributeDescriptors;
        [DataMember(Name = "BaseClassnames")]
        internal StringList m_arrBaseClassnames;
        [DataMember(Name = "Rootname")]
        internal string m_sRootname;
        [DataMember(Name = "Flags")]
        internal int m_nFlags;
        #endregion


        #region Public Members
        public string Classname { get { return m_sClassname; } }
        public string Printname { get { return m_sPrintname; } }
        public string PluralPrintname { get { return m_sPluralPrintname; } }
        public AttributeDescriptorList AttributeDescriptors { get { return m_arrAttributeDescriptors; } }
        public StringList BaseClassnames { get { return m_arrBaseClassnames; } }
        public string Rootname { get { return m_sRootname; } }
        public int Flags { get { return m_nFlags; } }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetFlag(FLAGVALUE flag)
        {
            // A nonzero AND means the bit is set: with flags 0x301 and HasWritePrivilege (0x200),
            // the AND is 0x200 and the result is true.
            byte b = ((m_nFlags & (int)flag) == 0) ? (byte)0 : (byte)1;

            return (b != (byte)0);
        }

        internal void SetFlag(FLAGVALUE flag, [MarshalAs(UnmanagedType.U1 ) ] bool bSet)
        {
            // Setting ORs the bit in, and clearing ANDs with its complement, so clearing
            // HasWritePrivilege on 0x301 leaves 0x101 with the other bits unchanged.
            if (bSet == true) m_nFlags |= (int)flag; 
            else m_nFlags &= ~((int)flag);
        }
        #endregion


        #region Constructor & Destructor

        internal unsafe EntityDescriptor(Internal.Native.EntityDescriptor* nativeDescriptor)
        {
            // Both lists are created before Init runs, and Init does not fill them, so they start
            // empty. Rootname is also left unset.
            this.m_arrAttributeDescriptors = new AttributeDescriptorList();
            this.m_arrBaseClassnames = new StringList();

            this.Init(nativeDescriptor);
        }
        internal EntityDescriptor()
        {
            this.m_arrAttributeDescriptors = new AttributeDescriptorList();
            this.m_arrBaseClassnames = new StringList();
        }

        #endregion


        #region Set and Get
        private unsafe void Init(Internal.Native.EntityDescriptor* nativeDescriptor)
        {
            // Takes the address of each native name field, casts it to a NativeChar2 pointer and
            // builds a managed string from what m_ptrToWChar returns.
            m_sClassname = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->m_csClassname))));
            m_sPrintname = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->m_csPrintname))));
            m_sPluralPrintname = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->m_csPluralPrintname))));
            m_nFlags = nativeDescriptor->m_nFlags;
        }
        #endregion


        #region I/O Methoden
        #endregion


        #region Funktionen
        #endregion
    }
}
