namespace iValidator.Trace
{
	using System;
	using System.Windows.Forms;

	using iValidator.Core.Informatica;

	/// <summary>
	/// Lets the user pick the mapping or mapplet of an export that a new diagram starts from.
	/// </summary>
	public partial class frmSelectBaseObject : Form
	{
		private clsInfMapping _selectedMapping = null;

		#region <Constructors>

		/// <summary>
		/// Fills the tree with the file's repositories, their folders and each folder's mappings
		/// and mapplets; only mapping and mapplet nodes carry a Tag.
		/// </summary>
		public frmSelectBaseObject(clsInfFile file)
		{
			InitializeComponent();
			this.tvwObjects.HideSelection = false;

			foreach (clsInfRepository rep in file.Repositories.Values)
			{
				TreeNode repNode = this.tvwObjects.Nodes.Add(rep.Name);
				foreach (clsInfFolder fdr in rep.Folders.Values)
				{
					TreeNode fdrNode = repNode.Nodes.Add(fdr.Name);
					foreach (clsInfMapping map in fdr.Mappings.Values)
					{
						TreeNode mapNode = fdrNode.Nodes.Add(string.Format("(MAP) {0}", map.Name));
						mapNode.Tag = map;
					}
					foreach (clsInfMapping mplt in fdr.Mapplets.Values)
					{
						TreeNode mpltNode = fdrNode.Nodes.Add(string.Format("(MPLT) {0}", mplt.Name));
						mpltNode.Tag = mplt;
					}
				}
			}
			this.tvwObjects.Sort();
			this.tvwObjects.ExpandAll();
		}

		#endregion

		/// <summary>
		/// The mapping or mapplet at the selected node, or null when none is selected. It is kept
		/// in a field because the tree may lose its selection when the dialog closes.
		/// </summary>
		public clsInfMapping usrSelectedMapping
		{
			get { return this._selectedMapping; }
		}

		private void Handle_tvwObjects_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Repository and folder nodes have no Tag, so selecting one clears the choice.
			this._selectedMapping = e.Node.Tag as clsInfMapping;
		}

		private void Handle_btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void Handle_btnOK_Click(object sender, EventArgs e)
		{
			if (this.usrSelectedMapping != null)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// None keeps the dialog open, so OK does nothing until a mapping or mapplet is
				// selected.
				this.DialogResult = DialogResult.None;
			}
		}
	}
}
