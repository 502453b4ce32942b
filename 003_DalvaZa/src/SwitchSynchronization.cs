/*
 * A dialog that edits one switch-synchronization attribute set: the input count, a cascade-input
 * flag, a nonequivalent-inspection flag and an output retention time. Callers first pass the
 * attributes to SetSwitchSynchronization, then a list of 0/1 values to the list overload to
 * restore per-input check states. The event handlers write each edit straight into
 * m_currSwitchSynchronizationAttributes and rebuild the input array. Input checkboxes are created
 * at run time inside panel1, one per input, and are rebuilt whenever the input count changes.
 * Every edit bumps change, so closing with Cancel can ask before discarding edits.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public class SwitchSynchronization : Form
    {
        /// <summary>
        /// Counts edits made through the handlers; the closing check compares it with the
        /// attributes' Change value.
        /// </summary>
        public int change;

        public SwitchSynchronizationAttributes m_currSwitchSynchronizationAttributes;

        /// <summary>
        /// Mirror of the generated checkboxes' states, 0 or 1 per input; its six slots mean the
        /// input count must not exceed six.
        /// </summary>
        private byte[] Cb_check = new byte[6];

        /// <summary>
        /// One 0/1 entry per generated input checkbox, rebuilt from the panel after each count
        /// change or toggle.
        /// </summary>
        public int[] input;

        private IContainer components = null;

        private Panel panel1;

        private ComboBox cbx_ioNumber;

        private Label lbl_ioNumber;

        private CheckBox cbx_nonequivalentInspection;

        private CheckBox cbx_cascadeInput;

        private Label lbl_unit;

        private Label lbl_outRetentionTime;

        private NumericUpDown nUD_outRetentionTime;

        private Label lbl_multiply;

        private Label lbl_value;

        private Button bt_cancel;

        private Button bt_ok;

        private Label label2;

        private Label label1;

        public SwitchSynchronization()
        {
            InitializeComponent();
            // No selection is set in InitializeComponent, so a SelectedIndex of -1 gives an empty
            // array here until a count is chosen.
            input = new int[Convert.ToInt32(cbx_ioNumber.SelectedIndex + 1)];
        }

        private void SwitchSynchronization_Load(object sender, EventArgs e)
        {
            // In run or simulation mode the whole panel, including its buttons, is disabled, so
            // the dialog only shows values.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // Shows the rounded spinner value times ten, e.g. 10 shows 100.0.
            lbl_value.Text = Convert.ToString(Math.Round(nUD_outRetentionTime.Value, MidpointRounding.AwayFromZero) * 10.0m);
        }

        private void cbx_ioNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currSwitchSynchronizationAttributes.InputNumber = Convert.ToInt32(cbx_ioNumber.SelectedItem);
            // An odd input count cannot keep nonequivalent inspection; unchecking re-enters that
            // box's handler, which stores 0 and bumps change again.
            if (m_currSwitchSynchronizationAttributes.InputNumber % 2 != 0 && cbx_nonequivalentInspection.Checked)
            {
                cbx_nonequivalentInspection.Checked = false;
                MessageBox.Show(ResourceStringDefinition.switchSyncTips2);
            }
            // Clearing Cb_check makes every newly built checkbox start unchecked.
            for (int i = 0; i < 6; i++)
            {
                Cb_check[i] = 0;
            }
            // Removes earlier generated boxes by name (checkBox_input1 to 8) before new ones are
            // added, so names stay unique.
            for (int j = 0; j < panel1.Controls.Count; j++)
            {
                for (int k = 0; k < 8; k++)
                {
                    if (panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(k + 1)))
                    {
                        panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(k + 1));
                    }
                }
            }
            int x = cbx_ioNumber.Location.X;
            int y = cbx_ioNumber.Location.Y;
            for (int l = 0; l < m_currSwitchSynchronizationAttributes.InputNumber; l++)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Name = "checkBox_input" + Convert.ToString(l + 1);
                // Inputs come in pairs: l=0 gives 1A, l=1 gives 1B, l=2 gives 2A.
                int value = l / 2 + 1;
                string value2 = (l % 2 == 0) ? "A" : "B";
                checkBox.Text = ResourceStringDefinition.inputspace + value.ToString() + value2;
                // Each box sits 35 pixels below the previous one, the first 35 below the count
                // combo box.
                checkBox.Location = new Point(x, y + 35 * (l + 1));
                checkBox.Visible = true;
                checkBox.AutoSize = true;
                // The handler is attached before Checked is set; with Cb_check cleared the value
                // stays false, so no event fires here.
                checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                checkBox.Checked = (Cb_check[l] == 1);
                panel1.Controls.Add(checkBox);
            }
            // The boxes were just created unchecked, so this pass fills input with zeros, one per
            // input.
            input = new int[m_currSwitchSynchronizationAttributes.InputNumber];
            foreach (Control control in panel1.Controls)
            {
                for (int m = 0; m < m_currSwitchSynchronizationAttributes.InputNumber; m++)
                {
                    if (control.Name == "checkBox_input" + Convert.ToString(m + 1) && (control as CheckBox).Checked)
                    {
                        input[m] = 1;
                        break;
                    }
                    if (control.Name == "checkBox_input" + Convert.ToString(m + 1) && !(control as CheckBox).Checked)
                    {
                        input[m] = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any toggle recomputes the whole input array and Cb_check from the panel's boxes, not
        /// just the box that fired.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            input = new int[m_currSwitchSynchronizationAttributes.InputNumber];
            foreach (Control control in panel1.Controls)
            {
                for (int i = 0; i < m_currSwitchSynchronizationAttributes.InputNumber; i++)
                {
                    if (control.Name == "checkBox_input" + Convert.ToString(i + 1) && (control as CheckBox).Checked)
                    {
                        input[i] = 1;
                        Cb_check[i] = 1;
                        break;
                    }
                    if (control.Name == "checkBox_input" + Convert.ToString(i + 1) && !(control as CheckBox).Checked)
                    {
                        input[i] = 0;
                        Cb_check[i] = 0;
                        break;
                    }
                }
            }
        }

        private void nUD_outRetentionTime_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Rounds half away from zero and scales by ten, e.g. 12.5 becomes 13 and
            // FinalOutRetentionTime 130.
            m_currSwitchSynchronizationAttributes.OutRetentionTime = Math.Round(nUD_outRetentionTime.Value, MidpointRounding.AwayFromZero);
            m_currSwitchSynchronizationAttributes.FinalOutRetentionTime = Convert.ToInt32(m_currSwitchSynchronizationAttributes.OutRetentionTime * 10.0m);
            lbl_value.Text = Convert.ToString(m_currSwitchSynchronizationAttributes.FinalOutRetentionTime);
        }

        private void cbx_cascadeInput_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Stores the flag as 1 or 0.
            if (cbx_cascadeInput.Checked)
            {
                m_currSwitchSynchronizationAttributes.CascadeInput = 1;
            }
            else
            {
                m_currSwitchSynchronizationAttributes.CascadeInput = 0;
            }
        }

        private void cbx_nonequivalentInspection_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (cbx_nonequivalentInspection.Checked)
            {
                m_currSwitchSynchronizationAttributes.NonequivalentInspection = 1;
                // Setting Checked back to false re-enters this handler, whose else branch resets
                // the flag to 0, so an odd input count ends with the flag off.
                if (m_currSwitchSynchronizationAttributes.InputNumber % 2 != 0)
                {
                    cbx_nonequivalentInspection.Checked = false;
                    MessageBox.Show(ResourceStringDefinition.switchSyncTips1);
                }
            }
            else
            {
                m_currSwitchSynchronizationAttributes.NonequivalentInspection = 0;
            }
        }

        public void SetSwitchSynchronization(SwitchSynchronizationAttributes switchsyncattri)
        {
            // Stored first because the property sets below fire handlers that write into this
            // object.
            m_currSwitchSynchronizationAttributes = switchsyncattri;
            if (switchsyncattri.CascadeInput == 0)
            {
                cbx_cascadeInput.Checked = false;
            }
            else
            {
                cbx_cascadeInput.Checked = true;
            }
            // Set before the input count, so the parity check in the nonequivalent handler reads
            // the incoming InputNumber.
            if (switchsyncattri.NonequivalentInspection == 0)
            {
                cbx_nonequivalentInspection.Checked = false;
            }
            else
            {
                cbx_nonequivalentInspection.Checked = true;
            }
            // InputNumber 4 selects index 3; the value must be 1 to 6 for the six items. A changed
            // index fires the count handler, which rebuilds the boxes.
            cbx_ioNumber.SelectedIndex = (switchsyncattri.InputNumber - 1);
            // NumericUpDown rejects values outside its 1 to 1000 range; a changed value fires the
            // handler that recomputes FinalOutRetentionTime.
            nUD_outRetentionTime.Value = m_currSwitchSynchronizationAttributes.OutRetentionTime;
        }

        /// <summary>
        /// Rebuilds the input boxes for the current InputNumber, then checks box m when a[m] is 1
        /// and clears it when a[m] is 0; entries with no matching box are ignored. Each box that
        /// becomes checked fires checkBox_CheckedChanged, which refills input and Cb_check and
        /// bumps change.
        /// </summary>
        public void SetSwitchSynchronization(List<int> a)
        {
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    if (panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1)))
                    {
                        panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1));
                    }
                }
            }
            for (int k = 0; k < 6; k++)
            {
                Cb_check[k] = 0;
            }
            int x = cbx_ioNumber.Location.X;
            int y = cbx_ioNumber.Location.Y;
            for (int l = 0; l < m_currSwitchSynchronizationAttributes.InputNumber; l++)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Name = "checkBox_input" + Convert.ToString(l + 1);
                int value = l / 2 + 1;
                string value2 = (l % 2 == 0) ? "A" : "B";
                checkBox.Text = ResourceStringDefinition.inputspace + value.ToString() + value2;
                checkBox.Location = new Point(x, y + 35 * (l + 1));
                checkBox.Visible = true;
                checkBox.AutoSize = true;
                checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                panel1.Controls.Add(checkBox);
            }
            foreach (Control control in panel1.Controls)
            {
                for (int m = 0; m < a.Count; m++)
                {
                    if (control.Name == "checkBox_input" + Convert.ToString(m + 1) && a[m] == 1)
                    {
                        (control as CheckBox).Checked = true;
                        break;
                    }
                    if (control.Name == "checkBox_input" + Convert.ToString(m + 1) && a[m] == 0)
                    {
                        (control as CheckBox).Checked = false;
                        break;
                    }
                }
            }
        }

        private void SwitchSynchronization_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel close with edits pending asks; answering No keeps the dialog open, and
            // any other path closes without asking.
            if (DialogResult == DialogResult.Cancel && change != m_currSwitchSynchronizationAttributes.Change && MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and its controls. The spinner allows 1 to 1000 and starts at 10,
        /// nonequivalent inspection starts checked, and the count combo is a drop-down list of six
        /// resource items that the handlers parse as integers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitchSynchronization));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.lbl_unit = new System.Windows.Forms.Label();
            this.lbl_outRetentionTime = new System.Windows.Forms.Label();
            this.nUD_outRetentionTime = new System.Windows.Forms.NumericUpDown();
            this.lbl_multiply = new System.Windows.Forms.Label();
            this.lbl_value = new System.Windows.Forms.Label();
            this.cbx_nonequivalentInspection = new System.Windows.Forms.CheckBox();
            this.cbx_cascadeInput = new System.Windows.Forms.CheckBox();
            this.cbx_ioNumber = new System.Windows.Forms.ComboBox();
            this.lbl_ioNumber = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_outRetentionTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.bt_cancel);
            this.panel1.Controls.Add(this.bt_ok);
            this.panel1.Controls.Add(this.lbl_unit);
            this.panel1.Controls.Add(this.lbl_outRetentionTime);
            this.panel1.Controls.Add(this.nUD_outRetentionTime);
            this.panel1.Controls.Add(this.lbl_multiply);
            this.panel1.Controls.Add(this.lbl_value);
            this.panel1.Controls.Add(this.cbx_nonequivalentInspection);
            this.panel1.Controls.Add(this.cbx_cascadeInput);
            this.panel1.Controls.Add(this.cbx_ioNumber);
            this.panel1.Controls.Add(this.lbl_ioNumber);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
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
            // bt_cancel
            // 
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.bt_cancel, "bt_cancel");
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            // 
            // bt_ok
            // 
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.bt_ok, "bt_ok");
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.UseVisualStyleBackColor = true;
            // 
            // lbl_unit
            // 
            resources.ApplyResources(this.lbl_unit, "lbl_unit");
            this.lbl_unit.Name = "lbl_unit";
            // 
            // lbl_outRetentionTime
            // 
            resources.ApplyResources(this.lbl_outRetentionTime, "lbl_outRetentionTime");
            this.lbl_outRetentionTime.Name = "lbl_outRetentionTime";
            // 
            // nUD_outRetentionTime
            // 
            resources.ApplyResources(this.nUD_outRetentionTime, "nUD_outRetentionTime");
            this.nUD_outRetentionTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nUD_outRetentionTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_outRetentionTime.Name = "nUD_outRetentionTime";
            this.nUD_outRetentionTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nUD_outRetentionTime.ValueChanged += new System.EventHandler(this.nUD_outRetentionTime_ValueChanged);
            // 
            // lbl_multiply
            // 
            resources.ApplyResources(this.lbl_multiply, "lbl_multiply");
            this.lbl_multiply.Name = "lbl_multiply";
            // 
            // lbl_value
            // 
            resources.ApplyResources(this.lbl_value, "lbl_value");
            this.lbl_value.Name = "lbl_value";
            // 
            // cbx_nonequivalentInspection
            // 
            resources.ApplyResources(this.cbx_nonequivalentInspection, "cbx_nonequivalentInspection");
            this.cbx_nonequivalentInspection.Checked = true;
            this.cbx_nonequivalentInspection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_nonequivalentInspection.Name = "cbx_nonequivalentInspection";
            this.cbx_nonequivalentInspection.UseVisualStyleBackColor = true;
            this.cbx_nonequivalentInspection.CheckedChanged += new System.EventHandler(this.cbx_nonequivalentInspection_CheckedChanged);
            // 
            // cbx_cascadeInput
            // 
            resources.ApplyResources(this.cbx_cascadeInput, "cbx_cascadeInput");
            this.cbx_cascadeInput.Name = "cbx_cascadeInput";
            this.cbx_cascadeInput.UseVisualStyleBackColor = true;
            this.cbx_cascadeInput.CheckedChanged += new System.EventHandler(this.cbx_cascadeInput_CheckedChanged);
            // 
            // cbx_ioNumber
            // 
            this.cbx_ioNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ioNumber.FormattingEnabled = true;
            this.cbx_ioNumber.Items.AddRange(new object[] {
            resources.GetString("cbx_ioNumber.Items"),
            resources.GetString("cbx_ioNumber.Items1"),
            resources.GetString("cbx_ioNumber.Items2"),
            resources.GetString("cbx_ioNumber.Items3"),
            resources.GetString("cbx_ioNumber.Items4"),
            resources.GetString("cbx_ioNumber.Items5")});
            resources.ApplyResources(this.cbx_ioNumber, "cbx_ioNumber");
            this.cbx_ioNumber.Name = "cbx_ioNumber";
            this.cbx_ioNumber.SelectedIndexChanged += new System.EventHandler(this.cbx_ioNumber_SelectedIndexChanged);
            // 
            // lbl_ioNumber
            // 
            resources.ApplyResources(this.lbl_ioNumber, "lbl_ioNumber");
            this.lbl_ioNumber.Name = "lbl_ioNumber";
            // 
            // SwitchSynchronization
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SwitchSynchronization";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SwitchSynchronization_FormClosing);
            this.Load += new System.EventHandler(this.SwitchSynchronization_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_outRetentionTime)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
