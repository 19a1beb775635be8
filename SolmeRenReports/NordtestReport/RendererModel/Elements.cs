namespace SolmeRenReports.NordtestReport.RendererModel
{
    public enum Style
    {
        Normal,
        Bold,
        Small
    }

    /// <summary>
    /// A piece of a report row; the renderer decides how each kind is written.
    /// </summary>
    public abstract class Element
    {
    }

    /// <summary>
    /// The value may be null, and may hold "\n" for a line break.
    /// </summary>
    public class Text : Element
    {
        public Text(string value) : this(value, Style.Normal)
        {
        }

        public Text(string value, Style style)
        {
            Value = value;
            Style = style;
        }

        public string Value { get; private set; }
        public Style Style { get; private set; }
    }

    public class Colon : Element
    {
        public Colon() : this(Style.Normal)
        {
        }

        public Colon(Style style)
        {
            Style = style;
        }

        public Style Style { get; private set; }
    }

    public class Comma : Element
    {
    }

    public class Space : Element
    {
    }

    /// <summary>
    /// The dash between the ends of a range.
    /// </summary>
    public class Line : Element
    {
    }

    public class Equals : Element
    {
    }

    public class NewLine : Element
    {
    }

    public class Image : Element
    {
        public Image(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    /// <summary>
    /// One table cell; a Cell[] is one table row.
    /// </summary>
    public class Cell
    {
        public Cell(params Element[] elements)
        {
            Elements = elements;
        }

        public Element[] Elements { get; private set; }
    }
}
