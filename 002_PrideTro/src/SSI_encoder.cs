/*
 * Edits one SSIEncdrAttributes object through a WinForms dialog: each combo or numeric handler
 * writes its value into the object and increments change. Two flag arrays, zero_error and
 * one_error, hold one entry per error-check bit. ResizeErrorBits recomputes their length from
 * total bits, position bits and transmission mode, and FillErrorLists rebuilds the two checked
 * lists from them. The attribute overload of SetSSI_encoder must run before the list overload,
 * since resizing needs the object. OK and Cancel close through their designer DialogResult without
 * validation, and Cancel after a changed count asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrideTro
{
    using DORROVAN;
    using System.Windows.Forms;
    using global::PrideTro.Properties;

    /// <summary>
    ///  对话框 SSI编码器的属性参数设置
    /// </summary>
    public class SSI_encoder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no components, so Dispose only reaches
        /// the base form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Counts handler runs, including those raised while SetSSI_encoder fills the controls;
        /// SSI_encoder_Closing compares it with m_currSSIEncdrAttributes.Change.
        /// </summary>
        public int change = 0;
        public SSIEncdrAttributes m_currSSIEncdrAttributes;
        /// <summary>
        /// 每个校验位的 0 错误 / 1 错误标志，OK 后由调用方写回属性
        /// </summary>
        public int[] zero_error = new int[0];
        /// <summary>
        /// Starts empty like zero_error; the list overload of SetSSI_encoder pads it to
        /// zero_error's length, so every list index is valid in both arrays.
        /// </summary>
        public int[] one_error = new int[0];

        /// <summary>
        /// 构造函数
        /// </summary>
        public SSI_encoder()
        {
            InitializeComponent();
        }

        private void SSI_encoder_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                // The OK and Cancel buttons sit inside this panel, so they are disabled too.
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        #region 事件处理

        private void comboBox_service_voltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Service_voltage = this.comboBox_service_voltage.SelectedIndex;
        }

        private void comboBox_encoder_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Encoder_mode = this.comboBox_encoder_mode.SelectedIndex;
        }

        private void comboBox_encoding_method_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Encoding_method = this.comboBox_encoding_method.SelectedIndex;
        }

        private void comboBox_transmission_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Location_data_transmission_mode = this.comboBox_transmission_mode.SelectedIndex;
            // The gap between the two position words only exists in mode 1.
            this.numericUpDown_between_data_bits.Enabled = this.comboBox_transmission_mode.SelectedIndex == 1;
            // Runs after the mode is stored, because ResizeErrorBits reads the mode from the
            // attributes, not from the combo.
            ResizeErrorBits();
        }

        private void numericUpDown_total_bit_ValueChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Total_bit = (int)this.numericUpDown_total_bit.Value;
            // Total and position bits are also read from the attributes, so each is stored before
            // resizing.
            ResizeErrorBits();
        }

        private void numericUpDown_initial_bit_ValueChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Initial_bit = (int)this.numericUpDown_initial_bit.Value;
        }

        private void numericUpDown_location_data_bit_ValueChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Location_data_bit = (int)this.numericUpDown_location_data_bit.Value;
            ResizeErrorBits();
        }

        private void numericUpDown_baud_ValueChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Baud = (int)this.numericUpDown_baud.Value;
        }

        private void numericUpDown_between_data_bits_ValueChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Between_data_bits = (int)this.numericUpDown_between_data_bits.Value;
        }

        private void numericUpDown_maximum_interval_ValueChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currSSIEncdrAttributes.Maximum_data_receiving_interval = (int)this.numericUpDown_maximum_interval.Value;
        }

        /// <summary>
        /// A bit is either a 0 error or a 1 error, never both: checking it in one list unchecks it
        /// in the other.
        /// </summary>
        private void checkedListBox_zero_error_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            change++;
            // ItemCheck fires before the box changes, so the new state comes from e.NewValue, not
            // from the list.
            zero_error[e.Index] = e.NewValue == CheckState.Checked ? 1 : 0;
            if (zero_error[e.Index] == 1 && one_error[e.Index] == 1)
            {
                // Unchecking raises the other list's ItemCheck, which stores 0 there and
                // increments change again; its own test then fails, so the handlers never loop.
                // Example: bit 3 set as a 1 error and then checked as a 0 error ends with
                // zero_error[2] = 1 and one_error[2] = 0.
                this.checkedListBox_one_error.SetItemChecked(e.Index, false);
            }
        }

        private void checkedListBox_one_error_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            change++;
            one_error[e.Index] = e.NewValue == CheckState.Checked ? 1 : 0;
            if (one_error[e.Index] == 1 && zero_error[e.Index] == 1)
            {
                this.checkedListBox_zero_error.SetItemChecked(e.Index, false);
            }
        }

        #endregion

        /// <summary>
        /// Error-check bits follow the position data: total bits minus one position word in mode
        /// 0, or minus two in mode 1 (the count SSIEncdrAttributes.SetHardwareAttribute decodes).
        /// Existing flags are kept up to the new count.
        /// </summary>
        private void ResizeErrorBits()
        {
            if (m_currSSIEncdrAttributes == null)
                return;
            int total = m_currSSIEncdrAttributes.Total_bit;
            int location = m_currSSIEncdrAttributes.Location_data_bit;
            int count = 0;
            // Example: mode 0 with 25 total and 13 position bits gives 12; mode 1 with 32 and 13
            // gives 6; mode 1 with 20 and 13 gives 0, as does any other mode; mode 0 with 255 and
            // 0 is capped at 56 below.
            if (m_currSSIEncdrAttributes.Location_data_transmission_mode == 0 && total > location)
                count = total - location;
            if (m_currSSIEncdrAttributes.Location_data_transmission_mode == 1 && total > 2 * location)
                count = total - 2 * location;
            // The device masks hold 7 bytes.
            count = Math.Min(count, 56);
            // Skips the rebuild when both the arrays and the visible lists already have this
            // count, so edits that leave the layout alone keep the lists untouched.
            if (count == zero_error.Length && count == checkedListBox_zero_error.Items.Count)
                return;
            // Array.Resize keeps the lower flags and fills new slots with 0; shrinking drops the
            // highest bits.
            Array.Resize(ref zero_error, count);
            Array.Resize(ref one_error, count);
            FillErrorLists();
        }

        private void FillErrorLists()
        {
            // Handlers are detached while rebuilding, so adding pre-checked items cannot count as
            // an edit or run the exclusion logic against half-built lists.
            this.checkedListBox_zero_error.ItemCheck -= this.checkedListBox_zero_error_ItemCheck;
            this.checkedListBox_one_error.ItemCheck -= this.checkedListBox_one_error_ItemCheck;
            this.checkedListBox_zero_error.Items.Clear();
            this.checkedListBox_one_error.Items.Clear();
            for (int i = 0; i < zero_error.Length; i++)
            {
                // The item text is the 1-based bit number, and item i maps to flag index i.
                this.checkedListBox_zero_error.Items.Add((i + 1).ToString(), zero_error[i] == 1);
                this.checkedListBox_one_error.Items.Add((i + 1).ToString(), one_error[i] == 1);
            }
            this.checkedListBox_zero_error.ItemCheck += this.checkedListBox_zero_error_ItemCheck;
            this.checkedListBox_one_error.ItemCheck += this.checkedListBox_one_error_ItemCheck;
        }

        /// <summary>
        /// CurrIO设置读取当前的设置
        /// </summary>
        /// <param name="ssiattri">当前SSI编码器属性</param>
        /// <param name="rename">名字</param>
        public void SetSSI_encoder(SSIEncdrAttributes ssiattri, string[] rename)
        {
            // 初始化当前模块Channel属性类
            this.m_currSSIEncdrAttributes = ssiattri;
            // The object is set before these assignments because each one raises a handler that
            // writes into it, and ResizeErrorBits returns early while it is null.
            this.comboBox_service_voltage.SelectedIndex = ssiattri.Service_voltage;
            this.comboBox_encoder_mode.SelectedIndex = ssiattri.Encoder_mode;
            this.comboBox_encoding_method.SelectedIndex = ssiattri.Encoding_method;
            this.comboBox_transmission_mode.SelectedIndex = ssiattri.Location_data_transmission_mode;
            // NumericUpDown throws for values outside its range; the designer maximum is 255 for
            // bit counts and intervals and 10000 for the baud.
            this.numericUpDown_total_bit.Value = ssiattri.Total_bit;
            this.numericUpDown_initial_bit.Value = ssiattri.Initial_bit;
            this.numericUpDown_location_data_bit.Value = ssiattri.Location_data_bit;
            this.numericUpDown_baud.Value = ssiattri.Baud;
            this.numericUpDown_between_data_bits.Value = ssiattri.Between_data_bits;
            this.numericUpDown_maximum_interval.Value = ssiattri.Maximum_data_receiving_interval;
            // Set explicitly because the transmission-mode handler, which also sets it, runs only
            // when the index actually changes.
            this.numericUpDown_between_data_bits.Enabled = ssiattri.Location_data_transmission_mode == 1;

            // rename must hold at least one element.
            this.textBox_newname.Text = rename[0];
        }

        /// <summary>
        /// 读取当前的校验位错误设置，zero_error 与 one_error 逐位对应
        /// </summary>
        public void SetSSI_encoder(List<int> zero_error, List<int> one_error)
        {
            // ToArray copies the lists, so later changes to them do not reach the dialog.
            this.zero_error = zero_error.ToArray();
            this.one_error = one_error.ToArray();
            // one_error is zero-padded to zero_error's length; a longer one_error is kept as is.
            if (this.one_error.Length < this.zero_error.Length)
                Array.Resize(ref this.one_error, this.zero_error.Length);
            FillErrorLists();
            // The lists are first built from the loaded flags, then trimmed or zero-padded to the
            // layout count; that step does nothing unless m_currSSIEncdrAttributes was already
            // set.
            ResizeErrorBits();
        }

        private void SSI_encoder_Closing(object sender, FormClosingEventArgs e)
        {
            // Closing with the title-bar button also leaves DialogResult as Cancel and gets the
            // same prompt.
            if (DialogResult == DialogResult.Cancel && change != m_currSSIEncdrAttributes.Change)
            {
                DialogResult dialogResult = MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Answering No keeps the dialog open with the edits in place.
                if (dialogResult == DialogResult.No)
                    e.Cancel = true;
                else
                    return;
            }
        }

        //输入限制字符串
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            // Also counts the second TextChanged raised when the cleanup below rewrites Text.
            change++;
            TextBox textBox = sender as TextBox;
            if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
            {
                int initialSelectionStart = textBox.SelectionStart;
                int initiallength = textBox.SelectionLength;

                string filteredText = new string(
                    textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                textBox.Text = filteredText;
                // Example: pasting '$ab' with the caret ending at 3 leaves 'ab' with the caret at
                // 2.
                textBox.SelectionStart = initialSelectionStart > filteredText.Length ?
                                         filteredText.Length : initialSelectionStart;

                textBox.SelectionLength = initiallength;

                if (textBox.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                }
                else ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
            }
        }

        #region 自定义名称
        /// <summary>
        /// 获取自定义名称，为空时返回窗体标题
        /// </summary>
        public string Getcustname()
        {
            // Only an exactly empty box uses the form title; whitespace is returned as typed.
            if (textBox_newname.Text == "")
            {
                return this.Text;
            }
            return textBox_newname.Text;
        }
        #endregion

        #region 限制输入功能区

        // 定义禁止字符数组
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        // 检查字符串是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty text has nothing to filter.
            if (string.IsNullOrEmpty(input)) return false;

            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }
            return false;
        }

        // 显示错误提示
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip per call, shown 50 pixels above the control's top-left corner for 1.5
            // seconds.
            ToolTip tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            tooltip.Show(message, control, 0, -50, 1500);
        }

        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                // Handled drops the typed key; pasted text is filtered in TextChanged instead.
                e.Handled = true;
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码

        /// <summary>
        /// Builds the layout. OK and Cancel close the dialog through their DialogResult, and
        /// CancelButton maps Esc to Cancel. Every control, buttons included, is a child of panel1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSI_encoder));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_service_voltage = new System.Windows.Forms.ComboBox();
            this.label_encoder_mode = new System.Windows.Forms.Label();
            this.comboBox_encoder_mode = new System.Windows.Forms.ComboBox();
            this.label_encoding_method = new System.Windows.Forms.Label();
            this.comboBox_encoding_method = new System.Windows.Forms.ComboBox();
            this.label_transmission_mode = new System.Windows.Forms.Label();
            this.comboBox_transmission_mode = new System.Windows.Forms.ComboBox();
            this.label_total_bit = new System.Windows.Forms.Label();
            this.numericUpDown_total_bit = new System.Windows.Forms.NumericUpDown();
            this.label_initial_bit = new System.Windows.Forms.Label();
            this.numericUpDown_initial_bit = new System.Windows.Forms.NumericUpDown();
            this.label_location_data_bit = new System.Windows.Forms.Label();
            this.numericUpDown_location_data_bit = new System.Windows.Forms.NumericUpDown();
            this.label_baud = new System.Windows.Forms.Label();
            this.numericUpDown_baud = new System.Windows.Forms.NumericUpDown();
            this.label_between_data_bits = new System.Windows.Forms.Label();
            this.numericUpDown_between_data_bits = new System.Windows.Forms.NumericUpDown();
            this.label_maximum_interval = new System.Windows.Forms.Label();
            this.numericUpDown_maximum_interval = new System.Windows.Forms.NumericUpDown();
            this.label_zero_error = new System.Windows.Forms.Label();
            this.checkedListBox_zero_error = new System.Windows.Forms.CheckedListBox();
            this.label_one_error = new System.Windows.Forms.Label();
            this.checkedListBox_one_error = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_initial_bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_location_data_bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_baud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_between_data_bits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maximum_interval)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_service_voltage
            // 
            this.comboBox_service_voltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_service_voltage.FormattingEnabled = true;
            this.comboBox_service_voltage.Items.AddRange(new object[] {
            resources.GetString("comboBox_service_voltage.Items"),
            resources.GetString("comboBox_service_voltage.Items1"),
            resources.GetString("comboBox_service_voltage.Items2")});
            resources.ApplyResources(this.comboBox_service_voltage, "comboBox_service_voltage");
            this.comboBox_service_voltage.Name = "comboBox_service_voltage";
            this.comboBox_service_voltage.SelectedIndexChanged += new System.EventHandler(this.comboBox_service_voltage_SelectedIndexChanged);
            // 
            // label_encoder_mode
            // 
            resources.ApplyResources(this.label_encoder_mode, "label_encoder_mode");
            this.label_encoder_mode.Name = "label_encoder_mode";
            // 
            // comboBox_encoder_mode
            // 
            this.comboBox_encoder_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_encoder_mode.FormattingEnabled = true;
            this.comboBox_encoder_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_encoder_mode.Items"),
            resources.GetString("comboBox_encoder_mode.Items1")});
            resources.ApplyResources(this.comboBox_encoder_mode, "comboBox_encoder_mode");
            this.comboBox_encoder_mode.Name = "comboBox_encoder_mode";
            this.comboBox_encoder_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_encoder_mode_SelectedIndexChanged);
            // 
            // label_encoding_method
            // 
            resources.ApplyResources(this.label_encoding_method, "label_encoding_method");
            this.label_encoding_method.Name = "label_encoding_method";
            // 
            // comboBox_encoding_method
            // 
            this.comboBox_encoding_method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_encoding_method.FormattingEnabled = true;
            this.comboBox_encoding_method.Items.AddRange(new object[] {
            resources.GetString("comboBox_encoding_method.Items"),
            resources.GetString("comboBox_encoding_method.Items1")});
            resources.ApplyResources(this.comboBox_encoding_method, "comboBox_encoding_method");
            this.comboBox_encoding_method.Name = "comboBox_encoding_method";
            this.comboBox_encoding_method.SelectedIndexChanged += new System.EventHandler(this.comboBox_encoding_method_SelectedIndexChanged);
            // 
            // label_transmission_mode
            // 
            resources.ApplyResources(this.label_transmission_mode, "label_transmission_mode");
            this.label_transmission_mode.Name = "label_transmission_mode";
            // 
            // comboBox_transmission_mode
            // 
            this.comboBox_transmission_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_transmission_mode.FormattingEnabled = true;
            this.comboBox_transmission_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_transmission_mode.Items"),
            resources.GetString("comboBox_transmission_mode.Items1")});
            resources.ApplyResources(this.comboBox_transmission_mode, "comboBox_transmission_mode");
            this.comboBox_transmission_mode.Name = "comboBox_transmission_mode";
            this.comboBox_transmission_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_transmission_mode_SelectedIndexChanged);
            // 
            // label_total_bit
            // 
            resources.ApplyResources(this.label_total_bit, "label_total_bit");
            this.label_total_bit.Name = "label_total_bit";
            // 
            // numericUpDown_total_bit
            // 
            resources.ApplyResources(this.numericUpDown_total_bit, "numericUpDown_total_bit");
            this.numericUpDown_total_bit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_total_bit.Name = "numericUpDown_total_bit";
            this.numericUpDown_total_bit.ValueChanged += new System.EventHandler(this.numericUpDown_total_bit_ValueChanged);
            // 
            // label_initial_bit
            // 
            resources.ApplyResources(this.label_initial_bit, "label_initial_bit");
            this.label_initial_bit.Name = "label_initial_bit";
            // 
            // numericUpDown_initial_bit
            // 
            resources.ApplyResources(this.numericUpDown_initial_bit, "numericUpDown_initial_bit");
            this.numericUpDown_initial_bit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_initial_bit.Name = "numericUpDown_initial_bit";
            this.numericUpDown_initial_bit.ValueChanged += new System.EventHandler(this.numericUpDown_initial_bit_ValueChanged);
            // 
            // label_location_data_bit
            // 
            resources.ApplyResources(this.label_location_data_bit, "label_location_data_bit");
            this.label_location_data_bit.Name = "label_location_data_bit";
            // 
            // numericUpDown_location_data_bit
            // 
            resources.ApplyResources(this.numericUpDown_location_data_bit, "numericUpDown_location_data_bit");
            this.numericUpDown_location_data_bit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_location_data_bit.Name = "numericUpDown_location_data_bit";
            this.numericUpDown_location_data_bit.ValueChanged += new System.EventHandler(this.numericUpDown_location_data_bit_ValueChanged);
            // 
            // label_baud
            // 
            resources.ApplyResources(this.label_baud, "label_baud");
            this.label_baud.Name = "label_baud";
            // 
            // numericUpDown_baud
            // 
            resources.ApplyResources(this.numericUpDown_baud, "numericUpDown_baud");
            this.numericUpDown_baud.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_baud.Name = "numericUpDown_baud";
            this.numericUpDown_baud.ValueChanged += new System.EventHandler(this.numericUpDown_baud_ValueChanged);
            // 
            // label_between_data_bits
            // 
            resources.ApplyResources(this.label_between_data_bits, "label_between_data_bits");
            this.label_between_data_bits.Name = "label_between_data_bits";
            // 
            // numericUpDown_between_data_bits
            // 
            resources.ApplyResources(this.numericUpDown_between_data_bits, "numericUpDown_between_data_bits");
            this.numericUpDown_between_data_bits.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_between_data_bits.Name = "numericUpDown_between_data_bits";
            this.numericUpDown_between_data_bits.ValueChanged += new System.EventHandler(this.numericUpDown_between_data_bits_ValueChanged);
            // 
            // label_maximum_interval
            // 
            resources.ApplyResources(this.label_maximum_interval, "label_maximum_interval");
            this.label_maximum_interval.Name = "label_maximum_interval";
            // 
            // numericUpDown_maximum_interval
            // 
            resources.ApplyResources(this.numericUpDown_maximum_interval, "numericUpDown_maximum_interval");
            this.numericUpDown_maximum_interval.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_maximum_interval.Name = "numericUpDown_maximum_interval";
            this.numericUpDown_maximum_interval.ValueChanged += new System.EventHandler(this.numericUpDown_maximum_interval_ValueChanged);
            // 
            // label_zero_error
            // 
            resources.ApplyResources(this.label_zero_error, "label_zero_error");
            this.label_zero_error.Name = "label_zero_error";
            // 
            // checkedListBox_zero_error
            // 
            resources.ApplyResources(this.checkedListBox_zero_error, "checkedListBox_zero_error");
            this.checkedListBox_zero_error.CheckOnClick = true;
            this.checkedListBox_zero_error.Name = "checkedListBox_zero_error";
            this.checkedListBox_zero_error.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_zero_error_ItemCheck);
            // 
            // label_one_error
            // 
            resources.ApplyResources(this.label_one_error, "label_one_error");
            this.label_one_error.Name = "label_one_error";
            // 
            // checkedListBox_one_error
            // 
            resources.ApplyResources(this.checkedListBox_one_error, "checkedListBox_one_error");
            this.checkedListBox_one_error.CheckOnClick = true;
            this.checkedListBox_one_error.Name = "checkedListBox_one_error";
            this.checkedListBox_one_error.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_one_error_ItemCheck);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox_service_voltage);
            this.panel1.Controls.Add(this.label_encoder_mode);
            this.panel1.Controls.Add(this.comboBox_encoder_mode);
            this.panel1.Controls.Add(this.label_encoding_method);
            this.panel1.Controls.Add(this.comboBox_encoding_method);
            this.panel1.Controls.Add(this.label_transmission_mode);
            this.panel1.Controls.Add(this.comboBox_transmission_mode);
            this.panel1.Controls.Add(this.label_total_bit);
            this.panel1.Controls.Add(this.numericUpDown_total_bit);
            this.panel1.Controls.Add(this.label_initial_bit);
            this.panel1.Controls.Add(this.numericUpDown_initial_bit);
            this.panel1.Controls.Add(this.label_location_data_bit);
            this.panel1.Controls.Add(this.numericUpDown_location_data_bit);
            this.panel1.Controls.Add(this.label_baud);
            this.panel1.Controls.Add(this.numericUpDown_baud);
            this.panel1.Controls.Add(this.label_between_data_bits);
            this.panel1.Controls.Add(this.numericUpDown_between_data_bits);
            this.panel1.Controls.Add(this.label_maximum_interval);
            this.panel1.Controls.Add(this.numericUpDown_maximum_interval);
            this.panel1.Controls.Add(this.label_zero_error);
            this.panel1.Controls.Add(this.checkedListBox_zero_error);
            this.panel1.Controls.Add(this.label_one_error);
            this.panel1.Controls.Add(this.checkedListBox_one_error);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SSI_encoder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "SSI_encoder";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SSI_encoder_Closing);
            this.Load += new System.EventHandler(this.SSI_encoder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_initial_bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_location_data_bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_baud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_between_data_bits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maximum_interval)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created by InitializeComponent; the handlers above read and write them.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_service_voltage;
        private System.Windows.Forms.Label label_encoder_mode;
        private System.Windows.Forms.ComboBox comboBox_encoder_mode;
        private System.Windows.Forms.Label label_encoding_method;
        private System.Windows.Forms.ComboBox comboBox_encoding_method;
        private System.Windows.Forms.Label label_transmission_mode;
        private System.Windows.Forms.ComboBox comboBox_transmission_mode;
        private System.Windows.Forms.Label label_total_bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_total_bit;
        private System.Windows.Forms.Label label_initial_bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_initial_bit;
        private System.Windows.Forms.Label label_location_data_bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_location_data_bit;
        private System.Windows.Forms.Label label_baud;
        private System.Windows.Forms.NumericUpDown numericUpDown_baud;
        private System.Windows.Forms.Label label_between_data_bits;
        private System.Windows.Forms.NumericUpDown numericUpDown_between_data_bits;
        private System.Windows.Forms.Label label_maximum_interval;
        private System.Windows.Forms.NumericUpDown numericUpDown_maximum_interval;
        private System.Windows.Forms.Label label_zero_error;
        private System.Windows.Forms.CheckedListBox checkedListBox_zero_error;
        private System.Windows.Forms.Label label_one_error;
        private System.Windows.Forms.CheckedListBox checkedListBox_one_error;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

        #endregion
    }
}
