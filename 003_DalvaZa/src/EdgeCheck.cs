/*
 * A modal dialog that edits the edge type of an EdgeCheckAttributes object. SetEDM stores the
 * object and selects the matching list entry, and the selection handler writes the index back and
 * increments change. Closing with Cancel asks for confirmation when change differs from the
 * object's Change value.
 */
using DORROVAN;
using System;
using System.Windows.Forms;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class EdgeCheck : Form
    {
        #region Variables
        public int change = 0;

        public EdgeCheckAttributes m_currEdgeCheckAttributes;
        #endregion

        /// <summary>
        /// Edge check properties.
        /// </summary>
        public EdgeCheck()
        {
            InitializeComponent();
        }

        public void SetEDM(EdgeCheckAttributes edgeattri)
        {
            m_currEdgeCheckAttributes = edgeattri;
            // EdgeType is used directly as an index into the three-item list, so it must be -1, 0,
            // 1 or 2. Setting it raises the selection handler whenever the index differs.
            this.edgeCheck_Cmb.SelectedIndex = m_currEdgeCheckAttributes.EdgeType;
        }

        private void edgeCheck_Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currEdgeCheckAttributes.EdgeType = this.edgeCheck_Cmb.SelectedIndex;
        }

        private void EdgeCheck_clos(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Cancel == this.DialogResult)
            {
                if (this.change != m_currEdgeCheckAttributes.Change)
                {
                    if (DialogResult.No == MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void EdgeCheck_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                // The buttons are inside panel1 too, so in these modes nothing on the dialog can
                // be edited.
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }
    }
}
