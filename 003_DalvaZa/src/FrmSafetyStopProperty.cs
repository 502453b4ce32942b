/*
 * Edits the safety-stop attributes of one object in a modal dialog. SetFrmSafetyStopProperty keeps
 * the attributes object and loads it into the controls; from then on each control event writes its
 * value straight back into that object and increments the change counter. The three delay inputs
 * are snapped to multiples of 4 through binarysearchKey before being stored. When the dialog
 * closes with Cancel, the counter is compared with the object's Change value, and a difference
 * brings up a Yes/No warning whose No keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class FrmSafetyStopProperty : Form
    {
        /// <summary>
        /// Counts handled control events, including those raised while SetFrmSafetyStopProperty
        /// loads values and those raised again by the handlers' own snapping, so one user edit can
        /// add two.
        /// </summary>
        public int change = 0;

        // 현재 객체 정보 
        public SafeStopAttributes m_currSateStopAttributes;

        public FrmSafetyStopProperty()
        {
            InitializeComponent();

        }

        // groupbox paint
        private void groupBox_paint(object sender, PaintEventArgs e)
        {
            // Fills the group box's drawing surface with the form's background colour.
            e.Graphics.Clear(this.BackColor);
        }

        public void ClearControlValue(Control parContainer)
        {
            int i;
            // Walks the whole control tree depth-first, setting NumericUpDowns to their Minimum
            // and unchecking RadioButtons. Types are matched by exact name, so subclasses are left
            // alone.
            for (i = 0; i < parContainer.Controls.Count; i++)
            {
                Console.WriteLine((parContainer.Controls[i].GetType().Name) + " : " + parContainer.Controls[i].Name);
                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "NumericUpDown":
                        {
                            NumericUpDown control = parContainer.Controls[i] as NumericUpDown;
                            // This raises the matching ValueChanged handler, which increments
                            // change and writes into m_currSateStopAttributes, so that field must
                            // already be set.
                            control.Value = control.Minimum;
                        }
                        break;
                    case "RadioButton":
                        {
                            RadioButton control = parContainer.Controls[i] as RadioButton;
                            control.Checked = false;
                        }
                        break;
                    default:
                        break;
                }
                if (parContainer.Controls[i].HasChildren == true)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }

        }

        // 배열에서 표적에 가장 가까운 key 값을 찾기
        public static double binarysearchKey(double[] array, double targetNum)
        {

            // The array must be sorted ascending and non-empty: with one element it is returned as
            // is, and an empty array fails on the first index.
            int f = 0;
            int l = 0;

            f = 0;
            l = array.Length - 1;

            double front = 0;
            double back = 0;

            // The loop narrows [f, l] until the two indexes are equal or adjacent. Trace with
            // 0,4,...,248 and target 10: l falls 62, 31, 15, 7, 3, then f rises to 1, then 2, and
            // the loop stops with front 8 and back 12. Half the gap is 2, which is not more than
            // |12-10| = 2, so 8 is returned. Ties go to the smaller value, and target 11 returns
            // 12.
            while (f != l)
            { // 입력값보다 가장 가깝고 크거나 같은 수와 가장 가깝고 작거나 같은 수 찾기
                int m = (l + f) / 2;
                int temp = l - f;
                double arrayValue = array[m];

                if (targetNum > arrayValue)
                {
                    f = m;
                }
                else
                {
                    l = m;
                }
                if (temp <= 1)
                {
                    break;
                }
            }

            // 근접한 숫자 중 큰 숫자
            back = array[l];
            // 근접한 숫자 중 작은 숫자
            front = array[f];

            // 작은 숫자와 큰 숫자 중 입력 값에 가까운 수 반환
            if (Math.Abs((back - front) / 2) <= Math.Abs(back - targetNum))
            {
                return front;
            }
            else
            {
                return back;
            }
        }

        // 배열에서 표적에 가장 가까운 key 값을 찾기
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {

            // Same search as the double overload, on decimals. The delay handlers use it.
            int f = 0;
            int l = 0;

            f = 0;
            l = array.Length - 1;

            decimal front = 0;
            decimal back = 0;

            while (f != l)
            { // 입력값보다 가장 가깝고 크거나 같은 수와 가장 가깝고 작거나 같은 수 찾기
                var m = (l + f) / 2;
                var temp = l - f;
                decimal arrayValue = array[m];

                if (targetNum > arrayValue)
                {
                    f = m;
                }
                else
                {
                    l = m;
                }
                if (temp <= 1)
                {
                    break;
                }
            }

            // 근접한 숫자 중 큰 숫자
            back = array[l];
            // 근접한 숫자 중 작은 숫자
            front = array[f];

            // 작은 숫자와 큰 숫자 중 입력 값에 가까운 수 반환
            if (Math.Abs((back - front) / 2) <= Math.Abs(back - targetNum))
            {
                return front;
            }
            else
            {
                return back;
            }
        }

        // 안전 정지 턴오프 딜레이1
        private void numericUpDown_turn_off_delay1_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal inputNumerik = 0;

            // Table 0, 4, ..., 248 with 63 entries, matching the control's Increment of 4 and
            // Maximum of 248.
            decimal[] decimals = new decimal[63];
            decimals[0] = 0;
            for (int i = 1; i < decimals.Length; i++)
            {
                decimals[i] = decimals[i - 1] + 4L;
            }
            inputNumerik = binarysearchKey(decimals, numericUpDown_turn_off_delay1.Value);
            // If the snapped value differs, this assignment raises this handler again. That second
            // pass finds the value already on the table, so nothing changes and the recursion
            // stops. Typing 10 shows 8 and adds 2 to change.
            numericUpDown_turn_off_delay1.Value = inputNumerik;
            // The value is a table entry here, so the conversion loses nothing.
            m_currSateStopAttributes.Turn_off_delay1 = Convert.ToInt32(numericUpDown_turn_off_delay1.Value);
        }

        // 안전 정지 턴오프 딜레이2
        private void numericUpDown_turn_off_delay2_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal inputNumerik = 0;

            // Same snapping as delay 1.
            decimal[] decimals = new decimal[63];
            decimals[0] = 0;
            for (int i = 1; i < decimals.Length; i++)
            {
                decimals[i] = decimals[i - 1] + 4L;
            }
            inputNumerik = binarysearchKey(decimals, numericUpDown_turn_off_delay2.Value);
            numericUpDown_turn_off_delay2.Value = inputNumerik;
            m_currSateStopAttributes.Turn_off_delay2 = Convert.ToInt32(numericUpDown_turn_off_delay2.Value);
        }

        private void radioButton_automatic_reset_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the selection raises this handler and the hand-reset one, one for each
            // button. Both set Reset_mode the same way (automatic 0, hand 1), and change is
            // incremented twice.
            change++;
            if (radioButton_automatic_reset.Checked)
                m_currSateStopAttributes.Reset_mode = 0;
            else
                m_currSateStopAttributes.Reset_mode = 1;
        }

        private void radioButton_hand_reset_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_hand_reset.Checked)
                m_currSateStopAttributes.Reset_mode = 1;
            else
                m_currSateStopAttributes.Reset_mode = 0;
        }

        private void numericUpDown_slow_down_monitoring_delay_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal inputNumerik = 0;

            // Same snapping as delay 1.
            decimal[] decimals = new decimal[63];
            decimals[0] = 0;
            for (int i = 1; i < decimals.Length; i++)
            {
                decimals[i] = decimals[i - 1] + 4L;
            }
            inputNumerik = binarysearchKey(decimals, numericUpDown_slow_down_monitoring_delay.Value);
            numericUpDown_slow_down_monitoring_delay.Value = inputNumerik;

            m_currSateStopAttributes.Slow_down_monitoring_delay = Convert.ToInt32(numericUpDown_slow_down_monitoring_delay.Value);
        }

        // 안전 정지 객체 정보로 설정
        public void SetFrmSafetyStopProperty(SafeStopAttributes ssattri)
        {
            // Stored first so the handlers raised by the assignments below write into this object.
            // A value that moves a control fires its handler, so a stored delay of 10 is shown and
            // written back as 8. Values outside a control's Minimum..Maximum make the Value setter
            // throw.
            m_currSateStopAttributes = ssattri;

            // Turn_off_delay1
            numericUpDown_turn_off_delay1.Value = (decimal)ssattri.Turn_off_delay1;
            // Turn_off_delay2
            numericUpDown_turn_off_delay2.Value = (decimal)ssattri.Turn_off_delay2;

            // Reset_mode
            if (ssattri.Reset_mode == 0)
            {
                // Any nonzero Reset_mode is shown as hand reset.
                radioButton_automatic_reset.Checked = true;
                radioButton_hand_reset.Checked = false;
            }
            else
            {
                radioButton_automatic_reset.Checked = false;
                radioButton_hand_reset.Checked = true;
            }

            // Slow_down_monitoring_delay
            numericUpDown_slow_down_monitoring_delay.Value = (decimal)ssattri.Slow_down_monitoring_delay;

            // Deceleration_limit
            numericUpDown_deceleration_limit.Value = (decimal)ssattri.Deceleration_limit;

        }

        // 창 닫힐 때 이벤트
        private void FrmSafetyStopProperty_Closing(object sender, FormClosingEventArgs e)
        {
            // 취소
            if (DialogResult == DialogResult.Cancel)
                if (change != m_currSateStopAttributes.Change)
                    if (MessageBox.Show(global::DalvaZa.Properties.ResourceStringDefinition.abandonChange, global::DalvaZa.Properties.ResourceStringDefinition.cancel,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        e.Cancel = true;
        }

        private void numericUpDown_deceleration_limit_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Rounds halves away from zero, so 2.5 is stored as 3.
            m_currSateStopAttributes.Deceleration_limit = Convert.ToInt32(Math.Round(numericUpDown_deceleration_limit.Value, MidpointRounding.AwayFromZero));
        }

        private void FrmSafetyStopProperty_Load(object sender, EventArgs e)
        {
            // panel1 holds every group box and both buttons, so in run or simulation mode none of
            // them can be used.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode == true)
                panel1.Enabled = false;
            else
                panel1.Enabled = true;
        }
    }
}
