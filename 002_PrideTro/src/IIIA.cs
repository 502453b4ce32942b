/*
 * Edits one IIIAAttributes object through a modal dialog with left and right channels, each with
 * ON-OFF and OFF-ON flags, a test interval and period, and an optional test output pin, plus a
 * shared module type, safety flag and two custom names. SetIIIA stores the object and the list of
 * taken pins, then fills the controls. Every change handler writes its edit straight back into
 * that object and bumps a change counter. IIIA_Load re-derives dependent control states, OK checks
 * the pin choices before closing, and Cancel asks for confirmation when edits were counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using PrideTro.Properties;

namespace PrideTro
{
	public partial class IIIA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Incremented by every change handler, including the ones raised while SetIIIA fills the
		/// controls; IIIA_Closing compares it with m_currIIIAAttributes.Change to decide whether a
		/// cancel needs confirming.
		/// </summary>
		public int change = 0;
        /// <summary>
        /// Assigned only in SetIIIA, and every change handler writes through it, so that call has
        /// to come before the user can edit anything.
        /// </summary>
        public IIIAAttributes m_currIIIAAttributes;
        /// <summary>
        /// Pin indexes already taken elsewhere, handed in by SetIIIA; button_ok_Click refuses a
        /// selected test output combo index found in this list.
        /// </summary>
        private List<int> usedtopinid;

        /// <summary>
        /// Names Getcustname returns for a name box left empty.
        /// </summary>
        string customnameleft= HardResource.IIIALeft;
        string customnameright = HardResource.IIIARight;
        /// <summary>
        /// Characters barred from the custom names: KeyPress rejects them when typed and the
        /// TextChanged handler strips them from pasted text.
        /// </summary>
        readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        public IIIA()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Recomputes states that depend on the loaded values, because a setter in SetIIIA that
		/// leaves a value unchanged raises no event, so its handler's side effects would otherwise
		/// be missing.
		/// </summary>
		void IIIA_Load(object sender, EventArgs e)
		{
            // In run mode panel1 is disabled, and since it holds every input control as well as
            // the OK and Cancel buttons, none of them can be used.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
            // The pin combo and its label are shown only while the test output box is checked.
            if (this.checkBox_test_output_left.Checked == true)
			{
				label_test_output_left.Visible = true;
				comboBox_test_output_main_left.Visible = true;
            }
			else
			{
				label_test_output_left.Visible = false;
				comboBox_test_output_main_left.Visible = false;
            }

            // The period is editable only once an interval other than index 0 is chosen.
            if (comboBox_current_test_interval_left.SelectedIndex == 0)
			{
				comboBox_current_test_period_left.Enabled = false;
			}
			else
			{
				comboBox_current_test_period_left.Enabled = true;
			}

			// Interval 0 with period 1 is exactly what the best-value button would set, so the
			// button is disabled when that pair is already in place.
			if ((comboBox_current_test_interval_left.SelectedIndex == 0) && (comboBox_current_test_period_left.SelectedIndex == 1))
			{
				button_best_value_left.Enabled = false;
			}
			else
			{
				button_best_value_left.Enabled = true;
			}


            // Same derivation for the right channel's controls.
            if (this.checkBox_test_output_right.Checked == true)
            {
                label_test_output_right.Visible = true;
                comboBox_test_output_main_right.Visible = true;
            }
            else
            {
                label_test_output_right.Visible = false;
                comboBox_test_output_main_right.Visible = false;
            }
            if (comboBox_current_test_interval_right.SelectedIndex == 0)
            {
                comboBox_current_test_period_right.Enabled = false;
            }
            else
            {
                comboBox_current_test_period_right.Enabled = true;
            }

            if ((comboBox_current_test_interval_right.SelectedIndex == 0) && (comboBox_current_test_period_right.SelectedIndex == 1))
            {
                button_best_value_right.Enabled = false;
            }
            else
            {
                button_best_value_right.Enabled = true;
            }
        }
		
		/// <summary>
		/// Flag handlers store the check state as 1 or 0 in the attributes object.
		/// </summary>
		void checkBox_ON_OFF_left_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF_left.Checked == true)
			{
				m_currIIIAAttributes.ON_OFF_Left = 1;
			}
			else
			{
				m_currIIIAAttributes.ON_OFF_Left = 0;
			}
		}
		
		void checkBox_OFF_ON_left_CheckedChanged(object sender, EventArgs e)
		{
			change++;			
			if (checkBox_OFF_ON_left.Checked == true)
			{
				m_currIIIAAttributes.OFF_ON_Left = 1;
			}
			else
			{
				m_currIIIAAttributes.OFF_ON_Left = 0;
			}
		}

        /// <summary>
        /// Returns the element of an ascending array closest to targetNum by narrowing low and high
        /// until they are adjacent, then comparing the two ends. Results clamp to the array's ends:
        /// with {0,10,20,30}, target 50 ends on 20 and 30 and returns 30, while target -5 ends with
        /// both at index 0 and returns 0. A one-element array skips the loop; an empty one makes
        /// high -1, so mid is 0 and array[0] throws IndexOutOfRangeException.
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            // 定义2个下标，一个low代表最小的，high代表这最大的，把数组的头尾分别赋值给low,与high
            int low = 0, high = 0;
            high = array.Length - 1;
            


            // 用一个循环,mid = (low + high) / 2 每次寻找中间的哪个数，然后通过比较大小。
            while (low != high)
            {
                // Trace with {0,10,20,30} and target 16: (0,3) gives mid 1 and moves low to 1;
                // (1,3) gives mid 2 and moves high to 2; (1,2) has dealt 1, so the loop stops
                // after that step with 10 and 20 left as candidates.
                int mid = (high + low) / 2;
                int dealt = (high - low);
                decimal now = array[mid];
                bool er = targetNum == now;
                if (targetNum > now)
                {
                    // low and high move onto mid, not past it, so a target inside the array's
                    // range stays between array[low] and array[high].
                    low = mid;
                }
                else
                {
                    high = mid;
                }
                // dealt<=1是循环的出口，当mid与low或high相等之后会陷入死循环,在两个中间数时相同
                // dealt可取0和1两个数，当出现<检测不到的数在间隔1时有可能是两个数的中间数
                if (dealt <= 1)
                {
                    break;
                }
            }
            // 在上述循环的索引中，我们不会考虑检查范围内两个边界上的两个数。
            decimal existR = array[high];
            decimal existL = array[low];
            // Picks high only when it is strictly nearer to the target than low, so a tie
            // goes to low. Example: {0, 10, 20} with target 16 narrows to 10 and 20; |20-16| = 4 <
            // |10-16| = 6, so it returns 20. Target 15 gives 5 < 5 false and returns 10.
            if (Math.Abs(existR - targetNum) < Math.Abs(existL - targetNum))
            {
                return existR;
            }
            else
            {
                return existL;
            }
        }
        void checkBox_test_output_left_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			
			if (checkBox_test_output_left.Checked == true)
			{
				label_test_output_left.Visible = true;
				comboBox_test_output_main_left.Visible = true;
                m_currIIIAAttributes.Test_output_left = 1;
            }
			else
			{
				label_test_output_left.Visible = false;
				comboBox_test_output_main_left.Visible = false;
                // Unchecking clears the pin choice in the combo and stores -1 in
                // ArrTstOutPinId[0], so no pin is kept for a disabled test output.
                comboBox_test_output_main_left.SelectedIndex = -1;
                m_currIIIAAttributes.ArrTstOutPinId[0] = -1;
                m_currIIIAAttributes.Test_output_left = 0;
            }
		}
		
		/// <summary>
		/// Recomputes the best-value button and both colour cues from the current pair of indexes.
		/// </summary>
		void comboBox_current_test_period_left_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			
			if ((comboBox_current_test_interval_left.SelectedIndex == 0) && (comboBox_current_test_period_left.SelectedIndex == 1))
			{
				button_best_value_left.Enabled = false;
			}
			else
			{
				button_best_value_left.Enabled = true;
			}
			
			// The period turns yellow unless it is index 1. The interval turns red when period 0
			// meets an interval index above 5, yellow for any other non-zero interval, and white
			// at 0. Example: period 0 with interval 6 gives a yellow period and a red interval;
			// period 2 with interval 6 gives two yellows.
			if (comboBox_current_test_period_left.SelectedIndex != 1)
			{
				comboBox_current_test_period_left.BackColor = System.Drawing.Color.Yellow;
				label_200_left.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_period_left.BackColor = System.Drawing.Color.White;
				label_200_left.BackColor = System.Drawing.Color.White;
			}
			if ((comboBox_current_test_period_left.SelectedIndex == 0) && (comboBox_current_test_interval_left.SelectedIndex > 5))
			{
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.Red;
				label_1_left.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_left.SelectedIndex != 0)
			{
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.Yellow;
				label_1_left.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.White;
				label_1_left.BackColor = System.Drawing.Color.White;
			}
			
			
			// The combo index itself is stored, not the text shown in the list.
			m_currIIIAAttributes.Current_test_period_left = comboBox_current_test_period_left.SelectedIndex;
		}
		
		/// <summary>
		/// Index 0 locks the period combo. The colour block below then overrides the colour set
		/// here, turning the interval red when period 0 meets an interval index above 5.
		/// </summary>
		void comboBox_current_test_interval_left_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			
			if (comboBox_current_test_interval_left.SelectedIndex == 0)
			{
				comboBox_current_test_period_left.Enabled = false;
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.White;
				label_1_left.BackColor = System.Drawing.Color.White;
            }
			else
			{
				comboBox_current_test_period_left.Enabled = true;
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.Yellow;
				label_1_left.BackColor = System.Drawing.Color.Yellow;
            }

            if ((comboBox_current_test_interval_left.SelectedIndex == 0) && (comboBox_current_test_period_left.SelectedIndex == 1))
            {
                button_best_value_left.Enabled = false;
            }
            else
            {
                button_best_value_left.Enabled = true;
            }

            if ((comboBox_current_test_period_left.SelectedIndex == 0) && (comboBox_current_test_interval_left.SelectedIndex > 5))
			{
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.Red;
				label_1_left.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_left.SelectedIndex != 0)
			{
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.Yellow;
				label_1_left.BackColor = System.Drawing.Color.Yellow;
            }
			else
			{
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.White;
				label_1_left.BackColor = System.Drawing.Color.White;
            }
			
			
			m_currIIIAAttributes.Current_test_interval_left = comboBox_current_test_interval_left.SelectedIndex;
		}
		
		/// <summary>
		/// Sets period 1 and then interval 0. Each assignment fires its own handler, and the
		/// interval handler locks the period combo and disables this button because the pair is now
		/// in place.
		/// </summary>
		void button_best_value_left_Click(object sender, EventArgs e)
		{
			if (button_best_value_left.Enabled == true)
			{
				comboBox_current_test_period_left.SelectedIndex = 1;
				comboBox_current_test_period_left.BackColor = System.Drawing.Color.White;
				comboBox_current_test_interval_left.SelectedIndex = 0;
				comboBox_current_test_interval_left.BackColor = System.Drawing.Color.White;
				label_1_left.BackColor = System.Drawing.Color.White;
				label_200_left.BackColor = System.Drawing.Color.White;
            }
		}
		
		/// <summary>
		/// Right-channel counterparts of the left flag handlers, writing the _Right fields.
		/// </summary>
		void checkBox_ON_OFF_right_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF_right.Checked == true)
			{
				m_currIIIAAttributes.ON_OFF_Right = 1;
            }
			else
			{
				m_currIIIAAttributes.ON_OFF_Right = 0;
            }
		}
		
		void checkBox_OFF_ON_right_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_OFF_ON_right.Checked == true)
			{
				m_currIIIAAttributes.OFF_ON_Right = 1;
            }
			else
			{
				m_currIIIAAttributes.OFF_ON_Right = 0;
            }
		}

		/// <summary>
		/// Unchecking clears the right pin combo and stores -1 in ArrTstOutPinId[1].
		/// </summary>
		void checkBox_test_output_right_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			
			if (checkBox_test_output_right.Checked == true)
			{
				label_test_output_right.Visible = true;
				comboBox_test_output_main_right.Visible = true;
				m_currIIIAAttributes.Test_output_right = 1;
			}
			else
			{
				label_test_output_right.Visible = false;
				comboBox_test_output_main_right.Visible = false;
                comboBox_test_output_main_right.SelectedIndex = -1;
                m_currIIIAAttributes.ArrTstOutPinId[1] = -1;
                m_currIIIAAttributes.Test_output_right = 0;
            }
		}
		
		/// <summary>
		/// Same colour and button rules as the left period handler, applied to the right-hand
		/// controls.
		/// </summary>
		void comboBox_current_test_period_right_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			
			if ((comboBox_current_test_interval_right.SelectedIndex == 0) && (comboBox_current_test_period_right.SelectedIndex == 1))
			{
				button_best_value_right.Enabled = false;
			}
			else
			{
				button_best_value_right.Enabled = true;
			}
			
			if (comboBox_current_test_period_right.SelectedIndex != 1)
			{
				comboBox_current_test_period_right.BackColor = System.Drawing.Color.Yellow;
				label_200_right.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_period_right.BackColor = System.Drawing.Color.White;
				label_200_right.BackColor = System.Drawing.Color.White;
			}
			if ((comboBox_current_test_period_right.SelectedIndex == 0) && (comboBox_current_test_interval_right.SelectedIndex > 5))
			{
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.Red;
				label_1_right.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_right.SelectedIndex != 0)
			{
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.Yellow;
				label_1_right.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.White;
				label_1_right.BackColor = System.Drawing.Color.White;
			}
			
			
			m_currIIIAAttributes.Current_test_period_right = comboBox_current_test_period_right.SelectedIndex;
		}
		
		/// <summary>
		/// Same locking and colour rules as the left interval handler, applied to the right-hand
		/// controls.
		/// </summary>
		void comboBox_current_test_interval_right_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			
			if (comboBox_current_test_interval_right.SelectedIndex == 0)
			{
				comboBox_current_test_period_right.Enabled = false;
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.White;
				label_1_right.BackColor = System.Drawing.Color.White;
            }
			else
			{
				comboBox_current_test_period_right.Enabled = true;
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.Yellow;
				label_1_right.BackColor = System.Drawing.Color.Yellow;
            }
			
			if ((comboBox_current_test_interval_right.SelectedIndex == 0) && (comboBox_current_test_period_right.SelectedIndex == 1))
			{
				button_best_value_right.Enabled = false;
			}
			else
			{
				button_best_value_right.Enabled = true;
			}
			
			
			if ((comboBox_current_test_period_right.SelectedIndex == 0) && (comboBox_current_test_interval_right.SelectedIndex > 5))
			{
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.Red;
				label_1_right.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_right.SelectedIndex != 0)
			{
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.Yellow;
				label_1_right.BackColor = System.Drawing.Color.Yellow;
            }
			else
			{
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.White;
				label_1_right.BackColor = System.Drawing.Color.White;
            }
			
			m_currIIIAAttributes.Current_test_interval_right = comboBox_current_test_interval_right.SelectedIndex;
		}
		
		/// <summary>
		/// Same as the left best-value click: period 1, then interval 0, each raising its handler.
		/// </summary>
		void button_best_value_right_Click(object sender, EventArgs e)
		{
			if (button_best_value_right.Enabled == true)
			{
				comboBox_current_test_period_right.SelectedIndex = 1;
				comboBox_current_test_period_right.BackColor = System.Drawing.Color.White;
				comboBox_current_test_interval_right.SelectedIndex = 0;
				comboBox_current_test_interval_right.BackColor = System.Drawing.Color.White;
				label_1_right.BackColor = System.Drawing.Color.White;
				label_200_right.BackColor = System.Drawing.Color.White;
            }
		}
		
		/// <summary>
		/// Loads the dialog from IAattri and keeps sctopinid for the OK check; rename must hold at
		/// least two entries. Each control assignment that changes a value raises its handler,
		/// which counts the change and writes the same value back into IAattri.
		/// </summary>
		public void SetIIIA(IIIAAttributes IAattri,string[] rename, List<int> sctopinid)
		{
			m_currIIIAAttributes = IAattri;

            usedtopinid = sctopinid;
			// Flags stored as 1 are checked; any other value leaves the box unchecked.
			if (IAattri.ON_OFF_Left == 1)
			{
				checkBox_ON_OFF_left.Checked = true;
			}
			else
			{
				checkBox_ON_OFF_left.Checked = false;
			}
			
			if (IAattri.OFF_ON_Left == 1)
			{
				checkBox_OFF_ON_left.Checked = true;
			}
			else
			{
				checkBox_OFF_ON_left.Checked = false;
			}
			
			if (IAattri.Test_output_left == 1)
			{
				checkBox_test_output_left.Checked = true;
			}
			else
			{
				checkBox_test_output_left.Checked = false;
			}
			
			// The module radio buttons are set before the pin combos because their handlers clear
			// and refill both combos' item lists, which would drop an index set earlier.
			if (IAattri.ModuleType == 0)
			{
				radioButton_main_module_left.Checked = true;
				radioButton_IO_module_left.Checked = false;
            }
			else
			{
				radioButton_main_module_left.Checked = false;
				radioButton_IO_module_left.Checked = true;
            }

            // Stored pins are combo indexes, with -1 meaning none. A stored index must exist in
            // the list the module type has just filled, or the SelectedIndex setter throws
            // ArgumentOutOfRangeException.
            if (IAattri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output_main_left.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output_main_left.SelectedIndex = IAattri.ArrTstOutPinId[0];
            }
           
			// Period is set before interval, so the interval handler runs last and colours the
			// interval with the final period already in place.
			comboBox_current_test_period_left.SelectedIndex = IAattri.Current_test_period_left;
			comboBox_current_test_interval_left.SelectedIndex = IAattri.Current_test_interval_left;
			
			if (IAattri.ON_OFF_Right == 1)
			{
				checkBox_ON_OFF_right.Checked = true;
			}
			else
			{
				checkBox_ON_OFF_right.Checked = false;
			}
			
			if (IAattri.OFF_ON_Right == 1)
			{
				checkBox_OFF_ON_right.Checked = true;
			}
			else
			{
				checkBox_OFF_ON_right.Checked = false;
			}
			
			if (IAattri.Test_output_right == 1)
			{
				checkBox_test_output_right.Checked = true;
			}
			else
			{
				checkBox_test_output_right.Checked = false;
			}
            if (IAattri.ArrTstOutPinId[1] == -1)
            {
                comboBox_test_output_main_right.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output_main_right.SelectedIndex = IAattri.ArrTstOutPinId[1];
            }
			comboBox_current_test_period_right.SelectedIndex = IAattri.Current_test_period_right;
			comboBox_current_test_interval_right.SelectedIndex = IAattri.Current_test_interval_right;

            // SafetyType 1 checks the safety box; any other value unchecks it.
            if (IAattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            // The name boxes' TextChanged handler also runs here, so forbidden characters in
            // rename are stripped on load.
            this.textBox_newname1.Text = rename[0];
            this.textBox_newname2.Text = rename[1];

        }
		
		/// <summary>
		/// Only a close with DialogResult Cancel is checked, which covers the Cancel button and
		/// Escape through CancelButton. When change differs from the attributes' Change value, the
		/// user is asked, and answering No cancels the close so the form stays open.
		/// </summary>
		void IIIA_Closing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				if (change != m_currIIIAAttributes.Change)
				{
					if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.No)
					{
						e.Cancel = true;
                    }
				}
			}
		}
		
		/// <summary>
		/// Main module offers TO1 to TO4, the IO module only TO1 and TO2. Checking one radio
		/// unchecks the other, and both handlers yield the same lists and ModuleType for either
		/// state, so their order does not matter.
		/// </summary>
		void radioButton_main_module_left_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			
			comboBox_test_output_main_left.Items.Clear();
			comboBox_test_output_main_right.Items.Clear();
			
			if (radioButton_main_module_left.Checked == true)
			{
				m_currIIIAAttributes.ModuleType = 0;
                comboBox_test_output_main_left.Items.AddRange(new object[] {"TO1", "TO2", "TO3", "TO4"});
				comboBox_test_output_main_right.Items.AddRange(new object[] {"TO1", "TO2", "TO3", "TO4"});
            }
			else
			{
				m_currIIIAAttributes.ModuleType = 1;
                comboBox_test_output_main_left.Items.AddRange(new object[] {"TO1", "TO2"});
				comboBox_test_output_main_right.Items.AddRange(new object[] {"TO1", "TO2"});
				// Only indexes 0 and 1 exist in the shorter list, so a stored index 2 or 3 (TO3 or
				// TO4) is reset to -1.
				if (m_currIIIAAttributes.ArrTstOutPinId[0]>1)
				{
                    m_currIIIAAttributes.ArrTstOutPinId[0] = -1;
                }
				if (m_currIIIAAttributes.ArrTstOutPinId[1]>1)
				{
                    m_currIIIAAttributes.ArrTstOutPinId[1] = -1;
                }
			}
		}
		
		void radioButton_IO_module_left_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			
			comboBox_test_output_main_left.Items.Clear();
			comboBox_test_output_main_right.Items.Clear();
			
			if (radioButton_IO_module_left.Checked == true)
			{
				m_currIIIAAttributes.ModuleType = 1;
                comboBox_test_output_main_left.Items.AddRange(new object[] {"TO1", "TO2"});
				comboBox_test_output_main_right.Items.AddRange(new object[] {"TO1", "TO2"});
				// Same reset as in the main-module handler: indexes above 1 have no entry in the
				// two-item list.
				if (m_currIIIAAttributes.ArrTstOutPinId[0]>1)
				{
                    m_currIIIAAttributes.ArrTstOutPinId[0] = -1;
                }
				if (m_currIIIAAttributes.ArrTstOutPinId[1]>1)
				{
                    m_currIIIAAttributes.ArrTstOutPinId[1] = -1;
                }
			}
			else
			{
				m_currIIIAAttributes.ModuleType = 0;
                comboBox_test_output_main_left.Items.AddRange(new object[] {"TO1", "TO2", "TO3", "TO4"});
				comboBox_test_output_main_right.Items.AddRange(new object[] {"TO1", "TO2", "TO3", "TO4"});

			}
		}
		
		/// <summary>
		/// The selected combo index, -1 when nothing is selected, is stored as the pin id for the
		/// left test output.
		/// </summary>
		void comboBox_test_output_main_left_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			
			m_currIIIAAttributes.ArrTstOutPinId[0] = comboBox_test_output_main_left.SelectedIndex;
		}
		
		void comboBox_test_output_main_right_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			m_currIIIAAttributes.ArrTstOutPinId[1] = comboBox_test_output_main_right.SelectedIndex;
		}
		
		/// <summary>
		/// Fills the group box with the form's background colour on every paint.
		/// </summary>
		void groupBox_paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(this.BackColor);
		}
		
		/// <summary>
		/// Each checked test output needs a selected pin that is not in usedtopinid. On the first
		/// failure a message is shown and the method returns without setting DialogResult, so the
		/// dialog stays open.
		/// </summary>
		void button_ok_Click(object sender, EventArgs e)
		{
			if (checkBox_test_output_left.Checked)
			{
				if (this.comboBox_test_output_main_left.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);
                    return;
				}
				else
				{
					if (usedtopinid.Contains(comboBox_test_output_main_left.SelectedIndex))
					{
						MessageBox.Show(HardResource.notestoutpin);
                        return;
                    }
				}
			}

            if (checkBox_test_output_right.Checked)
            {
                if (this.comboBox_test_output_main_right.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                else
                {
                    if (usedtopinid.Contains(comboBox_test_output_main_right.SelectedIndex))
                    {
                        MessageBox.Show(HardResource.notestoutpin);
                        return;
                    }
                }
            }

            // Assigning OK closes the modal dialog, and IIIA_Closing lets it through without a
            // prompt.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

        /// <summary>
        /// Safety flag stored as 1 or 0.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked == true)
            {
                m_currIIIAAttributes.SafetyType = 1;
            }
            else
            {
                m_currIIIAAttributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// Shared by both name boxes. Text holding forbidden characters, usually pasted since
        /// KeyPress blocks typing them, is filtered and written back. That assignment re-enters
        /// this handler, which finds nothing left to strip and stops, so change rises twice.
        /// Example: "ab.c" with the caret at 4 becomes "abc" with the caret clamped to 3.
        /// </summary>
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            change++;
            if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
            {
                // 保存当前光标位置和选中状态
                int selectionStart = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;

                // 过滤非法字符
                var cleanString = new string(textBox.Text
                    .Where(c => !forbiddenChars.Contains(c))
                    .ToArray());

                // 更新文本框内容
                textBox.Text = cleanString;

                // 恢复光标位置
                textBox.SelectionStart = selectionStart > cleanString.Length ? cleanString.Length : selectionStart;
                textBox.SelectionLength = selectionLength;

                // When nothing but forbidden characters was pasted, the result is empty, so the
                // tooltip says the name cannot be empty instead of reporting removed characters.
                if(textBox.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                }
                else
                {
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                }

               
            }
        }

        /// <summary>
        /// Returns the left and right names in that order. An empty box yields the HardResource
        /// default; whitespace-only text is returned as entered.
        /// </summary>
        public string[] Getcustname()
        {
            string[] customNameList = new string[2];
            if (this.textBox_newname1.Text == "")
            {
                customNameList[0] = this.customnameleft;
            }
            else
            {
                customNameList[0] = this.textBox_newname1.Text;
            }

            if (this.textBox_newname2.Text == "")
            {
                customNameList[1] = this.customnameright;
            }
            else
            {
                customNameList[1] = this.textBox_newname2.Text;
            }
            return customNameList;
        }

        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty text counts as having no forbidden characters.
            if (string.IsNullOrEmpty(input)) return false;
            foreach (char c in forbiddenChars)
                if (input.Contains(c)) return true;
            return false;
        }

        /// <summary>
        /// Creates a new error ToolTip on each call and shows it 50 pixels above the control's
        /// top-left corner for 1500 ms.
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            ToolTip tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            tooltip.Show(message, control, 0, -50, 1500);
        }

        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled keeps a typed forbidden character out of the box. Pasted
            // text bypasses KeyPress and is filtered by the TextChanged handler instead.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip(
                    "不允许输入字符 '.'、'['、']'、'?'、'$'",
                    sender as Control
                );
            }
        }
    }
}
