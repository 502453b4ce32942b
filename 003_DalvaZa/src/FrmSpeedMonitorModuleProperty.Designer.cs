namespace DalvaZa
{
    partial class FrmSpeedMonitorModuleProperty
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpeedMonitorModuleProperty));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_datagridview = new System.Windows.Forms.Panel();
            this.dataGridView_speed = new System.Windows.Forms.DataGridView();
            this.Column_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_maxspeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_minspeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox_StaticSpeed = new System.Windows.Forms.GroupBox();
            this.numericUpDown_StaticSpeedDelayTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StaticSpeed = new System.Windows.Forms.NumericUpDown();
            this.label_StaticSpeed = new System.Windows.Forms.Label();
            this.label_StaticSpeedDelayTime_unit = new System.Windows.Forms.Label();
            this.label_StaticSpeed_unit = new System.Windows.Forms.Label();
            this.label_StaticSpeedDelayTime = new System.Windows.Forms.Label();
            this.label_StaticSpeed_value = new System.Windows.Forms.Label();
            this.checkBox_static_monitoring = new System.Windows.Forms.CheckBox();
            this.groupBox_Restpositiontolerance = new System.Windows.Forms.GroupBox();
            this.numericUpDown_positiontolerance = new System.Windows.Forms.NumericUpDown();
            this.label_positiontoleranceunit = new System.Windows.Forms.Label();
            this.label_Restpositiontolerance = new System.Windows.Forms.Label();
            this.label_positiontolerance = new System.Windows.Forms.Label();
            this.checkBox_locationwindow = new System.Windows.Forms.CheckBox();
            this.groupBox_DecelerationMonitor = new System.Windows.Forms.GroupBox();
            this.label_deceleration_limit_unit = new System.Windows.Forms.Label();
            this.numericUpDown_deceleration_limit = new System.Windows.Forms.NumericUpDown();
            this.label_deceleration_limit = new System.Windows.Forms.Label();
            this.label_delaytime_remark = new System.Windows.Forms.Label();
            this.checkBox_DecelerationMonitor = new System.Windows.Forms.CheckBox();
            this.numericUpDown_delaytime = new System.Windows.Forms.NumericUpDown();
            this.label_delaytimeunit = new System.Windows.Forms.Label();
            this.label_DecelerationMonitor = new System.Windows.Forms.Label();
            this.label_delaytime = new System.Windows.Forms.Label();
            this.groupBox_MaxSpeed = new System.Windows.Forms.GroupBox();
            this.numericUpDown_MaxSpeed = new System.Windows.Forms.NumericUpDown();
            this.label_MaxSpeed_unit = new System.Windows.Forms.Label();
            this.label_MaxSpeed = new System.Windows.Forms.Label();
            this.groupBox_SpeedRange = new System.Windows.Forms.GroupBox();
            this.numericUpDown_SpeedRange = new System.Windows.Forms.NumericUpDown();
            this.label_SpeedRange = new System.Windows.Forms.Label();
            this.button_AddSpeed = new System.Windows.Forms.Button();
            this.label_SpeedRangeUnit = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_datagridview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_speed)).BeginInit();
            this.groupBox_StaticSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StaticSpeedDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StaticSpeed)).BeginInit();
            this.groupBox_Restpositiontolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_positiontolerance)).BeginInit();
            this.groupBox_DecelerationMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deceleration_limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_delaytime)).BeginInit();
            this.groupBox_MaxSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxSpeed)).BeginInit();
            this.groupBox_SpeedRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedRange)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_datagridview
            // 
            resources.ApplyResources(this.panel_datagridview, "panel_datagridview");
            this.panel_datagridview.Controls.Add(this.dataGridView_speed);
            this.panel_datagridview.Name = "panel_datagridview";
            // 
            // dataGridView_speed
            // 
            resources.ApplyResources(this.dataGridView_speed, "dataGridView_speed");
            this.dataGridView_speed.AllowUserToAddRows = false;
            this.dataGridView_speed.AllowUserToOrderColumns = true;
            this.dataGridView_speed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_speed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_speed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_id,
            this.Column_maxspeed,
            this.Column_minspeed,
            this.Column_delete});
            this.dataGridView_speed.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dataGridView_speed.Name = "dataGridView_speed";
            this.dataGridView_speed.RowTemplate.Height = 27;
            this.dataGridView_speed.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_speed_CellClick);
            // 
            // Column_id
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column_id.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Column_id, "Column_id");
            this.Column_id.Name = "Column_id";
            this.Column_id.ReadOnly = true;
            // 
            // Column_maxspeed
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            this.Column_maxspeed.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column_maxspeed, "Column_maxspeed");
            this.Column_maxspeed.Name = "Column_maxspeed";
            this.Column_maxspeed.ReadOnly = true;
            // 
            // Column_minspeed
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            this.Column_minspeed.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column_minspeed, "Column_minspeed");
            this.Column_minspeed.Name = "Column_minspeed";
            this.Column_minspeed.ReadOnly = true;
            // 
            // Column_delete
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F);
            this.Column_delete.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column_delete, "Column_delete");
            this.Column_delete.Name = "Column_delete";
            this.Column_delete.ReadOnly = true;
            this.Column_delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_delete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBox_StaticSpeed
            // 
            resources.ApplyResources(this.groupBox_StaticSpeed, "groupBox_StaticSpeed");
            this.groupBox_StaticSpeed.Controls.Add(this.numericUpDown_StaticSpeedDelayTime);
            this.groupBox_StaticSpeed.Controls.Add(this.numericUpDown_StaticSpeed);
            this.groupBox_StaticSpeed.Controls.Add(this.label_StaticSpeed);
            this.groupBox_StaticSpeed.Controls.Add(this.label_StaticSpeedDelayTime_unit);
            this.groupBox_StaticSpeed.Controls.Add(this.label_StaticSpeed_unit);
            this.groupBox_StaticSpeed.Controls.Add(this.label_StaticSpeedDelayTime);
            this.groupBox_StaticSpeed.Controls.Add(this.label_StaticSpeed_value);
            this.groupBox_StaticSpeed.Controls.Add(this.checkBox_static_monitoring);
            this.groupBox_StaticSpeed.Name = "groupBox_StaticSpeed";
            this.groupBox_StaticSpeed.TabStop = false;
            this.groupBox_StaticSpeed.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            this.groupBox_StaticSpeed.Enter += new System.EventHandler(this.groupBox_StaticSpeed_Enter);
            // 
            // numericUpDown_StaticSpeedDelayTime
            // 
            resources.ApplyResources(this.numericUpDown_StaticSpeedDelayTime, "numericUpDown_StaticSpeedDelayTime");
            this.numericUpDown_StaticSpeedDelayTime.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_StaticSpeedDelayTime.Maximum = new decimal(new int[] {
            248,
            0,
            0,
            0});
            this.numericUpDown_StaticSpeedDelayTime.Name = "numericUpDown_StaticSpeedDelayTime";
            this.numericUpDown_StaticSpeedDelayTime.ValueChanged += new System.EventHandler(this.numericUpDown_StaticSpeedDelayTime_ValueChanged);
            // 
            // numericUpDown_StaticSpeed
            // 
            resources.ApplyResources(this.numericUpDown_StaticSpeed, "numericUpDown_StaticSpeed");
            this.numericUpDown_StaticSpeed.Maximum = new decimal(new int[] {
            32766,
            0,
            0,
            0});
            this.numericUpDown_StaticSpeed.Name = "numericUpDown_StaticSpeed";
            this.numericUpDown_StaticSpeed.ValueChanged += new System.EventHandler(this.numericUpDown_StaticSpeed_ValueChanged);
            // 
            // label_StaticSpeed
            // 
            resources.ApplyResources(this.label_StaticSpeed, "label_StaticSpeed");
            this.label_StaticSpeed.Name = "label_StaticSpeed";
            // 
            // label_StaticSpeedDelayTime_unit
            // 
            resources.ApplyResources(this.label_StaticSpeedDelayTime_unit, "label_StaticSpeedDelayTime_unit");
            this.label_StaticSpeedDelayTime_unit.Name = "label_StaticSpeedDelayTime_unit";
            // 
            // label_StaticSpeed_unit
            // 
            resources.ApplyResources(this.label_StaticSpeed_unit, "label_StaticSpeed_unit");
            this.label_StaticSpeed_unit.Name = "label_StaticSpeed_unit";
            // 
            // label_StaticSpeedDelayTime
            // 
            resources.ApplyResources(this.label_StaticSpeedDelayTime, "label_StaticSpeedDelayTime");
            this.label_StaticSpeedDelayTime.Name = "label_StaticSpeedDelayTime";
            // 
            // label_StaticSpeed_value
            // 
            resources.ApplyResources(this.label_StaticSpeed_value, "label_StaticSpeed_value");
            this.label_StaticSpeed_value.Name = "label_StaticSpeed_value";
            // 
            // checkBox_static_monitoring
            // 
            resources.ApplyResources(this.checkBox_static_monitoring, "checkBox_static_monitoring");
            this.checkBox_static_monitoring.Checked = true;
            this.checkBox_static_monitoring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_static_monitoring.Name = "checkBox_static_monitoring";
            this.checkBox_static_monitoring.UseVisualStyleBackColor = true;
            this.checkBox_static_monitoring.CheckedChanged += new System.EventHandler(this.checkBox_static_monitoring_CheckedChanged);
            // 
            // groupBox_Restpositiontolerance
            // 
            resources.ApplyResources(this.groupBox_Restpositiontolerance, "groupBox_Restpositiontolerance");
            this.groupBox_Restpositiontolerance.Controls.Add(this.numericUpDown_positiontolerance);
            this.groupBox_Restpositiontolerance.Controls.Add(this.label_positiontoleranceunit);
            this.groupBox_Restpositiontolerance.Controls.Add(this.label_Restpositiontolerance);
            this.groupBox_Restpositiontolerance.Controls.Add(this.label_positiontolerance);
            this.groupBox_Restpositiontolerance.Controls.Add(this.checkBox_locationwindow);
            this.groupBox_Restpositiontolerance.Name = "groupBox_Restpositiontolerance";
            this.groupBox_Restpositiontolerance.TabStop = false;
            this.groupBox_Restpositiontolerance.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // numericUpDown_positiontolerance
            // 
            resources.ApplyResources(this.numericUpDown_positiontolerance, "numericUpDown_positiontolerance");
            this.numericUpDown_positiontolerance.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.numericUpDown_positiontolerance.Name = "numericUpDown_positiontolerance";
            this.numericUpDown_positiontolerance.ValueChanged += new System.EventHandler(this.numericUpDown_positiontolerance_ValueChanged);
            // 
            // label_positiontoleranceunit
            // 
            resources.ApplyResources(this.label_positiontoleranceunit, "label_positiontoleranceunit");
            this.label_positiontoleranceunit.Name = "label_positiontoleranceunit";
            // 
            // label_Restpositiontolerance
            // 
            resources.ApplyResources(this.label_Restpositiontolerance, "label_Restpositiontolerance");
            this.label_Restpositiontolerance.Name = "label_Restpositiontolerance";
            // 
            // label_positiontolerance
            // 
            resources.ApplyResources(this.label_positiontolerance, "label_positiontolerance");
            this.label_positiontolerance.Name = "label_positiontolerance";
            // 
            // checkBox_locationwindow
            // 
            resources.ApplyResources(this.checkBox_locationwindow, "checkBox_locationwindow");
            this.checkBox_locationwindow.Checked = true;
            this.checkBox_locationwindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_locationwindow.Name = "checkBox_locationwindow";
            this.checkBox_locationwindow.UseVisualStyleBackColor = true;
            this.checkBox_locationwindow.CheckedChanged += new System.EventHandler(this.checkBox_locationwindow_CheckedChanged);
            // 
            // groupBox_DecelerationMonitor
            // 
            resources.ApplyResources(this.groupBox_DecelerationMonitor, "groupBox_DecelerationMonitor");
            this.groupBox_DecelerationMonitor.Controls.Add(this.label_deceleration_limit_unit);
            this.groupBox_DecelerationMonitor.Controls.Add(this.numericUpDown_deceleration_limit);
            this.groupBox_DecelerationMonitor.Controls.Add(this.label_deceleration_limit);
            this.groupBox_DecelerationMonitor.Controls.Add(this.label_delaytime_remark);
            this.groupBox_DecelerationMonitor.Controls.Add(this.checkBox_DecelerationMonitor);
            this.groupBox_DecelerationMonitor.Controls.Add(this.numericUpDown_delaytime);
            this.groupBox_DecelerationMonitor.Controls.Add(this.label_delaytimeunit);
            this.groupBox_DecelerationMonitor.Controls.Add(this.label_DecelerationMonitor);
            this.groupBox_DecelerationMonitor.Controls.Add(this.label_delaytime);
            this.groupBox_DecelerationMonitor.Name = "groupBox_DecelerationMonitor";
            this.groupBox_DecelerationMonitor.TabStop = false;
            this.groupBox_DecelerationMonitor.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_deceleration_limit_unit
            // 
            resources.ApplyResources(this.label_deceleration_limit_unit, "label_deceleration_limit_unit");
            this.label_deceleration_limit_unit.Name = "label_deceleration_limit_unit";
            // 
            // numericUpDown_deceleration_limit
            // 
            resources.ApplyResources(this.numericUpDown_deceleration_limit, "numericUpDown_deceleration_limit");
            this.numericUpDown_deceleration_limit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_deceleration_limit.Name = "numericUpDown_deceleration_limit";
            this.numericUpDown_deceleration_limit.ValueChanged += new System.EventHandler(this.numericUpDown_deceleration_limit_ValueChanged);
            // 
            // label_deceleration_limit
            // 
            resources.ApplyResources(this.label_deceleration_limit, "label_deceleration_limit");
            this.label_deceleration_limit.Name = "label_deceleration_limit";
            // 
            // label_delaytime_remark
            // 
            resources.ApplyResources(this.label_delaytime_remark, "label_delaytime_remark");
            this.label_delaytime_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label_delaytime_remark.Name = "label_delaytime_remark";
            // 
            // checkBox_DecelerationMonitor
            // 
            resources.ApplyResources(this.checkBox_DecelerationMonitor, "checkBox_DecelerationMonitor");
            this.checkBox_DecelerationMonitor.Name = "checkBox_DecelerationMonitor";
            this.checkBox_DecelerationMonitor.UseVisualStyleBackColor = true;
            this.checkBox_DecelerationMonitor.CheckedChanged += new System.EventHandler(this.checkBox_DecelerationMonitor_CheckedChanged);
            // 
            // numericUpDown_delaytime
            // 
            resources.ApplyResources(this.numericUpDown_delaytime, "numericUpDown_delaytime");
            this.numericUpDown_delaytime.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_delaytime.Maximum = new decimal(new int[] {
            248,
            0,
            0,
            0});
            this.numericUpDown_delaytime.Name = "numericUpDown_delaytime";
            this.numericUpDown_delaytime.ValueChanged += new System.EventHandler(this.numericUpDown_delaytime_ValueChanged);
            // 
            // label_delaytimeunit
            // 
            resources.ApplyResources(this.label_delaytimeunit, "label_delaytimeunit");
            this.label_delaytimeunit.Name = "label_delaytimeunit";
            // 
            // label_DecelerationMonitor
            // 
            resources.ApplyResources(this.label_DecelerationMonitor, "label_DecelerationMonitor");
            this.label_DecelerationMonitor.Name = "label_DecelerationMonitor";
            // 
            // label_delaytime
            // 
            resources.ApplyResources(this.label_delaytime, "label_delaytime");
            this.label_delaytime.Name = "label_delaytime";
            // 
            // groupBox_MaxSpeed
            // 
            resources.ApplyResources(this.groupBox_MaxSpeed, "groupBox_MaxSpeed");
            this.groupBox_MaxSpeed.Controls.Add(this.numericUpDown_MaxSpeed);
            this.groupBox_MaxSpeed.Controls.Add(this.label_MaxSpeed_unit);
            this.groupBox_MaxSpeed.Controls.Add(this.label_MaxSpeed);
            this.groupBox_MaxSpeed.Name = "groupBox_MaxSpeed";
            this.groupBox_MaxSpeed.TabStop = false;
            this.groupBox_MaxSpeed.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // numericUpDown_MaxSpeed
            // 
            resources.ApplyResources(this.numericUpDown_MaxSpeed, "numericUpDown_MaxSpeed");
            this.numericUpDown_MaxSpeed.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_MaxSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MaxSpeed.Name = "numericUpDown_MaxSpeed";
            this.numericUpDown_MaxSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MaxSpeed.ValueChanged += new System.EventHandler(this.numericUpDown_MaxSpeed_ValueChanged);
            // 
            // label_MaxSpeed_unit
            // 
            resources.ApplyResources(this.label_MaxSpeed_unit, "label_MaxSpeed_unit");
            this.label_MaxSpeed_unit.Name = "label_MaxSpeed_unit";
            // 
            // label_MaxSpeed
            // 
            resources.ApplyResources(this.label_MaxSpeed, "label_MaxSpeed");
            this.label_MaxSpeed.Name = "label_MaxSpeed";
            // 
            // groupBox_SpeedRange
            // 
            resources.ApplyResources(this.groupBox_SpeedRange, "groupBox_SpeedRange");
            this.groupBox_SpeedRange.Controls.Add(this.numericUpDown_SpeedRange);
            this.groupBox_SpeedRange.Controls.Add(this.label_SpeedRange);
            this.groupBox_SpeedRange.Controls.Add(this.button_AddSpeed);
            this.groupBox_SpeedRange.Controls.Add(this.label_SpeedRangeUnit);
            this.groupBox_SpeedRange.Name = "groupBox_SpeedRange";
            this.groupBox_SpeedRange.TabStop = false;
            this.groupBox_SpeedRange.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // numericUpDown_SpeedRange
            // 
            resources.ApplyResources(this.numericUpDown_SpeedRange, "numericUpDown_SpeedRange");
            this.numericUpDown_SpeedRange.Maximum = new decimal(new int[] {
            32766,
            0,
            0,
            0});
            this.numericUpDown_SpeedRange.Name = "numericUpDown_SpeedRange";
            this.numericUpDown_SpeedRange.ValueChanged += new System.EventHandler(this.numericUpDown_SpeedRange_ValueChanged);
            // 
            // label_SpeedRange
            // 
            resources.ApplyResources(this.label_SpeedRange, "label_SpeedRange");
            this.label_SpeedRange.Name = "label_SpeedRange";
            // 
            // button_AddSpeed
            // 
            resources.ApplyResources(this.button_AddSpeed, "button_AddSpeed");
            this.button_AddSpeed.Name = "button_AddSpeed";
            this.button_AddSpeed.UseVisualStyleBackColor = true;
            this.button_AddSpeed.Click += new System.EventHandler(this.button_AddSpeed_Click);
            // 
            // label_SpeedRangeUnit
            // 
            resources.ApplyResources(this.label_SpeedRangeUnit, "label_SpeedRangeUnit");
            this.label_SpeedRangeUnit.Name = "label_SpeedRangeUnit";
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox_StaticSpeed);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.panel_datagridview);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.groupBox_Restpositiontolerance);
            this.panel1.Controls.Add(this.groupBox_SpeedRange);
            this.panel1.Controls.Add(this.groupBox_DecelerationMonitor);
            this.panel1.Controls.Add(this.groupBox_MaxSpeed);
            this.panel1.Name = "panel1";
            // 
            // FrmSpeedMonitorModuleProperty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "FrmSpeedMonitorModuleProperty";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSpeedMonitorModuleProperty_Closing);
            this.Load += new System.EventHandler(this.FrmSpeedMonitorModuleProperty_Load);
            this.panel_datagridview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_speed)).EndInit();
            this.groupBox_StaticSpeed.ResumeLayout(false);
            this.groupBox_StaticSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StaticSpeedDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StaticSpeed)).EndInit();
            this.groupBox_Restpositiontolerance.ResumeLayout(false);
            this.groupBox_Restpositiontolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_positiontolerance)).EndInit();
            this.groupBox_DecelerationMonitor.ResumeLayout(false);
            this.groupBox_DecelerationMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deceleration_limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_delaytime)).EndInit();
            this.groupBox_MaxSpeed.ResumeLayout(false);
            this.groupBox_MaxSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxSpeed)).EndInit();
            this.groupBox_SpeedRange.ResumeLayout(false);
            this.groupBox_SpeedRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedRange)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_datagridview;
        private System.Windows.Forms.GroupBox groupBox_StaticSpeed;
        private System.Windows.Forms.Label label_StaticSpeedDelayTime_unit;
        private System.Windows.Forms.Label label_StaticSpeed_unit;
        private System.Windows.Forms.Label label_StaticSpeedDelayTime;
        private System.Windows.Forms.Label label_StaticSpeed_value;
        private System.Windows.Forms.CheckBox checkBox_static_monitoring;
        private System.Windows.Forms.GroupBox groupBox_Restpositiontolerance;
        private System.Windows.Forms.Label label_positiontolerance;
        private System.Windows.Forms.CheckBox checkBox_locationwindow;
        private System.Windows.Forms.GroupBox groupBox_DecelerationMonitor;
        private System.Windows.Forms.Label label_delaytime;
        private System.Windows.Forms.GroupBox groupBox_MaxSpeed;
        private System.Windows.Forms.Label label_MaxSpeed_unit;
        private System.Windows.Forms.Label label_MaxSpeed;
        private System.Windows.Forms.GroupBox groupBox_SpeedRange;
        private System.Windows.Forms.Button button_AddSpeed;
        private System.Windows.Forms.Label label_SpeedRangeUnit;
        private System.Windows.Forms.Label label_StaticSpeed;
        private System.Windows.Forms.Label label_Restpositiontolerance;
        private System.Windows.Forms.Label label_DecelerationMonitor;
        private System.Windows.Forms.Label label_SpeedRange;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.DataGridView dataGridView_speed;
        private System.Windows.Forms.Label label_positiontoleranceunit;
        private System.Windows.Forms.Label label_delaytimeunit;
        private System.Windows.Forms.NumericUpDown numericUpDown_StaticSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_StaticSpeedDelayTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_positiontolerance;
        private System.Windows.Forms.NumericUpDown numericUpDown_delaytime;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_SpeedRange;
        private System.Windows.Forms.CheckBox checkBox_DecelerationMonitor;
        private System.Windows.Forms.Label label_delaytime_remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_maxspeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_minspeed;
        private System.Windows.Forms.DataGridViewButtonColumn Column_delete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_deceleration_limit_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_deceleration_limit;
        private System.Windows.Forms.Label label_deceleration_limit;
    }
}
