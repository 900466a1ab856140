/*
 * Operations that IsSupportedByAdapter can be asked about; eError is -1, the rest run 1 to 9.
 */
namespace DMSAdapter
{
    public enum SUPPORTEDFUNCTION
    {
        eError = -1,
        eSync = 1 ,
        eMetaSearch = 2,
        eFullTextSearch = 3,
        eInit = 4, 
        eMeta=5, 
        eCheckIn = 6,
        eCheckOut = 7,
        eUpdate = 8,
        eRemove=9
    }
}
