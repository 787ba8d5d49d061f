using System;
using System.IO;
using System.Windows.Forms;

namespace iValidator.Core
{
    /// <summary>
    /// Application-wide state: title, main form, rules and the temp folder of this run.
    /// </summary>
    public static class clsApp
    {
        private static string _appTempFolder = null;

        public static string AppTitle { get; set; }
        public static Form AppForm { get; set; }
        public static iValidator.Core.Rules.clsRules3 Rules3 { get; set; }

        /// <summary>
        /// A folder of this run's own under the system's temp folder, made when first asked for.
        /// </summary>
        public static string AppTempFolder
        {
            get
            {
                if (_appTempFolder == null)
                {
                    _appTempFolder = Path.Combine(Path.GetTempPath(), string.Format("PortTrace.{0}", Guid.NewGuid().ToString("N")));
                }
                Directory.CreateDirectory(_appTempFolder);
                return _appTempFolder;
            }
        }

        public static DialogResult MsgBoxQuestionYesNo(string message, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(AppForm, message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// Tells the user which action failed and why.
        /// </summary>
        public static void HandleError(string action, Exception ex, IWin32Window owner)
        {
            MessageBox.Show(owner, string.Format("{0} failed.\n\n{1}", action, ex.Message), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
