/*
 * Wraps a native unit record and exposes its print name, its label and the units it converts to.
 * LoadAll and ClearAll act on the whole native unit table through static calls, whichever instance
 * they are called on.
 */
using System.Collections.Generic;

namespace SolroFen.Internal.Model.Descriptor
{
    public class UnitBase : UnitBaseFactory
    {
        #region Data Member
        protected string s_csDefaultUnit;
        #endregion


        #region Funktions

        public void LoadAll()
        {
            CSolroFen_UnitBase.LoadAll();
        }
        public void ClearAll()
        {
            CSolroFen_UnitBase.ClearAll();
        }
        #endregion


        #region Properties

        public unsafe string PrintName
        {
            get { return PFM.ToString(&m_pNative->csPrintname); }
        }

        public unsafe string Label
        {
            get { return PFM.ToString(&m_pNative->csLabel); }
        }

        /// <summary>The units this one converts to: those of the same base unit, itself included.</summary>
        public unsafe List<UnitBase> ConvertableUnits
        {
            get
            {
                List<UnitBase> units = new List<UnitBase>();
                string sBase = PFM.ToString(&m_pNative->csBaseUnitName);
                // GetCount is called on each pass, and every matching unit is wrapped through the
                // pooled GetObject. For example, with units m, cm and kg whose base names are m, m
                // and kg, asking cm gives m and cm, in native table order.
                for (int i = 0; i < CSolroFen_UnitBase.GetCount(); i++)
                {
                    CSolroFen_UnitBase* p = CSolroFen_UnitBase.GetAt(i);
                    if (PFM.ToString(&p->csBaseUnitName) == sBase)
                        units.Add(GetObject(p));
                }
                return units;
            }
        }
        #endregion
    }
}
