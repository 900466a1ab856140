/*
 * Holds a managed copy of one filter parameter definition, filled once from a native descriptor by
 * Init and then exposed through read-only properties. The DataMember names are the member names
 * used in data contract serialization, so changing a Name value changes the serialized form. Flags
 * is a bit mask that GetFlag and SetFlag read and change using the DATATYPEVALUE bits.
 * FilterParameterDescriptorList groups descriptors under one filter class name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SolroFen.Model.Filter
{
    [DataContract]
    public partial class FilterParameterDescriptor
    {
        #region Enumeration
        /// <summary>
        /// Each member is a separate bit, so several can be set at once in m_nFlags; for example,
        /// 0x05 means eNeedValue and eActive.
        /// </summary>
        public enum DATATYPEVALUE
        {
            eNeedValue = 0x00000001,
            eOptional = 0x00000002,
            eActive = 0x00000004,
            eDefaultActive = 0x00000008,
            eInactiveWhenNull = 0x00000010,
            eDontRememberDefaultValue = 0x00000020
        }

        public enum DEFAULTVALUETYPE
        {
            eNone = 0,
            eFormulaCalculated = 1,
            eLastValue = 2,
            eFix = 3
        }
        #endregion


        #region Data Members
        [DataMember(Name = "Name")]
        internal string m_sName;
        [DataMember(Name = "Helptext")]
        internal string m_sHelptext;
        [DataMember(Name = "Prompt")]
        internal string m_sPrompt;
        [DataMember(Name = "Description")]
        internal string m_sDescription;
        [DataMember(Name = "GroupName")]
        internal string m_sGroupName;
        [DataMember(Name = "DefaultValue")]
        internal object m_oDefaultValue;
        [DataMember(Name = "DefaultValueType")]
        internal DEFAULTVALUETYPE m_eDefaultValueType;
        [DataMember(Name = "Flags")]
        internal int m_nFlags;
        [DataMember(Name = "Semantic")]
        internal string m_sSemantic;
        [DataMember(Name = "AttributeDescriptor")]
        internal SolroFen.Model.Metadata.AttributeDescriptor m_AttributeDescriptor;
        #endregion


        #region Public Members
        public string Name { get { return m_sName; } }
        public string Helptext { get { return m_sHelptext; } }
        public string Prompt { get { return m_sPrompt; } }
        public string Description { get { return m_sDescription; } }
        public string GroupName { get { return m_sGroupName; } }
        public object DefaultValue { get { return m_oDefaultValue; } }
        public DEFAULTVALUETYPE DefaultValueType { get { return m_eDefaultValueType; } }
        public int Flags { get { return m_nFlags; } }
        public string Semantic { get { return m_sSemantic; } }
        public SolroFen.Model.Metadata.AttributeDescriptor AttributeDescriptor { get { return m_AttributeDescriptor; } }


        [return : MarshalAs(UnmanagedType.U1)]
        public bool GetFlag(DATATYPEVALUE flag)
        {
            // True when any bit of flag is set. With m_nFlags 0x05, eActive (0x04) gives true and
            // eOptional (0x02) gives false.
            bool bRet = ((m_nFlags & (int)flag) == 0) ? false : true;

            return bRet;
        }

        internal void SetFlag(DATATYPEVALUE flag, [MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            // Sets or clears only the given bit and leaves the others; SetFlag(eActive, false) on
            // 0x05 leaves 0x01.
            if (bSet == true) m_nFlags |= (int)flag;
            else m_nFlags &= ~((int)flag);
        }
        #endregion


        #region Constructor & Destructor




        internal unsafe FilterParameterDescriptor(SolroFen.Internal.Native.FilterParameterDescriptor* nativeDescriptor)
        {
            Init(nativeDescriptor);
        }
        /// <summary>
        /// Leaves every field at its default, so the strings and DefaultValue are null and Flags is
        /// 0. Data contract deserialization does not run constructors either, so received objects
        /// get their fields only from the serialized data.
        /// </summary>
        internal FilterParameterDescriptor()
        {
        }

        #endregion


        #region Set and Get
        private unsafe void Init(SolroFen.Internal.Native.FilterParameterDescriptor* nativeDescriptor)
        {

            // Each string is built with new string, which copies the characters up to the first
            // null, so the managed values do not refer to the native buffer.
            m_sName = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->csName))));
            m_sHelptext = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->csHelptext))));
            m_sPrompt = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->csPrompt))));
            m_sDescription = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->csDescription))));
            m_sGroupName = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->csGroup))));
            m_eDefaultValueType = (DEFAULTVALUETYPE)nativeDescriptor->eDefaultValueType;
            m_nFlags = nativeDescriptor->nFlags;
            m_sSemantic = new string(FM.SyvoVio.m_ptrToWChar((NativeStrings.NativeChar2*)(&(nativeDescriptor->sSemantic))));
            m_AttributeDescriptor = new SolroFen.Model.Metadata.AttributeDescriptor(&(nativeDescriptor->attrDescr));
            // The default value goes through Variant.FromNative, and only its ManagedValue is
            // kept.
            m_oDefaultValue = Internal.Model.Variant.FromNative(&(nativeDescriptor->defaultValue)).ManagedValue;
        }

        private void Init()
        {
            m_eDefaultValueType = DEFAULTVALUETYPE.eNone;
            m_nFlags = 0;
        }
        #endregion


        #region I/O Methoden
        #endregion


        #region Funktionen
        #endregion
    }


    [System.Reflection.DefaultMember("Item")]
    public class FilterParameterDescriptorList : List<FilterParameterDescriptor>
    {
        #region DataMember
        /// <summary>
        /// Set by whoever fills the list; the list class itself never reads it.
        /// </summary>
        public string FilterClassname;
        #endregion
    }
}
