/*
 * Declares the option values for the RTF writer: text and vertical alignment, borders and their
 * sides, font styles, header or footer, image formats, locales, paper size and orientation,
 * section start or end, and two-in-one bracket styles. Only FontStyleFlag gives each member its
 * own bit, so only its members combine with bitwise OR.
 */
namespace RtfWriter
{
    public enum Align : int
    {
        None = 0,
        Left = 1,
        Right = 2,
        Center = 3,
        FullyJustify = 4,
        Distributed = 5,
    }

    /// <summary>
    /// Numbering starts at 1, so default(AlignVertical), which is 0, matches no member;
    /// HeaderFooterType, ImageFileType, PaperOrientation and PaperSize do the same.
    /// </summary>
    public enum AlignVertical : int
    {
        Top = 1,
        Middle = 2,
        Bottom = 3,
    }

    public enum BorderStyle : int
    {
        None = 0,
        Single = 1,
        Dotted = 2,
        Dashed = 3,
        Double = 4,
    }

    public enum Direction : int
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3,
    }

    /// <summary>
    /// Each member is one bit, so Bold | Underline is 5, and a single style is tested with (style
    /// &amp; flag) != 0.
    /// </summary>
    public enum FontStyleFlag : int
    {
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Super = 8,
        Sub = 16,
        Scaps = 32,
        Strike = 64,
    }

    internal enum HeaderFooterType : int
    {
        Header = 1,
        Footer = 2,
    }

    public enum ImageFileType : int
    {
        Jpg = 1,
        Gif = 2,
        Png = 3,
    }

    /// <summary>
    /// Values are Windows locale IDs and are not listed in numeric order.
    /// </summary>
    public enum Lcid : int
    {
        TraditionalChinese = 1028,
        English = 1033,
        French = 1036,
        German = 1031,
        Italian = 1040,
        Japanese = 1041,
        Korean = 1042,
        SimplifiedChinese = 2052,
        Spanish = 3082,
    }

    public enum PaperOrientation : int
    {
        Portrait = 1,
        Landscape = 2,
    }

    public enum PaperSize : int
    {
        Letter = 1,
        A4 = 2,
        A3 = 3,
    }

    public enum SectionStartEnd : int
    {
        Start = 0,
        End = 1,
    }

    public enum TwoInOneStyle : int
    {
        NotEnabled = 0,
        None = 1,
        Parentheses = 2,
        SquareBrackets = 3,
        AngledBrackets = 4,
        Braces = 5,
    }
}
