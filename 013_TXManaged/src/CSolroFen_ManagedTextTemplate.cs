/*
 * Packs a document type into the low four bits and an RTF carriage-return mode into bits 8–9 of
 * one integer.
 */
using System;
using TXTextControl;
using TXTextControl.DocumentServer;
namespace TXManaged
{
    public struct CSolroFen_ManagedTextTemplate
    {
        public enum Flags
        {
            eUnknown = 0,
            ePlainText = 1,
            eRtf = 2,
            eDocTypeMask = 15,
            eRtfCRModeDefault = 0,
            eRtfCRModeLine = 256,
            eRtfCRModeParagraph = 512,
            eRtfCRModeOff = 768,
            /// <summary>
            /// Example: 514 &amp; 15 gives 2 (eRtf), and 514 &amp; 768 gives 512
            /// (eRtfCRModeParagraph).
            /// </summary>
            eRtfCRModeMask = 768,
            eFlagMax = 770,
        }
    }
}
