using System;
using System.Reflection;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// About box: the program's name, its version (CommonDef.GarroLixVersion, as the report shows)
    /// and its copyright, read from the assembly.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            this.lbl_version.Text += CommonDef.GarroLixVersion;
            object[] attrs = asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attrs.Length > 0)
            {
                this.lbl_copyright.Text = ((AssemblyCopyrightAttribute)attrs[0]).Copyright;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
