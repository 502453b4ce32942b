using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GarroLix
{
    /// <summary>
    /// Start page shown before the main window: a new project for the MC12 or MC20 main module, a
    /// recently used project file, or another project file chosen from disk. OK hands the chosen
    /// file to Program through GetCfgFileNameSlcted (empty for a new project); Cancel ends the
    /// program. Recent files are kept under HKCU\SoftWare\JALRATO\RecentFiles.
    /// </summary>
    public partial class Start : Form
    {
        private const int MAX_RECENT = 8;
        private string m_sCfgFileNameSlcted = string.Empty;

        public Start()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The project file to open, or an empty string for a new project.
        /// </summary>
        public string GetCfgFileNameSlcted()
        {
            return m_sCfgFileNameSlcted;
        }

        /// <summary>
        /// The main module chosen for a new project: "MC12" or "MC20".
        /// </summary>
        public string MainModuleSlcted
        {
            get { return this.rdbtn_mc20.Checked ? "MC20" : "MC12"; }
        }

        private void Start_Load(object sender, EventArgs e)
        {
            this.lstbx_recent.Items.Clear();
            foreach (string sFile in ReadRecentFiles())
            {
                if (File.Exists(sFile))
                {
                    this.lstbx_recent.Items.Add(sFile);
                }
            }
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            m_sCfgFileNameSlcted = string.Empty;
            DialogResult = DialogResult.OK;
        }

        private void btn_openRecent_Click(object sender, EventArgs e)
        {
            if (this.lstbx_recent.SelectedItem == null)
            {
                return;
            }
            SelectFile(this.lstbx_recent.SelectedItem.ToString());
        }

        private void lstbx_recent_DoubleClick(object sender, EventArgs e)
        {
            btn_openRecent_Click(sender, e);
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.Filter = Properties.Resources.projectFile + "(*.bin)|*.bin";
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    SelectFile(openFileDlg.FileName);
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void SelectFile(string sFile)
        {
            m_sCfgFileNameSlcted = sFile;
            List<string> lstRecent = ReadRecentFiles();
            lstRecent.Remove(sFile);
            lstRecent.Insert(0, sFile);
            if (lstRecent.Count > MAX_RECENT)
            {
                lstRecent.RemoveRange(MAX_RECENT, lstRecent.Count - MAX_RECENT);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SoftWare\JALRATO"))
            {
                key.SetValue("RecentFiles", lstRecent.ToArray(), RegistryValueKind.MultiString);
            }
            DialogResult = DialogResult.OK;
        }

        private static List<string> ReadRecentFiles()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SoftWare\JALRATO"))
            {
                string[] files = key.GetValue("RecentFiles") as string[];
                return files == null ? new List<string>() : new List<string>(files);
            }
        }
    }
}
