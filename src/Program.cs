using System;
using System.Configuration;
using System.Windows.Forms;
using ra.ce.common;

namespace ra.ce.fin.cbUtilities
{
    static class Program
    {
        /// <summary>
        /// Opens a new journal, or with the arguments "year month source docno" that saved journal.
        /// The branch and user come from App.config, standing in for the finance system's sign-in.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Profile.pBranch = ConfigurationManager.AppSettings["Branch"];
            Profile.pUser = ConfigurationManager.AppSettings["User"];

            Application.EnableVisualStyles();
            if (args.Length == 4)
                Application.Run(new BankCharges_JrnEntries(args[0], args[1], args[2], args[3]));
            else
                Application.Run(new BankCharges_JrnEntries());
        }
    }
}
