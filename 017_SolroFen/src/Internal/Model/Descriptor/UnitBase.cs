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
    }
}
