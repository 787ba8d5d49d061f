/*
 * Hosts an embedded Visio drawing control that shows a port-trace diagram for one mapping or
 * mapplet loaded from an XML export. The constructor binds the control's window, application,
 * document and first page to fields and opens a stencil extracted from an embedded resource;
 * usrClearUI and usrLoadExistingDiagram re-read those fields whenever the control's document
 * changes. New diagrams flow from usrInitiateNewDiagram through two selection dialogs into
 * usrCreateNewDiagram, which embeds the source XML in the Visio document so usrLoadExistingDiagram
 * can rebuild _file and _mapping from a saved .vsd. Tracing reads keys back from the selected
 * field shape, asks frmSelectPort for related fields and adds one shape per field plus a connector
 * named "begin|end", with shape names serving as lookup keys. _isVisioDiagram gates the editing
 * commands, while _visioFile and _visioFileLastSaveTS drive save prompts and the external-change
 * check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Web;

using Microsoft.Office.Interop.Visio;

using iValidator.Core;
using iValidator.Core.Informatica;

namespace iValidator.Trace
{
    public partial class frmPortTrace : Form
    {
        /// <summary>
        /// Master names in the stencil, used both to drop shapes and to recognise them later; the
        /// _PREFIX forms also accept names with a dot suffix, so "InstanceField" and
        /// "InstanceField.2" both count as a field master.
        /// </summary>
        private const string _MASTER_TITLE = "Title";
        private const string _MASTER_INSTANCEFIELD = "InstanceField";
        private const string _MASTER_INSTANCEFIELD_PREFIX = "InstanceField.";
        private const string _MASTER_CONNECTOR = "ConnectorNS";
        private const string _MASTER_CONNECTOR_PREFIX = "ConnectorNS.";
        /// <summary>
        /// ShapeSheet cells that hold the instance and field keys as quoted string formulas;
        /// usrCreateFieldShape writes them and usrTraceField reads them back by trimming the quote
        /// characters.
        /// </summary>
        private const string _PROPERTY_INSTANCEKEY = "Prop.InstanceKey";
        private const string _PROPERTY_FIELDKEY = "Prop.FieldKey";

        /// <summary>
        /// The parsed export and the mapping or mapplet the diagram belongs to; both are set by
        /// usrInitiateNewDiagram or rebuilt from the document by usrLoadExistingDiagram, and every
        /// trace lookup goes through _mapping.
        /// </summary>
        private clsInfFile _file = null;
        private clsInfMapping _mapping = null;

        /// <summary>
        /// Handles into the drawing control; usrClearUI and usrLoadExistingDiagram reassign all
        /// four after changing the control's document, so code keeps using the fields rather than
        /// holding its own copies.
        /// </summary>
        private Window _visWin = null;
        private Microsoft.Office.Interop.Visio.Application _visApp = null;
        private Document _visDoc = null;
        private Document _visStencil = null;
        private Page _visPage = null;
        /// <summary>
        /// Path of the stencil copy in the app temp folder; the same string opens the stencil and
        /// is later the key used to close it in the Documents collection.
        /// </summary>
        private string _vssFile = string.Empty;
        /// <summary>
        /// Empty until the diagram has been saved or loaded; while empty, usrSaveDiagram always
        /// asks for a filename and usrPromptForSave leaves the path out of its message.
        /// </summary>
        private string _visioFile = string.Empty;
        /// <summary>
        /// Write time of _visioFile as of this form's own load or save; a later write time on disk
        /// means another program changed the file. MinValue when there is no file.
        /// </summary>
        private DateTime _visioFileLastSaveTS = DateTime.MinValue;

        /// <summary>
        /// Becomes true only after a diagram is created or loaded; shape commands return early
        /// while it is false, usrPromptForSave answers No and usrSaveDiagram reports OK without
        /// saving.
        /// </summary>
        private bool _isVisioDiagram = false;

        /// <summary>
        /// Created on first use and kept, so later repository openings reuse the same dialog
        /// instance.
        /// </summary>
        private frmObjectDialog _frmObjectDialog = null;

        #region Application Events
        /// <summary>
        /// The Visio handles can only be read after InitializeComponent has created and initialised
        /// axPortTrace, and the stencil must be open before any shape is dropped.
        /// </summary>
        public frmPortTrace()
        {
            InitializeComponent();

            this.Text = clsApp.AppTitle;

            tsslStatus.Text = string.Empty;

            // Toolbar tooltips are copied from the menu texts with '&' mnemonics removed, e.g.
            // "&Save" becomes "Save", so both stay in step.
            tsbFileNew.ToolTipText = tsmiFileNew.Text.Replace("&", string.Empty);
            tsbInformaticaOpen.ToolTipText = tsmiFileNewInformatica.Text.Replace("&", string.Empty);
            tsbFileOpen.ToolTipText = tsmiFileOpen.Text.Replace("&", string.Empty);
            tsbFileSave.ToolTipText = tsmiFileSave.Text.Replace("&", string.Empty);


            // App-wide rules and settings are set up here, before any handler reads folders or
            // colours from clsAppSettings.
            clsApp.Rules3 = new iValidator.Core.Rules.clsRules3();
            clsAppSettings.Initialize();

            _visWin = axPortTrace.Window;
            _visApp = _visWin.Application;
            _visDoc = _visWin.Document;
            // Visio collections are 1-based, so index 1 is the first and only page used.
            _visPage = _visDoc.Pages[1];

            // Visio view properties take 0 and 1 as integer flags; rulers, grid and connection
            // points are hidden and page breaks shown.
            _visApp.Application.Settings.CenterSelectionOnZoom = true;
            _visWin.ShowRulers = 0;
            _visWin.ShowGrid = 0;
            _visWin.ShowPageBreaks = 1;
            _visWin.ShowConnectPoints = 0;
            _visWin.ShowPageTabs = false;

            //load stencil from resources to encapsualte stencil in our application
            Stream stencilEmbeddedResource = Assembly.GetExecutingAssembly().GetManifestResourceStream("iValidator.Trace.Visio.iValidator.vss");
            // The stencil resource is written to a fixed name in the temp folder because OpenEx
            // opens documents by path.
            _vssFile = string.Format("{0}\\iValidatorPortTrace.vss", clsApp.AppTempFolder);
            try
            {
                using (Stream stencilFileStream = File.OpenWrite(_vssFile))
                {
                    clsUtility.CopyStream(stencilEmbeddedResource, stencilFileStream);
                    stencilFileStream.Flush();
                    stencilFileStream.Close();
                }
            }
            catch { }

            // Opened hidden and read-only by adding the two open flags; the FormClosing handler
            // closes it again through _vssFile.
            _visStencil = _visApp.Documents.OpenEx(_vssFile, (short)VisOpenSaveArgs.visOpenHidden + (short)VisOpenSaveArgs.visOpenRO);
        }

        /// <summary>
        /// GetCommandLineArgs includes the executable path, so a length of 2 means exactly one user
        /// argument, which is treated as an export file to start a new diagram from.
        /// </summary>
        private void Handle_frmPortTrace_Shown(object sender, System.EventArgs e)
        {
            axPortTrace.Visible = true;

            if (System.Environment.GetCommandLineArgs().Length == 2)
                usrInitiateNewDiagram(System.Environment.GetCommandLineArgs()[1]);
        }
        #endregion Application Events

        #region VIEW
        /// <summary>
        /// Menu handlers forward to the toolbar handlers with null sender and args, which those
        /// handlers never read.
        /// </summary>
        private void Handle_tsmiViewWholePage_Click(object sender, EventArgs e)
        {
            this.Handle_tsbVisioZoomWholePage_Click(null, null);
        }

        private void Handle_tsbVisioZoomWholePage_Click(object sender, EventArgs e)
        {
            // The drawing control gets focus before the command is sent, so the zoom acts on its
            // window.
            axPortTrace.Focus();
            _visApp.DoCmd((int)VisUICmds.visCmdFullPage);
        }

        private void Handle_tsmiViewZoomIn_Click(object sender, EventArgs e)
        {
            this.Handle_tsbVisioZoomIn_Click(null, null);
        }

        /// <summary>
        /// Same pattern as the whole-page zoom: focus the control, then issue Visio's built-in
        /// zoom-in command.
        /// </summary>
        private void Handle_tsbVisioZoomIn_Click(object sender, EventArgs e)
        {
            axPortTrace.Focus();
            _visApp.DoCmd((int)VisUICmds.visCtrlKeyZoomIn);
        }

        private void Handle_tsmiViewZoomOut_Click(object sender, EventArgs e)
        {
            this.Handle_tsbVisioZoomOut_Click(null, null);
        }

        /// <summary>
        /// Same pattern with Visio's built-in zoom-out command.
        /// </summary>
        private void Handle_tsbVisioZoomOut_Click(object sender, EventArgs e)
        {
            axPortTrace.Focus();
            _visApp.DoCmd((int)VisUICmds.visCtrlKeyZoomOut);
        }
        #endregion VIEW

        #region LAYOUT
        /// <summary>
        /// Runs one layout pass whatever the auto-layout state is.
        /// </summary>
        private void Handle_tsbVisioLayout_Click(object sender, EventArgs e)
        {
            usrLayoutDiagram();
        }

        /// <summary>
        /// Toggles through the property so the setter updates the toolbar image and, when switching
        /// on, lays out the page.
        /// </summary>
        private void Handle_tsbVisioAutoLayout_Click(object sender, EventArgs e)
        {
            this.usrIsAutoLayout = !this.usrIsAutoLayout;
        }

        /// <summary>
        /// Backing field for usrIsAutoLayout; it starts true, but usrLoadExistingDiagram turns it
        /// off so saved positions are kept.
        /// </summary>
        private bool _isAutoLayout = true;

        /// <summary>
        /// Setting true swaps the image to a checked box and lays out the whole page at once;
        /// setting false only swaps the image and leaves shapes where they are.
        /// </summary>
        public bool usrIsAutoLayout
        {
            get
            {
                return _isAutoLayout;
            }
            set
            {
                _isAutoLayout = value;
                if (_isAutoLayout)
                {
                    tsbVisioAutoLayout.Image = Properties.Resources.IconAppCheckBoxChecked;
                    usrLayoutDiagram();
                }
                else
                {
                    tsbVisioAutoLayout.Image = Properties.Resources.IconAppCheckBoxUnchecked;
                }
            }
        }
        #endregion LAYOUT

        #region File New XML
        private void Handle_tsbFileNew_Click(object sender, System.EventArgs e)
        {
            this.Handle_tsmiFileNew_Click(null, null);
        }

        /// <summary>
        /// Yes saves first and stops if that save did not return OK (dialog cancelled or error);
        /// Cancel stops; No goes on and discards the current diagram.
        /// </summary>
        private void Handle_tsmiFileNew_Click(object sender, EventArgs e)
        {
            DialogResult diagResult = usrPromptForSave();
            switch (diagResult)
            {
                case DialogResult.Yes:
                    if (usrSaveDiagram(false) != DialogResult.OK) { return; }
                    break;
                case DialogResult.Cancel:
                    return;
                case DialogResult.No:
                    break;
            }

            // The page is cleared before the file dialog, so cancelling that dialog leaves an
            // empty page with no diagram.
            usrClearUI();

            string openFile = string.Empty;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckFileExists = true;
                dialog.Multiselect = false;
                dialog.ShowReadOnly = false;
                dialog.InitialDirectory = clsAppSettings.Application_OpenFileFolder;
                dialog.RestoreDirectory = true;
                dialog.Filter = "xml files|*.xml|all files|*.*";
                dialog.FilterIndex = 0;
                if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                openFile = dialog.FileName;
                FileInfo fi = new FileInfo(openFile);
                // The chosen folder is stored so the next XML open starts there.
                clsAppSettings.Application_OpenFileFolder = fi.DirectoryName;
            }

            usrInitiateNewDiagram(openFile);
        }
        #endregion File New XML

        #region File New Informatica Repository Mapping
        private void Handle_tsbInformaticaOpen_Click(object sender, System.EventArgs e)
        {
            this.Handle_tsmiFileNewInformatica_Click(null, null);
        }

        /// <summary>
        /// Same save-prompt pattern as the XML path, but the file comes from the repository dialog;
        /// only the first export item is used, and nothing more happens unless its export
        /// succeeded.
        /// </summary>
        private void Handle_tsmiFileNewInformatica_Click(object sender, System.EventArgs e)
        {
            DialogResult diagResult = usrPromptForSave();
            switch (diagResult)
            {
                case DialogResult.Yes:
                    if (usrSaveDiagram(false) != DialogResult.OK) { return; }
                    break;
                case DialogResult.Cancel:
                    return;
                case DialogResult.No:
                    break;
            }

            usrClearUI();

            if (_frmObjectDialog == null) { _frmObjectDialog = new frmObjectDialog(true); }
            if (_frmObjectDialog.ShowDialog(this) != DialogResult.OK) { return; }
            if (!_frmObjectDialog.usrExportInfo.Items[0].IsExportSuccess) { return; }
            usrInitiateNewDiagram(_frmObjectDialog.usrExportInfo.Items[0].ExportFile);
        }
        #endregion File New Informatica Repository Mapping

        #region New Diagram
        /// <summary>
        /// _file is replaced from the path before either dialog appears, so cancelling the mapping
        /// or field dialog returns with _file (and possibly _mapping) already changed but the page
        /// untouched.
        /// </summary>
        private void usrInitiateNewDiagram(string file)
        {
            _file = new clsInfFile(file);

            List<clsInstanceField> startingInstanceFields;
            using (frmSelectBaseObject frm = new frmSelectBaseObject(_file))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult != DialogResult.OK) { return; }
                _mapping = frm.usrSelectedMapping;
            }

            using (frmSelectInstancePorts frm = new frmSelectInstancePorts(_mapping))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult != DialogResult.OK) { return; }
                startingInstanceFields = frm.usrSelectedInstanceFields;
            }

            // The list of starting fields from frmSelectInstancePorts goes straight to
            // usrCreateNewDiagram, which reads its first item for the repository, folder and
            // mapping keys.
            this.usrCreateNewDiagram(startingInstanceFields);
        }

        /// <summary>
        /// Offers fields of the current mapping and adds only those whose key has no shape yet, so
        /// picking a field twice never duplicates it; one layout pass follows if auto layout is on.
        /// </summary>
        private void Handle_tsbVisioAddField_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }

            using (frmSelectInstancePorts frm = new frmSelectInstancePorts(_mapping))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult != DialogResult.OK) { return; }
                foreach (clsInstanceField instanceField in frm.usrSelectedInstanceFields)
                {
                    if (usrFindShapeByName(instanceField.Key) == null)
                    {
                        usrCreateFieldShape(instanceField);
                    }
                }
            }

            if (this.usrIsAutoLayout) { usrLayoutDiagram(); }
        }
        #endregion New Diagram


        #region FILE OPEN
        private void Handle_tsbFileOpen_Click(object sender, System.EventArgs e)
        {
            this.Handle_tsmiFileOpen_Click(null, null);
        }

        /// <summary>
        /// Same save-prompt pattern as the other open commands; the diagram folder setting is
        /// updated only after a file has been chosen.
        /// </summary>
        private void Handle_tsmiFileOpen_Click(object sender, EventArgs e)
        {
            DialogResult diagResult = usrPromptForSave();
            switch (diagResult)
            {
                case DialogResult.Yes:
                    if (usrSaveDiagram(false) != DialogResult.OK) { return; }
                    break;
                case DialogResult.Cancel:
                    return;
                case DialogResult.No:
                    break;
            }


            usrClearUI();

            string openFile = string.Empty;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = clsAppSettings.Application_DiagramFolder;
                dialog.Title = "Open Visio Diagram (*.vsd)";
                dialog.Filter = "Visio Drawing (*.vsd)|*.vsd";
                dialog.DefaultExt = "vsd";
                dialog.FilterIndex = 1;
                dialog.Multiselect = false;
                if (dialog.ShowDialog() != DialogResult.OK) { return; }
                openFile = dialog.FileName;
            }
            clsAppSettings.Application_DiagramFolder = Path.GetDirectoryName(openFile);

            usrLoadExistingDiagram(openFile);
        }
        #endregion FILE OPEN


        #region FILE SAVE
        /// <summary>
        /// Toolbar and menu Save both save in place, asking for a path only when the diagram has
        /// never been saved.
        /// </summary>
        private void Handle_tsbFileSave_Click(object sender, System.EventArgs e)
        {
            this.usrSaveDiagram(false);
        }

        private void Handle_tsmiFileSave_Click(object sender, EventArgs e)
        {
            this.usrSaveDiagram(false);
        }

        private void Handle_tsmiFileSaveAs_Click(object sender, EventArgs e)
        {
            this.usrSaveDiagram(true);
        }

        /// <summary>
        /// Returns No when there is no diagram, so callers continue without asking; otherwise shows
        /// a Yes/No/Cancel box that includes the path when one is known.
        /// </summary>
        private DialogResult usrPromptForSave()
        {
            if (!_isVisioDiagram)
            {
                return DialogResult.No;
            }

            string msg;
            if (_visioFile == string.Empty)
            {
                msg = "Save existing diagram ?";
            }
            else
            {
                msg = string.Format("Save existing diagram ?\n\n{0}", _visioFile);
            }
            return MessageBox.Show(this, msg, "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Returns OK when there is no diagram or the save succeeded, Cancel when the user declined
        /// a dialog or the overwrite question, and No when SaveAs threw (the error is shown).
        /// Callers treat anything other than OK as a reason to stop.
        /// </summary>
        private DialogResult usrSaveDiagram(bool isSaveAs)
        {
            if (!_isVisioDiagram)
            {
                return DialogResult.OK;
            }

            string saveFile = _visioFile;
            // Save As, or a diagram never saved, asks for a path; otherwise the known path is
            // reused after checking for outside changes.
            if (isSaveAs || _visioFile == string.Empty)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.FileName = _visioFile;
                    dialog.InitialDirectory = clsAppSettings.Application_DiagramFolder;
                    dialog.Title = "Save Visio Diagram (*.vsd)";
                    dialog.Filter = "Visio Drawing (*.vsd)|*.vsd";
                    dialog.DefaultExt = "vsd";
                    dialog.FilterIndex = 1;
                    dialog.OverwritePrompt = true;
                    if (dialog.ShowDialog() != DialogResult.OK) { return DialogResult.Cancel; }
                    saveFile = dialog.FileName;
                }
            }
            else
            {
                if (File.Exists(_visioFile))
                {
                    // If the file's write time is later than the one recorded at load or last
                    // save, the user must confirm; the default button is the second one, and any
                    // answer but Yes cancels the save.
                    if (File.GetLastWriteTime(_visioFile) > _visioFileLastSaveTS
                    && clsApp.MsgBoxQuestionYesNo(
                    string.Format("{0}\n\nHas been externally modified since it was opened.\n\nDo you wish to overwrite it?",
                    _visioFile), MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return DialogResult.Cancel;
                    }
                }
            }

            clsAppSettings.Application_DiagramFolder = Path.GetDirectoryName(saveFile);
            try
            {
                usrSetStatusBarBusy(string.Format("Saving {0}", saveFile));
                _visDoc.SaveAs(saveFile);
                _visioFile = saveFile;
                // Recording the write time right after this save keeps the next save from treating
                // this form's own write as an outside change.
                _visioFileLastSaveTS = File.GetLastWriteTime(_visioFile);
                // The title shows only the text after the last backslash, e.g. "D:\traces\a.vsd"
                // becomes "a.vsd - " followed by the app title.
                this.Text = string.Format("{0} - {1}", saveFile.Substring(saveFile.LastIndexOf('\\') + 1), clsApp.AppTitle);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                clsApp.HandleError("Saving Diagram", ex, this);
                return DialogResult.No;
            }
            finally
            {
                usrClearStatusBarBusy();
            }
        }

        private void Handle_tsmiFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion FILE SAVE

        /// <summary>
        /// Closing uses the same save prompt; a cancelled or failed save sets e.Cancel and the form
        /// stays open. Once closing goes ahead, the hidden stencil is closed and the whole temp
        /// folder, including the extracted stencil copy, is deleted.
        /// </summary>
        private void Handle_frmPortTrace_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dialogResult = usrPromptForSave();
            switch (dialogResult)
            {
                case DialogResult.Yes:
                    if (usrSaveDiagram(false) != DialogResult.OK) { e.Cancel = true; }
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
                case DialogResult.No:
                    break;
            }

            if (e.Cancel) { return; }

            _visApp.Documents[_vssFile].Close();
            if (Directory.Exists(clsApp.AppTempFolder))
            {
                Directory.Delete(clsApp.AppTempFolder, true);
            }
        }

        #region CLEAR UI
        /// <summary>
        /// Deletes the current page, re-reads window, document and page from the control, then
        /// resets the page to 17 by 22 in Visio internal units (inches), portrait, printed fitted
        /// onto one sheet. File state is reset too, so the next save asks for a path.
        /// </summary>
        private void usrClearUI()
        {
            this.Text = clsApp.AppTitle;

            _visPage.Delete(0);
            _visWin = axPortTrace.Window;
            _visApp = _visWin.Application;
            _visDoc = _visWin.Document;
            _visPage = _visDoc.Pages[1];
            _visPage.Document.PrintLandscape = false;
            _visPage.PageSheet.get_CellsU("PageWidth").ResultIU = 17;
            _visPage.PageSheet.get_CellsU("PageHeight").ResultIU = 22;
            _visPage.Document.PrintFitOnPages = true;
            _visPage.Document.PrintPagesAcross = 1;
            _visPage.Document.PrintPagesDown = 1;

            _visioFile = string.Empty;
            _visioFileLastSaveTS = DateTime.MinValue;
            _isVisioDiagram = false;
        }
        #endregion CLEAR UI

        #region NEW DIAGRAM
        /// <summary>
        /// Builds a diagram in this order: clear, embed the source XML, drop the title shape, drop
        /// one shape per starting field, switch auto layout on (which lays out the page), then mark
        /// the diagram live. The list must hold at least one field, since item 0 supplies the
        /// repository, folder and mapping keys.
        /// </summary>
        private void usrCreateNewDiagram(List<clsInstanceField> startingInstanceFields)
        {
            usrClearUI();

            this.Text = string.Format("New Trace - {0}", clsApp.AppTitle);

            #region INSTANTIATE XML FILE
            // The export text is split at the first root element marker: the text before it is
            // stored as base64 of its UTF-16 bytes so it can sit inside an XML element, and the
            // rest is inlined as XML. Text values are HTML-encoded; usrLoadExistingDiagram
            // reverses each step.
            string rawData = new System.IO.StreamReader(_file.File).ReadToEnd();
            string header = rawData.Substring(0, rawData.IndexOf("<POWERMART"));
            string body = rawData.Substring(rawData.IndexOf("<POWERMART"));

            StringBuilder sbXML = new StringBuilder();
            sbXML.Append("<SolutionXML Name='iValidatorPortTrace'>");
            sbXML.Append("<version>1.0</version>");
            sbXML.Append(string.Format("<file>{0}</file>", HttpUtility.HtmlEncode(_file.File)));
            sbXML.Append(string.Format("<repository>{0}</repository>", HttpUtility.HtmlEncode(startingInstanceFields[0].Instance.Repository.Key)));
            sbXML.Append(string.Format("<folder>{0}</folder>", HttpUtility.HtmlEncode(startingInstanceFields[0].Instance.Folder.Key)));
            sbXML.Append(string.Format("<map>{0}</map>", HttpUtility.HtmlEncode(startingInstanceFields[0].Instance.Mapping.Key)));
            sbXML.Append(string.Format("<header>{0}</header>", Convert.ToBase64String(Encoding.Unicode.GetBytes(header))));
            sbXML.Append(string.Format("<body>{0}</body>", body));
            sbXML.Append("</SolutionXML>");
            // Stored under the element name that usrLoadExistingDiagram checks to recognise a
            // port-trace diagram.
            _visDoc.set_SolutionXMLElement("iValidatorPortTrace", sbXML.ToString());
            #endregion INSTANTIATE XML FILE
            #region CREATE INTRO SHAPE
            clsInfMapping mapping = startingInstanceFields[0].Instance.Mapping;

            // The title master is dropped at (1, 1); sub-shape 1 takes the heading and sub-shape 2
            // the details block.
            Shape introShape = _visPage.Drop(_visStencil.Masters[_MASTER_TITLE], 1.0, 1.0);
            introShape.Shapes[1].Text = string.Format("{0} - Port Trace", mapping.Name);
            StringBuilder sbTitle = new StringBuilder();

            sbTitle.Append(string.Format("repository: {0} at {1}\n", mapping.Repository.Name, mapping.Repository.ExportDate));
            sbTitle.Append(string.Format("folder: {0}\n", mapping.Folder.Name));
            sbTitle.Append(string.Format("{0}: {1}\n", mapping.IsMapplet ? "mapplet" : "mapping", mapping.Name));

            sbTitle.Append("\n");
            sbTitle.Append(new string('-', 40));
            sbTitle.Append("\nDiagram created by iValidator Port Trace (jordan smith)");
            introShape.Shapes[2].Text = sbTitle.ToString();
            // LockTextEdit on the heading is set after the lock call, so that cell ends at 0
            // whatever the lock helper set.
            clsVisio.VisioLockEntity(introShape);
            introShape.get_CellsU("SelectMode").ResultIU = (double)VisCellVals.visSelModeSkipSuper;
            introShape.Shapes[1].get_CellsU("LockTextEdit").ResultIU = 0;
            #endregion CREATE INTRO SHAPE

            #region CREATE STARTING INSTANCE FIELD SHAPE
            foreach (clsInstanceField f in startingInstanceFields)
            {
                usrCreateFieldShape(f);
            }
            #endregion CREATE STARTING INSTANCE FIELD SHAPE

            // Setting the property, not the field, so one full layout runs over the new shapes.
            this.usrIsAutoLayout = true;
            // The diagram is marked live only after all shapes exist, and with an empty path, so
            // the first Save asks where to save.
            _isVisioDiagram = true;
            _visioFile = string.Empty;
            _visioFileLastSaveTS = DateTime.MinValue;
        }
        #endregion NEW DIAGRAM

        #region CREATE EXISTING DIAGRAM
        /// <summary>
        /// Loads a saved .vsd: Src points the control at the file, its write time is recorded, then
        /// Src is reset to empty and the handles are re-read. Any exception is shown through
        /// HandleError; in that case _isVisioDiagram stays false from usrClearUI, because it is set
        /// only on the last lines.
        /// </summary>
        private void usrLoadExistingDiagram(string visioFile)
        {
            try
            {
                usrSetStatusBarBusy(string.Format("Loading {0}", visioFile));
                usrClearUI();
                axPortTrace.Src = visioFile;
                _visioFileLastSaveTS = File.GetLastWriteTime(visioFile);
                axPortTrace.Src = string.Empty;
                _visWin = axPortTrace.Window;
                _visApp = _visWin.Application;
                _visDoc = _visWin.Document;
                _visPage = _visDoc.Pages[1];

                // A drawing without the embedded element is rejected with a message and the page
                // cleared again.
                if (!_visDoc.get_SolutionXMLElementExists("iValidatorPortTrace"))
                {
                    MessageBox.Show(this, string.Format("{0}\n\nis not a iValidator Port Trace Diagram.", visioFile), clsApp.AppTitle);
                    usrClearUI();
                    return;
                }

                #region BUILD MAPPING
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, external DTDs and entities in the stored XML are not fetched.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(_visDoc.get_SolutionXMLElement("iValidatorPortTrace"));
                string version = xDoc.SelectSingleNode("SolutionXML/version").InnerText;
                string file = HttpUtility.HtmlDecode(xDoc.SelectSingleNode("SolutionXML/file").InnerText);
                string repository = HttpUtility.HtmlDecode(xDoc.SelectSingleNode("SolutionXML/repository").InnerText);
                string folder = HttpUtility.HtmlDecode(xDoc.SelectSingleNode("SolutionXML/folder").InnerText);
                string map = HttpUtility.HtmlDecode(xDoc.SelectSingleNode("SolutionXML/map").InnerText);

                StringBuilder sb = new StringBuilder();
                // Reverses the storage: the header is base64-decoded as UTF-16 text and joined
                // with the body's inner XML, giving the export text that clsInfFile parses.
                sb.Append(Encoding.Unicode.GetString(Convert.FromBase64String(xDoc.SelectSingleNode("SolutionXML/header").InnerText)));
                sb.Append(xDoc.SelectSingleNode("SolutionXML/body").InnerXml);
                _file = new clsInfFile(sb);
                // The stored key is looked up among the folder's mappings first and then among its
                // mapplets.
                if (_file.Repositories[repository].Folders[folder].Mappings.ContainsKey(map))
                {
                    _mapping = _file.Repositories[repository].Folders[folder].Mappings[map];
                }
                else
                {
                    _mapping = _file.Repositories[repository].Folders[folder].Mapplets[map];
                }
                #endregion BUILD MAPPING
                this.Text = string.Format("{0} - {1}", visioFile.Substring(visioFile.LastIndexOf('\\') + 1), clsApp.AppTitle);

                // Auto layout is switched off so the positions saved in the file are kept.
                usrIsAutoLayout = false;


                _isVisioDiagram = true;
                _visioFile = visioFile;
            }
            catch (Exception ex)
            {
                clsApp.HandleError("Loading Diagram", ex, this);
            }
            finally
            {
                usrClearStatusBarBusy();
            }
        }
        #endregion CREATE EXISTING DIAGRAM

        #region ADD TO DIAGRAM
        /// <summary>
        /// Ensures the traced field has a shape, then joins the two with a connector named
        /// "begin|end" in data-flow order: tracing forward from A to B gives "A|B", backward from A
        /// finding B gives "B|A". An existing connector with that name is reused, so tracing the
        /// same pair again adds nothing.
        /// </summary>
        private void usrAddTracedFieldToDiagram(clsInstanceField startingInstanceField, clsInstanceField tracedInstanceField, bool isForward)
        {
            bool fieldExisted = usrFindShapeByName(tracedInstanceField.Key) != null;
            if (!fieldExisted)
            {
                usrCreateFieldShape(tracedInstanceField);
            }

            Shape endFieldShape = usrFindShapeByName(tracedInstanceField.Key);
            clsInstanceField beginInstanceField;
            clsInstanceField endInstanceField;
            if (isForward)
            {
                beginInstanceField = startingInstanceField;
                endInstanceField = tracedInstanceField;
            }
            else
            {
                beginInstanceField = tracedInstanceField;
                endInstanceField = startingInstanceField;
            }

            string connectorName = string.Format("{0}|{1}", beginInstanceField.Key, endInstanceField.Key);
            Shape connectorShape = usrFindShapeByName(connectorName);
            if (connectorShape == null)
            {
                connectorShape = _visPage.Drop(_visStencil.Masters[_MASTER_CONNECTOR], 0, 0);
                connectorShape.Name = connectorName;
                // Connectors between two fields of the same instance get a different line pattern
                // and end arrow from the master's defaults.
                if (beginInstanceField.Instance.Name == endInstanceField.Instance.Name)
                {
                    connectorShape.get_CellsU("LinePattern").ResultIU = 2;
                    connectorShape.get_CellsU("EndArrow").ResultIU = 16;
                }
                Shape beginShape = usrFindShapeByName(beginInstanceField.Key);
                Shape endShape = usrFindShapeByName(endInstanceField.Key);
                // The begin end glues to the bottom of the upstream shape and the end glues to the
                // top of the downstream shape, so with top-to-bottom placement the arrows run
                // downward.
                connectorShape.get_CellsU("BeginX").GlueTo(beginShape.get_CellsU("AlignBottom"));
                connectorShape.get_CellsU("EndX").GlueTo(endShape.get_CellsU("AlignTop"));

                clsVisio.VisioLockConnector(connectorShape);
            }

            if (this.usrIsAutoLayout)
            {
                usrLayoutDiagram();
            }
            else
            {
                // With auto layout off, only newly created shapes are placed next to the starting
                // field at the same X. Example: start PinY 10 and Height 1 gives a forward shape
                // at 10 - 1 - 0.5 = 8.5; a backward shape of height 1 goes to 10 + 0.5 + 1 = 11.5.
                if (!fieldExisted)
                {
                    Shape startingInstanceFieldShape = usrFindShapeByName(startingInstanceField.Key);

                    double pinX = startingInstanceFieldShape.get_CellsU("PinX").ResultIU;
                    double pinY = startingInstanceFieldShape.get_CellsU("PinY").ResultIU;

                    endFieldShape.get_CellsU("PinX").ResultIU = pinX;
                    if (isForward)
                    {
                        endFieldShape.get_CellsU("PinY").ResultIU = pinY - startingInstanceFieldShape.get_CellsU("Height").ResultIU - .5;
                    }
                    else
                    {
                        endFieldShape.get_CellsU("PinY").ResultIU = pinY + 0.5 + endFieldShape.get_CellsU("Height").ResultIU;
                    }
                }
            }

            // Pending window messages are processed so the new shapes draw before the selection
            // and zoom.
            System.Windows.Forms.Application.DoEvents();

            // Selects the traced field, then zooms out and back in, which returns the zoom to its
            // level with the selection on screen.
            Selection selection = _visPage.CreateSelection(VisSelectionTypes.visSelTypeSingle, VisSelectMode.visSelModeSkipSuper, endFieldShape);
            _visWin.Selection = selection;
            _visApp.DoCmd((int)VisUICmds.visCtrlKeyZoomOut);
            _visApp.DoCmd((int)VisUICmds.visCtrlKeyZoomIn);
        }
        #endregion ADD TO DIAGRAM

        #region LAYOUT DIAGRAM
        /// <summary>
        /// Sets the page's placement style, then runs Visio's page layout, which re-arranges every
        /// shape on the page.
        /// </summary>
        private void usrLayoutDiagram()
        {
            _visPage.PageSheet.get_CellsU("PlaceStyle").ResultIU = 1;
            _visPage.Layout();
        }
        #endregion LAYOUT DIAGRAM

        #region CREATE FIELD SHAPE
        /// <summary>
        /// Drops a field shape one unit below the page top at x = 1 and names it with the field
        /// key, which usrFindShapeByName later matches. Sub-shape 1 shows instance name, field full
        /// name and lowercased port and data types on three lines, filled by transformation type;
        /// sub-shape 2 holds the expression wrapped at 100.
        /// </summary>
        private Shape usrCreateFieldShape(clsInstanceField instanceField)
        {
            Shape fieldShape = _visPage.Drop(_visStencil.Masters[_MASTER_INSTANCEFIELD], 1, _visPage.PageSheet.get_CellsU("PageHeight").ResultIU - 1);
            fieldShape.Name = instanceField.Key;

            fieldShape.get_CellsU(_PROPERTY_INSTANCEKEY).Formula = string.Format("\"{0}\"", instanceField.Instance.Key);
            fieldShape.get_CellsU(_PROPERTY_FIELDKEY).Formula = string.Format("\"{0}\"", instanceField.Field.Key);

            fieldShape.Shapes[1].Text = string.Format("{0}\n{1}\n{2} {3}",
              instanceField.Instance.Name, instanceField.Field.FullName, instanceField.Field.PortType.ToLower(), instanceField.Field.FullDataType.ToLower());
            System.Drawing.Color fillColor;
            // Source, source qualifier, normalizer and target-definition types share the source
            // colour; Mapplet and Target have their own colours; every other type uses the
            // transformation colour.
            switch (instanceField.Instance.TransformationType)
            {
                case TransformationTypeEnum.SourceDefinition:
                case TransformationTypeEnum.Source_Qualifier:
                case TransformationTypeEnum.Normalizer:
                case TransformationTypeEnum.Target_Definition:
                    fillColor = clsAppSettings.Application_DiagramSourceColor;
                    break;
                case TransformationTypeEnum.Mapplet:
                    fillColor = clsAppSettings.Application_DiagramMappletColor;
                    break;
                case TransformationTypeEnum.Target:
                    fillColor = clsAppSettings.Application_DiagramTargetColor;
                    break;
                default:
                    fillColor = clsAppSettings.Application_DiagramTransformationColor;
                    break;
            }
            fieldShape.Shapes[1].get_CellsU("FillForegnd").Formula = clsVisio.VisioBuildColorFormula(fillColor);

            fieldShape.Shapes[2].Text = clsUtility.WrapText(instanceField.Field.DiagramExpression, 100);

            // First the whole text is reset to style 0, then the field-name line gets style 1.
            // Example: instance "EXP" (3 chars) and field "OUT_X" (5 chars) give Begin 4 and End
            // 9, which covers exactly "OUT_X" after the first newline.
            Characters chars = fieldShape.Shapes[1].Characters;
            chars.Begin = 0;
            chars.End = fieldShape.Shapes[1].Text.Length;
            chars.set_CharProps((short)VisCellIndices.visCharacterStyle, 0);
            chars.Begin = instanceField.Instance.Name.Length + 1;
            chars.End = instanceField.Instance.Name.Length + instanceField.Field.FullName.Length + 1;
            chars.set_CharProps((short)VisCellIndices.visCharacterStyle, 1);

            clsVisio.VisioLockEntity(fieldShape);

            return fieldShape;
        }
        #endregion CREATE FIELD SHAPE

        #region FIND SHAPE BY NAME
        /// <summary>
        /// Linear scan of the page's top-level shapes with exact, case-sensitive name equality;
        /// returns the first match or null. Tracing calls it several times per field, so cost grows
        /// with the number of shapes.
        /// </summary>
        private Shape usrFindShapeByName(string name)
        {
            foreach (Shape shape in _visPage.Shapes)
            {
                if (shape.Name.Equals(name)) { return shape; }
            }
            return null;
        }
        #endregion FIND SHAPE BY NAME

        #region STATUS STRIP UPDATE
        /// <summary>
        /// DoEvents lets the status text and wait cursor paint before the long operation that
        /// follows on the UI thread.
        /// </summary>
        private void usrSetStatusBarBusy(string message)
        {
            tsslStatus.Text = string.Format("{0} ...", message);
            Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
        }

        private void usrClearStatusBarBusy()
        {
            tsslStatus.Text = string.Empty;
            Cursor = Cursors.Default;
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion STATUS STRIP UPDATE

        #region TRACE
        private void Handle_tsmiEditTraceForward_Click(object sender, EventArgs e)
        {
            usrTraceField(true);
        }

        private void Handle_tsbVisioTraceForwards_Click(object sender, EventArgs e)
        {
            this.Handle_tsmiEditTraceForward_Click(null, null);
        }

        private void Handle_tsmiEditTraceBackward_Click(object sender, EventArgs e)
        {
            usrTraceField(false);
        }

        private void Handle_tsbVisioTraceBackwards_Click(object sender, EventArgs e)
        {
            this.Handle_tsmiEditTraceBackward_Click(null, null);
        }

        /// <summary>
        /// Requires exactly one selected item whose root shape comes from a field master. The keys
        /// are read back from the shape's property cells and resolved in _mapping. frmSelectPort
        /// may switch direction, so its value replaces isTraceForward. Each returned field is added
        /// on its own, so with auto layout each one triggers a full layout.
        /// </summary>
        private void usrTraceField(bool isTraceForward)
        {
            if (!_isVisioDiagram) { return; }

            if (_visWin.Selection.Count != 1 || _visWin.Selection[1].RootShape == null)
            {
                MessageBox.Show(this, "Please select a single field to trace.", "Trace Field");
                return;
            }

            if (_visWin.Selection[1].RootShape != null
            && _visWin.Selection[1].RootShape.Master.Name != _MASTER_INSTANCEFIELD
            && !_visWin.Selection[1].RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
            {
                MessageBox.Show(this, "Selected object is not a field.\n\nPlease select a single field to trace.", "Trace Field");
                return;
            }

            Shape traceShape = _visWin.Selection[1].RootShape;
            string instanceKey = traceShape.get_CellsU(_PROPERTY_INSTANCEKEY).Formula.Trim(new char[] { '"' });
            string fieldKey = traceShape.get_CellsU(_PROPERTY_FIELDKEY).Formula.Trim(new char[] { '"' });
            clsInstanceField traceInstanceField = new clsInstanceField(_mapping.Instances[instanceKey], _mapping.Instances[instanceKey].Fields[fieldKey]);

            List<clsInstanceField> tracedInstanceFields;
            using (frmSelectPort frm = new frmSelectPort(traceInstanceField, isTraceForward, false))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) { return; }
                tracedInstanceFields = frm.usrSelectedInstanceFields;
                isTraceForward = frm.usrIsTraceForward;
            }

            foreach (clsInstanceField tracedInstanceField in tracedInstanceFields)
            {
                usrAddTracedFieldToDiagram(traceInstanceField, tracedInstanceField, isTraceForward);
            }
        }
        #endregion TRACE

        #region DELETE
        private void Handle_tsmiEditDelete_Click(object sender, EventArgs e)
        {
            this.Handle_tsbVisioDelete_Click(null, null);
        }

        /// <summary>
        /// Counts the selected field shapes first and asks only when there is at least one.
        /// Deletion walks the selection from the last index down so earlier indices stay valid,
        /// clearing LockDelete first because field shapes are locked when created.
        /// </summary>
        private void Handle_tsbVisioDelete_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }

            int fieldCount = 0;
            for (int i = _visWin.Selection.Count; i > 0; i--)
            {
                if (_visWin.Selection[i].RootShape != null)
                {
                    if (_visWin.Selection[i].RootShape.Master.Name == _MASTER_INSTANCEFIELD
                    || _visWin.Selection[i].RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
                    {
                        fieldCount++;
                    }
                }
            }
            if (fieldCount == 0) { return; }

            if (MessageBox.Show(this, "Delete Selected Fields ?", "Delete", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) { return; }

            for (int i = _visWin.Selection.Count; i > 0; i--)
            {
                if (_visWin.Selection[i].RootShape != null)
                {
                    if (_visWin.Selection[i].RootShape.Master.Name == _MASTER_INSTANCEFIELD
                    || _visWin.Selection[i].RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
                    {
                        _visWin.Selection[i].get_CellsU("LockDelete").ResultIU = 0;
                        _visWin.Selection[i].Delete();
                    }
                }
            }


            // A glued connector end has a formula starting with "PAR", so this sweep removes any
            // connector that has at least one end no longer glued, such as those left behind by
            // deleted fields. It walks backward because deleting shifts later indices.
            for (int i = _visPage.Shapes.Count; i > 0; i--)
            {
                if (_visPage.Shapes[i].Master != null)
                {
                    if (_visPage.Shapes[i].Master.Name == _MASTER_CONNECTOR
                    || _visPage.Shapes[i].Master.Name.StartsWith(_MASTER_CONNECTOR_PREFIX))
                    {
                        if (!_visPage.Shapes[i].get_CellsU("BeginX").Formula.StartsWith("PAR")
                        || !_visPage.Shapes[i].get_CellsU("EndX").Formula.StartsWith("PAR"))
                        {
                            _visPage.Shapes[i].get_CellsU("LockDelete").ResultIU = 0;
                            _visPage.Shapes[i].Delete();
                        }
                    }
                }
            }
        }
        #endregion DELETE

        #region OPEN IN VISIO
        /// <summary>
        /// Saves first, which may ask for a path, and stops unless the save returns OK; the saved
        /// file is then opened through its shell file association.
        /// </summary>
        private void Handle_tsbVisioOpenInVisio_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }

            if (usrSaveDiagram(false) != DialogResult.OK) { return; }
            Process visioProcess = new Process();
            visioProcess.StartInfo.UseShellExecute = true;
            visioProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            visioProcess.StartInfo.FileName = _visioFile;
            visioProcess.Start();
        }
        #endregion OPEN IN VISIO

        #region LOCK/UNLOCK
        /// <summary>
        /// Applies the edit-lock helper to every top-level page shape whose root comes from a field
        /// master; title and connector shapes are left alone.
        /// </summary>
        private void Handle_tsbLock_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }
            foreach (Shape shape in _visPage.Shapes)
            {
                if (shape.RootShape != null)
                {
                    if (shape.RootShape.Master.Name == _MASTER_INSTANCEFIELD
                    || shape.RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
                    {
                        clsVisio.VisioLockEntityForEdit(shape);
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of lock: applies the unlock helper to the same set of field shapes.
        /// </summary>
        private void Handle_tsbUnlock_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }
            foreach (Shape shape in _visPage.Shapes)
            {
                if (shape.RootShape != null)
                {
                    if (shape.RootShape.Master.Name == _MASTER_INSTANCEFIELD
                    || shape.RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
                    {
                        clsVisio.VisioUnlockEntityForEdit(shape);
                    }
                }
            }
        }
        #endregion LOCK/UNLOCK

        /// <summary>
        /// A field is a leaf when connectors touch it in only one direction. Connector names are
        /// "begin|end", so a name starting with "key|" sets hasToConnections and one ending with
        /// "|key" sets hasFromConnections. With just "A|B", both A and B are leaves; a field with
        /// both kinds, or none, is uncoloured. The scan stops early once both flags are set.
        /// </summary>
        private void Handle_tsbColorLeafEntities_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }

            usrSetStatusBarBusy("Searching For Leaf Nodes ...");
            foreach (Shape shape in _visPage.Shapes)
            {
                if (shape.RootShape != null)
                {
                    if (shape.RootShape.Master.Name == _MASTER_INSTANCEFIELD
                    || shape.RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
                    {
                        bool hasFromConnections = false;
                        bool hasToConnections = false;

                        foreach (Connect connect in _visPage.Connects)
                        {
                            if (connect.FromSheet.Name.StartsWith(string.Format("{0}|", shape.Name)))
                            {
                                hasToConnections = true;
                            }
                            else if (connect.FromSheet.Name.EndsWith(string.Format("|{0}", shape.Name)))
                            {
                                hasFromConnections = true;
                            }
                            if (hasFromConnections && hasToConnections) { break; }
                        }

                        if ((hasFromConnections && !hasToConnections) || (!hasFromConnections && hasToConnections))
                        {
                            clsVisio.VisioColorEntityAsLeaf(shape, true);
                        }
                        else
                        {
                            clsVisio.VisioColorEntityAsLeaf(shape, false);
                        }
                    }
                }
            }

            usrClearStatusBarBusy();
        }

        /// <summary>
        /// Clears leaf colouring on every field shape without checking its connections.
        /// </summary>
        private void Handle_tsbUncolorLeafEntities_Click(object sender, EventArgs e)
        {
            if (!_isVisioDiagram) { return; }
            foreach (Shape shape in _visPage.Shapes)
            {
                if (shape.RootShape != null)
                {
                    if (shape.RootShape.Master.Name == _MASTER_INSTANCEFIELD
                    || shape.RootShape.Master.Name.StartsWith(_MASTER_INSTANCEFIELD_PREFIX))
                    {
                        clsVisio.VisioColorEntityAsLeaf(shape, false);
                    }
                }
            }
        }
    }
}
