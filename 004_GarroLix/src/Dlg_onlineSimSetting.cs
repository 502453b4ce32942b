/*
 * A dialog that asks for the online simulation time as whole minutes, from 0 to 60. The combo box
 * is made editable after InitializeComponent runs. KeyPress lets through only digits and
 * backspace, and TextChanged clamps whatever text ends up in the box. The final check happens in
 * FormClosing, and only for an OK close. There, SelectedMinutes is set only when the input is
 * valid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace GarroLix
{
    public class Dlg_onlineSimSetting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox combbx_onlineSimTime;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// 最终的选择
        /// </summary>
        public int SelectedMinutes { get; private set; }

        //获取设置的自动更新时间，返回0的话，说明设置不对
        public int GetTimeToOnlineSim()
        {
            // TryParse leaves ret at 0 if parsing fails, so blank text and an entry of "0" both
            // return 0.
            int.TryParse(combbx_onlineSimTime.Text, out int ret);
            return ret;
        }

        public Dlg_onlineSimSetting()
        {
            InitializeComponent();

            // Item 0 is chosen first, while the style is still DropDownList from
            // InitializeComponent. Then the style is switched to editable, and MaxLength caps
            // typing at two digits.
            combbx_onlineSimTime.SelectedIndex = 0;             //默认在线模拟的时间为1分钟
            combbx_onlineSimTime.DropDownStyle = ComboBoxStyle.DropDown;                //设置为可编辑状态
            combbx_onlineSimTime.MaxLength = 2;                                         //设置最大长度为2

        }

        private void btn_ok_Click(object sender, EventArgs e)
        {

        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {

        }

        private void combbx_onlineSimTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 检查输入是否为数字（允许退格键）
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true; // 禁止非数字输入
            }
        }

        private void combbx_onlineSimTime_TextChanged(object sender, EventArgs e)
        {
            // 文本改变时，确保输入内容满足限制
            if (!string.IsNullOrEmpty(combbx_onlineSimTime.Text) && !IsValidInput(combbx_onlineSimTime.Text))
            {
                // 如果输入不合法，保存光标位置并回退输入内容
                int cursorPosition = combbx_onlineSimTime.SelectionStart;
                // Text that parses but is above 60 becomes "60", and text that doesn't parse
                // becomes empty. For example, "75" with the cursor at 2 turns into "60", and the
                // cursor moves back to 1.
                combbx_onlineSimTime.Text = GetValidText(combbx_onlineSimTime.Text);

                // 恢复光标位置
                combbx_onlineSimTime.SelectionStart = cursorPosition > 0 ? cursorPosition - 1 : 0;
            }
        }

        /// <summary>
        /// 判断输入的内容是否合法：整数，60之内
        /// </summary>
        private bool IsValidInput(string input)
        {
            if (int.TryParse(input, out int value))
            {
                // Both ends count, so "0" and "60" pass, but "61" fails.
                return value >= 0 && value <= 60; // 确保值为0到60之间的整数
            }

            return false; // 不合法输入（非数字）
        }

        /// <summary>
        /// 如果不合法，则调整输入出来
        /// </summary>
       private string GetValidText(string input)
        {
            if(int.TryParse(input, out int value))
            {
                if (value > 60) return "60";
                return value.ToString();
            }
            return "";
        }

        /// <summary>
        /// 对整个输入的结果输入了一个判断
        /// </summary>
        private void Dlg_onlineSimSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Cancel close, or any close that isn't OK, skips all validation and leaves
            // SelectedMinutes unchanged.
            if(DialogResult != DialogResult.OK)
            {
                return;
            }

            if (string.IsNullOrEmpty(combbx_onlineSimTime.Text))
            {
                // 如果输入不合法，显示错误提示，并阻止窗口关闭
                MessageBox.Show(Properties.Resources.keyinErrTip1, Properties.Resources.keyinErr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting Cancel keeps the dialog open so the user can correct the entry.
                e.Cancel = true;

                return;
            }

            if (!string.IsNullOrEmpty(combbx_onlineSimTime.Text) && !IsValidInput(combbx_onlineSimTime.Text))
            {
                MessageBox.Show(Properties.Resources.keyinErrTip2, Properties.Resources.keyinErr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;

                return;
            }

            int.TryParse(combbx_onlineSimTime.Text, out int ret);
            // The value is only written after both checks pass, so it always lies between 0 and
            // 60.
            SelectedMinutes = ret;              //设置好返回的时间

        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_onlineSimSetting));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.combbx_onlineSimTime = new ComboBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Properties.Resources.cfgCfm;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // combbx_onlineSimTime
            // 
            resources.ApplyResources(this.combbx_onlineSimTime, "combbx_onlineSimTime");
            this.combbx_onlineSimTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combbx_onlineSimTime.FormattingEnabled = true;
            this.combbx_onlineSimTime.Items.AddRange(new object[] {
            resources.GetString("combbx_onlineSimTime.Items"),
            resources.GetString("combbx_onlineSimTime.Items1"),
            resources.GetString("combbx_onlineSimTime.Items2"),
            resources.GetString("combbx_onlineSimTime.Items3"),
            resources.GetString("combbx_onlineSimTime.Items4"),
            resources.GetString("combbx_onlineSimTime.Items5"),
            resources.GetString("combbx_onlineSimTime.Items6"),
            resources.GetString("combbx_onlineSimTime.Items7"),
            resources.GetString("combbx_onlineSimTime.Items8")});
            this.combbx_onlineSimTime.Name = "combbx_onlineSimTime";
            this.combbx_onlineSimTime.TextChanged += new EventHandler(this.combbx_onlineSimTime_TextChanged);
            this.combbx_onlineSimTime.KeyPress += new KeyPressEventHandler(this.combbx_onlineSimTime_KeyPress);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // Dlg_onlineSimSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.combbx_onlineSimTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Dlg_onlineSimSetting";
            this.FormClosing += new FormClosingEventHandler(this.Dlg_onlineSimSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
