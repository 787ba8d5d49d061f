namespace iValidator.Trace
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class frmSelectInstancePorts
	{
		private System.ComponentModel.IContainer components = null;
		private Button btnOK;
		private Button btnCancel;
		private TreeView tvwInstances;
		private Panel pnlBottom;
		private Panel pnlLeft;
		private Splitter splLeft;
		private ListView lvwInstancePorts;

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
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.tvwInstances = new TreeView();
			this.pnlBottom = new Panel();
			this.pnlLeft = new Panel();
			this.splLeft = new Splitter();
			this.lvwInstancePorts = new ListView();
			this.pnlBottom.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(476, 5);
			this.btnOK.Margin = new Padding(4, 3, 4, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(77, 25);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.Handle_btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(561, 6);
			this.btnCancel.Margin = new Padding(4, 3, 4, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(77, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.Handle_btnCancel_Click);
			// 
			// tvwInstances
			// 
			this.tvwInstances.Dock = DockStyle.Fill;
			this.tvwInstances.HideSelection = false;
			this.tvwInstances.Location = new Point(0, 0);
			this.tvwInstances.Margin = new Padding(4, 3, 4, 3);
			this.tvwInstances.Name = "tvwInstances";
			this.tvwInstances.Size = new Size(350, 539);
			this.tvwInstances.TabIndex = 1;
			this.tvwInstances.AfterSelect += new TreeViewEventHandler(this.Handle_tvwInstances_AfterSelect);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 539);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(642, 34);
			this.pnlBottom.TabIndex = 4;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.tvwInstances);
			this.pnlLeft.Dock = DockStyle.Left;
			this.pnlLeft.Location = new Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new Size(350, 539);
			this.pnlLeft.TabIndex = 5;
			// 
			// splLeft
			// 
			this.splLeft.Location = new Point(350, 0);
			this.splLeft.Name = "splLeft";
			this.splLeft.Size = new Size(6, 539);
			this.splLeft.TabIndex = 6;
			this.splLeft.TabStop = false;
			// 
			// lvwInstancePorts
			// 
			this.lvwInstancePorts.Dock = DockStyle.Fill;
			this.lvwInstancePorts.Location = new Point(356, 0);
			this.lvwInstancePorts.Name = "lvwInstancePorts";
			this.lvwInstancePorts.Size = new Size(286, 539);
			this.lvwInstancePorts.TabIndex = 7;
			this.lvwInstancePorts.UseCompatibleStateImageBehavior = false;
			// 
			// frmSelectInstancePorts
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(8F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(642, 573);
			this.ControlBox = false;
			this.Controls.Add(this.lvwInstancePorts);
			this.Controls.Add(this.splLeft);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.pnlBottom);
			this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(4, 3, 4, 3);
			this.Name = "frmSelectInstancePorts";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Instance Ports";
			this.FormClosing += new FormClosingEventHandler(this.Handle_frmSelectInstancePorts_FormClosing);
			this.Shown += new EventHandler(this.Handle_frmSelectInstancePorts_Shown);
			this.pnlBottom.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
