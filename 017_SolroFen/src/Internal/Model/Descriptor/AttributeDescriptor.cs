/*
 * Wraps one native attribute descriptor, reached through the m_pNative pointer inherited from the
 * factory base, and exposes its semantic code and its owning and foreign entity descriptors. Each
 * property reads the native object again on every get, so nothing is cached in this class. The
 * entity properties pass native results through EntityDescriptorFactory.GetObject. That call
 * returns null for a null pointer, and otherwise the one pooled wrapper kept for that pointer.
 * Semantic maps native semantic codes to names, and Type turns the current code into its name.
 */
using System;
using System.ComponentModel;
using SolroFen.Internal.Model.Interfaces;

namespace SolroFen.Internal.Model.Descriptor
{
    [Serializable]
    public partial class AttributeDescriptor : AttributeDescriptorFactory, Interfaces.IAttributeDescriptor
    {
        #region Enumerations
        /// <summary>
        /// Values 0 to 79 are native semantic codes, each used exactly once though not listed in
        /// numeric order. The member name is what Type returns, so renaming a member changes the
        /// string that callers see.
        /// </summary>
        public enum Semantic
        {
            eUnknown = 0,
            eVoid = 1,
            eString = 2,
            eUnit = 16,
            eFile = 17,
            eId = 18,
            eType = 26,
            eInteger = 3,
            eFloat = 4,
            eDateTime_YMDhms = 5,
            eDateTime_YMDhm = 6,
            eDateTime_YMD = 7,
            eDateTime_YM = 8,
            eDateTime_MDhms = 10,
            eDateTime_MDhm = 11,
            eDateTime_MD = 9,
            eDateTime_hms = 12,
            eDateTime_hm = 13,
            eEntity = 14,
            eEntityList = 15,
            eHirachykey = 19,
            eHirachyentitylist = 20,
            eClassname = 21,
            eCreatedByUser = 22,
            eCreatedAtTime = 23,
            eLastModifiedByUser = 24,
            eLastModifiedAtTime = 25,
            eTypeReference = 27,
            eMandant = 28,
            eTimestamp = 29,
            eAuto = 30,
            eAutoEdit = 31,
            eMandantList = 32,
            eUsergroupList = 33,
            ePrivilege = 34,
            eMetadata = 35,
            eDisplayName = 36,
            eInfoText = 37,
            eBoolean = 38,
            eRichText = 39,
            eInternationalString = 40,
            eRedundantString = 41,
            eLocaleString = 42,
            eDisplayColor = 43,
            eBlob = 44,
            eClob = 45,
            eDeletedFlag = 46,
            eHistoryDateFrom = 47,
            eHistoryDateTo = 48,
            eReferenceToHistorySource = 49,
            eHistoryObjectId = 50,
            eWeakReference = 51,
            eVoidReference = 52,
            eActivatePrivilegeFlag = 53,
            ePoly = 54,
            eIntegerInString = 55,
            eFloatInString = 56,
            eCurrencySet_TCS = 57,
            eCurrencySet_TC = 58,
            eDisplayCurrencyAmount = 59,
            eDisplayCurrencyCode = 60,
            eSystemCurrencyAmount = 61,
            eSystemCurrencyCode = 62,
            eSystemCurrencyRate = 63,
            eContextCurrencyAmount = 64,
            eContextCurrencyCode = 65,
            eContextCurrencyRate = 66,
            eTransactionCurrencyAmount = 67,
            eTransactionCurrencyCode = 68,
            eUnusedDecimal = 69,
            eTypedVoidReference = 70,
            eCurrencySet_TCC = 71,
            eContextCurrency2Amount = 72,
            eContextCurrency2Code = 73,
            eContextCurrency2Rate = 74,
            eDateTime_Y = 75,
            eSlaveLastModifiedAtTime = 76,
            eSlaveCreatedAtTime = 77,
            eLastModifiedBySlave = 78,
            eCreatedBySlave = 79,
            // The names the form designer (018) uses, with values of their own (a value with two names
            // would print as either)
            Reference = 100, ReferenceList, Class, NumberCount, Float, Date, Start,
            /// <summary>
            /// Members without an explicit value count on from the one before, so Start is 106,
            /// SIMPLE_ATTRIBUTE is 107, SIMPLE_CHECKBOX is 108 and so on. Inserting or removing a
            /// name in this run shifts the value of every name after it.
            /// </summary>
            SIMPLE_ATTRIBUTE, SIMPLE_CHECKBOX, SIMPLE_COMPOSIT, SIMPLE_CURRENCY, SIMPLE_DATE, SIMPLE_DATETIME,
            SIMPLE_DECIMAL, SIMPLE_DOUBLE, SIMPLE_EDIT, SIMPLE_FILE, SIMPLE_HTML, SIMPLE_HYPERLINK, SIMPLE_INTEGER,
            SIMPLE_LANGEDIT, SIMPLE_LIST, SIMPLE_METAATTRIBUTE, SIMPLE_OPTION, SIMPLE_PASSWORD, SIMPLE_TIME,
            COMPLEX_CHECKBOXLIST, COMPLEX_CODEDLISTVALUE, COMPLEX_COMPOSIT, COMPLEX_COMPOSITLIST, COMPLEX_ENTITYREF,
            COMPLEX_ENTITYREF_LOCAL, COMPLEX_ENTITYREF_UNIDIRECTIONAL, COMPLEX_ENTITYREFLIST,
            COMPLEX_ENTITYREFLIST_BIDIRECTIONAL, COMPLEX_ENTITYREFLIST_LOCAL, COMPLEX_ENTITYTYPE, COMPLEX_FILE,
            COMPLEX_GENERICREF, COMPLEX_GENERICREFLIST, COMPLEX_GENERICTYPE, COMPLEX_HYPERLINK, COMPLEX_LANGEDIT,
            COMPLEX_OPTION, COMPLEX_REFERENCELIST, COMPLEX_RENDERINGELEMENTREF, COMPLEX_RENDERINGELEMENTREFLIST,
            COMPLEX_RENDERINGELEMENTTYPE, COMPLEX_RENDERINGELEMENTTYPELIST
        }


        public enum Storage
        {
            eUnknownStorage = -1,
            eEED = 0,
            eEEDString = 1,
            eAttribute = 2
        }
        #endregion



        #region Construktor & Destruktor
        /// <summary>
        /// Constructor of AttributeDescriptor.
        /// </summary>
        public AttributeDescriptor()
        {
        }
        #endregion


        #region Funktions

        /// <summary>
        /// Returns Name so that lists and property grids that call ToString show the descriptor's
        /// name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion


        #region IAttributeDescriptor Member

        /// <summary>
        /// A virtual string get-only property. 
        /// The Semantic of the attribute descriptor, 
        /// the type of the attribute.
        /// </summary>
        public virtual string Type
        {
            get 
            {
                // Enum.ToString yields the member name, for example eInteger for code 3. A native
                // code with no member here, such as 80, comes back as its digits, "80".
                return ((SolroFen.Internal.Model.Descriptor.AttributeDescriptor.Semantic)SemanticProp).ToString();
            }
        }

        /// <summary>
        /// A virtual unsigned integer property. The semantic of the attribute.
        /// </summary>
        [Description("Die Semantik des AttributeDescriptors")]
        [DisplayName("Semantik")]
        [Category("Fabrikam")]
        public unsafe AttributeDescriptor.Semantic SemanticProp
        {
            get
            {
                // The native code is cast without a range check, so a value the enum does not name
                // still gets through and only shows up as a number in Type.
                return (Semantic)base.m_pNative->getSemantic();
            }
        }

        /// <summary>
        /// A virtual subclassed EntityDescriptor property, 
        /// the EntityDescriptor of the attribute.
        /// </summary>
        public virtual unsafe IEntityDescriptor EntityDesc
        {
            get 
            {
                // Looks up the wrapper again on each get. A null native result gives null;
                // otherwise equal pointers give the same pooled EntityDescriptor.
                return EntityDescriptorFactory.GetObject(base.m_pNative->getEntityNumber());
            }
        }

        /// <summary>
        /// A virtual subclassed EntityDescriptor property, the EntityDescriptor
        /// of the foreign attribute of the attribute.
        /// </summary>
        public virtual unsafe IEntityDescriptor ForeignEntityDesc
        {
            get 
            {
                // Same lookup as EntityDesc, but for the entity of the foreign attribute; expect
                // null when the native side yields none.
                return EntityDescriptorFactory.GetObject(base.m_pNative->getForeignEntityNumber());
            }
        }
        #endregion
    }
}
