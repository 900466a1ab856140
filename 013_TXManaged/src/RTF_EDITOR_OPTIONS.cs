using System;
using System.Drawing;
using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// describes all possible settings for the rtf editor control
    /// </summary>    
    public struct RTF_EDITOR_OPTIONS
    {
        /// <summary>
        /// Stdfont for serviceMode - rtf
        /// </summary>
        public Font stdfont;
        /// <summary>
        /// Stdtextcolor for serviceMode - rtf
        /// </summary>
        public Color stdtextcolor;
        /// <summary>
        /// Icon for serviceMode -rtf
        /// </summary>
        public Icon icon;
        /// <summary>
        /// Watermark implementation for serviceMode -rtf
        /// </summary>
        public String sWatermark;
        /// <summary>
        /// Culture info implementation for serviceMode -rtf
        /// </summary>
        public String sCultureString;
        /// <summary>
        /// sPageSize implementation for serviceMode -rtf
        /// </summary>
        public String sPageSize;
        /// <summary>
        /// pageSize for serviceMode -rtf
        /// </summary>
        public PageSize pageSize;
        /// <summary>
        /// bAutoEmbedImages for serviceMode -rtf
        /// </summary>
        public Boolean bAutoEmbedImages;
        
    }
}
