// Stand-in for Visio: a drawing page.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The shapes of one page. Coordinates are inches from the page's lower-left corner, Y up.
    /// </summary>
    public class Page : IVPage
    {
        private const double _LAYOUT_MARGIN = 0.5;
        private const double _LAYOUT_GAP = 0.5;

        private readonly Document _document;
        private readonly Shape _pageSheet;
        private readonly List<Shape> _shapes = new List<Shape>();
        private int _nextId = 1;

        internal Page(Document document, string name)
        {
            _document = document;
            Name = name;
            _pageSheet = new Shape(this, null);
            _pageSheet.Name = "ThePage";
        }

        public Document Document
        {
            get { return _document; }
        }

        public string Name { get; set; }

        public Shapes Shapes
        {
            get { return new Shapes(_shapes); }
        }

        /// <summary>
        /// Holds the page cells PageWidth, PageHeight and PlaceStyle.
        /// </summary>
        public Shape PageSheet
        {
            get { return _pageSheet; }
        }

        /// <summary>
        /// The glued connector ends of the page, one Connect each, begin ends before end ends.
        /// </summary>
        public Connects Connects
        {
            get
            {
                List<Connect> connects = new List<Connect>();
                foreach (Shape shape in _shapes)
                {
                    if (shape.BeginGlue != null) { connects.Add(new Connect(shape)); }
                    if (shape.EndGlue != null) { connects.Add(new Connect(shape)); }
                }
                return new Connects(connects);
            }
        }

        /// <summary>
        /// Puts a copy of a master (or shape) on the page, centred at xPos, yPos, and returns it.
        /// A master is first copied into the document's masters, as Visio does.
        /// </summary>
        public Shape Drop(object ObjectToDrop, double xPos, double yPos)
        {
            Master master = ObjectToDrop as Master;
            Shape source = master != null ? master.Shape : (Shape)ObjectToDrop;
            Master localMaster = master != null ? _document.Masters.AddCopy(master) : source.Master;

            Shape shape = source.CopyTo(this, null, localMaster);
            string baseName = localMaster != null ? localMaster.Name : "Sheet";
            shape.Name = _shapes.Exists(s => s.Name == baseName) ? string.Format("{0}.{1}", baseName, shape.ID) : baseName;
            if (shape.OneD)
            {
                double halfLength = shape.get_CellsU("Width").ResultIU / 2;
                shape.get_CellsU("BeginX").SetResult(xPos - halfLength);
                shape.get_CellsU("BeginY").SetResult(yPos);
                shape.get_CellsU("EndX").SetResult(xPos + halfLength);
                shape.get_CellsU("EndY").SetResult(yPos);
            }
            shape.get_CellsU("PinX").SetResult(xPos);
            shape.get_CellsU("PinY").SetResult(yPos);
            _shapes.Add(shape);
            OnChanged();
            return shape;
        }

        /// <summary>
        /// Removes the page and its shapes; a document left without pages gets a new empty one.
        /// </summary>
        public void Delete(short fRenumberPages)
        {
            foreach (Shape shape in _shapes) { shape.MarkDeleted(); }
            _document.Pages.Remove(this);
            if (_document.Pages.Count == 0) { _document.Pages.AddEmptyPage(); }
            OnChanged();
        }

        /// <summary>
        /// Places the shapes top to bottom in rows. Shapes joined by connectors are ranked by the
        /// connectors' direction: a shape no connector ends at is level 0, any other one level
        /// below the deepest shape its connectors begin at. Unconnected shapes without custom
        /// properties (a title) take the top row. Rows are centred across the page and the gaps
        /// shrink when a row is too wide; connectors follow their glued ends.
        /// </summary>
        public void Layout()
        {
            double pageWidth = _pageSheet.get_CellsU("PageWidth").ResultIU;
            double pageHeight = _pageSheet.get_CellsU("PageHeight").ResultIU;

            List<Shape> nodes = _shapes.Where(shape => !shape.OneD).ToList();
            List<Shape[]> links = new List<Shape[]>();
            foreach (Shape shape in _shapes)
            {
                if (shape.BeginGlue == null || shape.EndGlue == null) { continue; }
                Shape from = shape.BeginGlue.Shape.RootShape;
                Shape to = shape.EndGlue.Shape.RootShape;
                if (from != to && nodes.Contains(from) && nodes.Contains(to)) { links.Add(new Shape[] { from, to }); }
            }

            // Levels are raised until nothing changes; the cap at the shape count stops cycles.
            Dictionary<Shape, int> levels = nodes.ToDictionary(shape => shape, shape => 0);
            bool isChanged = true;
            while (isChanged)
            {
                isChanged = false;
                foreach (Shape[] link in links)
                {
                    int level = levels[link[0]] + 1;
                    if (level > levels[link[1]] && level < nodes.Count)
                    {
                        levels[link[1]] = level;
                        isChanged = true;
                    }
                }
            }

            List<Shape> topRow = nodes.Where(shape => !links.Exists(link => link.Contains(shape)) && !shape.HasCustomProperties).ToList();
            List<List<Shape>> rows = new List<List<Shape>>();
            if (topRow.Count > 0) { rows.Add(topRow); }
            for (int level = 0; level < nodes.Count; level++)
            {
                List<Shape> row = nodes.Where(shape => levels[shape] == level && !topRow.Contains(shape)).ToList();
                if (row.Count > 0) { rows.Add(row); }
            }

            double rowTop = pageHeight - _LAYOUT_MARGIN;
            foreach (List<Shape> row in rows)
            {
                // Below the first rows a shape goes under the mean position of the shapes it is
                // connected from, which keeps connectors short.
                List<Shape> ordered = row.OrderBy(shape =>
                {
                    List<double> fromX = links.Where(link => link[1] == shape).Select(link => link[0].get_CellsU("PinX").ResultIU).ToList();
                    return fromX.Count == 0 ? 0 : fromX.Average();
                }).ToList();

                double widths = ordered.Sum(shape => shape.get_CellsU("Width").ResultIU);
                double gap = _LAYOUT_GAP;
                if (ordered.Count > 1 && widths + gap * (ordered.Count - 1) > pageWidth - 2 * _LAYOUT_MARGIN)
                {
                    gap = Math.Max(0, (pageWidth - 2 * _LAYOUT_MARGIN - widths) / (ordered.Count - 1));
                }
                double x = Math.Max(_LAYOUT_MARGIN, (pageWidth - widths - gap * (ordered.Count - 1)) / 2);
                double rowHeight = 0;
                foreach (Shape shape in ordered)
                {
                    double width = shape.get_CellsU("Width").ResultIU;
                    double height = shape.get_CellsU("Height").ResultIU;
                    shape.get_CellsU("PinX").SetResult(x + width / 2);
                    shape.get_CellsU("PinY").SetResult(rowTop - height / 2);
                    x += width + gap;
                    rowHeight = Math.Max(rowHeight, height);
                }
                rowTop -= rowHeight + _LAYOUT_GAP;
            }
            OnChanged();
        }

        /// <summary>
        /// visSelTypeSingle selects the shape given as Data, visSelTypeAll every shape of the
        /// page; other types give an empty selection.
        /// </summary>
        public Selection CreateSelection(VisSelectionTypes SelType, VisSelectMode IterationMode, object Data)
        {
            switch (SelType)
            {
                case VisSelectionTypes.visSelTypeSingle:
                    return new Selection(new Shape[] { (Shape)Data });
                case VisSelectionTypes.visSelTypeAll:
                    return new Selection(_shapes);
                default:
                    return new Selection(new Shape[0]);
            }
        }

        internal List<Shape> ShapeList
        {
            get { return _shapes; }
        }

        internal int NextId()
        {
            return _nextId++;
        }

        /// <summary>
        /// Adds a shape read from a file, keeping its saved IDs unique for later drops.
        /// </summary>
        internal void AddLoadedShape(Shape shape)
        {
            _shapes.Add(shape);
            _nextId = Math.Max(_nextId, shape.MaxId() + 1);
        }

        internal Shape FindById(int id)
        {
            foreach (Shape shape in _shapes)
            {
                Shape found = shape.FindById(id);
                if (found != null) { return found; }
            }
            return null;
        }

        internal void OnChanged()
        {
            _document.Application.OnChanged();
        }
    }
}
