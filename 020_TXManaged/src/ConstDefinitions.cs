/*
 * Command ids of the ribbon's Insert tab, the same ids as in the ribbon markup.
 */
namespace TXManaged.ConstDefinitions
{
    /// <summary>
    /// The underlying type is uint, so each member casts directly to an unsigned ribbon command id.
    /// </summary>
    public enum Commands : uint
    {
        /// <summary>
        /// The tab is 2000, groups run 2001 to 2008, and buttons, galleries and toggles start at
        /// 2020.
        /// </summary>
        cmdTabInsert = 2000,
        cmdGrpPages = 2001,
        cmdGrpTables = 2002,
        cmdGrpIllustrations = 2003,
        cmdGrpLinks = 2004,
        cmdGrpHeaderFooter = 2005,
        cmdGrpText = 2006,
        cmdGrpSymbols = 2007,
        cmdGrpToc = 2008,
        cmdBtnBlankPage = 2020,
        cmdBtnPageBreak = 2021,
        cmdBtnInsertTable = 2022,
        cmdBtnInsertImage = 2023,
        cmdDrpDwnGlryHyperlink = 2024,
        cmdBtnInsertHyperlink = 2025,
        cmdBtnEditHyperlink = 2026,
        cmdBtnBookmark = 2027,
        cmdBtnInsertBookmark = 2028,
        cmdBtnEditBookmark = 2029,
        cmdTglBtnShowBookmarkMarkers = 2030,
        cmdBtnHeader = 2031,
        cmdBtnEditHeader = 2032,
        cmdBtnRemoveHeader = 2033,
        cmdBtnFooter = 2034,
        cmdBtnEditFooter = 2035,
        cmdBtnRemoveFooter = 2036,
        cmdBtnTextFrame = 2037,
        cmdBtnInsertTextFrame = 2038,
        cmdTglBtnShowTextFrameMarkerLines = 2039,
        cmdBtnInsertFile = 2040,
        cmdDrpDwnGlrySymbol = 2041,
        /// <summary>
        /// Values are not consecutive, for example 2041 then 2043, or 2061 then 2071. Each must
        /// keep its markup id, so gaps are never closed by renumbering.
        /// </summary>
        cmdBtnDeleteBookmark = 2043,
        cmdBtnInsertPageNum = 2056,
        cmdBtnInsertPgNumInsert = 2057,
        cmdBtnInsertPgNumRemove = 2059,
        cmdBtnInsertPgNumTotalPages = 2060,
        cmdBtnInsertImagePlaceholder = 2061,
        cmdDrpDwnGlryShapes = 2071,
        cmdBtnInsertDrawingCanvas = 2072,
        cmdTglBtnShowDrawingMarkerLines = 2073,
        cmdBtnSymbolMore = 2078,
        cmdBtnInsertToc = 2079
    }
}
