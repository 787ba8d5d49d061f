namespace iValidator.Trace
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class frmSelectBaseObject
	{
		private System.ComponentModel.IContainer components = null;
		private Button btnOK;
		private Button btnCancel;
		private TreeView tvwObjects;
		private Panel pnlBottom;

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
			this.tvwObjects = new TreeView();
			this.pnlBottom = new Panel();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(226, 5);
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
			this.btnCancel.Location = new Point(311, 5);
			this.btnCancel.Margin = new Padding(4, 3, 4, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(77, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.Handle_btnCancel_Click);
			// 
			// tvwObjects
			// 
			this.tvwObjects.Dock = DockStyle.Fill;
			this.tvwObjects.HideSelection = false;
			this.tvwObjects.Location = new Point(0, 0);
			this.tvwObjects.Margin = new Padding(4, 3, 4, 3);
			this.tvwObjects.Name = "tvwObjects";
			this.tvwObjects.Size = new Size(392, 405);
			this.tvwObjects.TabIndex = 1;
			this.tvwObjects.AfterSelect += new TreeViewEventHandler(this.Handle_tvwObjects_AfterSelect);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 405);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(392, 34);
			this.pnlBottom.TabIndex = 4;
			// 
			// frmSelectBaseObject
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(8F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(392, 439);
			this.ControlBox = false;
			this.Controls.Add(this.tvwObjects);
			this.Controls.Add(this.pnlBottom);
			this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(4, 3, 4, 3);
			this.Name = "frmSelectBaseObject";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Mapping or Mapplet";
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
