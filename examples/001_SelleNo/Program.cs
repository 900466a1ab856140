using System;
using System.IO;
using System.Windows.Forms;
using SelleNo;

namespace SelleNoHost
{
    static class Program
    {
        /// <summary>
        /// SelleNoHost [--xml] [description.xml] [user folder]: shows the planning board (from the file,
        /// or with --xml from its text), the layout kept in the user folder.
        /// SelleNoHost --image out.png | --html out.html [description.xml]: writes the board as a picture or page.
        /// SelleNoHost --config description.xml: opens the configuration editor.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string mode = args.Length > 0 && args[0].StartsWith("--") ? args[0] : "";
            int first = mode == "" ? 0 : (mode == "--image" || mode == "--html" ? 2 : 1);
            string description = args.Length > first ? Path.GetFullPath(args[first]) : Path.Combine(dataDir, "planningboard.xml");
            string userDir = args.Length > first + 1 ? args[first + 1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SelleNoHost");
            Directory.CreateDirectory(userDir);

            if (mode == "--config")
            {
                solroFen_ConfigurationFormLoader.LoadConfigurationForm(description);
                return 0;
            }

            PlanningBoardHost host = new PlanningBoardHost(Path.Combine(dataDir, "resources.txt"));
            if (!host.Open(description, userDir, mode == "--xml"))
            {
                Console.Error.WriteLine("the description could not be read: " + description);
                return 1;
            }
            if (mode == "--image")
                host.Handler.ExportToImage(args[1], "PNG");
            else if (mode == "--html")
                new SolroFenExporter().PrintAsHtml(host.Handler.MainForm.GetGridControl(), args[1]);
            else
                host.Handler.ShowForm();
            return 0;
        }
    }
}
