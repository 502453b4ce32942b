/*
 * Edits one DoubleESAttributes object through a modal form with a test-output switch and two sets
 * of interval and period drop-downs. SetdoubleES binds the object and copies its values into the
 * controls, and each change handler writes the new selection back into the same object, so the
 * form edits the caller's instance directly. Each handler also recolours its controls against the
 * values in the best-value preset and re-checks whether the best-value button is needed. The
 * counter `change` counts handled edits, and when the dialog is cancelled, closing compares it
 * with the object's Change value to decide whether to ask before discarding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrideTro.Properties;

namespace PrideTro {
    public partial class DoubleES : Form {
        /// <summary>
        /// Target of every handler's write-back; it is null until SetdoubleES runs, and the
        /// handlers dereference it, so SetdoubleES must come before any handler fires.
        /// </summary>
        public DoubleESAttributes m_currdoubleESAttributes;
        /// <summary>
        /// Each handler raises this by one, including handlers fired by programmatic SelectedIndex
        /// or Checked assignments. For example, SetdoubleES with Test_output 0 unchecks the
        /// designer-checked box and adds 1.
        /// </summary>
        public int change = 0;

        public DoubleES() {
            InitializeComponent();
        }

        /// <summary>
        /// Syncs visibility and enabled states with whatever values the controls hold when the form
        /// is shown. If SetdoubleES was never called, every SelectedIndex is -1, which is not 0, so
        /// both period boxes stay enabled.
        /// </summary>
        private void doubleES_Load(object sender, EventArgs e) {
            if (this.checkBox_test_output.Checked) {
                this.label_test_output.Visible = true;
                this.comboBox_test_output.Visible = true;
                this.label_current_test_period.Visible = true;
                this.comboBox_current_test_period.Visible = true;
                this.comboBox_current_test_period1.Visible = true;
                this.label_unit1.Visible = true;
                this.label_optimum_test_period.Visible = true;
                this.label_200.Visible = true;
                this.label_200ms.Visible = true;
                this.label_current_test_interval.Visible = true;
                this.comboBox_current_test_interval.Visible = true;
                this.comboBox_current_test_interval1.Visible = true;
                this.label_unit2.Visible = true;
                this.label_optimum_test_interval.Visible = true;
                this.label_1.Visible = true;
                this.label_1ms.Visible = true;
                this.button_best_value.Visible = true;
            } else {
                this.label_test_output.Visible = false;
                this.comboBox_test_output.Visible = false;
                this.label_current_test_period.Visible = false;
                this.comboBox_current_test_period.Visible = false;
                this.comboBox_current_test_period1.Visible = false;
                this.label_unit1.Visible = false;
                this.label_optimum_test_period.Visible = false;
                this.label_200.Visible = false;
                this.label_200ms.Visible = false;
                this.label_current_test_interval.Visible = false;
                this.comboBox_current_test_interval.Visible = false;
                this.comboBox_current_test_interval1.Visible = false;
                this.label_unit2.Visible = false;
                this.label_optimum_test_interval.Visible = false;
                this.label_1.Visible = false;
                this.label_1ms.Visible = false;
                this.button_best_value.Visible = false;
            }

            // A period box is usable only when its paired interval is not index 0; the interval
            // handlers apply the same rule later.
            if (this.comboBox_current_test_interval.SelectedIndex == 0) {
                this.comboBox_current_test_period.Enabled = false;
            } else {
                this.comboBox_current_test_period.Enabled = true;
            }

            if (this.comboBox_current_test_interval1.SelectedIndex == 0) {
                this.comboBox_current_test_period1.Enabled = false;
            } else {
                this.comboBox_current_test_period1.Enabled = true;
            }

            // The best-value button is disabled only when all four boxes already match what its
            // click would set: interval index 0 and period index 1 in both sets.
            if (this.comboBox_current_test_interval.SelectedIndex == 0
                && this.comboBox_current_test_period.SelectedIndex == 1
                && this.comboBox_current_test_interval1.SelectedIndex == 0
                && this.comboBox_current_test_period1.SelectedIndex == 1) {
                this.button_best_value.Enabled = false;
            } else {
                this.button_best_value.Enabled = true;
            }

        }

        /// <summary>
        /// Shows or hides the same control group as the load handler, and also stores the switch as
        /// 1 or 0 in Test_output.
        /// </summary>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e) {
            change++;
            if (this.checkBox_test_output.Checked) {
                this.label_test_output.Visible = true;
                this.comboBox_test_output.Visible = true;
                this.label_current_test_period.Visible = true;
                this.comboBox_current_test_period.Visible = true;
                this.comboBox_current_test_period1.Visible = true;
                this.label_unit1.Visible = true;
                this.label_optimum_test_period.Visible = true;
                this.label_200.Visible = true;
                this.label_200ms.Visible = true;
                this.label_current_test_interval.Visible = true;
                this.comboBox_current_test_interval.Visible = true;
                this.comboBox_current_test_interval1.Visible = true;
                this.label_unit2.Visible = true;
                this.label_optimum_test_interval.Visible = true;
                this.label_1.Visible = true;
                this.label_1ms.Visible = true;
                this.button_best_value.Visible = true;
                this.m_currdoubleESAttributes.Test_output = 1;
            } else {
                this.label_test_output.Visible = false;
                this.comboBox_test_output.Visible = false;
                this.label_current_test_period.Visible = false;
                this.comboBox_current_test_period.Visible = false;
                this.comboBox_current_test_period1.Visible = false;
                this.label_unit1.Visible = false;
                this.label_optimum_test_period.Visible = false;
                this.label_200.Visible = false;
                this.label_200ms.Visible = false;
                this.label_current_test_interval.Visible = false;
                this.comboBox_current_test_interval.Visible = false;
                this.comboBox_current_test_interval1.Visible = false;
                this.label_unit2.Visible = false;
                this.label_optimum_test_interval.Visible = false;
                this.label_1.Visible = false;
                this.label_1ms.Visible = false;
                this.button_best_value.Visible = false;
                this.m_currdoubleESAttributes.Test_output = 0;
            }
        }

        /// <summary>
        /// Stores the raw list index, so the meaning of Test_output_value depends on the item order
        /// in the resources.
        /// </summary>
        private void comboBox_test_output_SelectedIndexChanged(object sender, EventArgs e) {
            change++;
            this.m_currdoubleESAttributes.Test_output_value = this.comboBox_test_output.SelectedIndex;
        }

        /// <summary>
        /// Recomputes the best-value button state and then the colours for the first set, whose
        /// labels are label_200 and label_1.
        /// </summary>
        private void comboBox_current_test_period_SelectedIndexChanged(object sender, EventArgs e) {
            change++;
            if (this.comboBox_current_test_interval.SelectedIndex == 0
                && this.comboBox_current_test_period.SelectedIndex == 1
                && this.comboBox_current_test_interval1.SelectedIndex == 0
                && this.comboBox_current_test_period1.SelectedIndex == 1) {
                this.button_best_value.Enabled = false;
            } else {
                this.button_best_value.Enabled = true;
            }

            // Index 1 is the best-value period; any other period turns yellow.
            if (this.comboBox_current_test_period.SelectedIndex != 1) {
                this.comboBox_current_test_period.BackColor = Color.Yellow;
                this.label_200.BackColor = Color.Yellow;
            } else {
                this.comboBox_current_test_period.BackColor = Color.White;
                this.label_200.BackColor = Color.White;
            }

            // Red takes priority over yellow. Period 0 with interval 6 gives red, period 0 with
            // interval 3 gives yellow, and interval 0 gives white whatever the period is.
            if (this.comboBox_current_test_period.SelectedIndex == 0 && this.comboBox_current_test_interval.SelectedIndex > 5) {
                this.comboBox_current_test_interval.BackColor = Color.Red;
                this.label_1.BackColor = Color.Red;
            } else if (this.comboBox_current_test_interval.SelectedIndex != 0) {
                this.comboBox_current_test_interval.BackColor = Color.Yellow;
                this.label_1.BackColor = Color.Yellow;
            } else {
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
            }

            // Written last, after the colour logic, so the attribute always matches the final
            // selection.
            this.m_currdoubleESAttributes.Current_test_period = this.comboBox_current_test_period.SelectedIndex;
        }

        /// <summary>
        /// Handles the first interval box. It must also re-run the red check because the red rule
        /// depends on both boxes of the pair.
        /// </summary>
        private void comboBox_current_test_interval_SelectedIndexChanged(object sender, EventArgs e) {
            change++;
            // The colour set here is replaced by the if-chain further down, so only the Enabled
            // change from this branch lasts.
            if (this.comboBox_current_test_interval.SelectedIndex == 0) {
                this.comboBox_current_test_period.Enabled = false;
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
            } else {
                this.comboBox_current_test_period.Enabled = true;
                this.comboBox_current_test_interval.BackColor = Color.Yellow;
                this.label_1.BackColor = Color.Yellow;
            }

            // Repeated in every combo handler because any of the four boxes can change whether the
            // preset already applies.
            if (this.comboBox_current_test_interval.SelectedIndex == 0
                && this.comboBox_current_test_period.SelectedIndex == 1
                && this.comboBox_current_test_interval1.SelectedIndex == 0
                && this.comboBox_current_test_period1.SelectedIndex == 1) {
                this.button_best_value.Enabled = false;
            } else {
                this.button_best_value.Enabled = true;
            }

            if (this.comboBox_current_test_period.SelectedIndex == 0 && this.comboBox_current_test_interval.SelectedIndex > 5) {
                this.comboBox_current_test_interval.BackColor = Color.Red;
                this.label_1.BackColor = Color.Red;
            } else if (this.comboBox_current_test_interval.SelectedIndex != 0) {
                this.comboBox_current_test_interval.BackColor = Color.Yellow;
                this.label_1.BackColor = Color.Yellow;
            } else {
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
            }

            this.m_currdoubleESAttributes.Current_test_interval = this.comboBox_current_test_interval.SelectedIndex;
        }

        /// <summary>
        /// Mirrors the first period handler for the second set, which uses label_200ms and
        /// label_1ms rather than label_200 and label_1.
        /// </summary>
        private void comboBox_current_test_period1_SelectedIndexChanged(object sender, EventArgs e) {
            change++;
            if (this.comboBox_current_test_interval.SelectedIndex == 0
                && this.comboBox_current_test_period.SelectedIndex == 1
                && this.comboBox_current_test_interval1.SelectedIndex == 0
                && this.comboBox_current_test_period1.SelectedIndex == 1) {
                this.button_best_value.Enabled = false;
            } else {
                this.button_best_value.Enabled = true;
            }

            // Same rule as the first set: yellow for any period other than index 1.
            if (this.comboBox_current_test_period1.SelectedIndex != 1) {
                this.comboBox_current_test_period1.BackColor = Color.Yellow;
                this.label_200ms.BackColor = Color.Yellow;
            } else {
                this.comboBox_current_test_period1.BackColor = Color.White;
                this.label_200ms.BackColor = Color.White;
            }

            // Red when period index is 0 and interval index is above 5, yellow for any other
            // nonzero interval, white at interval 0.
            if (this.comboBox_current_test_period1.SelectedIndex == 0 && this.comboBox_current_test_interval1.SelectedIndex > 5) {
                this.comboBox_current_test_interval1.BackColor = Color.Red;
                this.label_1ms.BackColor = Color.Red;
            } else if (this.comboBox_current_test_interval1.SelectedIndex != 0) {
                this.comboBox_current_test_interval1.BackColor = Color.Yellow;
                this.label_1ms.BackColor = Color.Yellow;
            } else {
                this.comboBox_current_test_interval1.BackColor = Color.White;
                this.label_1ms.BackColor = Color.White;
            }
            this.m_currdoubleESAttributes.Current_test_period1 = this.comboBox_current_test_period1.SelectedIndex;
        }

        /// <summary>
        /// Mirrors the first interval handler for the second set: it enables or disables period1
        /// and recolours interval1 and label_1ms.
        /// </summary>
        private void comboBox_current_test_interval1_SelectedIndexChanged(object sender, EventArgs e) {
            change++;
            if (this.comboBox_current_test_interval1.SelectedIndex == 0) {
                this.comboBox_current_test_period1.Enabled = false;
                this.comboBox_current_test_interval1.BackColor = Color.White;
                this.label_1ms.BackColor = Color.White;
            } else {
                this.comboBox_current_test_period1.Enabled = true;
                this.comboBox_current_test_interval1.BackColor = Color.Yellow;
                this.label_1ms.BackColor = Color.Yellow;
            }

            if (this.comboBox_current_test_interval.SelectedIndex == 0
                && this.comboBox_current_test_period.SelectedIndex == 1
                && this.comboBox_current_test_interval1.SelectedIndex == 0
                && this.comboBox_current_test_period1.SelectedIndex == 1) {
                this.button_best_value.Enabled = false;
            } else {
                this.button_best_value.Enabled = true;
            }

            // This chain sets the final colour for interval1 and label_1ms.
            if (this.comboBox_current_test_period1.SelectedIndex == 0 && this.comboBox_current_test_interval1.SelectedIndex > 5) {
                this.comboBox_current_test_interval1.BackColor = Color.Red;
                this.label_1ms.BackColor = Color.Red;
            } else if (this.comboBox_current_test_interval1.SelectedIndex != 0) {
                this.comboBox_current_test_interval1.BackColor = Color.Yellow;
                this.label_1ms.BackColor = Color.Yellow;
            } else {
                this.comboBox_current_test_interval1.BackColor = Color.White;
                this.label_1ms.BackColor = Color.White;
            }

            this.m_currdoubleESAttributes.Current_test_interval1 = this.comboBox_current_test_interval1.SelectedIndex;
        }

        /// <summary>
        /// Applies the best-value preset. Each SelectedIndex assignment below that differs from the
        /// current value raises its handler, which increments `change`, writes the attribute and
        /// recalculates colours and the button state.
        /// </summary>
        private void button_best_value_Click(object sender, EventArgs e) {
            if (this.button_best_value.Enabled) {
                // The period is set before its interval. While the interval is still nonzero, the
                // period handler may leave it yellow until the next assignment clears it. The
                // explicit White settings after each assignment cover the final state in any case.
                this.comboBox_current_test_period.SelectedIndex = 1;
                this.comboBox_current_test_period.BackColor = Color.White;
                this.comboBox_current_test_interval.SelectedIndex = 0;
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.comboBox_current_test_period1.SelectedIndex = 1;
                this.comboBox_current_test_period1.BackColor = Color.White;
                this.comboBox_current_test_interval1.SelectedIndex = 0;
                this.comboBox_current_test_interval1.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
                this.label_200.BackColor = Color.White;
                this.label_1ms.BackColor = Color.White;
                this.label_200ms.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Loads an attributes object into the form. The assignments fire the change handlers, so
        /// `change` ends up counting how many controls actually moved from their previous values.
        /// </summary>
        public void SetdoubleES(DoubleESAttributes dESattri) {
            // Stored first because the control assignments below raise handlers that write into
            // this field.
            this.m_currdoubleESAttributes = dESattri;
            // Test_output values other than 0 or 1 leave the checkbox as it was, which is checked
            // by default from the designer.
            if (dESattri.Test_output == 1) {
                this.checkBox_test_output.Checked = true;
            } else if (dESattri.Test_output == 0) {
                this.checkBox_test_output.Checked = false;
            }
            // Indices are used as stored. A value outside a box's item range is rejected by the
            // ComboBox and throws.
            this.comboBox_test_output.SelectedIndex = dESattri.Test_output_value;
            this.comboBox_current_test_period.SelectedIndex = dESattri.Current_test_period;
            this.comboBox_current_test_interval.SelectedIndex = dESattri.Current_test_interval;
            this.comboBox_current_test_period1.SelectedIndex = dESattri.Current_test_period1;
            this.comboBox_current_test_interval1.SelectedIndex = dESattri.Current_test_interval1;
        }

        /// <summary>
        /// Only a Cancel result is checked here; an OK result closes without a prompt.
        /// </summary>
        private void doubleES_Closing(Object sender, FormClosingEventArgs e) {
            if (DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                // Prompts only when the counter differs from the object's Change value. A matching
                // count is treated as no edits, even if edits that cancel each other out were
                // made.
                if (change != m_currdoubleESAttributes.Change) {
                    // Answering No sets e.Cancel, which keeps the dialog open so the user can
                    // continue editing.
                    if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
