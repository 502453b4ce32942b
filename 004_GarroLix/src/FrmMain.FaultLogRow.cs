/*
 * Builds one fault-log grid row from a fault's type, history flag, count, error code and sub code,
 * and resets the fault detail labels. BuildSingleLogRow adds its cells in a fixed order, so any
 * grid that takes the row must have its columns in that same order. It reads the CPU model number
 * and the error dictionary held on the form. CleardgvInfo is separate from row building and only
 * blanks the detail labels.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;

using DalvaZa;
using UIControls;
using DORROVAN;
using PrideTro;
using StateShowGP;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns a nine-cell row that is not yet attached to a grid: fault icon, current/history
        /// icon, group, time, ID, sub code, description, work hours and error code. The group and
        /// work hours cells are always "-".
        /// </summary>
        DataGridViewRow BuildSingleLogRow(string type, bool isHistory, int icount, int errcode, string tolSubCode)
        {
            DataGridViewRow tmpRow = new DataGridViewRow();

            DataGridViewImageCell ImageFaultType = new DataGridViewImageCell();
            // Only an exact match with the unrecoverable resource string gets the unrecoverable
            // icon; any other type, null included, gets the recoverable icon.
            if (type == Properties.Resources.unrecoverable)
            {
                ImageFaultType.Value = Properties.Resources.warning_unrecoverable;
            }
            else
            {
                ImageFaultType.Value = Properties.Resources.warning_recoverable;
            }
            tmpRow.Cells.Add(ImageFaultType);


            DataGridViewImageCell ImageIsHistory = new DataGridViewImageCell();
            if (!isHistory)
            {
                ImageIsHistory.Value = Properties.Resources.errorlog_current;

                //after language changed, the value of content of cell will change, 
                //but its tag attribute still hold language at time language changed.
                //when language changed, and change language back, image become language we changed. in this case, we hope keep original language.
                ImageIsHistory.Tag = Properties.Resources.currentLog;
            }
            else
            {
                ImageIsHistory.Value = Properties.Resources.errorlog_history;
                ImageIsHistory.Tag = Properties.Resources.historyLog;
            }
            tmpRow.Cells.Add(ImageIsHistory);


            DataGridViewTextBoxCell cell0_Group = new DataGridViewTextBoxCell();
            cell0_Group.Value = "-";
            tmpRow.Cells.Add(cell0_Group);


            DataGridViewTextBoxCell cell0_Time = new DataGridViewTextBoxCell();
            // Holds the local time when the row is built, not a time passed in, formatted with the
            // current culture.
            cell0_Time.Value = System.DateTime.Now.ToString();
            tmpRow.Cells.Add(cell0_Time);


            DataGridViewTextBoxCell cell0_ID = new DataGridViewTextBoxCell();

            // On models whose number contains "MC12" the ID is shifted down by one and never goes
            // below zero: icount 0 or 1 gives "0", and 5 gives "4". Other models show icount
            // unchanged.
            if(cpuConfig.SystemInfoForQuery.ModelNumber.Contains("MC12"))
            {
                if(icount==0 || icount==1)
                {
                    cell0_ID.Value = ((int)(0)).ToString();
                }
                else
                {
                    cell0_ID.Value = ((int)(icount-1)).ToString();
                }

            }
            else
            {
                cell0_ID.Value = ((int)icount).ToString();
            }

            tmpRow.Cells.Add(cell0_ID);


            DataGridViewTextBoxCell cell0_AdvanceCode = new DataGridViewTextBoxCell();
            cell0_AdvanceCode.Value = tolSubCode;
            tmpRow.Cells.Add(cell0_AdvanceCode);


            DataGridViewTextBoxCell cell0_Output = new DataGridViewTextBoxCell();
            // Codes missing from the dictionary get a single space as their description, so no
            // lookup exception is raised.
            if (m_errorDict.ContainsKey(errcode))
            {
                // Shows only the first entry of the dictionary value for this code.
                cell0_Output.Value = m_errorDict[(int)errcode][0];
            }
            else
            {
                cell0_Output.Value = " ";
            }
            tmpRow.Cells.Add(cell0_Output);


            DataGridViewTextBoxCell cell0_WrkHours = new DataGridViewTextBoxCell();
            cell0_WrkHours.Value = "-";
            tmpRow.Cells.Add(cell0_WrkHours);


            DataGridViewTextBoxCell cell0_ErrorCode = new DataGridViewTextBoxCell();
            cell0_ErrorCode.Value = ((int)errcode).ToString();
            tmpRow.Cells.Add(cell0_ErrorCode);

            return tmpRow;
        }
        #region  清空Info页
        /// <summary>
        /// Blanks every fault detail label and sets the toolbar's current group to "-".
        /// </summary>
        public void CleardgvInfo()
        {
            lbl_descptn_fld_val.Text = "";
            lbl_code_fld_val.Text = "";
            lbl_faultType_fld_val.Text = "";
            lbl_timestamp_fld_val.Text = "";
            lbl_localTime_fld_val.Text = "";
            lbl_srcMdl_fld_val.Text = "";
            lbl_workHours_fld_val.Text = "";
            lbl_group_fld_val.Text = "";
            toolStripLabel_currGroupVal.Text = "-";
        }
        #endregion
    }
}
