namespace iValidator.Trace
{
    partial class frmSelectPort
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkShowAllPorts = new System.Windows.Forms.CheckBox();
            this.rbtnTraceBackward = new System.Windows.Forms.RadioButton();
            this.rbtnTraceForward = new System.Windows.Forms.RadioButton();
            this.tvwPorts = new System.Windows.Forms.TreeView();
            this.rtbSelectedInstancePort = new System.Windows.Forms.RichTextBox();
            this.lblSelectedInstancePort = new System.Windows.Forms.Label();
            this.rtbLinkedInstancePort = new System.Windows.Forms.RichTextBox();
            this.chkWrapLinkedInstancePort = new System.Windows.Forms.CheckBox();
            this.lblSelectedInstance = new System.Windows.Forms.Label();
            this.chkWrapSelectedInstancePort = new System.Windows.Forms.CheckBox();
            this.pnlLinkedPorts = new System.Windows.Forms.Panel();
            this.splPorts = new System.Windows.Forms.Splitter();
            this.pnlPorts = new System.Windows.Forms.Panel();
            this.pnlControls.SuspendLayout();
            this.pnlLinkedPorts.SuspendLayout();
            this.pnlPorts.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 546);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(659, 33);
            this.pnlControls.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(581, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(500, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.Handle_btnOK_Click);
            // 
            // chkShowAllPorts
            // 
            this.chkShowAllPorts.AutoSize = true;
            this.chkShowAllPorts.Location = new System.Drawing.Point(195, 227);
            this.chkShowAllPorts.Name = "chkShowAllPorts";
            this.chkShowAllPorts.Size = new System.Drawing.Size(116, 18);
            this.chkShowAllPorts.TabIndex = 10;
            this.chkShowAllPorts.Text = "Show All Ports";
            this.chkShowAllPorts.UseVisualStyleBackColor = true;
            this.chkShowAllPorts.CheckedChanged += new System.EventHandler(this.Handle_chkShowAllPorts_CheckedChanged);
            // 
            // rbtnTraceBackward
            // 
            this.rbtnTraceBackward.AutoSize = true;
            this.rbtnTraceBackward.Location = new System.Drawing.Point(6, 227);
            this.rbtnTraceBackward.Name = "rbtnTraceBackward";
            this.rbtnTraceBackward.Size = new System.Drawing.Size(93, 18);
            this.rbtnTraceBackward.TabIndex = 4;
            this.rbtnTraceBackward.Text = "&Backwards";
            this.rbtnTraceBackward.UseVisualStyleBackColor = true;
            this.rbtnTraceBackward.CheckedChanged += new System.EventHandler(this.Handle_rbtnTraceBackward_CheckedChanged);
            // 
            // rbtnTraceForward
            // 
            this.rbtnTraceForward.AutoSize = true;
            this.rbtnTraceForward.Location = new System.Drawing.Point(105, 227);
            this.rbtnTraceForward.Name = "rbtnTraceForward";
            this.rbtnTraceForward.Size = new System.Drawing.Size(84, 18);
            this.rbtnTraceForward.TabIndex = 5;
            this.rbtnTraceForward.Text = "&Forwards";
            this.rbtnTraceForward.UseVisualStyleBackColor = true;
            this.rbtnTraceForward.CheckedChanged += new System.EventHandler(this.Handle_rbtnTraceForward_CheckedChanged);
            // 
            // tvwPorts
            // 
            this.tvwPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwPorts.HideSelection = false;
            this.tvwPorts.Location = new System.Drawing.Point(0, 0);
            this.tvwPorts.Name = "tvwPorts";
            this.tvwPorts.Size = new System.Drawing.Size(319, 300);
            this.tvwPorts.TabIndex = 7;
            this.tvwPorts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Handle_tvwPorts_AfterSelect);
            this.tvwPorts.DoubleClick += new System.EventHandler(this.Handle_tvwPorts_DoubleClick);
            // 
            // rtbSelectedInstancePort
            // 
            this.rtbSelectedInstancePort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbSelectedInstancePort.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSelectedInstancePort.Location = new System.Drawing.Point(6, 38);
            this.rtbSelectedInstancePort.Name = "rtbSelectedInstancePort";
            this.rtbSelectedInstancePort.ReadOnly = true;
            this.rtbSelectedInstancePort.Size = new System.Drawing.Size(649, 183);
            this.rtbSelectedInstancePort.TabIndex = 3;
            this.rtbSelectedInstancePort.Text = "";
            this.rtbSelectedInstancePort.WordWrap = false;
            // 
            // lblSelectedInstancePort
            // 
            this.lblSelectedInstancePort.AutoSize = true;
            this.lblSelectedInstancePort.Location = new System.Drawing.Point(3, 22);
            this.lblSelectedInstancePort.Name = "lblSelectedInstancePort";
            this.lblSelectedInstancePort.Size = new System.Drawing.Size(168, 14);
            this.lblSelectedInstancePort.TabIndex = 1;
            this.lblSelectedInstancePort.Text = "<Selected Instance Port>";
            // 
            // rtbLinkedInstancePort
            // 
            this.rtbLinkedInstancePort.BackColor = System.Drawing.SystemColors.Window;
            this.rtbLinkedInstancePort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLinkedInstancePort.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbLinkedInstancePort.Location = new System.Drawing.Point(325, 0);
            this.rtbLinkedInstancePort.Name = "rtbLinkedInstancePort";
            this.rtbLinkedInstancePort.ReadOnly = true;
            this.rtbLinkedInstancePort.Size = new System.Drawing.Size(334, 300);
            this.rtbLinkedInstancePort.TabIndex = 8;
            this.rtbLinkedInstancePort.Text = "";
            this.rtbLinkedInstancePort.WordWrap = false;
            // 
            // chkWrapLinkedInstancePort
            // 
            this.chkWrapLinkedInstancePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWrapLinkedInstancePort.AutoSize = true;
            this.chkWrapLinkedInstancePort.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWrapLinkedInstancePort.Location = new System.Drawing.Point(567, 225);
            this.chkWrapLinkedInstancePort.Name = "chkWrapLinkedInstancePort";
            this.chkWrapLinkedInstancePort.Size = new System.Drawing.Size(91, 18);
            this.chkWrapLinkedInstancePort.TabIndex = 6;
            this.chkWrapLinkedInstancePort.Text = "Wrap Text";
            this.chkWrapLinkedInstancePort.UseVisualStyleBackColor = true;
            this.chkWrapLinkedInstancePort.CheckedChanged += new System.EventHandler(this.Handle_chkWrapLinkedInstancePort_CheckedChanged);
            // 
            // lblSelectedInstance
            // 
            this.lblSelectedInstance.AutoSize = true;
            this.lblSelectedInstance.Location = new System.Drawing.Point(3, 5);
            this.lblSelectedInstance.Name = "lblSelectedInstance";
            this.lblSelectedInstance.Size = new System.Drawing.Size(138, 14);
            this.lblSelectedInstance.TabIndex = 0;
            this.lblSelectedInstance.Text = "<Selected Instance>";
            // 
            // chkWrapSelectedInstancePort
            // 
            this.chkWrapSelectedInstancePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWrapSelectedInstancePort.AutoSize = true;
            this.chkWrapSelectedInstancePort.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWrapSelectedInstancePort.Location = new System.Drawing.Point(565, 18);
            this.chkWrapSelectedInstancePort.Name = "chkWrapSelectedInstancePort";
            this.chkWrapSelectedInstancePort.Size = new System.Drawing.Size(91, 18);
            this.chkWrapSelectedInstancePort.TabIndex = 2;
            this.chkWrapSelectedInstancePort.Text = "Wrap Text";
            this.chkWrapSelectedInstancePort.UseVisualStyleBackColor = true;
            this.chkWrapSelectedInstancePort.CheckedChanged += new System.EventHandler(this.Handle_chkWrapSelectedInstancePort_CheckedChanged);
            // 
            // pnlLinkedPorts
            // 
            this.pnlLinkedPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLinkedPorts.Controls.Add(this.rtbLinkedInstancePort);
            this.pnlLinkedPorts.Controls.Add(this.splPorts);
            this.pnlLinkedPorts.Controls.Add(this.pnlPorts);
            this.pnlLinkedPorts.Location = new System.Drawing.Point(0, 247);
            this.pnlLinkedPorts.Name = "pnlLinkedPorts";
            this.pnlLinkedPorts.Size = new System.Drawing.Size(659, 300);
            this.pnlLinkedPorts.TabIndex = 10;
            // 
            // splPorts
            // 
            this.splPorts.Location = new System.Drawing.Point(319, 0);
            this.splPorts.Name = "splPorts";
            this.splPorts.Size = new System.Drawing.Size(6, 300);
            this.splPorts.TabIndex = 10;
            this.splPorts.TabStop = false;
            // 
            // pnlPorts
            // 
            this.pnlPorts.Controls.Add(this.tvwPorts);
            this.pnlPorts.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPorts.Location = new System.Drawing.Point(0, 0);
            this.pnlPorts.Name = "pnlPorts";
            this.pnlPorts.Size = new System.Drawing.Size(319, 300);
            this.pnlPorts.TabIndex = 9;
            // 
            // frmSelectPort
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(659, 579);
            this.ControlBox = false;
            this.Controls.Add(this.chkShowAllPorts);
            this.Controls.Add(this.pnlLinkedPorts);
            this.Controls.Add(this.chkWrapSelectedInstancePort);
            this.Controls.Add(this.chkWrapLinkedInstancePort);
            this.Controls.Add(this.rbtnTraceBackward);
            this.Controls.Add(this.rbtnTraceForward);
            this.Controls.Add(this.lblSelectedInstancePort);
            this.Controls.Add(this.lblSelectedInstance);
            this.Controls.Add(this.rtbSelectedInstancePort);
            this.Controls.Add(this.pnlControls);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSelectPort";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Traced Port";
            this.Shown += new System.EventHandler(this.Handle_frmSelectPort_Shown);
            this.pnlControls.ResumeLayout(false);
            this.pnlLinkedPorts.ResumeLayout(false);
            this.pnlPorts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TreeView tvwPorts;
        private System.Windows.Forms.RichTextBox rtbSelectedInstancePort;
        private System.Windows.Forms.Label lblSelectedInstancePort;
        private System.Windows.Forms.RichTextBox rtbLinkedInstancePort;
        private System.Windows.Forms.RadioButton rbtnTraceBackward;
        private System.Windows.Forms.RadioButton rbtnTraceForward;
        private System.Windows.Forms.CheckBox chkWrapLinkedInstancePort;
        private System.Windows.Forms.Label lblSelectedInstance;
        private System.Windows.Forms.CheckBox chkWrapSelectedInstancePort;
        private System.Windows.Forms.CheckBox chkShowAllPorts;
        private System.Windows.Forms.Panel pnlLinkedPorts;
        private System.Windows.Forms.Splitter splPorts;
        private System.Windows.Forms.Panel pnlPorts;
    }
}
