/*
 * Lets the user check ports of one instance in a mapping. The constructor builds a repository,
 * folder and mapping path above one node per instance. Selecting an instance node fills the
 * checkable port list, and OK closes only while a port is checked. The caller then reads
 * usrSelectedInstanceFields. Size and splitter width are loaded from clsAppSettings on Shown and
 * saved on FormClosing.
 */
namespace iValidator.Trace
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using iValidator.Core;
	using iValidator.Core.Informatica;

	public partial class frmSelectInstancePorts : Form
	{
		private clsInfMapping _mapping;
		/// <summary>
		/// Set by AfterSelect; stays null until an instance node is chosen.
		/// </summary>
		private clsInfInstance _selectedInstance;

		#region <Constructors>

		public frmSelectInstancePorts(clsInfMapping mapping)
		{
			InitializeComponent();
			this.tvwInstances.Sort();
			this.tvwInstances.HideSelection = false;

			this.lvwInstancePorts.Columns.Add("Port Name");
			this.lvwInstancePorts.Columns.Add("Port Type");
			this.lvwInstancePorts.Columns.Add("Data Type");

			this.lvwInstancePorts.View = View.Details;
			this.lvwInstancePorts.CheckBoxes = true;
			this.lvwInstancePorts.HideSelection = false;

			this._mapping = mapping;
			TreeNode root = this.tvwInstances.Nodes.Add(this._mapping.Repository.Name);
			TreeNode fdr = root.Nodes.Add(this._mapping.Folder.Name);
			TreeNode map = fdr.Nodes.Add(this._mapping.Name);
			
			// Only instance nodes get a Tag; AfterSelect uses the missing Tag to ignore the three
			// nodes above them.
			foreach (clsInfInstance ins in this._mapping.Instances.Values)
			{
				TreeNode insNode = map.Nodes.Add(string.Format("({0}) {1}", ins.TypeAbbreviation, ins.Name));
				insNode.Tag = ins;
			}
			this.tvwInstances.ExpandAll();
		}

		#endregion

		private void Handle_btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void Handle_btnOK_Click(object sender, EventArgs e)
		{
			if (this.lvwInstancePorts.CheckedItems.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// None keeps the dialog open, so OK does nothing until at least one port is
				// checked.
				this.DialogResult = DialogResult.None;
			}
		}

		private void Handle_tvwInstances_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Cleared first, so selecting a node without a Tag leaves the list empty.
			this.lvwInstancePorts.Items.Clear();
			if (this.tvwInstances.SelectedNode == null) return;
			if (this.tvwInstances.SelectedNode.Tag == null) return;
			this._selectedInstance = (clsInfInstance)this.tvwInstances.SelectedNode.Tag;
			foreach (clsInfField inf in this._selectedInstance.Fields.Values)
			{
				// Skips fields whose port type occurs inside the text "/LOOKUP/", for example
				// "LOOKUP".
				if ("/LOOKUP/".IndexOf(inf.PortType) <0)
				{
					ListViewItem item = this.lvwInstancePorts.Items.Add(inf.FullName);
					item.SubItems.Add(inf.PortType.ToLower());
					item.SubItems.Add(inf.FullDataType.ToLower());
					item.Tag = inf;
				}
			}
			foreach (ColumnHeader col in this.lvwInstancePorts.Columns)
			{
				// A width of -1 sizes each column to its longest item.
				col.Width = -1;
			}
		}

		public List<clsInstanceField> usrSelectedInstanceFields
		{
			get
			{
				var list = new List<clsInstanceField>();
				// Only the last selected instance's ports are listed, so every checked item belongs
				// to it. It is kept from AfterSelect because the tree may lose its selection when
				// the dialog closes.
				if (this.lvwInstancePorts.CheckedItems.Count > 0)
				{
					foreach (ListViewItem item in this.lvwInstancePorts.CheckedItems)
					{
						list.Add(new clsInstanceField(this._selectedInstance, (clsInfField)item.Tag));
					}
				}
				return list;
			}
		}

		private void Handle_frmSelectInstancePorts_Shown(object sender, EventArgs e)
		{
			this.Size = new Size(clsAppSettings.Form_frmSelectInstancePorts_Width, clsAppSettings.Form_frmSelectInstancePorts_Height);

			this.pnlLeft.Width = clsAppSettings.Form_frmSelectInstancePorts_pnlLeft_Width;

			// Centers on the main form, e.g. Left 100, Width 800 and a 642-wide dialog give x =
			// 100 + 158 / 2 = 179; negative results are clamped to 0.
			int x = clsApp.AppForm.Left + (clsApp.AppForm.Width - this.Width) / 2;
			int y = clsApp.AppForm.Top + (clsApp.AppForm.Height - this.Height) / 2;
			if (x < 0) { x = 0; }
			if (y < 0) { y = 0; }
			this.Location = new Point(x, y);
		}

		private void Handle_frmSelectInstancePorts_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The flag is cleared while the three values are written, then set to true whatever it
			// was before.
			clsAppSettings.IsImmediateExecute = false;
			clsAppSettings.Form_frmSelectInstancePorts_Width = this.Width;
			clsAppSettings.Form_frmSelectInstancePorts_Height = this.Height;
			clsAppSettings.Form_frmSelectInstancePorts_pnlLeft_Width = this.pnlLeft.Width;
			clsAppSettings.IsImmediateExecute = true;
		}

	}
}
