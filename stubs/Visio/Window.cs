// Stand-in for Visio: the drawing window inside the drawing control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The view of one document: selection, zoom and view centre. Zoom 1.0 shows 96 pixels per
    /// inch; ViewCenterX and ViewCenterY are the page point (inches, Y up) at the centre of the
    /// control.
    /// </summary>
    public class Window
    {
        internal const double ZOOM_STEP = 1.25;

        private readonly Application _application;
        private Document _document;
        private List<Shape> _selection = new List<Shape>();
        private double _zoom = 1.0;
        private double _viewCenterX;
        private double _viewCenterY;
        private bool _isWholePage = true;
        private SizeF _fittedPageSize;
        private Size _fittedViewSize;

        internal Window(Application application, Document document)
        {
            _application = application;
            _document = document;
            ViewSize = new Size(800, 600);
            Page page = document.Pages[1];
            _viewCenterX = page.PageSheet.get_CellsU("PageWidth").ResultIU / 2;
            _viewCenterY = page.PageSheet.get_CellsU("PageHeight").ResultIU / 2;
        }

        public Application Application
        {
            get { return _application; }
        }

        /// <summary>
        /// Pointing the window at another document clears the selection.
        /// </summary>
        public Document Document
        {
            get { return _document; }
            internal set
            {
                _document = value;
                _selection.Clear();
                _application.OnChanged();
            }
        }

        /// <summary>
        /// A copy of the current selection; shapes deleted since they were selected drop out.
        /// </summary>
        public Selection Selection
        {
            get { return new Selection(_selection.Where(shape => shape.IsOnPage)); }
            set
            {
                _selection = new List<Shape>(value.Items);
                _application.OnChanged();
            }
        }

        public short ShowRulers { get; set; }
        public short ShowGrid { get; set; }
        public short ShowPageBreaks { get; set; }
        public short ShowConnectPoints { get; set; }
        public bool ShowPageTabs { get; set; }

        internal double Zoom
        {
            get { return _zoom; }
            set { _zoom = value; _application.OnChanged(); }
        }

        internal double ViewCenterX
        {
            get { return _viewCenterX; }
            set { if (_viewCenterX != value) { _viewCenterX = value; _application.OnChanged(); } }
        }

        internal double ViewCenterY
        {
            get { return _viewCenterY; }
            set { if (_viewCenterY != value) { _viewCenterY = value; _application.OnChanged(); } }
        }

        /// <summary>
        /// The control's client size in pixels, set by the control.
        /// </summary>
        internal Size ViewSize { get; set; }

        /// <summary>
        /// Fits the whole first page in the view, with a small margin, and centres it.
        /// </summary>
        internal void ZoomToPage()
        {
            Page page = _document.Pages[1];
            double pageWidth = page.PageSheet.get_CellsU("PageWidth").ResultIU;
            double pageHeight = page.PageSheet.get_CellsU("PageHeight").ResultIU;
            _zoom = 0.95 * Math.Min(ViewSize.Width / (pageWidth * 96), ViewSize.Height / (pageHeight * 96));
            _isWholePage = true;
            _fittedPageSize = new SizeF((float)pageWidth, (float)pageHeight);
            _fittedViewSize = ViewSize;
            _viewCenterX = pageWidth / 2;
            _viewCenterY = pageHeight / 2;
            _application.OnChanged();
        }

        /// <summary>
        /// While the view shows the whole page (as a new window does, until zoomed in or out), a
        /// page or view of another size is fitted again.
        /// </summary>
        internal void KeepWholePage()
        {
            Page page = _document.Pages[1];
            SizeF pageSize = new SizeF((float)page.PageSheet.get_CellsU("PageWidth").ResultIU, (float)page.PageSheet.get_CellsU("PageHeight").ResultIU);
            if (_isWholePage && (pageSize != _fittedPageSize || ViewSize != _fittedViewSize)) { ZoomToPage(); }
        }

        /// <summary>
        /// Multiplies the zoom by factor and, when CenterSelectionOnZoom is on, centres the view
        /// on the selection.
        /// </summary>
        internal void ZoomBy(double factor)
        {
            _zoom *= factor;
            _isWholePage = false;
            List<Shape> selected = _selection.Where(shape => shape.IsOnPage).ToList();
            if (_application.Settings.CenterSelectionOnZoom && selected.Count > 0)
            {
                double left = double.MaxValue, bottom = double.MaxValue, right = double.MinValue, top = double.MinValue;
                foreach (Shape shape in selected)
                {
                    double l, b, r, t;
                    shape.GetPageBounds(out l, out b, out r, out t);
                    left = Math.Min(left, l);
                    bottom = Math.Min(bottom, b);
                    right = Math.Max(right, r);
                    top = Math.Max(top, t);
                }
                _viewCenterX = (left + right) / 2;
                _viewCenterY = (bottom + top) / 2;
            }
            _application.OnChanged();
        }
    }
}
