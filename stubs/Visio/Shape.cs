// Stand-in for Visio: a shape, a group of shapes or a connector.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// A shape on a page, in a group or in a master. A two-dimensional shape is placed by PinX,
    /// PinY (its centre; in a group, from the group's lower-left corner) and sized by Width,
    /// Height. A one-dimensional shape (a connector) runs from BeginX, BeginY to EndX, EndY.
    /// </summary>
    public class Shape
    {
        /// <summary>
        /// The cells every shape has, with their default formulas. Other cells (Prop.*) exist
        /// only where the master defines them.
        /// </summary>
        private static readonly Dictionary<string, string> _DEFAULT_CELLS = new Dictionary<string, string>
        {
            { "PinX", "0" }, { "PinY", "0" }, { "Width", "0" }, { "Height", "0" },
            { "BeginX", "0" }, { "BeginY", "0" }, { "EndX", "0" }, { "EndY", "0" },
            { "AlignTop", "0" }, { "AlignBottom", "0" },
            { "LockDelete", "0" }, { "LockTextEdit", "0" }, { "LockFormat", "0" }, { "LockRotate", "0" },
            { "LockBegin", "0" }, { "LockEnd", "0" }, { "SelectMode", "1" },
            { "LineColor", "RGB(0,0,0)" }, { "FillForegnd", "RGB(255,255,255)" }, { "LinePattern", "1" }, { "EndArrow", "0" },
            { "PageWidth", "8.5" }, { "PageHeight", "11" }, { "PlaceStyle", "0" }
        };

        private readonly Page _page;
        private readonly Shape _parent;
        private readonly List<Cell> _cells = new List<Cell>();
        private readonly List<Shape> _shapes = new List<Shape>();
        private readonly List<Tuple<int, int, short>> _charStyles = new List<Tuple<int, int, short>>();
        private Master _master = null;
        private string _name = string.Empty;
        private string _text = string.Empty;
        private int _id = 0;
        private bool _isOneD = false;
        private bool _isDeleted = false;
        private Cell _beginGlue = null;
        private Cell _endGlue = null;

        internal Shape(Page page, Shape parent)
        {
            _page = page;
            _parent = parent;
        }

        #region Public members
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Setting the text drops its character styles.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? string.Empty;
                _charStyles.Clear();
                OnChanged();
            }
        }

        /// <summary>
        /// The master the shape was dropped from; sub-shapes share their group's master.
        /// </summary>
        public Master Master
        {
            get { return _master; }
        }

        /// <summary>
        /// The topmost shape that holds this one; itself for a shape on the page.
        /// </summary>
        public Shape RootShape
        {
            get { return _parent == null ? this : _parent.RootShape; }
        }

        public Shapes Shapes
        {
            get { return new Shapes(_shapes); }
        }

        public Characters Characters
        {
            get { return new Characters(this); }
        }

        /// <summary>
        /// The named cell; throws for a cell the shape does not have.
        /// </summary>
        public Cell get_CellsU(string localeIndependentCellName)
        {
            Cell cell = _cells.Find(c => c.Name == localeIndependentCellName);
            if (cell != null) { return cell; }
            string formula;
            if (!_DEFAULT_CELLS.TryGetValue(localeIndependentCellName, out formula))
            {
                throw new COMException(string.Format("Unexpected end of file. ({0})", localeIndependentCellName));
            }
            cell = new Cell(this, localeIndependentCellName, formula);
            _cells.Add(cell);
            return cell;
        }

        /// <summary>
        /// Removes the shape; fails while LockDelete is set. Connector ends glued to it keep
        /// their last position as a constant, so their connects go.
        /// </summary>
        public void Delete()
        {
            if (get_CellsU("LockDelete").ResultIU != 0) { throw new COMException("Requested operation is presently disabled."); }
            foreach (Shape shape in _page.ShapeList)
            {
                if (shape._beginGlue != null && shape._beginGlue.Shape.IsWithin(this)) { shape.FreezeEnd(true); }
                if (shape._endGlue != null && shape._endGlue.Shape.IsWithin(this)) { shape.FreezeEnd(false); }
            }
            if (_parent == null) { _page.ShapeList.Remove(this); }
            else { _parent._shapes.Remove(this); }
            _isDeleted = true;
            OnChanged();
        }
        #endregion Public members

        #region Members for the drawing control
        /// <summary>
        /// True for a connector.
        /// </summary>
        internal bool OneD
        {
            get { return _isOneD; }
        }

        /// <summary>
        /// The (begin, end, style) text ranges set by Characters.set_CharProps, in order.
        /// </summary>
        internal IEnumerable<Tuple<int, int, short>> CharStyles
        {
            get { return _charStyles; }
        }

        /// <summary>
        /// False once the shape, a group holding it or its page was deleted.
        /// </summary>
        internal bool IsOnPage
        {
            get { return !_isDeleted && _page != null && (_parent == null || _parent.IsOnPage); }
        }

        /// <summary>
        /// The shape's extent in page inches.
        /// </summary>
        internal void GetPageBounds(out double left, out double bottom, out double right, out double top)
        {
            if (_isOneD)
            {
                double beginX = get_CellsU("BeginX").ResultIU, beginY = get_CellsU("BeginY").ResultIU;
                double endX = get_CellsU("EndX").ResultIU, endY = get_CellsU("EndY").ResultIU;
                left = Math.Min(beginX, endX);
                right = Math.Max(beginX, endX);
                bottom = Math.Min(beginY, endY);
                top = Math.Max(beginY, endY);
                return;
            }
            double pinX = get_CellsU("PinX").ResultIU;
            double pinY = get_CellsU("PinY").ResultIU;
            if (_parent != null)
            {
                double parentLeft, parentBottom, parentRight, parentTop;
                _parent.GetPageBounds(out parentLeft, out parentBottom, out parentRight, out parentTop);
                pinX += parentLeft;
                pinY += parentBottom;
            }
            double width = get_CellsU("Width").ResultIU;
            double height = get_CellsU("Height").ResultIU;
            left = pinX - width / 2;
            right = pinX + width / 2;
            bottom = pinY - height / 2;
            top = pinY + height / 2;
        }
        #endregion Members for the drawing control

        #region Stand-in internals
        internal int ID
        {
            get { return _id; }
        }

        internal Cell BeginGlue
        {
            get { return _beginGlue; }
        }

        internal Cell EndGlue
        {
            get { return _endGlue; }
        }

        internal bool HasCustomProperties
        {
            get { return _cells.Exists(cell => cell.Name.StartsWith("Prop.")); }
        }

        internal void AddCharStyle(int begin, int end, short style)
        {
            _charStyles.Add(Tuple.Create(begin, end, style));
            OnChanged();
        }

        /// <summary>
        /// The page point a connector end glues to: the middle of the top or bottom edge for
        /// AlignTop and AlignBottom, else the centre.
        /// </summary>
        internal void GetGluePoint(string cellName, out double x, out double y)
        {
            double left, bottom, right, top;
            GetPageBounds(out left, out bottom, out right, out top);
            x = (left + right) / 2;
            y = cellName == "AlignTop" ? top : cellName == "AlignBottom" ? bottom : (bottom + top) / 2;
        }

        /// <summary>
        /// The cell a connector end is glued to, for a BeginX/BeginY/EndX/EndY cell name.
        /// </summary>
        internal Cell GetGlue(string cellName)
        {
            if (cellName == "BeginX" || cellName == "BeginY") { return _beginGlue; }
            if (cellName == "EndX" || cellName == "EndY") { return _endGlue; }
            return null;
        }

        internal void Glue(string cellName, Cell target)
        {
            if (cellName == "BeginX" || cellName == "BeginY") { _beginGlue = target; }
            else if (cellName == "EndX" || cellName == "EndY") { _endGlue = target; }
            else { throw new COMException(string.Format("Cannot glue {0}.", cellName)); }
        }

        /// <summary>
        /// Unglues the connector end a cell belongs to, leaving it where it is.
        /// </summary>
        internal void Unglue(string cellName)
        {
            if (_beginGlue != null && (cellName == "BeginX" || cellName == "BeginY")) { FreezeEnd(true); }
            if (_endGlue != null && (cellName == "EndX" || cellName == "EndY")) { FreezeEnd(false); }
        }

        internal void MarkDeleted()
        {
            _isDeleted = true;
        }

        /// <summary>
        /// A deep copy with new IDs on page (null for a master's copy); sub-shapes are named
        /// "Sheet.ID".
        /// </summary>
        internal Shape CopyTo(Page page, Shape parent, Master master)
        {
            Shape copy = new Shape(page, parent);
            copy._id = page == null ? 0 : page.NextId();
            copy._master = master;
            copy._name = parent == null || page == null ? _name : string.Format("Sheet.{0}", copy._id);
            copy._text = _text;
            copy._isOneD = _isOneD;
            copy._charStyles.AddRange(_charStyles);
            foreach (Cell cell in _cells) { copy._cells.Add(cell.CopyTo(copy)); }
            foreach (Shape shape in _shapes) { copy._shapes.Add(shape.CopyTo(page, copy, master)); }
            return copy;
        }

        internal int MaxId()
        {
            int max = _id;
            foreach (Shape shape in _shapes) { max = Math.Max(max, shape.MaxId()); }
            return max;
        }

        internal Shape FindById(int id)
        {
            if (_id == id) { return this; }
            foreach (Shape shape in _shapes)
            {
                Shape found = shape.FindById(id);
                if (found != null) { return found; }
            }
            return null;
        }

        internal void OnChanged()
        {
            if (_page != null) { _page.OnChanged(); }
        }

        private bool IsWithin(Shape shape)
        {
            return this == shape || (_parent != null && _parent.IsWithin(shape));
        }

        /// <summary>
        /// Replaces the glue of one end by its current position as constant formulas.
        /// </summary>
        private void FreezeEnd(bool isBegin)
        {
            Cell target = isBegin ? _beginGlue : _endGlue;
            double x, y;
            target.Shape.GetGluePoint(target.Name, out x, out y);
            if (isBegin) { _beginGlue = null; }
            else { _endGlue = null; }
            get_CellsU(isBegin ? "BeginX" : "EndX").SetResult(x);
            get_CellsU(isBegin ? "BeginY" : "EndY").SetResult(y);
        }
        #endregion Stand-in internals

        #region File form
        /// <summary>
        /// Writes the shape as an element: cells (formula F, value V), text, character styles,
        /// glue (by shape ID) and sub-shapes.
        /// </summary>
        internal void Write(XmlWriter writer, string elementName)
        {
            writer.WriteStartElement(elementName);
            if (_id != 0) { writer.WriteAttributeString("ID", _id.ToString(CultureInfo.InvariantCulture)); }
            if (_name.Length > 0) { writer.WriteAttributeString("Name", _name); }
            if (_master != null) { writer.WriteAttributeString("Master", _master.Name); }
            if (_isOneD) { writer.WriteAttributeString("OneD", "1"); }
            foreach (Cell cell in _cells)
            {
                writer.WriteStartElement("Cell");
                writer.WriteAttributeString("N", cell.Name);
                writer.WriteAttributeString("F", cell.StoredFormula);
                writer.WriteAttributeString("V", cell.StoredValue.ToString("R", CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            if (_text.Length > 0) { writer.WriteElementString("Text", _text); }
            foreach (Tuple<int, int, short> style in _charStyles)
            {
                writer.WriteStartElement("CharStyle");
                writer.WriteAttributeString("Begin", style.Item1.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("End", style.Item2.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Style", style.Item3.ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            WriteGlue(writer, "BeginX", _beginGlue);
            WriteGlue(writer, "EndX", _endGlue);
            foreach (Shape shape in _shapes) { shape.Write(writer, "Shape"); }
            writer.WriteEndElement();
        }

        private static void WriteGlue(XmlWriter writer, string cellName, Cell target)
        {
            if (target == null) { return; }
            writer.WriteStartElement("Glue");
            writer.WriteAttributeString("Cell", cellName);
            writer.WriteAttributeString("ToShape", target.Shape.ID.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("ToCell", target.Name);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads what Write wrote into this shape. Masters are looked up in masters (null for a
        /// stencil); glue is only collected, because its target may come later in the file.
        /// </summary>
        internal void Read(XmlElement element, Masters masters, List<Tuple<Shape, string, int, string>> glues)
        {
            if (element.HasAttribute("ID")) { _id = int.Parse(element.GetAttribute("ID"), CultureInfo.InvariantCulture); }
            if (element.HasAttribute("Name")) { _name = element.GetAttribute("Name"); }
            if (element.HasAttribute("Master") && masters != null) { _master = masters.Find(element.GetAttribute("Master")); }
            _isOneD = element.GetAttribute("OneD") == "1";
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null) { continue; }
                switch (child.Name)
                {
                    case "Cell":
                        Cell cell = _cells.Find(c => c.Name == child.GetAttribute("N"));
                        if (cell == null)
                        {
                            cell = new Cell(this, child.GetAttribute("N"), string.Empty);
                            _cells.Add(cell);
                        }
                        cell.SetFormula(child.GetAttribute("F"));
                        if (child.HasAttribute("V")) { cell.SetStored(child.GetAttribute("F"), double.Parse(child.GetAttribute("V"), CultureInfo.InvariantCulture)); }
                        break;
                    case "Text":
                        _text = child.InnerText;
                        break;
                    case "CharStyle":
                        _charStyles.Add(Tuple.Create(
                            int.Parse(child.GetAttribute("Begin"), CultureInfo.InvariantCulture),
                            int.Parse(child.GetAttribute("End"), CultureInfo.InvariantCulture),
                            short.Parse(child.GetAttribute("Style"), CultureInfo.InvariantCulture)));
                        break;
                    case "Glue":
                        glues.Add(Tuple.Create(this, child.GetAttribute("Cell"),
                            int.Parse(child.GetAttribute("ToShape"), CultureInfo.InvariantCulture), child.GetAttribute("ToCell")));
                        break;
                    case "Shape":
                        Shape shape = new Shape(_page, this);
                        shape.Read(child, masters, glues);
                        _shapes.Add(shape);
                        break;
                }
            }
        }
        #endregion File form
    }
}
