// Stand-in for Visio: a ShapeSheet cell.
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// One named cell of a shape. Formula and ResultIU are kept in step: a number formula gives
    /// its value, other formulas (RGB(r,g,b), quoted strings) are kept as text with value 0, and
    /// setting ResultIU writes the number as the formula. A connector end glued to another shape
    /// reads its position from that shape and its formula is "PAR(PNT(shape!cell))".
    /// </summary>
    public class Cell
    {
        private static readonly Regex _RGB = new Regex(@"^\s*RGB\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)\s*$", RegexOptions.IgnoreCase);

        private readonly Shape _shape;
        private readonly string _name;
        private string _formula = string.Empty;
        private double _value = 0;

        internal Cell(Shape shape, string name, string formula)
        {
            _shape = shape;
            _name = name;
            SetFormula(formula);
        }

        public string Formula
        {
            get
            {
                Cell glue = _shape.GetGlue(_name);
                if (glue != null) { return string.Format("PAR(PNT({0}!{1}))", glue.Shape.Name, glue.Name); }
                return _formula;
            }
            set
            {
                _shape.Unglue(_name);
                SetFormula(value);
                _shape.OnChanged();
            }
        }

        public double ResultIU
        {
            get
            {
                Cell glue = _shape.GetGlue(_name);
                if (glue != null)
                {
                    double x, y;
                    glue.Shape.GetGluePoint(glue.Name, out x, out y);
                    return _name.EndsWith("Y") ? y : x;
                }
                return _value;
            }
            set
            {
                _shape.Unglue(_name);
                SetResult(value);
                _shape.OnChanged();
            }
        }

        /// <summary>
        /// Glues the connector end this cell belongs to (BeginX/BeginY or EndX/EndY) to the point
        /// the other cell names (AlignTop, AlignBottom, else the centre) of the other shape.
        /// </summary>
        public void GlueTo(Cell CellObject)
        {
            _shape.Glue(_name, CellObject);
            _shape.OnChanged();
        }

        /// <summary>
        /// The colour of an RGB(r,g,b) formula, else Color.Empty.
        /// </summary>
        internal Color ColorValue
        {
            get
            {
                Match match = _RGB.Match(Formula);
                if (!match.Success) { return Color.Empty; }
                return Color.FromArgb(
                    Math.Min(255, int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture)),
                    Math.Min(255, int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture)),
                    Math.Min(255, int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture)));
            }
        }

        internal string Name
        {
            get { return _name; }
        }

        internal Shape Shape
        {
            get { return _shape; }
        }

        /// <summary>
        /// The formula as stored, without glue, for saving.
        /// </summary>
        internal string StoredFormula
        {
            get { return _formula; }
        }

        internal double StoredValue
        {
            get { return _value; }
        }

        internal void SetFormula(string formula)
        {
            _formula = formula ?? string.Empty;
            double value;
            _value = double.TryParse(_formula.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal void SetResult(double value)
        {
            _value = value;
            _formula = value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Restores a saved formula and value as they were.
        /// </summary>
        internal void SetStored(string formula, double value)
        {
            _formula = formula;
            _value = value;
        }

        internal Cell CopyTo(Shape shape)
        {
            Cell copy = new Cell(shape, _name, string.Empty);
            copy.SetStored(_formula, _value);
            return copy;
        }
    }
}
