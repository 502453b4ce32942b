/*
 * Edits a binary decoder's digit count, encode mode, input logic and value range in a modal
 * dialog. SetBinaryDecoder stores the caller's attributes object and fills the controls, and each
 * control handler writes its setting back into that object while counting calls in change.
 * Changing the digit count rebuilds the value-range list, so the count must be applied before a
 * range index is chosen. The panel is disabled in run or simulation mode. A Cancel close with a
 * counter that differs from the object's Change value asks before discarding.
 */
using System;
using System.Windows.Forms;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    public partial class BinaryDecoder : Form
    {
        /// <summary>
        /// Incremented by every handler, including those raised while SetBinaryDecoder fills the
        /// controls; compared against the attributes' Change on Cancel.
        /// </summary>
        public int change=0;
        //BinaryDecoderAttributesを格納するための変数
        public BinaryDecoderAttributes m_currBinaryDecodeAttributes;

        //---------------------------------------------------------------------------
        //コンストラクタ
        //---------------------------------------------------------------------------
        public BinaryDecoder()
        {
            InitializeComponent();
        }

        private void BinaryDecoder_Load(object sender, EventArgs e)
        {
            // In run or simulation mode the disabled panel locks every setting and both buttons.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        /// 二進デコーダメインダイアログボックスの属性値をセットする。
        /// </summary>
        public void SetBinaryDecoder(BinaryDecoderAttributes binDecoderAttri)
        {
            //-----------------------------
            //属性の取得
            //-----------------------------
            this.m_currBinaryDecodeAttributes = binDecoderAttri;

            //入力桁数
            this.numericUpDown_input_number.Value = binDecoderAttri.InputNumber;
            //Encoderのモード
            this.comboBox_encodeMode.SelectedIndex = (int)binDecoderAttri.EncodeMode;
            //BCD入力(正論理/負論理)
            if (binDecoderAttri.Negation == (byte)NegationMode.isPositive)
            {
                // Checked means positive logic; any Negation value other than isPositive leaves
                // the box clear, and CheckedChanged fires only if the state actually flips.
                this.checkBox_input.Checked = true;
            }
            else
            {
                this.checkBox_input.Checked = false;
            }
            //値域
            this.comboBox_valueRange.SelectedIndex = (int)binDecoderAttri.ValueRange;
        }
        /// <summary>
        /// 入力桁数の制御
        /// </summary>
        private void numericUpDown_input_number_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The control limits this to 1..5, and the value sets how many range entries the list
            // keeps: 4 keeps 2 and 5 keeps 4, while 1, 2 and 3 keep only 1.
            int Select_value = (int)this.numericUpDown_input_number.Value;
            // Remembered before trimming so the selection can be checked afterwards; no selection
            // becomes an empty string, which skips the reset below.
            string oriSel = this.comboBox_valueRange.SelectedItem?.ToString() ?? "";
            int set = 1;
            switch(Select_value)
            {
                case 4:
                    set = 2;
                    break;
                case 5:
                    set = 4;
                    break;
            }
            // Trims from the end down to set items; e.g. going from 5 to 4 with 16-23 selected
            // cuts the list to 0-7 and 8-15, so the old text is gone and index 0 gets selected.
            while (this.comboBox_valueRange.Items.Count > set)
                this.comboBox_valueRange.Items.RemoveAt(this.comboBox_valueRange.Items.Count - 1);
            // Missing labels are re-inserted at fixed positions, so with set 4 the list reads 0-7,
            // 8-15, 16-23, 24-31; set is never 3, so the 16-23 branch runs only together with set
            // 4.
            if (set >= 1 && !this.comboBox_valueRange.Items.Contains("0-7"))
                this.comboBox_valueRange.Items.Insert(0, "0-7");
            if (set >= 2 && !this.comboBox_valueRange.Items.Contains("8-15"))
                this.comboBox_valueRange.Items.Insert(1, "8-15");
            if (set >= 3 && !this.comboBox_valueRange.Items.Contains("16-23"))
                this.comboBox_valueRange.Items.Insert(2, "16-23");
            if (set >= 4 && !this.comboBox_valueRange.Items.Contains("24-31"))
                this.comboBox_valueRange.Items.Insert(3, "24-31");
            //若數值範圍沒有原選項，則選預設值
            if (!String.IsNullOrEmpty(oriSel) && !this.comboBox_valueRange.Items.Contains(oriSel))
                this.comboBox_valueRange.SelectedIndex = 0;
            // Stored last, once the range list already matches the new count.
            m_currBinaryDecodeAttributes.InputNumber = (byte)this.numericUpDown_input_number.Value;
        }

        /// <summary>
        /// BCD入力(正論理/負論理)
        /// </summary>
        private void checkBox_input_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Checked maps to positive logic and unchecked to negative, the same mapping
            // SetBinaryDecoder reads back.
            if (this.checkBox_input.Checked)
            {
                m_currBinaryDecodeAttributes.Negation = (byte)NegationMode.isPositive;
            }
            else
            {
                m_currBinaryDecodeAttributes.Negation = (byte)NegationMode.isNegative;
            }
        }
        private void comboBox_valueRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Positions 0 to 3 map to the ranges starting at 0, 8, 16 and 24; any other index,
            // such as -1 with nothing selected, leaves ValueRange unchanged.
            switch (comboBox_valueRange.SelectedIndex)
            {
                case 0:
                    m_currBinaryDecodeAttributes.ValueRange = (byte)Radix.isDeci_0;
                    break;
                case 1:
                    m_currBinaryDecodeAttributes.ValueRange = (byte)Radix.isDeci_8;
                    break;
                case 2:
                    m_currBinaryDecodeAttributes.ValueRange = (byte)Radix.isDeci_16;
                    break;
                case 3:
                    m_currBinaryDecodeAttributes.ValueRange = (byte)Radix.isDeci_24;
                    break;
            }
        }
        private void comboBox_encodeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Only positions 0 and 1 exist; any other index leaves EncodeMode as it was.
            switch (comboBox_encodeMode.SelectedIndex)
            {
                case 0:
                    m_currBinaryDecodeAttributes.EncodeMode = (byte)encodeMode.isARV;//絕對值型編碼
                    break;
                case 1:
                    m_currBinaryDecodeAttributes.EncodeMode = (byte)encodeMode.isIRV;//增量型編碼
                    break;
            }
        }
        /// <summary>FormClosingイベントハンドラ</summary>
        private void BinaryDecoder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel close is checked; an OK close keeps what the handlers already wrote
            // into the attributes object.
            if (DialogResult == DialogResult.Cancel)
            {
                if (change != m_currBinaryDecodeAttributes.Change)
                {
                    if (System.Windows.Forms.MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel,
                                                             System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning)
                        == System.Windows.Forms.DialogResult.No)
                    {
                        // Answering No keeps the dialog open with the edits still in place.
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
