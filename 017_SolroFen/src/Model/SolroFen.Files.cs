/*
 * Builds file paths inside the kernel file tree. FileSystem cannot be instantiated and offers a
 * single static method. That method turns the Area and Section enum names into folder names by
 * trimming their leading 'e', then appends the optional subsection and file name.
 */
namespace SolroFen.Model
{
  public class FileSystem
  {
    /// <summary>
    /// eFirstArea and eLastArea alias 1 and 4 to bound the real areas, and Project aliases
    /// eProject. eUnknownArea (0) lies outside that range.
    /// </summary>
    public enum Area
    {
      eUnknownArea    = 0,
      eUser           = 1,
      eAdministration = 2,
      eSystem         = 3,
      eProject        = 4,
      eFirstArea      = 1,
      eLastArea       = 4,
      Project         = eProject
    }

    /// <summary>
    /// eFirstSection and eLastSection bound the numbered sections 0 to 19. Templates (20) lies
    /// outside that range.
    /// </summary>
    public enum Section
    {
      eBinFiles         = 0,
      eImageFiles       = 1,
      eConfigFiles      = 2,
      eEtcFiles         = 3,
      eDatabaseFiles    = 4,
      eReportFiles      = 5,
      eFilterFiles      = 6,
      eCrystalReportFiles = 7,
      eRecoveryFiles    = 8,
      eExportFiles      = 9,
      eInterfaceFiles   = 10,
      eDocTemplateFiles = 11,
      eTempFiles        = 12,
      eColoringFiles    = 13,
      eLicenceFiles     = 14,
      eCacheFiles       = 15,
      eLayoutFiles      = 16,
      eLogFiles         = 17,
      eCadFiles         = 18,
      eSystemFiles      = 19,
      eFirstSection     = 0,
      eLastSection      = 19,
      Templates         = 20
    }

    /// <summary>
    /// A private constructor keeps the type static-only.
    /// </summary>
    private FileSystem()
    {
    }

    /// <summary>
    /// The path of a file in an area and section of the kernel's file system:
    /// root\Area\Section\SubSection\FileName (empty parts are left out).
    /// </summary>
    public static string ConstructPath(Area area, Section section, string sSubSection, string sFileName)
    {
      // TrimStart('e') strips only lowercase leading e's. For example, eUser with eEtcFiles gives
      // root\User\EtcFiles, and a subsection "a" plus file "b.txt" then yields
      // root\User\EtcFiles\a\b.txt.
      string sPath = System.IO.Path.Combine(CSolroFen.GetFileRoot(), area.ToString().TrimStart('e'), section.ToString().TrimStart('e'));
      if (!string.IsNullOrEmpty(sSubSection))
        sPath = System.IO.Path.Combine(sPath, sSubSection);
      if (!string.IsNullOrEmpty(sFileName))
        sPath = System.IO.Path.Combine(sPath, sFileName);
      return sPath;
    }
  }
}
