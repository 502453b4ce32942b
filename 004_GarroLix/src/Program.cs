/*
 * Starts the application: reads a start-page flag from the current user's registry, optionally
 * shows the Start dialog to choose a project file or main module, then runs the main form.
 */
using System;
using System.Windows.Forms;

namespace GarroLix
{
    static class Program
    {
        /// <summary>
        ///  应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Microsoft.Win32.RegistryKey UserKey = Microsoft.Win32.Registry.CurrentUser;
            Microsoft.Win32.RegistryKey SoftWare = UserKey.OpenSubKey("SoftWare", true);
            Microsoft.Win32.RegistryKey JALRATO = SoftWare.CreateSubKey("JALRATO");
            // On first run the flag is written as true. SetValue stores a bool as its text, which
            // the next line reads back as "True".
            if (JALRATO.GetValue("StartPage") == null)
            {
                JALRATO.SetValue("StartPage", true);
            }
            string IsShowStartPage = (string)JALRATO.GetValue("StartPage", "True");
            SoftWare.Close();
            JALRATO.Close();
            string CfgFileNameForStart = string.Empty;
            string MainModuleForStart = "MC12";
            if (IsShowStartPage == "True")
            {
                Start start = new Start();
                if (start.ShowDialog() == DialogResult.OK)
                {
                    CfgFileNameForStart = start.GetCfgFileNameSlcted();
                    MainModuleForStart = start.MainModuleSlcted;
                }
                else
                {
                    // Closing the start dialog without OK exits before any main form is created.
                    return;
                }
            }
            FrmMain frmMain = new FrmMain(CfgFileNameForStart);
            // With no file chosen, a new project is started in Load once the form is initialized,
            // using MC12 when the start page was skipped.
            if (CfgFileNameForStart == string.Empty)
            {
                frmMain.Load += (sender, e) => frmMain.UseMainModuleForNew(MainModuleForStart);
            }
            Application.Run(frmMain);
        }
    }
}
