/*
 * Displays progress for a configuration write or read. The caller sets the operation type and
 * parent bounds with SetVariables before showing the window, then drives it through ProgressValue.
 * Load picks the title from the operation type, centres the window on the stored parent rectangle
 * and fixes the bar range at 0 to 100. Each ProgressValue assignment moves the bar and, at certain
 * values, switches the step label, while ProgressDescription lets the caller overwrite that label
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarroLix
{
    public class FrmProgress : Form
    {
        public delegate void StatusNotifyDelegate(int nProgressStatus);

        public event StatusNotifyDelegate statusNotify;

        int m_nParentWidth;
        int m_nParentHeight;
        Point m_ptParentLocation;
        /// <summary>
        /// Stays -1 until SetVariables is called. A value of 0 selects the write step texts and 1
        /// the read texts; any other value leaves the label untouched by ProgressValue.
        /// </summary>
        int m_currOperationType = -1;

        public int ProgressValue
        {
            get
            {
                return this.progressBar1.Value;
            }
            set
            {
                // Assigning a value outside the bar's 0..100 range throws
                // ArgumentOutOfRangeException.
                this.progressBar1.Value = value;

                // For writes, only the exact milestones 5, 15, 30, 40, 65, 75, 90 and 100 change
                // the text; e.g. 50 keeps the text set at 40.
                if (m_currOperationType == 0)   //写
                {
                    if (value == 5)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuCheckProgram;
                    }
                    else if (value == 15)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuGenerateData;
                    }
                    else if (value == 30)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuProcessData;
                    }
                    else if (value == 40)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuMatchCheck;
                    }
                    else if (value == 65)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuAboutSend;
                    }
                    else if (value == 75)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cusSending;
                    }
                    else if (value == 90)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuVerifyComplete;
                    }
                    else if (value == 100)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuFinshed;
                    }
                }
                else if (m_currOperationType == 1)  //读
                {
                    // For reads, 5 and 100 have their own texts, and every other value, e.g. 0, 20
                    // or 99, shows the request-data text.
                    if (value == 5)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuPrepare;
                    }
                    else if (value == 100)
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuFinshed;
                    }
                    else
                    {
                        this.lbl_currStep.Text = GarroLix.Properties.Resources.cuRequestData;
                    }
                }
            }
        }

        /// <summary>
        /// Text written here is replaced the next time ProgressValue reaches a milestone.
        /// </summary>
        public string ProgressDescription
        {
            get
            {
                return this.lbl_currStep.Text;
            }
            set
            {
                this.lbl_currStep.Text = value;
            }
        }

        public FrmProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any type other than 0, including the default -1, gets the read title. As a centring
        /// example, a parent at (100, 50) sized 800 x 600 with a 300 x 100 window gives (100 + 400
        /// - 150, 50 + 300 - 50) = (350, 300). The initial label is the first write step text
        /// whatever the type.
        /// </summary>
        private void FrmProgress_Load(object sender, EventArgs e)
        {
            if (m_currOperationType == 0)
            {
                this.Text = GarroLix.Properties.Resources.configDelivered; 
            }
            else
            {
                this.Text = GarroLix.Properties.Resources.configRead;
            }

            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.Location = new Point(m_ptParentLocation.X + m_nParentWidth/2 - this.Width/2, m_ptParentLocation.Y + m_nParentHeight/2 - this.Height/2);

            this.SizeGripStyle = SizeGripStyle.Hide;

            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            this.lbl_currStep.Text = GarroLix.Properties.Resources.cuCheckProgram;
        }

        /// <summary>
        /// Must be called before the form is shown, since Load reads these values; without it the
        /// window is centred on the screen origin, because the stored location and size are all
        /// zero.
        /// </summary>
        public void SetVariables(int nCurrOperationType, Point ptLoc, int nWidth, int nHeight)
        {
            m_currOperationType = nCurrOperationType;
            m_nParentWidth = nWidth;
            m_nParentHeight = nHeight;
            m_ptParentLocation = ptLoc;
        }

        private const int CP_NOCLOSE_BUTTON = 0x200;
        /// <summary>
        /// Adds CP_NOCLOSE_BUTTON to the window class style, which disables the title-bar close
        /// button for this window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbl_currStep;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgress));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_currStep = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // lbl_currStep
            // 
            resources.ApplyResources(this.lbl_currStep, "lbl_currStep");
            this.lbl_currStep.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_currStep.Name = "lbl_currStep";
            // 
            // FrmProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_currStep);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmProgress";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
