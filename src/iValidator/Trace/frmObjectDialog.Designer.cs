namespace iValidator.Trace
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class frmObjectDialog
	{
		private System.ComponentModel.IContainer components = null;
		private Panel pnlTop;
		private Label lblRepository;
		private TextBox txtRepository;
		private Label lblDomain;
		private TextBox txtDomain;
		private Label lblUser;
		private TextBox txtUser;
		private Label lblPassword;
		private TextBox txtPassword;
		private Button btnConnect;
		private Panel pnlLeft;
		private Label lblFolders;
		private ListBox lstFolders;
		private Splitter splLeft;
		private ListView lvwObjects;
		private Panel pnlBottom;
		private Button btnOK;
		private Button btnCancel;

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
			this.pnlTop = new Panel();
			this.lblRepository = new Label();
			this.txtRepository = new TextBox();
			this.lblDomain = new Label();
			this.txtDomain = new TextBox();
			this.lblUser = new Label();
			this.txtUser = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.btnConnect = new Button();
			this.pnlLeft = new Panel();
			this.lblFolders = new Label();
			this.lstFolders = new ListBox();
			this.splLeft = new Splitter();
			this.lvwObjects = new ListView();
			this.pnlBottom = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.pnlTop.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblRepository
			// 
			this.lblRepository.AutoSize = true;
			this.lblRepository.Location = new Point(9, 12);
			this.lblRepository.Name = "lblRepository";
			this.lblRepository.Size = new Size(84, 14);
			this.lblRepository.TabIndex = 0;
			this.lblRepository.Text = "&Repository:";
			// 
			// txtRepository
			// 
			this.txtRepository.Location = new Point(100, 9);
			this.txtRepository.Name = "txtRepository";
			this.txtRepository.Size = new Size(160, 22);
			this.txtRepository.TabIndex = 1;
			// 
			// lblDomain
			// 
			this.lblDomain.AutoSize = true;
			this.lblDomain.Location = new Point(276, 12);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new Size(60, 14);
			this.lblDomain.TabIndex = 2;
			this.lblDomain.Text = "&Domain:";
			// 
			// txtDomain
			// 
			this.txtDomain.Location = new Point(356, 9);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new Size(160, 22);
			this.txtDomain.TabIndex = 3;
			// 
			// lblUser
			// 
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new Point(9, 40);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new Size(41, 14);
			this.lblUser.TabIndex = 4;
			this.lblUser.Text = "&User:";
			// 
			// txtUser
			// 
			this.txtUser.Location = new Point(100, 37);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new Size(160, 22);
			this.txtUser.TabIndex = 5;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new Point(276, 40);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new Size(74, 14);
			this.lblPassword.TabIndex = 6;
			this.lblPassword.Text = "&Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new Point(356, 37);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(160, 22);
			this.txtPassword.TabIndex = 7;
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnConnect.Location = new Point(439, 65);
			this.btnConnect.Margin = new Padding(4, 3, 4, 3);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new Size(77, 25);
			this.btnConnect.TabIndex = 8;
			this.btnConnect.Text = "Co&nnect";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new EventHandler(this.Handle_btnConnect_Click);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.btnConnect);
			this.pnlTop.Controls.Add(this.txtPassword);
			this.pnlTop.Controls.Add(this.lblPassword);
			this.pnlTop.Controls.Add(this.txtUser);
			this.pnlTop.Controls.Add(this.lblUser);
			this.pnlTop.Controls.Add(this.txtDomain);
			this.pnlTop.Controls.Add(this.lblDomain);
			this.pnlTop.Controls.Add(this.txtRepository);
			this.pnlTop.Controls.Add(this.lblRepository);
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Location = new Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new Size(528, 98);
			this.pnlTop.TabIndex = 0;
			// 
			// lblFolders
			// 
			this.lblFolders.Dock = DockStyle.Top;
			this.lblFolders.Location = new Point(0, 0);
			this.lblFolders.Name = "lblFolders";
			this.lblFolders.Padding = new Padding(9, 3, 0, 0);
			this.lblFolders.Size = new Size(180, 20);
			this.lblFolders.TabIndex = 0;
			this.lblFolders.Text = "&Folders:";
			// 
			// lstFolders
			// 
			this.lstFolders.Dock = DockStyle.Fill;
			this.lstFolders.IntegralHeight = false;
			this.lstFolders.Location = new Point(0, 20);
			this.lstFolders.Name = "lstFolders";
			this.lstFolders.Size = new Size(180, 285);
			this.lstFolders.Sorted = true;
			this.lstFolders.TabIndex = 1;
			this.lstFolders.SelectedIndexChanged += new EventHandler(this.Handle_lstFolders_SelectedIndexChanged);
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.lstFolders);
			this.pnlLeft.Controls.Add(this.lblFolders);
			this.pnlLeft.Dock = DockStyle.Left;
			this.pnlLeft.Location = new Point(0, 98);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new Size(180, 305);
			this.pnlLeft.TabIndex = 1;
			// 
			// splLeft
			// 
			this.splLeft.Location = new Point(180, 98);
			this.splLeft.Name = "splLeft";
			this.splLeft.Size = new Size(6, 305);
			this.splLeft.TabIndex = 2;
			this.splLeft.TabStop = false;
			// 
			// lvwObjects
			// 
			this.lvwObjects.Dock = DockStyle.Fill;
			this.lvwObjects.FullRowSelect = true;
			this.lvwObjects.HideSelection = false;
			this.lvwObjects.Location = new Point(186, 98);
			this.lvwObjects.Name = "lvwObjects";
			this.lvwObjects.Size = new Size(342, 305);
			this.lvwObjects.TabIndex = 3;
			this.lvwObjects.UseCompatibleStateImageBehavior = false;
			this.lvwObjects.View = View.Details;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(362, 5);
			this.btnOK.Margin = new Padding(4, 3, 4, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(77, 25);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.Handle_btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(447, 5);
			this.btnCancel.Margin = new Padding(4, 3, 4, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(77, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.Handle_btnCancel_Click);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 403);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(528, 34);
			this.pnlBottom.TabIndex = 4;
			// 
			// frmObjectDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(8F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(528, 437);
			this.ControlBox = false;
			this.Controls.Add(this.lvwObjects);
			this.Controls.Add(this.splLeft);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.pnlBottom);
			this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(4, 3, 4, 3);
			this.MinimumSize = new Size(544, 300);
			this.Name = "frmObjectDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Repository Object";
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlLeft.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
