/*
 * Defines layout elements that keep a float position and size as XML attributes, with XmlInclude
 * letting XmlSerializer read and write the listed subclasses wherever an Element is expected.
 * Drawing goes through the virtual Paint, which receives an ElementPaintArgs carrying the Graphics
 * and the origin to draw at. Colors live in Color fields but are saved as eight hex ARGB digits.
 * Text elements choose their string from the shared static Culture and resize themselves from the
 * measured text while painting.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace WelteLin
{
    /// <summary>
    /// Elternklasse für alle Elemente
    /// Position und Größe ist angelegt, die Art der Darstellung ist nur in Kindklassen definiert
    /// </summary>
    [XmlInclude(typeof(ECtrl))]
    [XmlInclude(typeof(ELine))]
    [XmlInclude(typeof(EText))]
    [XmlInclude(typeof(EErrWarnCount))]
    [XmlInclude(typeof(EBkgText))]
    [XmlInclude(typeof(EVar))]
    [XmlInclude(typeof(EVarDef))]
    [XmlInclude(typeof(EVarDefStringlist))]
    [XmlInclude(typeof(EVarStringlist))]
    [XmlInclude(typeof(EErrWarnNumber))]
    [XmlInclude(typeof(EErrWarnTextStringlist))]
    public class Element
    {
        [XmlAttribute]
        public float X { get; set; }
        [XmlAttribute]
        public float Y { get; set; }
        [XmlAttribute]
        public float Width { get; set; }
        [XmlAttribute]
        public float Height { get; set; }

        /// <summary>
        /// Static, so one value governs every element, and XmlIgnore keeps it out of saved files.
        /// </summary>
        [XmlIgnore]
        public static string Culture { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when loading.
        /// </summary>
        public Element()
        {}

        /// <summary>
        /// Subclasses draw at epa.X and epa.Y, not at their own X and Y.
        /// </summary>
        public virtual void Paint(ElementPaintArgs epa)
        {}
    }

    /// <summary>
    /// Steuerung
    /// </summary>
    public class ECtrl : Element
    {
        public enum Control
        {
            None,
            LineFeed,
            PageFeed
        }

        [XmlAttribute]
        public Control Ctrl { get; set; }

        /// <summary>
        /// Every constructor funnels into the five-argument one, defaulting to Control.None and
        /// zero geometry.
        /// </summary>
        public ECtrl()
            : this(Control.None, 0, 0, 0, 0)
        { }

        public ECtrl(Control ctrl)
            : this(ctrl, 0, 0, 0, 0)
        { }

        public ECtrl(float x, float y, float width, float height)
            : this(Control.None, x, y, width, height)
        { }

        public ECtrl(Control ctrl, float x, float y, float width, float height)
        {
            Ctrl = ctrl;

            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Draws nothing; the element carries only its Ctrl value and geometry.
        /// </summary>
        public override void Paint(ElementPaintArgs epa)
        {
        }
    }

    /// <summary>
    /// Linie zwischen Ereigniseinträgen
    /// </summary>
    public class ELine : Element
    {
        protected Color farbeLine;

        public ELine(float x, float y, float width, float height)
            : this(width, height)
        {
            X = x;
            Y = y;
        }

        public ELine(float width, float height)
            : this()
        {
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Every constructor chains here, so the color is light gray unless Farbe is set, for
        /// example from XML.
        /// </summary>
        public ELine()
        {
            farbeLine = Color.LightGray;
        }

        [XmlAttribute]
        public string Farbe
        {
            get
            {
                // X08 pads to eight digits so alpha is kept: Color.Black gives 0xFF000000, written
                // as "FF000000".
                return farbeLine.ToArgb().ToString("X08");
            }
            set
            {
                // Base 16 parses "FF000000" as a negative int, which FromArgb turns back into the
                // same color; text that is not hex throws FormatException.
                farbeLine = Color.FromArgb(Convert.ToInt32(value, 16));
            }
        }

        public override void Paint(ElementPaintArgs epa)
        {
            Brush brush = new SolidBrush(farbeLine);
            // The line is a filled rectangle of the stored Width and Height.
            epa.Graph.FillRectangle(brush, new RectangleF(epa.X, epa.Y, Width, Height));
            brush.Dispose();
        }
    }

    /// <summary>
    /// Textausgabe
    /// </summary>
    public class EText : Element
    {
        protected Color farbeText;

        [XmlAttribute]
        public string FontText { get; set; }
        [XmlAttribute]
        public float FontTextHeight { get; set; }
        [XmlAttribute]
        public string Text { get; set; }
        [XmlAttribute]
        public string Text_de { get; set; }

        [XmlAttribute]
        public string FarbeText
        {
            get
            {
                return farbeText.ToArgb().ToString("X08");
            }
            set
            {
                farbeText = Color.FromArgb(Convert.ToInt32(value, 16));
            }
        }

        public EText(string text, float x)
            : this(text)
        {
            X = x;
        }

        public EText(string text)
            : this()
        {
            Text = text;
        }

        /// <summary>
        /// Defaults are black 12-point Arial.
        /// </summary>
        public EText()
        {
            farbeText = Color.Black;
            FontText = "Arial";
            FontTextHeight = 12;
        }

        public override void Paint(ElementPaintArgs epa)
        {
            string s;

            // Any other value, null included, falls back to Text.
            if (Element.Culture == "de")
            {
                s = Text_de;
            }
            else
            {
                s = Text;
            }

            Font font = new Font(FontText, FontTextHeight);

            SizeF sizeText = epa.Graph.MeasureString(s, font);

            // Width is always replaced by the measured width, but Height only grows: a stored 10
            // with a measured 18.4 becomes 18.4, while a stored 30 stays 30.
            Width = sizeText.Width;
            if (Height < sizeText.Height)
            {
                Height = sizeText.Height;
            }

            RectangleF rect = new RectangleF(epa.X, epa.Y, Width, Height);

            Brush brush = new SolidBrush(farbeText);
            epa.Graph.DrawString(s, font, brush, rect);
            brush.Dispose();
            font.Dispose();
        }
    }
}
