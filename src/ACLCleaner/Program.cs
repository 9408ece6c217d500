namespace ACLCleaner
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Visual styles and text rendering must be set before the first form is created, which
            // is why they come before Run.
            Application.Run(new ACLCleaner());
        }
    }
}
