/*
 * Stand-in for TX Text Control: the enumerations the TXManaged code names, with the values it relies on.
 */
using System;

namespace TXTextControl
{
    public enum StringStreamType { RichTextFormat, PlainText, HTMLFormat, CascadingStylesheet, XMLFormat }

    public enum StreamType { RichTextFormat, PlainText, HTMLFormat, MSWord, WordprocessingML, AdobePDF, InternalUnicodeFormat, InternalFormat, XMLFormat, All }

    public enum BinaryStreamType { InternalUnicodeFormat, InternalFormat, MSWord, WordprocessingML, AdobePDF }

    [Flags]
    public enum FindOptions { None = 0, NoMessageBox = 1, MatchCase = 2, MatchWholeWord = 4, Reverse = 8 }

    [Flags]
    public enum ApplicationFieldFormat { None = 0, MSWord = 1, Heiler = 2, MSWordTXFormFields = 4 }

    [Flags]
    public enum AppendSettings { None = 0, StartWithNewParagraph = 1, UseFormatting = 2, NoWarningOnMissingStyle = 4, FitContent = 8 }

    public enum HorizontalAlignment { Left, Right, Center, Justify }

    public enum VerticalAlignment { Top, Center, Bottom }

    public enum Direction { LeftToRight, RightToLeft }

    /// <summary>Number formats of lists; 0 means no numbering.</summary>
    public enum NumberFormat { ArabicNumbers = 3, Letters = 4, CapitalLetters = 5, CapitalRomanNumbers = 6, RomanNumbers = 7 }

    public enum FontUnderlineStyle { None, Single, Doubled, Dotted }

    public enum EditMode { Edit, ReadOnly, ReadAndSelect }

    [Flags]
    public enum HeaderFooterType { Header = 1, Footer = 2, FirstPageHeader = 4, FirstPageFooter = 8, All = 15 }

    public enum SectionBreakKind { BeginAtNewPage, BeginAtNewLine }

    public enum TableAddPosition { Before, After, Right = After }

    [Flags]
    public enum FrameInsertionMode { AsCharacter = 1, DisplaceText = 2, DisplaceCompleteLines = 4, AboveTheText = 8, BelowTheText = 16, FixedOnPage = 32, MoveWithText = 64, CenterHorizontally = 128 }

    [Flags]
    public enum TextFrameInsertionMode { AsCharacter = 1, DisplaceText = 2, DisplaceCompleteLines = 4, AboveTheText = 8, BelowTheText = 16, FixedOnPage = 32, MoveWithText = 64 }

    public enum ZOrder { BringToFront, BringForward, SendBackward, SendToBack }

    public enum ViewMode { NormalView, DraftView, PageView }

    public enum InsertionMode { Insert, Overwrite }

    public enum MeasuringUnit { Twips, Point, Centimeters, Inch, Millimeters }

    public enum ClipboardFormat { PlainText, RichTextFormat, HTMLFormat, Image, TXTextControlFormat }

    [Flags]
    public enum ContextMenuLocation { TextBase = 1, TextFrame = 2, ApplicationField = 4, Image = 8, Table = 16 }

    public enum RulerBarAlignment { Top, Left, Bottom, Right }

    public enum TextFieldPosition { OutsideTextField, InsideTextField }
}
