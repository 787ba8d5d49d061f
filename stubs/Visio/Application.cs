// Stand-in for Visio: the application object behind the drawing control.
using System;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// Holds the Application property, because C# does not allow a member named like its own
    /// class.
    /// </summary>
    public abstract class ApplicationBase
    {
        public Application Application
        {
            get { return (Application)this; }
        }
    }

    /// <summary>
    /// The open documents and the one drawing window that DoCmd acts on.
    /// </summary>
    public class Application : ApplicationBase
    {
        private readonly Documents _documents;
        private readonly ApplicationSettings _settings = new ApplicationSettings();
        private Window _window = null;

        public Application()
        {
            _documents = new Documents(this);
        }

        /// <summary>
        /// Raised after anything the drawing control shows has changed.
        /// </summary>
        internal event EventHandler Changed;

        public ApplicationSettings Settings
        {
            get { return _settings; }
        }

        public Documents Documents
        {
            get { return _documents; }
        }

        /// <summary>
        /// Adds a new drawing with one empty 8.5 x 11 inch page and returns a window showing it.
        /// </summary>
        internal Window NewWindow()
        {
            Document document = new Document(this, string.Empty);
            document.Pages.AddEmptyPage();
            _documents.Add(document);
            _window = new Window(this, document);
            return _window;
        }

        /// <summary>
        /// Runs a view command on the window; unknown commands are ignored.
        /// </summary>
        public void DoCmd(int CommandID)
        {
            if (_window == null) { return; }
            switch ((VisUICmds)CommandID)
            {
                case VisUICmds.visCmdFullPage:
                    _window.ZoomToPage();
                    break;
                case VisUICmds.visCtrlKeyZoomIn:
                    _window.ZoomBy(Window.ZOOM_STEP);
                    break;
                case VisUICmds.visCtrlKeyZoomOut:
                    _window.ZoomBy(1.0 / Window.ZOOM_STEP);
                    break;
            }
        }

        internal void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null) { handler(this, EventArgs.Empty); }
        }
    }

    public class ApplicationSettings
    {
        /// <summary>
        /// When on, zooming centres the view on the selection.
        /// </summary>
        public bool CenterSelectionOnZoom { get; set; }
    }
}
