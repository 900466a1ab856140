/*
 * A value struct of four strings and an int; assignment copies it, so edits to a copy stay local.
 */
namespace TXManaged
{
    public struct ManagedRtfHyperLink
    {
        public string sText;
        public string sTargetLink;
        public string sReplacedText;
        public string sReplacedTargetLink;
        public int nStartPosition;
    };
}
