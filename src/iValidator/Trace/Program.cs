using System;
using System.Windows.Forms;
using System.Threading;

using iValidator.Core;

namespace iValidator.Trace
{
    static class Program
    {
        #region Fields (1) 

        private static frmPortTrace _frm;

        #endregion Fields 

        #region Methods (2) 

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before any form is created so exceptions on the UI thread, including
            // during form construction, are shown instead of ending the process.
            Application.ThreadException += new ThreadExceptionEventHandler(Handle_Application_ThreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The title and form are stored on clsApp before Run, for code that reads them as the
            // application starts.
            clsApp.AppTitle = "iValidator Port Trace";
            _frm = new frmPortTrace();
            clsApp.AppForm = _frm;

            Application.Run(_frm);
        }

        /// <summary>
        /// Thrown when an unhandled thread exception occurs in the application.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Threading.ThreadExceptionEventArgs" /> instance containing the event data.</param>
        private static void Handle_Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(_frm, e.Exception.ToString());
        }
        #endregion Methods 
    }
}
