/*
 * Edits an input count from 2 to 8 and a column of generated check boxes, one per input. Each
 * change of the count removes the old boxes, builds new ones with ticks restored from Cb_check,
 * and rewrites the public input array as 1 for ticked and 0 for unticked. The caller first passes
 * the attributes object to Setand(AndAttributes) and can then pass a tick list to
 * Setand(List<int>). Every edit raises the change counter, and and_Closing compares that counter
 * with the attributes' Change value before it lets a cancel go through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;

namespace DalvaZa
{
    public partial class And : Form
    {
        public And()
        {
            InitializeComponent();
            // Sizes input from the designer's starting count so it has one slot per input before
            // any handler runs; with the designer value of 2 it holds two zeros.
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero))];
        }


        private void and_Load(object sender, EventArgs e)
        {
            // While the graph runs or simulates, the whole panel is disabled, including both
            // buttons, so the dialog can only be viewed.
            if ((BGGraph.s_mode == GraphMode.MODE_RUN) || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }


        private void numericUpDown_input_number_ValueChanged(object sender, EventArgs e)
        {

            // Every count change, including one made through Setand, raises the counter that
            // and_Closing checks.
            change = change + 1;
            m_currAndAttributes.Input_number = Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero));

            Console.WriteLine(panel1.Controls.Count);
            // Old boxes are found and removed by name before new ones are made; names up to 11 are
            // checked, which covers the at most 8 boxes the count allows.
            for (int i = 0; i < 11; i++)
            {
                if (this.panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(i + 1))) this.panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(i + 1));

            }

            for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero)); i++)
            {
                CheckBox checkBox_input = new CheckBox();
                checkBox_input.Name = "checkBox_input" + Convert.ToString(i + 1);
                checkBox_input.Text = Properties.ResourceStringDefinition.input + Convert.ToString(i + 1);
                // Boxes stack at x 249 and 36 pixels apart, so input 1 sits at y 36 and input 8 at
                // y 288.
                checkBox_input.Location = new Point(249, 36 * (i + 1));
                checkBox_input.Visible = true;
                checkBox_input.AutoSize = true;
                checkBox_input.CheckedChanged += new EventHandler(checkBox_CheckedChanged);

                // The handler is attached before Checked is set, so restoring a tick raises
                // checkBox_CheckedChanged and adds to change, while the new box is not yet in the
                // panel.
                if (Cb_check[i] == 1)
                {
                    checkBox_input.Checked = true;
                }
                else
                {
                    checkBox_input.Checked = false;
                }


                this.panel1.Controls.Add(checkBox_input);

            }

            // Reallocating to the new count drops stale slots, so going from 5 inputs to 3 leaves
            // three entries.
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero))];

            foreach (Control c in this.panel1.Controls)
            {
                for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero)); i++)
                {
                    // The cast runs only after a name matches, so labels, buttons and the numeric
                    // box fall through, and break stops at the first matching index.
                    if (c.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)c).Checked)
                    {

                        input[i] = 1;
                        break;

                    }
                    else if (c.Name == "checkBox_input" + Convert.ToString(i + 1) && !((CheckBox)c).Checked)
                    {
                        input[i] = 0;
                        break;
                    }
                }
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            // Rebuilds both input and Cb_check from the boxes currently in the panel whenever any
            // tick changes.
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero))];
            foreach (Control c in this.panel1.Controls)
            {
                for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero)); i++)
                {
                    if (c.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)c).Checked)
                    {

                        input[i] = 1;
                        Cb_check[i] = 1;
                        break;

                    }
                    else if (c.Name == "checkBox_input" + Convert.ToString(i + 1) && !((CheckBox)c).Checked)
                    {
                        input[i] = 0;
                        Cb_check[i] = 0;
                        break;
                    }
                }
            }
            if (numericUpDown_input_number.Value < 8)
            {
                // Slots past the count are cleared, so with a count of 3 the loop zeroes
                // Cb_check[7] down to Cb_check[3], and inputs added later start unticked.
                for (int i = 7; i > numericUpDown_input_number.Value - 1; i--)
                {
                    Cb_check[i] = 0;
                }
            }



        }
        public void Setand(AndAttributes andattri)
        {
            m_currAndAttributes = andattri;

            // ValueChanged fires only if this differs from the shown count, so a stored 2 builds
            // no boxes here; a value outside 2 to 8 makes NumericUpDown throw.
            numericUpDown_input_number.Value = andattri.Input_number;

        }

        public void Setand(List<int> a)
        {
            // Only names 1 to 8 are removed, and passes after the first find nothing left to
            // remove.
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (this.panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1))) this.panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1));
                }

            }
            // Boxes are built unticked here; entry i of a then drives box i+1, where 1 ticks it
            // and any other value leaves it unticked, and entries past the box count match
            // nothing.
            for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero)); i++)
            {
                CheckBox checkBox_input = new CheckBox();
                checkBox_input.Name = "checkBox_input" + Convert.ToString(i + 1);
                checkBox_input.Text = Properties.ResourceStringDefinition.input + Convert.ToString(i + 1);
                checkBox_input.Location = new Point(249, 36 * (i + 1));
                checkBox_input.Visible = true;
                checkBox_input.AutoSize = true;
                checkBox_input.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                this.panel1.Controls.Add(checkBox_input);
            }
            // The boxes are already in the panel, so each tick raises checkBox_CheckedChanged,
            // which copies the list into input and Cb_check and adds to change.
            foreach (Control c in this.panel1.Controls)
            {
                for (int i = 0; i < a.Count; i++)
                {
                    if (c.Name == "checkBox_input" + Convert.ToString(i + 1) && a[i] == 1)
                    {
                        ((CheckBox)c).Checked = true;
                        break;

                    }
                    else if (c.Name == "checkBox_input" + Convert.ToString(i + 1) && a[i] == 0)
                    {
                        ((CheckBox)c).Checked = false;
                        break;
                    }
                }
            }
        }

        private void and_Closing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel result whose counter differs from the attributes' Change prompts;
            // answering No keeps the dialog open.
            if (DialogResult == DialogResult.Cancel && change != m_currAndAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
