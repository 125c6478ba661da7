using System;
using System.Windows.Forms;

namespace LUBrowser
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // The exit code comes from Module1.main, which returns 0 after the form closes.
            return Module1.main(args);
        }
    }
}
