using System;
using System.Windows.Forms;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.PageDesigner
{
    /// <summary>
    /// Starts the page designer: "SolroFenDesignerPageDesigner [FM|MDD|None] [class]"; what is not given
    /// comes from the settings PitDesigner.DesignType and PitDesigner.EntityClass.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string type = args.Length > 0 ? args[0] : Convert.ToString(PropertyService.Get("PitDesigner.DesignType"));
            string className = args.Length > 1 ? args[1] : Convert.ToString(PropertyService.Get("PitDesigner.EntityClass"));
            Application.EnableVisualStyles();
            Application.Run(new PageDesigner((DesignType)Enum.Parse(typeof(DesignType), type, true), className));
        }
    }
}
