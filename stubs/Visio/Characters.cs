// Stand-in for Visio: a range of a shape's text.
using System;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The characters Begin to End of a shape's text; starts as the whole text.
    /// </summary>
    public class Characters : IVCharacters
    {
        private readonly Shape _shape;

        internal Characters(Shape shape)
        {
            _shape = shape;
            Begin = 0;
            End = shape.Text.Length;
        }

        public int Begin { get; set; }

        public int End { get; set; }

        /// <summary>
        /// Records visCharacterStyle (1 = bold) for the range; other cells are ignored.
        /// </summary>
        public void set_CharProps(short CellIndex, short value)
        {
            if (CellIndex == (short)VisCellIndices.visCharacterStyle) { _shape.AddCharStyle(Begin, End, value); }
        }

        /// <summary>
        /// The text of the range; setting it replaces the range.
        /// </summary>
        public object Text
        {
            get
            {
                string text = _shape.Text;
                int begin = Math.Min(Begin, text.Length);
                return text.Substring(begin, Math.Max(0, Math.Min(End, text.Length) - begin));
            }
            set
            {
                string text = _shape.Text;
                int begin = Math.Min(Begin, text.Length);
                int end = Math.Max(begin, Math.Min(End, text.Length));
                _shape.Text = text.Substring(0, begin) + Convert.ToString(value) + text.Substring(end);
            }
        }
    }
}
