namespace iValidator.Trace
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	using iValidator.Core;
	using iValidator.Core.Informatica;

	/// <summary>
	/// Connects to a repository with pmrep, lists its folders and a folder's mappings and
	/// mapplets, and exports the chosen objects into the application's temp folder.
	/// </summary>
	public partial class frmObjectDialog : Form
	{
		#region Fields

		private clsInfExportInfo _exportInfo = new clsInfExportInfo();

		#endregion Fields

		#region <Constructors>

		/// <param name="isSingleObject">True when only one object may be chosen and exported.</param>
		public frmObjectDialog(bool isSingleObject)
		{
			InitializeComponent();

			this.lvwObjects.Columns.Add("Name");
			this.lvwObjects.Columns.Add("Type");
			this.lvwObjects.MultiSelect = !isSingleObject;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The objects exported by the last OK, one item each.
		/// </summary>
		public clsInfExportInfo usrExportInfo
		{
			get { return this._exportInfo; }
		}

		#endregion Properties

		#region Events

		private void Handle_btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void Handle_btnConnect_Click(object sender, EventArgs e)
		{
			this.lstFolders.Items.Clear();
			this.lvwObjects.Items.Clear();

			string output;
			if (!usrRunPmrep(out output, "connect", "-r", this.txtRepository.Text, "-d", this.txtDomain.Text, "-n", this.txtUser.Text, "-x", this.txtPassword.Text)) { return; }
			if (!usrRunPmrep(out output, "listobjects", "-o", "folder")) { return; }
			foreach (string folder in usrListedLines(output))
			{
				this.lstFolders.Items.Add(folder);
			}
		}

		private void Handle_lstFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.lvwObjects.Items.Clear();
			if (this.lstFolders.SelectedItem == null) { return; }

			foreach (string type in new string[] { "mapping", "mapplet" })
			{
				string output;
				if (!usrRunPmrep(out output, "listobjects", "-o", type, "-f", (string)this.lstFolders.SelectedItem)) { return; }
				foreach (string line in usrListedLines(output))
				{
					// Each object is listed as its type, a space and its name.
					if (!line.StartsWith(type + " ")) { continue; }
					ListViewItem item = this.lvwObjects.Items.Add(line.Substring(type.Length + 1));
					item.SubItems.Add(type);
				}
			}
			foreach (ColumnHeader col in this.lvwObjects.Columns)
			{
				// A width of -1 sizes each column to its longest item after the list is refilled.
				col.Width = -1;
			}
		}

		private void Handle_btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the dialog open until every chosen object is exported.
			this.DialogResult = DialogResult.None;
			if (this.lvwObjects.SelectedItems.Count == 0)
			{
				MessageBox.Show(this, "Choose a mapping or mapplet.", clsApp.AppTitle);
				return;
			}

			this._exportInfo = new clsInfExportInfo();
			string folder = (string)this.lstFolders.SelectedItem;
			foreach (ListViewItem item in this.lvwObjects.SelectedItems)
			{
				string file = Path.Combine(clsApp.AppTempFolder, item.Text + ".xml");
				// A file left by an earlier export must not pass for this one.
				if (File.Exists(file)) { File.Delete(file); }

				string output;
				bool isSuccess = usrRunPmrep(out output, "objectexport", "-n", item.Text, "-o", item.SubItems[1].Text, "-f", folder, "-u", file);
				this._exportInfo.Items.Add(new clsInfExportItem(file, isSuccess && File.Exists(file)));
				if (!isSuccess) { return; }
			}
			this.DialogResult = DialogResult.OK;
		}

		#endregion Events

		#region Methods

		/// <summary>
		/// Runs pmrep from the path in the settings, in the temp folder, and returns true when it
		/// ends with 0. Otherwise its output is shown to the user.
		/// </summary>
		private bool usrRunPmrep(out string output, params string[] args)
		{
			var arguments = new StringBuilder();
			foreach (string arg in args)
			{
				if (arguments.Length > 0) { arguments.Append(' '); }
				arguments.Append(usrQuote(arg));
			}

			var psi = new ProcessStartInfo(clsAppSettings.Application_PmrepPath, arguments.ToString());
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.WorkingDirectory = clsApp.AppTempFolder;

			int exitCode;
			Cursor cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				using (Process process = Process.Start(psi))
				{
					// Standard error is read alongside, so neither stream can fill up and stall pmrep.
					var error = process.StandardError.ReadToEndAsync();
					output = process.StandardOutput.ReadToEnd();
					process.WaitForExit();
					output = (output + error.Result).Trim();
					exitCode = process.ExitCode;
				}
			}
			catch (Win32Exception ex)
			{
				output = string.Format("pmrep could not be started from \"{0}\".\n\n{1}", psi.FileName, ex.Message);
				exitCode = -1;
			}
			finally
			{
				this.Cursor = cursor;
			}

			if (exitCode != 0)
			{
				MessageBox.Show(this, output, clsApp.AppTitle);
			}
			return exitCode == 0;
		}

		/// <summary>
		/// The lines listobjects printed before its success line, blank lines left out.
		/// </summary>
		private static List<string> usrListedLines(string output)
		{
			var lines = new List<string>();
			foreach (string line in output.Split('\n'))
			{
				string text = line.Trim();
				if (text.EndsWith("listobjects completed successfully.")) { break; }
				if (text.Length > 0) { lines.Add(text); }
			}
			return lines;
		}

		/// <summary>
		/// Quotes one argument the way a command line is split into arguments: backslashes are
		/// doubled before a quote and at the end, and quotes are escaped.
		/// </summary>
		private static string usrQuote(string arg)
		{
			var quoted = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in arg)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}
				quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
				quoted.Append(c);
				backslashes = 0;
			}
			quoted.Append('\\', backslashes * 2);
			quoted.Append('"');
			return quoted.ToString();
		}

		#endregion Methods
	}
}
