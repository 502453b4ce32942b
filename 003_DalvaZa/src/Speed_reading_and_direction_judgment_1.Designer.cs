using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    /// Logic object attribute--Speed reading and direction judgment No. 1
    /// </summary>
    public partial class Speed_reading_and_direction_judgment_1 : Form
    {
        /// <summary>
        /// Whether the property value has changed
        /// </summary>
        public int change;

        /// <summary>
        ///Current speed reading and direction judgment 1 attribute class
        /// </summary>
        public SESpeedDirectionAcquisitionAttributes m_currSESpeedDirectionAcquisitionAttributes;

        /// <summary>
        /// Required designer variables.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox_type_of_shaft_connection;
        private Label label_type_of_shaft_connection;
        private RadioButton radioButton_linear_motion;
        private RadioButton radioButton_rotational_motion;
        private GroupBox groupBox_velocity_resolution;
        private ComboBox comboBox_velocity_resolution_unit2;
        private Label label_velocity_resolution;
        private ComboBox comboBox_velocity_resolution_unit1;
        private NumericUpDown numericUpDown_velocity_resolution;
        private GroupBox groupBox_count_direction;
        private Label label_count_direction;
        private RadioButton radioButton_reverse;
        private RadioButton radioButton_normal;
        private CheckBox checkBox_enable_encoder_status_monitoring;
        private CheckBox checkBox_enable_forward_and_backward_monitoring;
        private Button button_ok;
        private Button button_cancel;
        private Panel panel1;

        public Speed_reading_and_direction_judgment_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Click on the form's load event handler method
        /// </summary>
        private void speed_reading_and_direction_judgment_1_Load(object sender, System.EventArgs e)
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        private void groupBox_paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
        }

        /// <summary>
        /// Recursively clear the property window value
        /// </summary>
        public void ClearControlValue(Control parContainer)
        {
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                System.Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "NumericUpDown":
                        (parContainer.Controls[i] as NumericUpDown).Value = (parContainer.Controls[i] as NumericUpDown).Minimum;
                        break;
                    case "RadioButton":
                        (parContainer.Controls[i] as RadioButton).Checked = false;
                        break;
                    case "CheckBox":
                        (parContainer.Controls[i] as CheckBox).Checked = false;
                        break;
                    case "ComboBox":
                        (parContainer.Controls[i] as ComboBox).Text = "";
                        (parContainer.Controls[i] as ComboBox).SelectedIndex = 0;
                        break;
                }

                if (parContainer.Controls[i].HasChildren)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }
        }

        private void radioButton_rotational_motion_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton_rotational_motion.Checked)
            {
                if (change != 0)
                {
                    comboBox_velocity_resolution_unit1.SelectedIndex = 0;
                }

                m_currSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 0;
                comboBox_velocity_resolution_unit1.Visible = true;
                comboBox_velocity_resolution_unit2.Visible = false;
            }
            else
            {
                if (change != 0)
                {
                    comboBox_velocity_resolution_unit2.SelectedIndex = 0;
                }

                m_currSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 1;
                comboBox_velocity_resolution_unit1.Visible = false;
                comboBox_velocity_resolution_unit2.Visible = true;
            }

            this.change++;
        }

        private void radioButton_linear_motion_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton_linear_motion.Checked)
            {
                if (change != 0)
                {
                    comboBox_velocity_resolution_unit2.SelectedIndex = 0;
                }

                m_currSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 1;
                comboBox_velocity_resolution_unit1.Visible = false;
                comboBox_velocity_resolution_unit2.Visible = true;
            }
            else
            {
                if (change != 0)
                {
                    comboBox_velocity_resolution_unit1.SelectedIndex = 0;
                }

                m_currSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 0;
                comboBox_velocity_resolution_unit1.Visible = true;
                comboBox_velocity_resolution_unit2.Visible = false;
            }

            this.change++;
        }

        private void numericUpDown_velocity_resolution_ValueChanged(object sender, System.EventArgs e)
        {
            this.change++;
            m_currSESpeedDirectionAcquisitionAttributes.Velocity_resolution
                = System.Convert.ToInt32(System.Math.Round(numericUpDown_velocity_resolution.Value,
                    System.MidpointRounding.AwayFromZero));
        }

        private void comboBox_velocity_resolution_unit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.change++;
            m_currSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit =
                this.comboBox_velocity_resolution_unit1.SelectedIndex;
        }

        private void radioButton_normal_CheckedChanged(object sender, System.EventArgs e)
        {
            change++;
            if (radioButton_normal.Checked)
            {
                m_currSESpeedDirectionAcquisitionAttributes.Count_direction = 0;
            }
            else // 倒计数                            
            {
                m_currSESpeedDirectionAcquisitionAttributes.Count_direction = 1;
            }
        }

        private void radioButton_reverse_CheckedChanged(object sender, System.EventArgs e)
        {
            change++;
            if (radioButton_reverse.Checked)
            {
                m_currSESpeedDirectionAcquisitionAttributes.Count_direction = 1;
            }
            else
            {
                m_currSESpeedDirectionAcquisitionAttributes.Count_direction = 0;
            }
        }

        private void checkBox_enable_forward_and_backward_monitoring_CheckedChanged(object sender, System.EventArgs e)
        {
            change++;
            if (checkBox_enable_forward_and_backward_monitoring.Checked)
            {
                m_currSESpeedDirectionAcquisitionAttributes.Forward_and_backward_monitoring = 0;
            }
            else //禁用正/反方向运动监控
            {
                m_currSESpeedDirectionAcquisitionAttributes.Forward_and_backward_monitoring = 1;
            }
        }

        private void checkBox_enable_encoder_status_monitoring_CheckedChanged(object sender, System.EventArgs e)
        {
            change++;
            if (checkBox_enable_encoder_status_monitoring.Checked)
            {
                m_currSESpeedDirectionAcquisitionAttributes.Encoder_status_monitoring = 0;
            }
            else //禁用编码器状态监控
            {
                m_currSESpeedDirectionAcquisitionAttributes.Encoder_status_monitoring = 1;
            }
        }

        /// <summary>
        ///Set all values of the speed reading and direction judgment 1 property window
        /// </summary>
        public void Setspeed_reading_and_direction_judgment_1(SESpeedDirectionAcquisitionAttributes sesdaattri)
        {
            m_currSESpeedDirectionAcquisitionAttributes = sesdaattri;
            if (sesdaattri.Type_of_shaft_connection == 0) //旋转运动
            {
                radioButton_rotational_motion.Checked = true;
                comboBox_velocity_resolution_unit1.Visible = true;
                comboBox_velocity_resolution_unit2.Visible = false;
                comboBox_velocity_resolution_unit1.SelectedIndex = m_currSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit;
            }
            else //直线运动
            {
                radioButton_linear_motion.Checked = true;
                comboBox_velocity_resolution_unit1.Visible = false;
                comboBox_velocity_resolution_unit2.Visible = true;
                comboBox_velocity_resolution_unit2.SelectedIndex = m_currSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit;
            }

            numericUpDown_velocity_resolution.Value = m_currSESpeedDirectionAcquisitionAttributes.Velocity_resolution;
            if (sesdaattri.Count_direction == 0) //正计数
            {
                radioButton_normal.Checked = true;
                radioButton_reverse.Checked = false;
            }
            else
            {
                radioButton_normal.Checked = false;
                radioButton_reverse.Checked = true;
            }

            if (sesdaattri.Forward_and_backward_monitoring == 1)
            {
                checkBox_enable_forward_and_backward_monitoring.Checked = false;
            }
            else
            {
                checkBox_enable_forward_and_backward_monitoring.Checked = true;
            }
            if (sesdaattri.Encoder_status_monitoring == 1)
            {
                checkBox_enable_encoder_status_monitoring.Checked = false;
            }
            else
            {
                checkBox_enable_encoder_status_monitoring.Checked = true;
            }
        }

        private void speed_reading_and_direction_judgment_1_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                if (this.change != m_currSESpeedDirectionAcquisitionAttributes.Change)
                {
                    DialogResult result = MessageBox.Show(Properties.ResourceStringDefinition.abandonChange,
                        Properties.ResourceStringDefinition.cancel,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void comboBox_velocity_resolution_unit2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.change++;
            m_currSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit =
                this.comboBox_velocity_resolution_unit2.SelectedIndex;
        }
        private void button_ok_Click(object sender, System.EventArgs e)
        {
            if ((radioButton_rotational_motion.Checked && this.comboBox_velocity_resolution_unit1.SelectedItem == null)
                || (radioButton_linear_motion.Checked && this.comboBox_velocity_resolution_unit2.SelectedItem == null))
            {
                MessageBox.Show(Properties.ResourceStringDefinition.unitNoEmpty);
                return;
            }

            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Ensure that all resources in use are cleaned up. True to fix if managed resources should be disposed; otherwise, false.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by Windows Form Designer

        /// <summary>
        /// The method required for the designer to support - do not modify 
        /// the content of this method with the Code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Speed_reading_and_direction_judgment_1));
            this.groupBox_type_of_shaft_connection = new System.Windows.Forms.GroupBox();
            this.label_type_of_shaft_connection = new System.Windows.Forms.Label();
            this.radioButton_linear_motion = new System.Windows.Forms.RadioButton();
            this.radioButton_rotational_motion = new System.Windows.Forms.RadioButton();
            this.groupBox_velocity_resolution = new System.Windows.Forms.GroupBox();
            this.comboBox_velocity_resolution_unit2 = new System.Windows.Forms.ComboBox();
            this.label_velocity_resolution = new System.Windows.Forms.Label();
            this.comboBox_velocity_resolution_unit1 = new System.Windows.Forms.ComboBox();
            this.numericUpDown_velocity_resolution = new System.Windows.Forms.NumericUpDown();
            this.groupBox_count_direction = new System.Windows.Forms.GroupBox();
            this.label_count_direction = new System.Windows.Forms.Label();
            this.radioButton_reverse = new System.Windows.Forms.RadioButton();
            this.radioButton_normal = new System.Windows.Forms.RadioButton();
            this.checkBox_enable_encoder_status_monitoring = new System.Windows.Forms.CheckBox();
            this.checkBox_enable_forward_and_backward_monitoring = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_type_of_shaft_connection.SuspendLayout();
            this.groupBox_velocity_resolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_velocity_resolution)).BeginInit();
            this.groupBox_count_direction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_type_of_shaft_connection
            // 
            resources.ApplyResources(this.groupBox_type_of_shaft_connection, "groupBox_type_of_shaft_connection");
            this.groupBox_type_of_shaft_connection.Controls.Add(this.label_type_of_shaft_connection);
            this.groupBox_type_of_shaft_connection.Controls.Add(this.radioButton_linear_motion);
            this.groupBox_type_of_shaft_connection.Controls.Add(this.radioButton_rotational_motion);
            this.groupBox_type_of_shaft_connection.Name = "groupBox_type_of_shaft_connection";
            this.groupBox_type_of_shaft_connection.TabStop = false;
            this.groupBox_type_of_shaft_connection.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_type_of_shaft_connection
            // 
            resources.ApplyResources(this.label_type_of_shaft_connection, "label_type_of_shaft_connection");
            this.label_type_of_shaft_connection.Name = "label_type_of_shaft_connection";
            // 
            // radioButton_linear_motion
            // 
            resources.ApplyResources(this.radioButton_linear_motion, "radioButton_linear_motion");
            this.radioButton_linear_motion.Name = "radioButton_linear_motion";
            this.radioButton_linear_motion.TabStop = true;
            this.radioButton_linear_motion.UseVisualStyleBackColor = true;
            this.radioButton_linear_motion.CheckedChanged += new System.EventHandler(this.radioButton_linear_motion_CheckedChanged);
            // 
            // radioButton_rotational_motion
            // 
            resources.ApplyResources(this.radioButton_rotational_motion, "radioButton_rotational_motion");
            this.radioButton_rotational_motion.Name = "radioButton_rotational_motion";
            this.radioButton_rotational_motion.TabStop = true;
            this.radioButton_rotational_motion.UseVisualStyleBackColor = true;
            this.radioButton_rotational_motion.CheckedChanged += new System.EventHandler(this.radioButton_rotational_motion_CheckedChanged);
            // 
            // groupBox_velocity_resolution
            // 
            resources.ApplyResources(this.groupBox_velocity_resolution, "groupBox_velocity_resolution");
            this.groupBox_velocity_resolution.Controls.Add(this.comboBox_velocity_resolution_unit2);
            this.groupBox_velocity_resolution.Controls.Add(this.label_velocity_resolution);
            this.groupBox_velocity_resolution.Controls.Add(this.comboBox_velocity_resolution_unit1);
            this.groupBox_velocity_resolution.Controls.Add(this.numericUpDown_velocity_resolution);
            this.groupBox_velocity_resolution.Name = "groupBox_velocity_resolution";
            this.groupBox_velocity_resolution.TabStop = false;
            this.groupBox_velocity_resolution.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // comboBox_velocity_resolution_unit2
            // 
            resources.ApplyResources(this.comboBox_velocity_resolution_unit2, "comboBox_velocity_resolution_unit2");
            this.comboBox_velocity_resolution_unit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_velocity_resolution_unit2.FormattingEnabled = true;
            this.comboBox_velocity_resolution_unit2.Items.AddRange(new object[] {
            resources.GetString("comboBox_velocity_resolution_unit2.Items"),
            resources.GetString("comboBox_velocity_resolution_unit2.Items1")});
            this.comboBox_velocity_resolution_unit2.Name = "comboBox_velocity_resolution_unit2";
            this.comboBox_velocity_resolution_unit2.SelectedIndexChanged += new System.EventHandler(this.comboBox_velocity_resolution_unit2_SelectedIndexChanged);
            // 
            // label_velocity_resolution
            // 
            resources.ApplyResources(this.label_velocity_resolution, "label_velocity_resolution");
            this.label_velocity_resolution.Name = "label_velocity_resolution";
            // 
            // comboBox_velocity_resolution_unit1
            // 
            resources.ApplyResources(this.comboBox_velocity_resolution_unit1, "comboBox_velocity_resolution_unit1");
            this.comboBox_velocity_resolution_unit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_velocity_resolution_unit1.FormattingEnabled = true;
            this.comboBox_velocity_resolution_unit1.Items.AddRange(new object[] {
            resources.GetString("comboBox_velocity_resolution_unit1.Items"),
            resources.GetString("comboBox_velocity_resolution_unit1.Items1")});
            this.comboBox_velocity_resolution_unit1.Name = "comboBox_velocity_resolution_unit1";
            this.comboBox_velocity_resolution_unit1.SelectedIndexChanged += new System.EventHandler(this.comboBox_velocity_resolution_unit_SelectedIndexChanged);
            // 
            // numericUpDown_velocity_resolution
            // 
            resources.ApplyResources(this.numericUpDown_velocity_resolution, "numericUpDown_velocity_resolution");
            this.numericUpDown_velocity_resolution.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_velocity_resolution.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_velocity_resolution.Name = "numericUpDown_velocity_resolution";
            this.numericUpDown_velocity_resolution.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_velocity_resolution.ValueChanged += new System.EventHandler(this.numericUpDown_velocity_resolution_ValueChanged);
            // 
            // groupBox_count_direction
            // 
            resources.ApplyResources(this.groupBox_count_direction, "groupBox_count_direction");
            this.groupBox_count_direction.Controls.Add(this.label_count_direction);
            this.groupBox_count_direction.Controls.Add(this.radioButton_reverse);
            this.groupBox_count_direction.Controls.Add(this.radioButton_normal);
            this.groupBox_count_direction.Name = "groupBox_count_direction";
            this.groupBox_count_direction.TabStop = false;
            this.groupBox_count_direction.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_count_direction
            // 
            resources.ApplyResources(this.label_count_direction, "label_count_direction");
            this.label_count_direction.Name = "label_count_direction";
            // 
            // radioButton_reverse
            // 
            resources.ApplyResources(this.radioButton_reverse, "radioButton_reverse");
            this.radioButton_reverse.Name = "radioButton_reverse";
            this.radioButton_reverse.TabStop = true;
            this.radioButton_reverse.UseVisualStyleBackColor = true;
            this.radioButton_reverse.CheckedChanged += new System.EventHandler(this.radioButton_reverse_CheckedChanged);
            // 
            // radioButton_normal
            // 
            resources.ApplyResources(this.radioButton_normal, "radioButton_normal");
            this.radioButton_normal.Name = "radioButton_normal";
            this.radioButton_normal.TabStop = true;
            this.radioButton_normal.UseVisualStyleBackColor = true;
            this.radioButton_normal.CheckedChanged += new System.EventHandler(this.radioButton_normal_CheckedChanged);
            // 
            // checkBox_enable_encoder_status_monitoring
            // 
            resources.ApplyResources(this.checkBox_enable_encoder_status_monitoring, "checkBox_enable_encoder_status_monitoring");
            this.checkBox_enable_encoder_status_monitoring.Name = "checkBox_enable_encoder_status_monitoring";
            this.checkBox_enable_encoder_status_monitoring.UseVisualStyleBackColor = true;
            this.checkBox_enable_encoder_status_monitoring.CheckedChanged += new System.EventHandler(this.checkBox_enable_encoder_status_monitoring_CheckedChanged);
            // 
            // checkBox_enable_forward_and_backward_monitoring
            // 
            resources.ApplyResources(this.checkBox_enable_forward_and_backward_monitoring, "checkBox_enable_forward_and_backward_monitoring");
            this.checkBox_enable_forward_and_backward_monitoring.Name = "checkBox_enable_forward_and_backward_monitoring";
            this.checkBox_enable_forward_and_backward_monitoring.UseVisualStyleBackColor = true;
            this.checkBox_enable_forward_and_backward_monitoring.CheckedChanged += new System.EventHandler(this.checkBox_enable_forward_and_backward_monitoring_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox_type_of_shaft_connection);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.groupBox_velocity_resolution);
            this.panel1.Controls.Add(this.groupBox_count_direction);
            this.panel1.Controls.Add(this.checkBox_enable_encoder_status_monitoring);
            this.panel1.Controls.Add(this.checkBox_enable_forward_and_backward_monitoring);
            this.panel1.Name = "panel1";
            // 
            // Speed_reading_and_direction_judgment_1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Speed_reading_and_direction_judgment_1";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.speed_reading_and_direction_judgment_1_Closing);
            this.Load += new System.EventHandler(this.speed_reading_and_direction_judgment_1_Load);
            this.groupBox_type_of_shaft_connection.ResumeLayout(false);
            this.groupBox_type_of_shaft_connection.PerformLayout();
            this.groupBox_velocity_resolution.ResumeLayout(false);
            this.groupBox_velocity_resolution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_velocity_resolution)).EndInit();
            this.groupBox_count_direction.ResumeLayout(false);
            this.groupBox_count_direction.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
