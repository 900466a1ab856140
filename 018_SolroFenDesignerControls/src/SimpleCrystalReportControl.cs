/*
 * List-style designer control for the SimpleCrystalReport type. It reuses the CrystalReport
 * description key and the CrystalReportControl toolbox bitmap. Its verification additions match
 * that control: ComplexAttribute and Unit with false in None and FM modes, and nothing in MDD
 * mode.
 */
using System;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    using SolroFen.Internal.Frontend.Interfaces;
    using System.Windows.Forms;
    using System.Drawing;
    [SRDescription("SRCrystalReportControlDesc")]
    [ToolboxBitmap(typeof(CrystalReportControl), "Icons.CrystalReport.bmp")]
    internal class SimpleCrystalReportControl : BaseListControl
    {
        #region Initialisierung
        public SimpleCrystalReportControl()
        {
            this.Type = IControlDescriptor.Type.SimpleCrystalReport;
        }
        #endregion

        #region public override class members
        #region Reflection
        /// <summary>
        /// Appends to VerificationProperties after the base call and returns that list; the base
        /// call's own result is not used.
        /// </summary>
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Unit, false));
                    break;
                case DesignType.MDD:
                    break;
            }
            return VerificationProperties;
        }

        #endregion

        #region public override class properties
        public override IControlDescriptor.Type Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                base.Type = value;
                // The check is against SimpleCrystalReport, not CrystalReport, so assigning
                // CrystalReport here does raise OnTypeChanged.
                if (value != IControlDescriptor.Type.SimpleCrystalReport)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        #endregion
    }
}
