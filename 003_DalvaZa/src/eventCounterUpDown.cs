/*
 * Edits the up and down settings of an EventCounterUpDownAttributes object: reset mode, overflow
 * value and pulse time for each direction. SeteventCounterUpDown must be called before the dialog
 * is shown, because it stores the model that every handler writes into. It then pushes the model's
 * values into the controls. Each control event then writes its new value straight back into the
 * model and bumps the change counter. That counter decides whether Cancel asks for confirmation.
 * The overflow handlers keep warncount in step with the rule that the up value must exceed the
 * down value, and the OK button turns that result into the model's Validity flag.
 */
using DORROVAN;
using System;
using System.Drawing;
using System.Windows.Forms;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class eventCounterUpDown : Form
    {
        #region event

        /// <summary>
        /// 构造函数
        /// </summary>
        public eventCounterUpDown()
        {
            InitializeComponent();
        }

        #endregion event

        #region property

        /// <summary>
        /// Counts every handled control event, including the ones raised while
        /// SeteventCounterUpDown fills the controls; on a cancelled close it is compared with the
        /// model's Change value, and any difference counts as unsaved edits.
        /// </summary>
        public int change;
        public EventCounterUpDownAttributes m_currEventCounterUpDownAttributes;

        #endregion property

        #region 用户界面消息响应

        /// <summary>
        /// 自动复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_automatic_reset_up_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button also unchecks its partner, so one user click raises both
            // handlers and adds two to the counter; both write the same value, 0 for automatic and
            // 1 for hand reset.
            this.change++;
            if (this.radioButton_automatic_reset_up.Checked)
            {
                m_currEventCounterUpDownAttributes.Reset_mode_up = 0;
            }
            else
            {
                m_currEventCounterUpDownAttributes.Reset_mode_up = 1;
            }
        }
        /// <summary>
        /// 手动复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_hand_reset_up_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.radioButton_hand_reset_up.Checked)
            {
                m_currEventCounterUpDownAttributes.Reset_mode_up = 1;
            }
            else
            {
                m_currEventCounterUpDownAttributes.Reset_mode_up = 0;
            }
        }

        /// <summary>
        /// Holds the result of the latest overflow check, 1 when up is not greater than down and 0
        /// otherwise; button_ok_Click reads it.
        /// </summary>
        int warncount;
        /// <summary>
        /// 设定值改变更新到模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_overflow_value_up_ValueChanged(object sender, EventArgs e)
        {
            this.change++;

            Label label_warning = new Label();
            label_warning.Name = "label_warning";
            // Both values are rounded half away from zero before comparing, so 2.5 counts as 3;
            // with up 5 and down 5 the test 5 <= 5 holds and the pair is flagged, while up 6 and
            // down 5 passes.
            if (Math.Round(this.numericUpDown_overflow_value_up.Value, MidpointRounding.AwayFromZero) <= Math.Round(this.numericUpDown_overflow_value_down.Value, MidpointRounding.AwayFromZero))
            {
                this.numericUpDown_overflow_value_up.BackColor = Color.Red;
                this.numericUpDown_overflow_value_down.BackColor = Color.Red;

                label_warning.Text = ResourceStringDefinition.overflow_value_initial_value;
                label_warning.AutoSize = true;
                label_warning.Location = new Point(123, 210);
                label_warning.BackColor = Color.Red;
                // A new label is added on each failing change, so several labels named
                // label_warning can pile up at the same spot.
                this.panel1.Controls.Add(label_warning);
                this.warncount = 1;
            }
            else
            {
                // RemoveByKey drops only the first control with that key, so the loop repeats
                // until every stacked warning label is gone.
                while (this.panel1.Controls.ContainsKey("label_warning"))
                {
                    if (this.panel1.Controls.ContainsKey("label_warning"))
                    {
                        this.panel1.Controls.RemoveByKey("label_warning");
                    }
                }
                this.numericUpDown_overflow_value_up.BackColor = Color.White;
                this.numericUpDown_overflow_value_down.BackColor = Color.White;
                this.warncount = 0;
            }
            // The model is updated even when the pair is flagged; validity is recorded separately
            // in warncount.
            m_currEventCounterUpDownAttributes.Overflow_value_up = Convert.ToInt32(Math.Round(this.numericUpDown_overflow_value_up.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// 脉冲时间项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_pulse_time_up_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;
            int pulse_time_up;
            // The pulse time is parsed from the selected item's text; if that text is not an
            // integer, TryParse leaves 0 and 0 is written to the model.
            int.TryParse(Convert.ToString(this.comboBox_pulse_time_up.SelectedItem), out pulse_time_up);
            m_currEventCounterUpDownAttributes.Pulse_time_up = pulse_time_up;
        }
        /// <summary>
        /// 自动复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_automatic_reset_down_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.radioButton_automatic_reset_down.Checked)
            {
                m_currEventCounterUpDownAttributes.Reset_mode_down = 0;
            }
            else
            {
                m_currEventCounterUpDownAttributes.Reset_mode_down = 1;
            }
        }
        /// <summary>
        /// 手动复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_hand_reset_down_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.radioButton_hand_reset_down.Checked)
            {
                m_currEventCounterUpDownAttributes.Reset_mode_down = 1;
            }
            else
            {
                m_currEventCounterUpDownAttributes.Reset_mode_down = 0;
            }
        }

        /// <summary>
        /// 设定值改变更新到模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_overflow_value_down_ValueChanged(object sender, EventArgs e)
        {
            this.change++;
            Label label_warning = new Label();
            label_warning.Name = "label_warning";
            // Runs the same up-greater-than-down check as the up handler, so whichever control
            // changes last sets the warning state and warncount.
            if (Math.Round(this.numericUpDown_overflow_value_up.Value, MidpointRounding.AwayFromZero) <= Math.Round(this.numericUpDown_overflow_value_down.Value, MidpointRounding.AwayFromZero))
            {
                this.numericUpDown_overflow_value_up.BackColor = Color.Red;
                this.numericUpDown_overflow_value_down.BackColor = Color.Red;

                label_warning.Text = ResourceStringDefinition.overflow_value_initial_value;
                label_warning.AutoSize = true;
                label_warning.Location = new Point(123, 210);
                label_warning.BackColor = Color.Red;
                this.panel1.Controls.Add(label_warning);
                this.warncount = 1;
            }
            else
            {
                while (this.panel1.Controls.ContainsKey("label_warning"))
                {
                    if (this.panel1.Controls.ContainsKey("label_warning"))
                    {
                        this.panel1.Controls.RemoveByKey("label_warning");
                    }
                }
                this.numericUpDown_overflow_value_up.BackColor = Color.White;
                this.numericUpDown_overflow_value_down.BackColor = Color.White;
                this.warncount = 0;
            }
            m_currEventCounterUpDownAttributes.Overflow_value_down = Convert.ToInt32(Math.Round(this.numericUpDown_overflow_value_down.Value, MidpointRounding.AwayFromZero));

        }
        /// <summary>
        /// 脉冲时间项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_pulse_time_down_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;
            int pulse_time_down;
            int.TryParse(Convert.ToString(this.comboBox_pulse_time_down.SelectedItem), out pulse_time_down);
            m_currEventCounterUpDownAttributes.Pulse_time_down = pulse_time_down;
        }

        #endregion 用户界面消息响应

        #region function

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventCounterUpDown_Load(object sender, EventArgs e)
        {
            // When BGGraph reports run mode or its simulation flag is set, the whole panel, OK
            // button included, is disabled and the dialog only shows values.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventCounterUpDown_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both the Cancel button and the window's close box leave DialogResult as Cancel; the
            // prompt appears only if the counter differs from the model's Change value, and
            // answering No keeps the dialog open.
            if (this.DialogResult == DialogResult.Cancel && this.change != m_currEventCounterUpDownAttributes.Change)
            {
                DialogResult dr = MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 配置设定值到对话框
        /// </summary>
        /// <param name="ecudattri"></param>
        public void SeteventCounterUpDown(EventCounterUpDownAttributes ecudattri)
        {
            // Every assignment below raises the matching change handler, which writes back into
            // this model and bumps the counter, so the model must be stored first.
            m_currEventCounterUpDownAttributes = ecudattri;

            //上升复位模式
            if (ecudattri.Reset_mode_up == 0)
            {
                // Setting both buttons explicitly keeps the pair consistent; Reset_mode_up 0
                // selects automatic reset and any other value selects hand reset.
                this.radioButton_automatic_reset_up.Checked = true;
                this.radioButton_hand_reset_up.Checked = false;
            }
            else
            {
                this.radioButton_automatic_reset_up.Checked = false;
                this.radioButton_hand_reset_up.Checked = true;
            }

            //上升设定值
            this.numericUpDown_overflow_value_up.Value = m_currEventCounterUpDownAttributes.Overflow_value_up;

            //脉冲宽度
            if (m_currEventCounterUpDownAttributes.Pulse_time_up == 100)
            {
                // Only a stored pulse time of exactly 100 selects the first item; any other value,
                // 0 included, selects the second.
                this.comboBox_pulse_time_up.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_pulse_time_up.SelectedIndex = 1;
            }

            //下降复位模式
            if (ecudattri.Reset_mode_down == 0)
            {
                this.radioButton_automatic_reset_down.Checked = true;
                this.radioButton_hand_reset_down.Checked = false;
            }
            else
            {
                this.radioButton_automatic_reset_down.Checked = false;
                this.radioButton_hand_reset_down.Checked = true;
            }

            //下降设定值
            this.numericUpDown_overflow_value_down.Value = m_currEventCounterUpDownAttributes.Overflow_value_down;

            //脉冲宽度
            if (m_currEventCounterUpDownAttributes.Pulse_time_down == 100)
            {
                this.comboBox_pulse_time_down.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_pulse_time_down.SelectedIndex = 1;
            }
        }

        #endregion function

        /// <summary>
        /// 按OK键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // A flagged overflow pair does not block OK; it only marks the model invalid.
            if (this.warncount == 0)
            {
                m_currEventCounterUpDownAttributes.Validity = true;
            }
            else
            {
                m_currEventCounterUpDownAttributes.Validity = false;
            }
            // Setting DialogResult on a modal form closes it, and because the result is OK, the
            // closing handler shows no prompt.
            this.DialogResult = DialogResult.OK;
        }
    }
}
