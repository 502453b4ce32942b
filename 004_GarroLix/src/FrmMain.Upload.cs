/*
 * Reads a configuration back from a connected device and moves project state to and from
 * serialization. DoReadCfg first stops monitoring and querying, then calls DoReadCfgProcess. That
 * method starts bgWorker_config and blocks on a modal progress dialog while DoReadFromDev polls
 * flags for the device reply. The flag _bCfgReadSucc carries the outcome back to DoReadCfg.
 * PrepareForSerialize copies the static LogicGraphic counters into m_prjctCnfg, and BindData
 * copies them back and rebuilds the hardware view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;
using DalvaZa;
using Newtonsoft.Json;
using StateShowGP;
using UIControls;

namespace GarroLix
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Volatile because DoReadFromDev clears it on the worker thread while DoReadCfg sets it on
		/// the UI thread.
		/// </summary>
		private volatile bool heartingFlag = false;

		private bool hScrollBar1Visible = false;

		public void DoReadCfg()
		{
			if (!this.CheckUserOptionBeforeReadCfg())
			{
				return;
			}
			// Because && binds tighter than ||, mode 0 passes whatever the baud rate is, and mode
			// 1 needs at least 230400. Any other mode does nothing.
			if (this.m_bandrate >= 230400 && this.cpuConfig.ConnectMode == 1 || this.cpuConfig.ConnectMode == 0)
			{
				if (this.cpuConfig.ConnectMode == 0)
				{
					// In mode 0 a running online monitor is stopped first, in the way that matches
					// the current monitor mode, and then the state query is stopped.
					if (this._cts_onlineMonitor != null && !this._cts_onlineMonitor.IsCancellationRequested)
					{
						if (BGGraph.s_bOnlineMonitorMode)
						{
							this.QuitForcedSim(false);
						}
						else
						{
							this.DoStopAppFromInner(false, false);
						}
						Thread.Sleep(20);
					}
					if (this._cts_stateQuery != null && !this._cts_stateQuery.IsCancellationRequested)
					{
						this.StopStateQueryThread(true);
					}
				}
				else if (this.cpuConfig.ConnectMode == 1 && this._cts_stateQuery != null && !this._cts_stateQuery.IsCancellationRequested)
				{
					this.StopStateQueryThread(true);
				}
				// The flag is cleared before the read so that only a successful DoReadFromDev pass
				// can set it. DoReadCfgProcess returns only after its modal dialog closes.
				this._bCfgReadSucc = false;
				this.DoReadCfgProcess();
				if (this._bCfgReadSucc)
				{
					// Projects whose file version number is below 34 get the compatibility step
					// before the result is used.
					if (this.m_prjctCnfg.ProjectVersionHlpr.FileVersionNumber < 34)
					{
						this.DoCompatibleForABISCEncdr();
					}
					// In mode 1 the read ends here with a success message. The live state view is
					// refreshed only when its tab is showing.
					if (this.cpuConfig.ConnectMode == 1)
					{
						if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
						{
							this.DoRealTimeStateQuery();
							Thread.Sleep(100);
						}
						else if (!this.heartingFlag)
						{
							this.heartingFlag = true;
						}
						MessageBox.Show(Properties.Resources.RConfigutarionSucces + "!");
						return;
					}
					// In mode 0 the app is started after the read. The loop then pumps UI messages
					// for up to 500 ms, stopping early once _commandModeOnlineThread reaches 2.
					this._bCfgReadSucc = false;
					this.DoRunAPP(true, true);
					DateTime value = DateTime.Now.AddMilliseconds(500.0);
					while (DateTime.Now < value && this._commandModeOnlineThread != 2)
					{
						Application.DoEvents();
					}
					if (!this.m_bConsistencyPhysWithCfg || this._commandModeOnlineThread == 2)
					{
						if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
						{
							this.DoRealTimeStateQuery();
							Thread.Sleep(100);
						}
					}
					// Any value other than 2 after the wait is logged as a failure of the online
					// monitoring start.
					if (this._commandModeOnlineThread != 2)
					{
						ErrorLog.Log("在线监控任务启动失败");
						return;
					}
				}
			}
			else if (this.m_bandrate < 230400 && this.cpuConfig.ConnectMode == 1)
			{
				MessageBox.Show(Properties.Resources.cuBaudRate + this.m_bandrate.ToString() + Properties.Resources.cuBandLess);
				return;
			}
		}

		/// <summary>
		/// Returns true for No, or for Yes when DoSave succeeds. Cancel, or a failed save, returns
		/// false and stops the read.
		/// </summary>
		public bool CheckUserOptionBeforeReadCfg()
		{
			bool result = false;
			if (this.IsProjectNeedToSave())
			{
				DialogResult dialogResult = MessageBox.Show(Properties.Resources.fileNoSave, Properties.Resources.saveHint, MessageBoxButtons.YesNoCancel);
				if (dialogResult == DialogResult.Yes)
				{
					if (this.DoSave(false))
					{
						result = true;
					}
				}
				else if (dialogResult != DialogResult.Cancel)
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Leaves simulation mode before reading. Operation type 1 tells the progress form which
		/// operation is running. The worker is started only when it is not already busy.
		/// </summary>
		public void DoReadCfgProcess()
		{
			if (BGGraph.s_bSimulationMode)
			{
				this.ExitSimulationMode();
			}
			this.m_currOperationType = 1;
			if (this.bgWorker_config != null && !this.bgWorker_config.IsBusy)
			{
				this.bgWorker_config.RunWorkerAsync();
			}
			if (this.m_frmProgress == null)
			{
				this.m_frmProgress = new FrmProgress();
			}
			this.m_frmProgress.SetVariables(this.m_currOperationType, base.Location, base.Width, base.Height);
			this.m_frmProgress.ShowDialog();
		}

		/// <summary>
		/// The read waits until other code sets m_bEnd_oneTask or a nonzero m_nErrorCode_oneTask,
		/// or until 120000 ms (two minutes) pass. Cancellation is checked before the read and again
		/// on every poll.
		/// </summary>
		public void DoReadFromDev(DoWorkEventArgs e)
		{
			this.m_bConsistencyPhysWithCfg = false;
			if (this.bgWorker_config.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			// The list view edit runs through Invoke on the UI thread. It removes the second
			// sub-item from each of the first two rows, and only when at least two rows exist.
			this.myDelegateWithoutParameter = delegate()
			{
				if (this.listView_innerquery.Items.Count >= 2)
				{
					if (this.listView_innerquery.Items[0].SubItems.Count > 1)
					{
						this.listView_innerquery.Items[0].SubItems.Remove(this.listView_innerquery.Items[0].SubItems[1]);
					}
					if (this.listView_innerquery.Items[1].SubItems.Count > 1)
					{
						this.listView_innerquery.Items[1].SubItems.Remove(this.listView_innerquery.Items[1].SubItems[1]);
					}
				}
				this.InitToolBarButtons(-1);
			};
			base.Invoke(this.myDelegateWithoutParameter);
			this.bgWorker_config.ReportProgress(5);
			this.heartingFlag = false;
			this.m_bEnd_oneTask = false;
			this.commandMode = 4;
			// A fresh CfgStream receives the incoming data. Serial number 13 is set before
			// ReadSystemInfo starts the request.
			this.cpuConfig.CfgStream = new MemoryStream();
			this.cpuConfig.MasterCmdSerialNumber = 13;
			this.cpuConfig.ReadSystemInfo(true);
			this.bgWorker_config.ReportProgress(10);
			DateTime value = DateTime.Now.AddMilliseconds(120000.0);
			while (DateTime.Now < value && !this.m_bEnd_oneTask && this.m_nErrorCode_oneTask == 0)
			{
				if (this.bgWorker_config.CancellationPending)
				{
					e.Cancel = true;
					this.m_bEnd_oneTask = false;
					this.m_nErrorCode_oneTask = 0;
					MessageBox.Show(Properties.Resources.RConfigTerminal + "!");
					return;
				}
				Thread.Sleep(1);   // worker thread: under Mono DoEvents here takes X events the UI thread waits for
			}
			this.bgWorker_config.ReportProgress(100);
			bool flag = false;
			// A timeout with no error code also takes this path: the code is 0, so it falls to the
			// generic failure message. Only codes 5005 and 5006 let the user choose to continue.
			if (!this.m_bEnd_oneTask || this.m_nErrorCode_oneTask > 0)
			{
				if (this.m_nErrorCode_oneTask == 5005 || this.m_nErrorCode_oneTask == 5006)
				{
					if (MessageBox.Show(Properties.Resources.exConfigRead, Properties.Resources.configReadTip, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
					{
						flag = true;
					}
					else
					{
						flag = false;
						this.m_bEnd_oneTask = false;
						this.m_nErrorCode_oneTask = 0;
					}
				}
				else
				{
					this.m_bEnd_oneTask = false;
					this.m_nErrorCode_oneTask = 0;
					flag = false;
					MessageBox.Show(Properties.Resources.RConfigutarionFail + "!");
				}
			}
			else
			{
				this.m_bEnd_oneTask = false;
				this.m_nErrorCode_oneTask = 0;
				flag = false;
				// On a clean read flag stays false, so the method returns with _bCfgReadSucc set.
				this._bCfgReadSucc = true;
			}
			if (!flag)
			{
				return;
			}
			// The second phase runs only when the user accepted continuing and
			// MasterCmdSerialNumber, set to 13 above, has since become 3 or 4. It then repeats the
			// same reset, request and poll pattern with serial number 5.
			if (this.cpuConfig.MasterCmdSerialNumber == 3 || this.cpuConfig.MasterCmdSerialNumber == 4)
			{
				this.m_bEnd_oneTask = false;
				this.m_nErrorCode_oneTask = 0;
				this.commandMode = 4;
				this.cpuConfig.CfgStream = new MemoryStream();
				this.heartingFlag = false;
				this.cpuConfig.MasterCmdSerialNumber = 5;
				this.cpuConfig.ReadModuleLinkSnInfoCount();
				value = DateTime.Now.AddMilliseconds(120000.0);
				while (DateTime.Now < value && !this.m_bEnd_oneTask && this.m_nErrorCode_oneTask == 0)
				{
					if (this.bgWorker_config.CancellationPending)
					{
						e.Cancel = true;
						this.m_bEnd_oneTask = false;
						this.m_nErrorCode_oneTask = 0;
						MessageBox.Show(Properties.Resources.RConfigTerminal + "!");
						return;
					}
					Thread.Sleep(1);
				}
				this.bgWorker_config.ReportProgress(100);
				if (!this.m_bEnd_oneTask || this.m_nErrorCode_oneTask > 0)
				{
					this.m_bEnd_oneTask = false;
					this.m_nErrorCode_oneTask = 0;
					flag = false;
					MessageBox.Show(Properties.Resources.RConfigutarionFail + "!");
					return;
				}
				this.m_bEnd_oneTask = false;
				this.m_nErrorCode_oneTask = 0;
				flag = false;
				this._bCfgReadSucc = true;
			}
		}

		/// <summary>
		/// Sets the global file purpose and fills graphics that are still missing from the live
		/// panel and manager. It then snapshots the static counters into the project so they are
		/// written with it. EndSerialize resets the purpose to None afterwards.
		/// </summary>
		public void PrepareForSerialize(FilePurpose eFilePurpose)
		{
			BGCommonDef.s_filePurpose = eFilePurpose;
			if (this.m_prjctCnfg.HardwareGraphic == null)
			{
				this.m_prjctCnfg.HardwareGraphic = this.pnlhc_hwc_center.GetHardWareGraphic();
			}
			if (this.m_prjctCnfg.ActiveLogicGraphicManager == null)
			{
				this.m_prjctCnfg.ActiveLogicGraphicManager = this.m_dalvaZaMngr;
			}
			this.m_prjctCnfg.MPUCountersTmpStorage = LogicGraphic.s_MPUCounters;
			this.m_prjctCnfg.EDMCountersTmpStorage = LogicGraphic.s_lFBCounter_edm;
			this.m_prjctCnfg.ParallelMutingCountersTmpStorage = LogicGraphic.s_lFBCounter_parallerMuting;
			this.m_prjctCnfg.CrossMutingCountersTmpStorage = LogicGraphic.s_lFBCounter_crossMuting;
			this.m_prjctCnfg.MPUCountersNewTmpStorage = LogicGraphic.s_MPUCountersNew;
			// The loop runs over the length of the project's array, while BindData runs over the
			// length of the static array. The two arrays must match in length.
			for (int i = 0; i < this.m_prjctCnfg.EPUCountersArrTmpStorage.Length; i++)
			{
				this.m_prjctCnfg.EPUCountersArrTmpStorage[i] = LogicGraphic.s_EPUCountersArray[i];
			}
			this.m_dalvaZaMngr.PrepareForSerialize_logicGraphics();
			this.PrepareForSerialize_logicEditor();
			this.m_prjctCnfg.LangType = (int)DAHelper.s_languageType;
		}

		public void EndSerialize()
		{
			BGCommonDef.s_filePurpose = FilePurpose.None;
		}

		public bool IsProjectNeedToSave()
		{
			// Three separate edit-time and save-time pairs are checked: hardware, logic and system
			// config. A difference in any one of them means there are unsaved changes.
			return this.pnlhc_hwc_center.GetHardWareGraphic().LastEditTime != this.pnlhc_hwc_center.GetHardWareGraphic().LastSaveTime || LogicGraphic.lastEditTime != LogicGraphic.lastsaveTime || SystemIndependentConfig.lastEditTime != SystemIndependentConfig.lastsaveTime;
		}

		private void ClearCurrentProject()
		{
			this.m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.Reset();
			this.m_prjctFile.FullPath = "";
			this.treeView_Page.Nodes.Clear();
			this.tabmpu.Visible = false;
			this.treeView_MPU_input.Nodes.Clear();
			this.tv_MPU_output.Nodes.Clear();
			this.panelRight_MPU.Visible = false;
			this.tabepu0.Visible = false;
			this.treeView_EPU0_input.Nodes.Clear();
			this.tv_EPU0_output.Nodes.Clear();
			this.panelRight_EPU0.Visible = false;
			this.treeViewdiagmpu.Nodes.Clear();
			this.treeViewdiagepu0.Nodes.Clear();
			// The loop walks backwards because deleting logic tab pages and tab controls can
			// remove items from the collection being indexed.
			for (int i = this.panelCenter.Controls.Count - 1; i >= 0; i--)
			{
				if (this.panelCenter.Controls[i] is TabControl)
				{
					if (this.panelCenter.Controls[i].Name == "tabmpu" || this.panelCenter.Controls[i].Name == "tabepu0")
					{
						TabControl tabControl = this.panelCenter.Controls[i] as TabControl;
						for (int j = tabControl.TabPages.Count - 1; j >= 0; j--)
						{
							this.DeleteControl_LogicTabpage(tabControl, j, true, false, false);
						}
					}
					else
					{
						this.DeleteControl_LogicUnitTabControl(this.panelCenter.Controls[i] as TabControl);
					}
				}
			}
			for (int k = this.tbPg_logicEditor.Controls.Count - 1; k >= 0; k--)
			{
				Control control = this.tbPg_logicEditor.Controls[k];
				// Extra right-hand EPU panels are removed and disposed. panelRight_EPU0 stays,
				// because the lines above only hide it.
				if (control is Panel && control.Name.Contains("panelRight_EPU") && control.Name != "panelRight_EPU0")
				{
					this.tbPg_logicEditor.Controls.Remove(control);
					control.Dispose();
				}
			}
			if (this.listView_error_logicEditor.Items.Count > 0)
			{
				this.listView_error_logicEditor.Items.Clear();
			}
		}

		/// <summary>
		/// Mirror of PrepareForSerialize: the loaded project's manager and counters replace the
		/// static ones before the hardware graphic is bound.
		/// </summary>
		public void BindData()
		{
			this.m_dalvaZaMngr = this.m_prjctCnfg.ActiveLogicGraphicManager;
			LogicGraphic.s_MPUCounters = this.m_prjctCnfg.MPUCountersTmpStorage;
			LogicGraphic.s_lFBCounter_edm = this.m_prjctCnfg.EDMCountersTmpStorage;
			LogicGraphic.s_lFBCounter_parallerMuting = this.m_prjctCnfg.ParallelMutingCountersTmpStorage;
			LogicGraphic.s_lFBCounter_crossMuting = this.m_prjctCnfg.CrossMutingCountersTmpStorage;
			LogicGraphic.s_MPUCountersNew = this.m_prjctCnfg.MPUCountersNewTmpStorage;
			for (int i = 0; i < LogicGraphic.s_EPUCountersArray.Length; i++)
			{
				LogicGraphic.s_EPUCountersArray[i] = this.m_prjctCnfg.EPUCountersArrTmpStorage[i];
			}
			this.pnlhc_hwc_center.SetHardWareGraphic(this.m_prjctCnfg.HardwareGraphic);
			// Adds a 20 px margin to the screen width of the layout. For example, 1000 + 20
			// against an 800 px client gives a scroll maximum of 220. The scroll bar is never
			// hidden here when the layout fits.
			float num = this.pnlhc_hwc_center.PhysicsDistanceToScreenDistance(this.pnlhc_hwc_center.GetHardWareGraphic().TotalWidth) + 20f;
			if (num > (float)this.pnlhc_hwc_center.ClientSize.Width)
			{
				this.hScrollBar1.Visible = true;
				this.hScrollBar1Visible = true;
				this.hScrollBar1.Maximum = (int)(num - (float)this.pnlhc_hwc_center.ClientSize.Width);
			}
			this.pnlhc_hwc_center.Invalidate();
		}

		/// <summary>
		/// DoReadFromDev sets this to 4 before each device read. It is volatile because the worker
		/// thread writes it.
		/// </summary>
		public volatile int commandMode = -1;

		public FrmMain.DelegateWithoutParameter myDelegateWithoutParameter = null;

		private FrmProgress m_frmProgress = null;

		/// <summary>
		/// The default of 2304000 is above the 230400 threshold that mode 1 requires in DoReadCfg.
		/// </summary>
		private int m_bandrate = 2304000;

		private bool m_bConsistencyPhysWithCfg = false;

		private bool m_bConsistencyChecked = false;

		private CancellationTokenSource _cts_onlineMonitor = null;

		private CancellationTokenSource _cts_stateQuery = null;

	}
}
