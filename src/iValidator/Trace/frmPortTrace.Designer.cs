namespace iValidator.Trace
{
    partial class frmPortTrace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortTrace));
            this.tsVisio = new System.Windows.Forms.ToolStrip();
            this.tsbFileNew = new System.Windows.Forms.ToolStripButton();
            this.tsbInformaticaOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbFileOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbFileSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVisioZoomWholePage = new System.Windows.Forms.ToolStripButton();
            this.tsbVisioZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsbVisioZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVisioAddField = new System.Windows.Forms.ToolStripButton();
            this.tsbVisioDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVisioTraceBackwards = new System.Windows.Forms.ToolStripButton();
            this.tsbVisioTraceForwards = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVisioLayout = new System.Windows.Forms.ToolStripButton();
            this.tsbVisioAutoLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVisioOpenInVisio = new System.Windows.Forms.ToolStripButton();
            this.tsbLock = new System.Windows.Forms.ToolStripButton();
            this.tsbUnlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbColorLeafEntities = new System.Windows.Forms.ToolStripButton();
            this.tsbUncolorLeafEntities = new System.Windows.Forms.ToolStripButton();
            this.mnuForm = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileNewInformatica = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditTraceBackward = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditTraceForward = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewWholePage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.ssForm = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlPortTrace = new System.Windows.Forms.Panel();
            this.axPortTrace = new AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl();
            this.tsVisio.SuspendLayout();
            this.mnuForm.SuspendLayout();
            this.ssForm.SuspendLayout();
            this.pnlPortTrace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPortTrace)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVisio
            // 
            this.tsVisio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFileNew,
            this.tsbInformaticaOpen,
            this.tsbFileOpen,
            this.tsbFileSave,
            this.toolStripSeparator2,
            this.tsbVisioZoomWholePage,
            this.tsbVisioZoomIn,
            this.tsbVisioZoomOut,
            this.toolStripSeparator1,
            this.tsbVisioAddField,
            this.tsbVisioDelete,
            this.toolStripSeparator4,
            this.tsbVisioTraceBackwards,
            this.tsbVisioTraceForwards,
            this.toolStripSeparator3,
            this.tsbVisioLayout,
            this.tsbVisioAutoLayout,
            this.toolStripSeparator5,
            this.tsbVisioOpenInVisio,
            this.tsbLock,
            this.tsbUnlock,
            this.toolStripSeparator6,
            this.tsbColorLeafEntities,
            this.tsbUncolorLeafEntities});
            this.tsVisio.Location = new System.Drawing.Point(0, 24);
            this.tsVisio.Name = "tsVisio";
            this.tsVisio.Size = new System.Drawing.Size(1261, 25);
            this.tsVisio.TabIndex = 3;
            this.tsVisio.Text = "toolStrip1";
            // 
            // tsbFileNew
            // 
            this.tsbFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileNew.Image = Properties.Resources.IconAppFileNew;
            this.tsbFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileNew.Name = "tsbFileNew";
            this.tsbFileNew.Size = new System.Drawing.Size(23, 22);
            this.tsbFileNew.Text = "toolStripButton1";
            this.tsbFileNew.ToolTipText = "New Port Trace ...";
            this.tsbFileNew.Click += new System.EventHandler(this.Handle_tsbFileNew_Click);
            // 
            // tsbInformaticaOpen
            // 
            this.tsbInformaticaOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInformaticaOpen.Image = Properties.Resources.IconAppInformaticaOpen;
            this.tsbInformaticaOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInformaticaOpen.Name = "tsbInformaticaOpen";
            this.tsbInformaticaOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbInformaticaOpen.Text = "toolStripButton1";
            this.tsbInformaticaOpen.Click += new System.EventHandler(this.Handle_tsbInformaticaOpen_Click);
            // 
            // tsbFileOpen
            // 
            this.tsbFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileOpen.Image = Properties.Resources.IconAppFileOpen;
            this.tsbFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileOpen.Name = "tsbFileOpen";
            this.tsbFileOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbFileOpen.Text = "toolStripButton2";
            this.tsbFileOpen.Click += new System.EventHandler(this.Handle_tsbFileOpen_Click);
            // 
            // tsbFileSave
            // 
            this.tsbFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileSave.Image = Properties.Resources.IconAppFileSave;
            this.tsbFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileSave.Name = "tsbFileSave";
            this.tsbFileSave.Size = new System.Drawing.Size(23, 22);
            this.tsbFileSave.Text = "toolStripButton3";
            this.tsbFileSave.Click += new System.EventHandler(this.Handle_tsbFileSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVisioZoomWholePage
            // 
            this.tsbVisioZoomWholePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioZoomWholePage.Image = Properties.Resources.IconAppVisioViewWholePage;
            this.tsbVisioZoomWholePage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioZoomWholePage.Name = "tsbVisioZoomWholePage";
            this.tsbVisioZoomWholePage.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioZoomWholePage.Text = "toolStripButton1";
            this.tsbVisioZoomWholePage.ToolTipText = "View Whole Page (CTRL+W)";
            this.tsbVisioZoomWholePage.Click += new System.EventHandler(this.Handle_tsbVisioZoomWholePage_Click);
            // 
            // tsbVisioZoomIn
            // 
            this.tsbVisioZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioZoomIn.Image = Properties.Resources.IconAppVisioZoomIn;
            this.tsbVisioZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioZoomIn.Name = "tsbVisioZoomIn";
            this.tsbVisioZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioZoomIn.Text = "toolStripButton2";
            this.tsbVisioZoomIn.ToolTipText = "Zoom In (CTRL+ SHIFT + LEFT MOUSE BUTTON)";
            this.tsbVisioZoomIn.Click += new System.EventHandler(this.Handle_tsbVisioZoomIn_Click);
            // 
            // tsbVisioZoomOut
            // 
            this.tsbVisioZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioZoomOut.Image = Properties.Resources.IconAppVisioZoomOut;
            this.tsbVisioZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioZoomOut.Name = "tsbVisioZoomOut";
            this.tsbVisioZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioZoomOut.Text = "toolStripButton3";
            this.tsbVisioZoomOut.ToolTipText = "Zoom Out (CTRL+ SHIFT + RIGHT MOUSE BUTTON)";
            this.tsbVisioZoomOut.Click += new System.EventHandler(this.Handle_tsbVisioZoomOut_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVisioAddField
            // 
            this.tsbVisioAddField.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbVisioAddField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioAddField.Name = "tsbVisioAddField";
            this.tsbVisioAddField.Size = new System.Drawing.Size(52, 22);
            this.tsbVisioAddField.Text = "add field";
            this.tsbVisioAddField.ToolTipText = "Add New Field To Diagram";
            this.tsbVisioAddField.Click += new System.EventHandler(this.Handle_tsbVisioAddField_Click);
            // 
            // tsbVisioDelete
            // 
            this.tsbVisioDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioDelete.Image = Properties.Resources.IconAppVisioDelete;
            this.tsbVisioDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioDelete.Name = "tsbVisioDelete";
            this.tsbVisioDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioDelete.Text = "toolStripButton1";
            this.tsbVisioDelete.ToolTipText = "Delete Selected Objects from Diagram";
            this.tsbVisioDelete.Click += new System.EventHandler(this.Handle_tsbVisioDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVisioTraceBackwards
            // 
            this.tsbVisioTraceBackwards.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioTraceBackwards.Image = Properties.Resources.IconAppVisioTraceBackwards;
            this.tsbVisioTraceBackwards.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioTraceBackwards.Name = "tsbVisioTraceBackwards";
            this.tsbVisioTraceBackwards.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioTraceBackwards.Text = "toolStripButton1";
            this.tsbVisioTraceBackwards.ToolTipText = "Trace Selected Field Backwards ...";
            this.tsbVisioTraceBackwards.Click += new System.EventHandler(this.Handle_tsbVisioTraceBackwards_Click);
            // 
            // tsbVisioTraceForwards
            // 
            this.tsbVisioTraceForwards.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioTraceForwards.Image = Properties.Resources.IconAppVisioTraceForwards;
            this.tsbVisioTraceForwards.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioTraceForwards.Name = "tsbVisioTraceForwards";
            this.tsbVisioTraceForwards.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioTraceForwards.Text = "toolStripButton2";
            this.tsbVisioTraceForwards.ToolTipText = "Trace Selected Field Forwards ...";
            this.tsbVisioTraceForwards.Click += new System.EventHandler(this.Handle_tsbVisioTraceForwards_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVisioLayout
            // 
            this.tsbVisioLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioLayout.Image = Properties.Resources.IconAppVisioLayout;
            this.tsbVisioLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioLayout.Name = "tsbVisioLayout";
            this.tsbVisioLayout.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioLayout.Text = "toolStripButton1";
            this.tsbVisioLayout.ToolTipText = "Layout Shapes";
            this.tsbVisioLayout.Click += new System.EventHandler(this.Handle_tsbVisioLayout_Click);
            // 
            // tsbVisioAutoLayout
            // 
            this.tsbVisioAutoLayout.Image = Properties.Resources.IconAppCheckBoxChecked;
            this.tsbVisioAutoLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioAutoLayout.Name = "tsbVisioAutoLayout";
            this.tsbVisioAutoLayout.Size = new System.Drawing.Size(86, 22);
            this.tsbVisioAutoLayout.Text = "Auto Layout";
            this.tsbVisioAutoLayout.ToolTipText = "Auto Layout";
            this.tsbVisioAutoLayout.Click += new System.EventHandler(this.Handle_tsbVisioAutoLayout_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVisioOpenInVisio
            // 
            this.tsbVisioOpenInVisio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVisioOpenInVisio.Image = Properties.Resources.IconAppVisio;
            this.tsbVisioOpenInVisio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVisioOpenInVisio.Name = "tsbVisioOpenInVisio";
            this.tsbVisioOpenInVisio.Size = new System.Drawing.Size(23, 22);
            this.tsbVisioOpenInVisio.Text = "toolStripButton1";
            this.tsbVisioOpenInVisio.ToolTipText = "Open Diagram in Visio";
            this.tsbVisioOpenInVisio.Click += new System.EventHandler(this.Handle_tsbVisioOpenInVisio_Click);
            // 
            // tsbLock
            // 
            this.tsbLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLock.Name = "tsbLock";
            this.tsbLock.Size = new System.Drawing.Size(29, 22);
            this.tsbLock.Text = "lock";
            this.tsbLock.ToolTipText = "Lock all fields";
            this.tsbLock.Click += new System.EventHandler(this.Handle_tsbLock_Click);
            // 
            // tsbUnlock
            // 
            this.tsbUnlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnlock.Name = "tsbUnlock";
            this.tsbUnlock.Size = new System.Drawing.Size(41, 22);
            this.tsbUnlock.Text = "unlock";
            this.tsbUnlock.ToolTipText = "Unlock all fields";
            this.tsbUnlock.Click += new System.EventHandler(this.Handle_tsbUnlock_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbColorLeafEntities
            // 
            this.tsbColorLeafEntities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbColorLeafEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbColorLeafEntities.Name = "tsbColorLeafEntities";
            this.tsbColorLeafEntities.Size = new System.Drawing.Size(29, 22);
            this.tsbColorLeafEntities.Text = "leaf";
            this.tsbColorLeafEntities.ToolTipText = "Highlight Leaf Nodes";
            this.tsbColorLeafEntities.Click += new System.EventHandler(this.Handle_tsbColorLeafEntities_Click);
            // 
            // tsbUncolorLeafEntities
            // 
            this.tsbUncolorLeafEntities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUncolorLeafEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUncolorLeafEntities.Name = "tsbUncolorLeafEntities";
            this.tsbUncolorLeafEntities.Size = new System.Drawing.Size(41, 22);
            this.tsbUncolorLeafEntities.Text = "unleaf";
            this.tsbUncolorLeafEntities.ToolTipText = "Remove Leaf Node Highlighting";
            this.tsbUncolorLeafEntities.Click += new System.EventHandler(this.Handle_tsbUncolorLeafEntities_Click);
            // 
            // mnuForm
            // 
            this.mnuForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiEdit,
            this.tsmiView});
            this.mnuForm.Location = new System.Drawing.Point(0, 0);
            this.mnuForm.Name = "mnuForm";
            this.mnuForm.Size = new System.Drawing.Size(1261, 24);
            this.mnuForm.TabIndex = 1;
            this.mnuForm.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileNew,
            this.tsmiFileNewInformatica,
            this.tsmiFileOpen,
            this.toolStripMenuItem1,
            this.tsmiFileSave,
            this.tsmiFileSaveAs,
            this.toolStripMenuItem2,
            this.tsmiFileExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(35, 20);
            this.tsmiFile.Text = "&File";
            // 
            // tsmiFileNew
            // 
            this.tsmiFileNew.Image = Properties.Resources.IconAppFileNew;
            this.tsmiFileNew.Name = "tsmiFileNew";
            this.tsmiFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmiFileNew.Size = new System.Drawing.Size(275, 22);
            this.tsmiFileNew.Text = "&New From XML ...";
            this.tsmiFileNew.Click += new System.EventHandler(this.Handle_tsmiFileNew_Click);
            // 
            // tsmiFileNewInformatica
            // 
            this.tsmiFileNewInformatica.Image = Properties.Resources.IconAppInformaticaOpen;
            this.tsmiFileNewInformatica.Name = "tsmiFileNewInformatica";
            this.tsmiFileNewInformatica.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.N)));
            this.tsmiFileNewInformatica.Size = new System.Drawing.Size(275, 22);
            this.tsmiFileNewInformatica.Text = "New from Repository ...";
            this.tsmiFileNewInformatica.Click += new System.EventHandler(this.Handle_tsmiFileNewInformatica_Click);
            // 
            // tsmiFileOpen
            // 
            this.tsmiFileOpen.Image = Properties.Resources.IconAppFileOpen;
            this.tsmiFileOpen.Name = "tsmiFileOpen";
            this.tsmiFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmiFileOpen.Size = new System.Drawing.Size(275, 22);
            this.tsmiFileOpen.Text = "&Open Existing Visio Port Trace  ...";
            this.tsmiFileOpen.Click += new System.EventHandler(this.Handle_tsmiFileOpen_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(272, 6);
            // 
            // tsmiFileSave
            // 
            this.tsmiFileSave.Image = Properties.Resources.IconAppFileSave;
            this.tsmiFileSave.Name = "tsmiFileSave";
            this.tsmiFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmiFileSave.Size = new System.Drawing.Size(275, 22);
            this.tsmiFileSave.Text = "&Save";
            this.tsmiFileSave.Click += new System.EventHandler(this.Handle_tsmiFileSave_Click);
            // 
            // tsmiFileSaveAs
            // 
            this.tsmiFileSaveAs.Name = "tsmiFileSaveAs";
            this.tsmiFileSaveAs.Size = new System.Drawing.Size(275, 22);
            this.tsmiFileSaveAs.Text = "Save &As ...";
            this.tsmiFileSaveAs.Click += new System.EventHandler(this.Handle_tsmiFileSaveAs_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(272, 6);
            // 
            // tsmiFileExit
            // 
            this.tsmiFileExit.Name = "tsmiFileExit";
            this.tsmiFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.tsmiFileExit.Size = new System.Drawing.Size(275, 22);
            this.tsmiFileExit.Text = "E&xit";
            this.tsmiFileExit.Click += new System.EventHandler(this.Handle_tsmiFileExit_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewFieldsToolStripMenuItem,
            this.tsmiEditDelete,
            this.toolStripMenuItem3,
            this.tsmiEditTraceBackward,
            this.tsmiEditTraceForward});
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(37, 20);
            this.tsmiEdit.Text = "&Edit";
            // 
            // addNewFieldsToolStripMenuItem
            // 
            this.addNewFieldsToolStripMenuItem.Image = Properties.Resources.IconAppVisioAddField;
            this.addNewFieldsToolStripMenuItem.Name = "addNewFieldsToolStripMenuItem";
            this.addNewFieldsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.addNewFieldsToolStripMenuItem.Text = "Add New Fields ...";
            this.addNewFieldsToolStripMenuItem.Click += new System.EventHandler(this.Handle_tsbVisioAddField_Click);
            // 
            // tsmiEditDelete
            // 
            this.tsmiEditDelete.Image = Properties.Resources.IconAppVisioDelete;
            this.tsmiEditDelete.Name = "tsmiEditDelete";
            this.tsmiEditDelete.Size = new System.Drawing.Size(215, 22);
            this.tsmiEditDelete.Text = "&Delete Selection";
            this.tsmiEditDelete.Click += new System.EventHandler(this.Handle_tsmiEditDelete_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(212, 6);
            // 
            // tsmiEditTraceBackward
            // 
            this.tsmiEditTraceBackward.Image = Properties.Resources.IconAppVisioTraceBackwards;
            this.tsmiEditTraceBackward.Name = "tsmiEditTraceBackward";
            this.tsmiEditTraceBackward.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
            this.tsmiEditTraceBackward.Size = new System.Drawing.Size(215, 22);
            this.tsmiEditTraceBackward.Text = "Trace &Backward ...";
            this.tsmiEditTraceBackward.Click += new System.EventHandler(this.Handle_tsmiEditTraceBackward_Click);
            // 
            // tsmiEditTraceForward
            // 
            this.tsmiEditTraceForward.Image = Properties.Resources.IconAppVisioTraceForwards;
            this.tsmiEditTraceForward.Name = "tsmiEditTraceForward";
            this.tsmiEditTraceForward.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.tsmiEditTraceForward.Size = new System.Drawing.Size(215, 22);
            this.tsmiEditTraceForward.Text = "Trace &Forward ...";
            this.tsmiEditTraceForward.Click += new System.EventHandler(this.Handle_tsmiEditTraceForward_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewWholePage,
            this.tsmiViewZoomIn,
            this.tsmiViewZoomOut});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(41, 20);
            this.tsmiView.Text = "&View";
            // 
            // tsmiViewWholePage
            // 
            this.tsmiViewWholePage.Image = Properties.Resources.IconAppVisioViewWholePage;
            this.tsmiViewWholePage.Name = "tsmiViewWholePage";
            this.tsmiViewWholePage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.tsmiViewWholePage.Size = new System.Drawing.Size(198, 22);
            this.tsmiViewWholePage.Text = "View &Whole Page";
            this.tsmiViewWholePage.Click += new System.EventHandler(this.Handle_tsmiViewWholePage_Click);
            // 
            // tsmiViewZoomIn
            // 
            this.tsmiViewZoomIn.Image = Properties.Resources.IconAppVisioZoomIn;
            this.tsmiViewZoomIn.Name = "tsmiViewZoomIn";
            this.tsmiViewZoomIn.Size = new System.Drawing.Size(198, 22);
            this.tsmiViewZoomIn.Text = "Zoom &In";
            this.tsmiViewZoomIn.Click += new System.EventHandler(this.Handle_tsmiViewZoomIn_Click);
            // 
            // tsmiViewZoomOut
            // 
            this.tsmiViewZoomOut.Image = Properties.Resources.IconAppVisioZoomOut;
            this.tsmiViewZoomOut.Name = "tsmiViewZoomOut";
            this.tsmiViewZoomOut.Size = new System.Drawing.Size(198, 22);
            this.tsmiViewZoomOut.Text = "Zoom &Out";
            this.tsmiViewZoomOut.Click += new System.EventHandler(this.Handle_tsmiViewZoomOut_Click);
            // 
            // ssForm
            // 
            this.ssForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssForm.Location = new System.Drawing.Point(0, 744);
            this.ssForm.Name = "ssForm";
            this.ssForm.Size = new System.Drawing.Size(1261, 22);
            this.ssForm.TabIndex = 11;
            this.ssForm.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(1246, 18);
            this.tsslStatus.Spring = true;
            this.tsslStatus.Text = "<tsslStatus>";
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPortTrace
            // 
            this.pnlPortTrace.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPortTrace.Controls.Add(this.axPortTrace);
            this.pnlPortTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPortTrace.Location = new System.Drawing.Point(0, 49);
            this.pnlPortTrace.Name = "pnlPortTrace";
            this.pnlPortTrace.Size = new System.Drawing.Size(1261, 695);
            this.pnlPortTrace.TabIndex = 12;
            // 
            // axPortTrace
            // 
            this.axPortTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axPortTrace.Enabled = true;
            this.axPortTrace.Location = new System.Drawing.Point(0, 0);
            this.axPortTrace.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.axPortTrace.Name = "axPortTrace";
            this.axPortTrace.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPortTrace.OcxState")));
            this.axPortTrace.Size = new System.Drawing.Size(1257, 691);
            this.axPortTrace.TabIndex = 9;
            // 
            // frmPortTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 766);
            this.Controls.Add(this.pnlPortTrace);
            this.Controls.Add(this.tsVisio);
            this.Controls.Add(this.mnuForm);
            this.Controls.Add(this.ssForm);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuForm;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmPortTrace";
            this.Text = "frmPortTrace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Handle_frmPortTrace_FormClosing);
            this.Shown += new System.EventHandler(this.Handle_frmPortTrace_Shown);
            this.tsVisio.ResumeLayout(false);
            this.tsVisio.PerformLayout();
            this.mnuForm.ResumeLayout(false);
            this.mnuForm.PerformLayout();
            this.ssForm.ResumeLayout(false);
            this.ssForm.PerformLayout();
            this.pnlPortTrace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axPortTrace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tsVisio;
        private System.Windows.Forms.ToolStripButton tsbVisioZoomWholePage;
        private System.Windows.Forms.ToolStripButton tsbVisioZoomIn;
        private System.Windows.Forms.ToolStripButton tsbVisioZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbVisioLayout;
        private System.Windows.Forms.ToolStripButton tsbVisioAutoLayout;
        private System.Windows.Forms.MenuStrip mnuForm;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.StatusStrip ssForm;
        private System.Windows.Forms.Panel pnlPortTrace;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripButton tsbVisioTraceBackwards;
        private System.Windows.Forms.ToolStripButton tsbVisioTraceForwards;
        private System.Windows.Forms.ToolStripButton tsbVisioDelete;
        private System.Windows.Forms.ToolStripButton tsbFileNew;
        private System.Windows.Forms.ToolStripButton tsbFileOpen;
        private System.Windows.Forms.ToolStripButton tsbFileSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditTraceBackward;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditTraceForward;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewWholePage;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewZoomIn;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewZoomOut;
        private System.Windows.Forms.ToolStripButton tsbVisioAddField;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem addNewFieldsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbVisioOpenInVisio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbInformaticaOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileNewInformatica;
        private System.Windows.Forms.ToolStripButton tsbLock;
        private System.Windows.Forms.ToolStripButton tsbUnlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbColorLeafEntities;
        private System.Windows.Forms.ToolStripButton tsbUncolorLeafEntities;
        private AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl axPortTrace;
    }
}
