/*
 * Renames the IO graph names that carry EPU ids when EPU units are swapped, moved or renumbered,
 * and fans editor-wide operations out over every LogicGraphic held in m_logicUnitArray. The
 * renaming methods follow one pattern: each walks the MPU list, the first-EPU list and units 2 and
 * 3, calls ChangeIOGraphNameByTemplateName (or its ENDiag variant) for each relevant template, and
 * invalidates a graphic's DalvaZa view whenever a call reports a change. Where two ids move at
 * once, the order of the renames is chosen so that one rename never feeds the other. The remaining
 * methods either loop over all graphics or look one up by unit index and graphic id and forward
 * the call. When the unit or graphic is missing, they return a fallback value such as -1, false,
 * "UNKNOWN", 0 or "".
 */
using DORROVAN;
using DalvaZa;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static GarroLix.FrmMain;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace GarroLix
{
    public partial class LogicEditGraphicManager : ISerializable
    {
        /// <summary>
        /// Swaps the second and third EPU units. It first rewrites the ids embedded in IO names
        /// while each unit's graphics still sit at their old index, then swaps the two source
        /// lists, renumbers LogicUnitID, and finally swaps the matching EPU counter slots. The
        /// renaming in step 1 must run before the swap in step 2, because the loop over indices 2
        /// and 3 pairs index 2 with the second EPU's old and new ids.
        /// </summary>
        public void ExchangeLogicUnit(int nSndEPUOldTotalId, int nSndEPUNewTotalId, int nThrdEPUOldTotalId, int nThrdEPUNewTotalId)
        {
            // Indices 1, 2 and 3 of m_logicUnitArray are used directly below, so any layout other
            // than exactly four units leaves everything untouched.
            if (m_logicUnitArray.Length != 4)
            {
                return;
            }

            // #1 .Modify the flag in logic unit.
            int lgcUnitArrayBeginFlg = 2;
            // Collects whether any diagnostic-input rename changed this MPU graphic, so the view
            // is redrawn.
            bool bFlag = false;
            foreach (LogicGraphic spuMainLgcGrtph in MPUDalvaZaList)  //Mpu
            {
                // A temporary id lets two ids trade places without merging. For example, with
                // second 3→4 and third 4→3, a direct 3→4 followed by 4→3 would turn both into 3.
                // Going through 100 (3→100, 4→3, 100→4) keeps them apart. For this to work, 100
                // must not already be in use as a real EPU id.
                int tmpTotalEpuId = 100;
                spuMainLgcGrtph.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nSndEPUOldTotalId.ToString(), tmpTotalEpuId.ToString());
                spuMainLgcGrtph.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString());
                // Only the last of the three exchangeRslt renames is captured. Whenever the first
                // rename matched, the final 100→new rename also matches, so that case is still
                // detected.
                bool bGeted = spuMainLgcGrtph.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, tmpTotalEpuId.ToString(), nSndEPUNewTotalId.ToString());

                bFlag = spuMainLgcGrtph.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nSndEPUOldTotalId.ToString(), tmpTotalEpuId.ToString());
                bFlag |= spuMainLgcGrtph.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString());
                bFlag |= spuMainLgcGrtph.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, tmpTotalEpuId.ToString(), nSndEPUNewTotalId.ToString());

                // Invalidate asks the view to repaint, so renamed IO blocks show their new text.
                if (bFlag || bGeted)
                {
                    (spuMainLgcGrtph.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            // The first EPU's graphics hold the other EPUs' ids under the encLowercase template,
            // so they get the same three-step swap through the temporary id.
            foreach (LogicGraphic fstEPULgcGrtph in FstEPUDalvaZaList)//fstEpu
            {
                int tmpTotalEpuId = 100;
                fstEPULgcGrtph.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nSndEPUOldTotalId.ToString(), tmpTotalEpuId.ToString());
                fstEPULgcGrtph.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString());
                bool bGeted = fstEPULgcGrtph.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, tmpTotalEpuId.ToString(), nSndEPUNewTotalId.ToString());
                if (bGeted | bFlag)
                {
                    (fstEPULgcGrtph.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            // Index 2 is paired with the second EPU's ids and index 3 with the third's. Each unit
            // only relabels its own id, so no temporary id is needed here.
            for (int i = lgcUnitArrayBeginFlg; i < m_logicUnitArray.Length; i++)
            {
                string sOldEpuId, sNewEpuId;
                if (i == lgcUnitArrayBeginFlg)
                {
                    sOldEpuId = nSndEPUOldTotalId.ToString();
                    sNewEpuId = nSndEPUNewTotalId.ToString();
                }
                else
                {
                    sOldEpuId = nThrdEPUOldTotalId.ToString();
                    sNewEpuId = nThrdEPUNewTotalId.ToString();
                }

                foreach (LogicGraphic item in m_logicUnitArray[i])
                {
                    // The non-short-circuit | makes all three template renames run even after the
                    // first one reports a change.
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, sOldEpuId, sNewEpuId)
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, sOldEpuId, sNewEpuId)
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.diagnosticoutput, sOldEpuId, sNewEpuId))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }

            // #2. Exchange the source data.
            List<LogicGraphic> listTmp = SndEPUDalvaZaList;
            // Swaps the list references held by the two properties. The graphic objects themselves
            // are not copied.
            SndEPUDalvaZaList = ThrdEPUDalvaZaList;
            ThrdEPUDalvaZaList = listTmp;

            // #3. Change the logic unit id.
            for (int i = lgcUnitArrayBeginFlg; i < m_logicUnitArray.Length; i++)
            {
                foreach (LogicGraphic item in m_logicUnitArray[i])
                {
                    // Restamps each graphic with the index of the unit slot it now sits in.
                    item.LogicUnitID = i;
                }
            }

            // #4. Exchange EPU counters.
            EPUCounters epuCntersTmp = LogicGraphic.s_EPUCountersArray[lgcUnitArrayBeginFlg - 1];
            // lgcUnitArrayBeginFlg - 1 is 1, so counter slots 1 and 2 trade places alongside the
            // unit lists.
            LogicGraphic.s_EPUCountersArray[lgcUnitArrayBeginFlg - 1] = LogicGraphic.s_EPUCountersArray[2];
            LogicGraphic.s_EPUCountersArray[2] = epuCntersTmp;
        }

        /// <summary>
        /// Moves the only remaining EPU unit into slot nTarLgcUnitId and leaves the other slot as a
        /// fresh empty list. It then relabels one id from nEPUOldTotalId to nEPUNewTotalId in the
        /// MPU, the first EPU and the moved unit. Only one id changes, so a single direct rename
        /// per template is enough.
        /// </summary>
        public void MoveOneLogicUnitSimple(int nTarLgcUnitId, int nEPUOldTotalId, int nEPUNewTotalId)
        {
            List<LogicGraphic> tarLogicUnit = null;

            int nTarLgcUnitIdActual = -1;
            // Target 2: the third unit's list becomes the second, and the third gets a new empty
            // list.
            if (nTarLgcUnitId == 2)
            {
                SndEPUDalvaZaList = ThrdEPUDalvaZaList;
                ThrdEPUDalvaZaList = new List<LogicGraphic>();
                tarLogicUnit = SndEPUDalvaZaList;
                nTarLgcUnitIdActual = 2;
            }
            else if (nTarLgcUnitId == 3)
            {
                // Target 3 mirrors target 2: the second unit's list moves up to the third slot,
                // and the second is emptied.
                ThrdEPUDalvaZaList = SndEPUDalvaZaList;
                SndEPUDalvaZaList = new List<LogicGraphic>();
                tarLogicUnit = ThrdEPUDalvaZaList;
                nTarLgcUnitIdActual = 3;
            }
            // For any target other than 2 or 3, tarLogicUnit stays null and the method changes
            // nothing.
            if (tarLogicUnit != null)
            {
                foreach (LogicGraphic item in tarLogicUnit)
                {
                    // The moved graphics are restamped with their new slot index before their
                    // names are rewritten.
                    item.LogicUnitID = nTarLgcUnitIdActual;
                }

                // MPU graphics carry EPU ids in exchangeRslt names and in diagnostic inputs, the
                // latter renamed through the ENDiag variant.
                foreach (LogicGraphic item in MPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nEPUOldTotalId.ToString(), nEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nEPUOldTotalId.ToString(), nEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
                foreach (LogicGraphic item in FstEPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nEPUOldTotalId.ToString(), nEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
                // The moved unit rewrites its own id in all three templates that can embed it.
                foreach (LogicGraphic item in tarLogicUnit)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nEPUOldTotalId.ToString(), nEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nEPUOldTotalId.ToString(), nEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.diagnosticoutput, nEPUOldTotalId.ToString(), nEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Shifts both the second and third EPU ids up by one (nOperationType 0) or down by one
        /// (nOperationType 1), rewriting them in the MPU, the first EPU and units 2 and 3. The two
        /// renames are ordered so that the id being vacated is always renamed before another id
        /// moves into it.
        /// </summary>
        public void ChangeTwoEPUFlag_increase1_decrease1(int nOperationType, int nSndEPUOldTotalId, int nThrdEPUOldTotalId)
        {
            // Units 1 to 3 are indexed below, so only the four-unit layout is handled.
            if (m_logicUnitArray.Length != 4)
            {
                return;
            }

            #region  nOperationType 0增加一个EPU，1减少一个EPU
            int lgcUnitArrayBeginFlg = 2;
            int newSndEPUTotalId;
            int newThrdEPUTotalId;
            // When increasing, the third id is renamed before the second. With second 2→3 and
            // third 3→4, renaming the second first would produce 3, and the third rename would
            // then also catch it and make both 4. This ordering assumes the third id is the larger
            // one.
            if (nOperationType == 0)
            {
                newSndEPUTotalId = nSndEPUOldTotalId + 1;
                newThrdEPUTotalId = nThrdEPUOldTotalId + 1;
                foreach (LogicGraphic item in MPUDalvaZaList)  //spu
                {
                    // The | operators evaluate left to right, so the listed order of renames is
                    // the order in which they happen.
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nThrdEPUOldTotalId.ToString(), newThrdEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nSndEPUOldTotalId.ToString(), newSndEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nThrdEPUOldTotalId.ToString(), newThrdEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nSndEPUOldTotalId.ToString(), newSndEPUTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            else if (nOperationType == 1)
            {
                // When decreasing, the order is reversed: second 3→2 runs before third 4→3, so the
                // second's old value is vacated before the third moves into it.
                newSndEPUTotalId = nSndEPUOldTotalId - 1;
                newThrdEPUTotalId = nThrdEPUOldTotalId - 1;
                foreach (LogicGraphic item in MPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nSndEPUOldTotalId.ToString(), newSndEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nThrdEPUOldTotalId.ToString(), newThrdEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nSndEPUOldTotalId.ToString(), newSndEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nThrdEPUOldTotalId.ToString(), newThrdEPUTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            else
            {
                // Any operation type other than 0 or 1 returns here before anything is renamed.
                return;
            }

            if (nOperationType == 0)
            {
                // Index 1 is the first EPU unit. Its encLowercase names are renamed in the same
                // collision-avoiding order as the MPU names above.
                foreach (LogicGraphic item in m_logicUnitArray[1])    //fstEPU
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nThrdEPUOldTotalId.ToString(), newThrdEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nSndEPUOldTotalId.ToString(), newSndEPUTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            else if (nOperationType == 1)
            {
                foreach (LogicGraphic item in m_logicUnitArray[1])
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nSndEPUOldTotalId.ToString(), newSndEPUTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nThrdEPUOldTotalId.ToString(), newThrdEPUTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            else
            {
                return;
            }

            // Each EPU unit rewrites only its own id. Because there is one rename per unit, the
            // order no longer matters.
            for (int i = lgcUnitArrayBeginFlg; i < m_logicUnitArray.Length; i++)
            {
                string sOldEpuId, sNewEpuId;
                if (i == lgcUnitArrayBeginFlg)
                {
                    sOldEpuId = nSndEPUOldTotalId.ToString();
                    sNewEpuId = newSndEPUTotalId.ToString();
                }
                else
                {
                    sOldEpuId = nThrdEPUOldTotalId.ToString();
                    sNewEpuId = newThrdEPUTotalId.ToString();
                }

                foreach (LogicGraphic item in m_logicUnitArray[i])
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, sOldEpuId, sNewEpuId)
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, sOldEpuId, sNewEpuId)
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.diagnosticoutput, sOldEpuId, sNewEpuId))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Renumbers the second and third EPU ids to arbitrary new values, provided both move in
        /// the same direction. As with the step-by-one version, the larger id is renamed first when
        /// increasing and the smaller first when decreasing.
        /// </summary>
        public void ChangeTwoEPUFlag_increase_decrease(int nSndEPUOldTotalId, int nThrdEPUOldTotalId, int nSndEPUNewTotalId, int nThrdEPUNewTotalId)
        {
            if (m_logicUnitArray.Length != 4)
            {
                return;
            }

            #region 增加、减少U型
            int lgcUnitArrayBeginFlg = 2;
            // Both increasing: the third is renamed before the second. For example, second 2→4 and
            // third 4→6 must rename 4→6 before 2→4.
            if (nSndEPUNewTotalId > nSndEPUOldTotalId && nThrdEPUNewTotalId > nThrdEPUOldTotalId)
            {
                foreach (LogicGraphic item in MPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nSndEPUOldTotalId.ToString(), nSndEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nSndEPUOldTotalId.ToString(), nSndEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
                foreach (LogicGraphic item in FstEPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nSndEPUOldTotalId.ToString(), nSndEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            else if (nSndEPUNewTotalId < nSndEPUOldTotalId && nThrdEPUNewTotalId < nThrdEPUOldTotalId)
            {
                // Both decreasing: the second is renamed first, so its old id is free before the
                // third reuses it.
                foreach (LogicGraphic item in MPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nSndEPUOldTotalId.ToString(), nSndEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nSndEPUOldTotalId.ToString(), nSndEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
                foreach (LogicGraphic item in FstEPUDalvaZaList)
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nSndEPUOldTotalId.ToString(), nSndEPUNewTotalId.ToString())
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, nThrdEPUOldTotalId.ToString(), nThrdEPUNewTotalId.ToString()))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            else
            {
                // Mixed directions, or either id unchanged, return without renaming anything.
                return;
            }

            // Per-unit self-relabelling, identical in form to the other EPU renumbering methods.
            for (int i = lgcUnitArrayBeginFlg; i < m_logicUnitArray.Length; i++)
            {
                string sOldEpuId, sNewEpuId;
                if (i == lgcUnitArrayBeginFlg)
                {
                    sOldEpuId = nSndEPUOldTotalId.ToString();
                    sNewEpuId = nSndEPUNewTotalId.ToString();
                }
                else
                {
                    sOldEpuId = nThrdEPUOldTotalId.ToString();
                    sNewEpuId = nThrdEPUNewTotalId.ToString();
                }

                foreach (LogicGraphic item in m_logicUnitArray[i])
                {
                    if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, sOldEpuId, sNewEpuId)
                        | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, sOldEpuId, sNewEpuId)
                         | item.ChangeIOGraphNameByTemplateName(Properties.Resources.diagnosticoutput, sOldEpuId, sNewEpuId))
                    {
                        (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Shifts one EPU unit's id up or down by one. eLgcUnitType selects the unit whose own
        /// names get all three templates rewritten. The MPU and first-EPU references are updated as
        /// well.
        /// </summary>
        public void ChangeOneEPUFlag_increase1_decrease1(int nOperationType, LogicUnitType eLgcUnitType, int nEPUOldTotalId)
        {
            if (m_logicUnitArray.Length != 4)
            {
                return;
            }
            #region nOperationType 0增加一个EPU，1减少一个EPU
            // The enum value is used directly as the index into m_logicUnitArray.
            List<LogicGraphic> targetLogicUnit = m_logicUnitArray[(int)eLgcUnitType];

            int newEPUTotalId;
            if (nOperationType == 0)
            {
                newEPUTotalId = nEPUOldTotalId + 1;
            }
            else if (nOperationType == 1)
            {
                newEPUTotalId = nEPUOldTotalId - 1;
            }
            else
            {
                return;
            }

            // The ids are converted to strings once and reused for every rename below.
            string strOldEpuId = nEPUOldTotalId.ToString();
            string strNewEpuId = newEPUTotalId.ToString();
            foreach (LogicGraphic item in MPUDalvaZaList)  //spu
            {
                if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, strOldEpuId, strNewEpuId)
                    | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, strOldEpuId, strNewEpuId))
                {
                    (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            // Index 1 is the first EPU unit, which refers to other EPUs through encLowercase
            // names.
            foreach (LogicGraphic item in m_logicUnitArray[1])    //fstEPU
            {
                if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, strOldEpuId, strNewEpuId))
                {
                    (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            // The chosen unit relabels its own id in every template that can carry it.
            foreach (LogicGraphic item in targetLogicUnit)
            {
                if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, strOldEpuId, strNewEpuId)
                    | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, strOldEpuId, strNewEpuId)
                    | item.ChangeIOGraphNameByTemplateName(Properties.Resources.diagnosticoutput, strOldEpuId, strNewEpuId))
                {
                    (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            #endregion
        }

        /// <summary>
        /// Same as the step-by-one version, but with an explicit new id, so no operation type needs
        /// checking. The first EPU is reached through FstEPUDalvaZaList instead of
        /// m_logicUnitArray[1].
        /// </summary>
        public void ChangeOneEPUFlag_increase_decrease(LogicUnitType eLgcUnitType, int nEPUOldTotalId, int nEPUNewTotalId)
        {
            if (m_logicUnitArray.Length != 4)
            {
                return;
            }
            #region 增加、减少U型
            // eLgcUnitType is cast straight to an index, so it must name one of the four slots.
            List<LogicGraphic> targetLogicUnit = m_logicUnitArray[(int)eLgcUnitType];
            string strOldEpuId = nEPUOldTotalId.ToString();
            string strNewEpuId = nEPUNewTotalId.ToString();
            foreach (LogicGraphic item in MPUDalvaZaList)
            {
                if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, strOldEpuId, strNewEpuId)
                    | item.ChangeIOGraphNameByTemplateNameENDiag(Properties.Resources.diagnosticinput, strOldEpuId, strNewEpuId))
                {
                    (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            // The first EPU's encLowercase references are renamed with the same old and new
            // strings.
            foreach (LogicGraphic item in FstEPUDalvaZaList)
            {
                if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, strOldEpuId, strNewEpuId))
                {
                    (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            foreach (LogicGraphic item in targetLogicUnit)
            {
                if (item.ChangeIOGraphNameByTemplateName(Properties.Resources.exchangeRslt, strOldEpuId, strNewEpuId)
                    | item.ChangeIOGraphNameByTemplateName(Properties.Resources.encLowercase, strOldEpuId, strNewEpuId)
                    | item.ChangeIOGraphNameByTemplateName(Properties.Resources.diagnosticoutput, strOldEpuId, strNewEpuId))
                {
                    (item.GraphicView as DalvaZa.DalvaZa).Invalidate();
                }
            }
            #endregion
        }

        #region 关键部分逻辑块相关接口
        /** \brief 准备逻辑块序列化
         *
         * PrepareForSerialize_logicGraphics
         * \n Param.in none.
         * \n Param.out none.
         * \n return void.
         */
        public void PrepareForSerialize_logicGraphics()
        {
            // Visits every graphic in every unit, so the whole editor is prepared before
            // serialization.
            foreach (List<LogicGraphic> item in m_logicUnitArray)
            {
                foreach (LogicGraphic singleLgcGrph in item)
                {
                    singleLgcGrph.PrepareForSerialize();
                }
            }
        }

        /** \brief 重建数据准备绘制
         *
         * RebulidData_logicEditor
         * \n Param.in frmMain.
         * \n Param.out none.
         * \n return void.
         */
        public void RebulidData_logicEditor(FrmMain frmMain)
        {
            // The static jump source-to-destination maps are emptied, inner lists first, so no
            // entries from before remain when each graphic rebuilds below.
            foreach (Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> item in LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray)
            {
                foreach (List<JumpGraphBaseInfo> dstList in item.Values)
                {
                    dstList.Clear();
                }
                item.Clear();
            }

            // The form reference is stored before rebuilding. ShowGrid later reaches the active
            // view through it.
            m_mainFrm = frmMain;

            foreach (List<LogicGraphic> item in m_logicUnitArray)
            {
                foreach (LogicGraphic singleLgcGrph in item)
                {
                    // Each graphic is rebuilt with false passed to RebuildData.
                    singleLgcGrph.RebuildData(false);
                }
            }
        }

        /** \brief 根据当前状态改变逻辑块样式
         *
         * ChangeGraphicForStatusTransition
         * \n Param.in bAllLgcUnits：是否全部逻辑块，int nlgcUnit：逻辑块ID.
         * \n Param.out none.
         * \n return void.
         */
        public void ChangeGraphicForStatusTransition(bool bAllLgcUnits, int nlgcUnit)
        {
            // true applies the status change to every graphic in every unit.
            if (bAllLgcUnits)
            {
                foreach (List<LogicGraphic> item in this.m_logicUnitArray)
                {
                    foreach (LogicGraphic singleLgcGrph in item)
                    {
                        singleLgcGrph.ChangeForStatusTransition();
                    }
                }
            }
            else
            {
                // Otherwise only unit 0 is handled, and any other nlgcUnit does nothing.
                if (nlgcUnit == 0)
                {
                    foreach (LogicGraphic singleLgcGrph in this.m_logicUnitArray[nlgcUnit])
                    {
                        singleLgcGrph.ChangeForStatusTransition();
                    }
                }
            }
        }

        /** \brief 根据运行索引号查找逻辑块名
         *
         * GetFunctionBlockOrderNumByExecutionId
         * \n Param.in nLgcUnitId：单元ID.
                      nExecutionId：执行号.
         * \n Param.out none.
         * \n return Tuple<int, string>
         */
        public Tuple<int, string> GetFunctionBlockOrderNumByExecutionId(int nLgcUnitId, int nExecutionId)
        {
            // Only the upper bound is checked, so nLgcUnitId must not be negative.
            if (m_logicUnitArray.Length <= nLgcUnitId)
            {
                return new Tuple<int, string>(-1, "");
            }

            foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[nLgcUnitId])
            {
                Tuple<int, string> funcName = singleLgcGrph.GetFbOrderNumByExecutionId(nExecutionId);
                // The first graphic returning a positive order number together with a non-empty
                // name wins, in list order.
                if (funcName.Item1 >= 1 && funcName.Item2 != "")
                {
                    return funcName;
                }
            }

            // (-1, "") means no graphic in the unit knows this execution id.
            return new Tuple<int, string>(-1, "");
        }

        /** \brief 修改画图区网格设置

         * \n Param.in bShow：是否显示网格，bSnapToGrid：是否捕获到网格.
         * \n Param.out none.
         * \n return void.
         */
        public void ShowGrid(bool bShow, bool bSnapToGrid)
        {
            // The grid flags are stored on every graphic, so views that are not on screen pick
            // them up when they are next shown.
            foreach (List<LogicGraphic> item in m_logicUnitArray)
            {
                foreach (LogicGraphic singleLgcGrph in item)
                {
                    singleLgcGrph.BeShowGrid = bShow;
                    singleLgcGrph.IsSnapToGrid = bSnapToGrid;
                }
            }

            // Only the current active view is repainted immediately. This needs m_mainFrm to be
            // set, for example by RebulidData_logicEditor.
            DalvaZa.DalvaZa activeLGPNow = m_mainFrm.GetCurrActiveDalvaZa();
            if(activeLGPNow != null)
            {
                activeLGPNow.Refresh();
            }
        }

        /** \brief 修改逻辑图形为模拟模式
         *
         * SimulationModeSwitch_logicEditor
         * \n Param.in bToSimulate：TRUE：模拟模式，FALSE：编辑模式.
         * \n Param.out none.
         * \n return void.
         */
        public void SimulationModeSwitch_logicEditor(bool bToSimulate)
        {
            if (bToSimulate)
            {
                // The static simulation flag and paper colour are shared, so they affect every
                // graphic.
                BGGraph.s_bSimulationMode = true;
                DORROVANGraphic.s_clrPaperBackground = Color.FromArgb(235, 235, 235);
                // Selections in the MPU unit are cleared before the style switch. Leaving
                // simulation uses the simulation-mode variant of the unselect call.
                UnSelectAllGraphItemInOneLgcUnit(LogicUnitType.MPU);
                // ChangeGraphicForStatusTransition acts only when passed 0, so this call has an
                // effect only if LogicUnitType.MPU maps to 0.
                ChangeGraphicForStatusTransition(false, (int)LogicUnitType.MPU);
            }
            else
            {
                BGGraph.s_bSimulationMode = false;
                DORROVANGraphic.s_clrPaperBackground = Color.AliceBlue;
                UnSelectAllGraphItemInOneLgcUnitInSimMode(LogicUnitType.MPU);
                ChangeGraphicForStatusTransition(false, (int)LogicUnitType.MPU);
            }
        }

        /** \brief 得到所连跳转源节点的业务类型
         *
         * GetSrcJumpNodeBusinessType
         * \n Param.in nUnitType：单元ID,  lGraphicId：图形ID, lGraphItemId：单元项图像ID.
         * \n Param.out none.
         * \n return int
         */
        public int GetSrcJumpNodeBusinessType(int nUnitType, long lGraphicId, long lGraphItemId)
        {
            // The graphic is located by unit and graphic id. A miss yields -1, a value the caller
            // must treat as "no type".
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                return -1;
            }

            return TheGraphBase.GetSrcJmpNodeBusinessType(lGraphItemId);
        }

        /** \brief 得到所连跳转源节点的数值类型
          *
          * GetSrcJumpNodeDataType
          * \n Param.in nUnitType：单元ID,  lGraphicId：图形ID, lGraphItemId：单元项图像ID.
          * \n Param.out none.
          * \n return int
          */
        public int GetSrcJumpNodeDataType(int nUnitType, long lGraphicId, long lGraphItemId)
        {
            // Mirrors GetSrcJumpNodeBusinessType, returning the data type or -1 when the graphic
            // is not found.
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                return -1;
            }

            return TheGraphBase.GetSrcJmpNodeDataType(lGraphItemId);
        }

        /// <summary>
        /// Reports whether the source jump item has a link. A missing graphic counts as unlinked.
        /// </summary>
        public bool IsSrcJmpHaveLink(int nUnitType, long lGraphicId, long lGraphItemId)
        {
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                return false;
            }
            // Source and destination link checks both resolve to the same IsCmpntBaseHaveLink call
            // on the item id.
            return TheGraphBase.IsCmpntBaseHaveLink(lGraphItemId);
        }

        /** \brief 判断跳转入是否已连接
         *
         * IsDstJmpHaveLink
         * \n Param.in nUnitType：单元ID,  lGraphicId：图形ID, lGraphItemId：单元项图像ID.
         * \n Param.out none.
         * \n return bool
         */
        public bool IsDstJmpHaveLink(int nUnitType, long lGraphicId, long lGraphItemId)
        {
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                return false;
            }
            // Same lookup as IsSrcJmpHaveLink. The item id alone decides which component is
            // checked.
            return TheGraphBase.IsCmpntBaseHaveLink(lGraphItemId);
        }

        /** \brief 获取跳转源连接的图形的名称
         *
         * GetSrcJmpLinkedFbTmpltName
         * \n Param.in nUnitType：单元名称,  lGraphicId：图形ID, lGraphItemId：单元项图像ID.
         * \n Param.out none.
         * \n return string
         */
        public string GetSrcJmpLinkedFbTmpltName(int nUnitType, long lGraphicId, long lGraphItemId)
        {
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                // "UNKNOWN" is returned when the graphic cannot be found, in place of a template
                // name.
                return "UNKNOWN";
            }
            return TheGraphBase.GetSrcJmpLinkdFbTmpltName(lGraphItemId);
        }

        /** \brief 获取跳转入连接的图形的名称
         *
         * GetDstJmpLinkedFbTemplateName
         * \n Param.in nUnitType：单元名称,  lGraphicId：图形ID, lGraphItemId：单元项图像ID.
         * \n Param.out none.
         * \n return string
         */
        public string GetDstJmpLinkedFbTemplateName(int nUnitType, long lGraphicId, long lGraphItemId)
        {
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                return "UNKNOWN";
            }
            return TheGraphBase.GetDstJmpLinkdFbTmpltName(lGraphItemId);
        }

        /** \brief 设置单个图形项的动态值
         *
         * SetSingleCmpntBaseDynValue
         * \n Param.in nUnitType：单元ID,  lGraphicId：图形ID, sValue：赋值.
         * \n Param.out none.
         * \n return none
         */
        public void SetSingleCmpntBaseDynValue(int nUnitType, long lGraphicId, string sValue)
        {
            // The value is passed to the graphic's view as a property keyed by the method name,
            // with no target object. A missing graphic is ignored.
            LogicGraphic TheGraphBase = GetLogicGraphicByID((LogicUnitType)(nUnitType), lGraphicId);
            if (TheGraphBase == null)
            {
                return;
            }
            (TheGraphBase.GraphicView as DalvaZa.DalvaZa).SetProperties("SetSingleCmpntBaseDynValue", null, sValue);
        }

        /** \brief 移除含有跳转入口的环回路径（跨图页）
 *
 * RemoveLoopPathContainsDstJmpOnOtherPage
 * \n Param.in nUnitType：单元ID,  lGraphicIdExculde：排除的图形ID, lGraphItemId：单元项图像ID, pathNodeToDelete：待删除路径节点.
 * \n Param.out none.
 * \n return int
 */
        public int RemoveLoopPathContainsDstJmpOnOtherPage(int nUnitType, long lGraphicIdExculde, long lGraphItemId, string pathNodeToDelete)
        {
            // An out-of-range unit removes nothing and reports 0.
            if (nUnitType >= m_logicUnitArray.Length)
            {
                return 0;
            }

            int nRemoved = 0;
            foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[nUnitType])
            {
                // The page named by lGraphicIdExculde is skipped. Removal counts from all other
                // pages in the unit are summed.
                if (lGraphicIdExculde != singleLgcGrph.GraphicID)
                {
                    nRemoved += singleLgcGrph.RemoveLoopPathContainsDstJmp(lGraphItemId, pathNodeToDelete);
                }
            }
            return nRemoved;
        }

        /** \brief 获取单元的功能块总数
 *
 * GetLgcUnitFbTotalCount
 * \n Param.in nUnitType：单元ID.
 * \n Param.out none.
 * \n return int
 */
        public int GetLgcUnitFbTotalCount(int nUnitType)
        {
            // Sums the function-block counts of every graphic in the unit. An unknown unit gives
            // 0.
            if (nUnitType >= m_logicUnitArray.Length)
            {
                return 0;
            }

            int FbCount = 0;
            foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[nUnitType])
            {
                FbCount += singleLgcGrph.GetFbCount();
            }
            return FbCount;
        }

        /** \brief 获取功能块总数
         *
         * GetLgcUnitOneFbTotalCount
         * \n Param.in nUnitType：单元ID,  strTemplateName：图形名称, bOnlyThisLgcUnit：是否只是本单元.
         * \n Param.out none.
         * \n return int
         */
        public int GetLgcUnitOneFbTotalCount(int nUnitType, string strTemplateName, bool bOnlyThisLgcUnit)
        {
            // The bound check uses nUnitType even when bOnlyThisLgcUnit is false and nUnitType
            // plays no other part.
            if (nUnitType >= m_logicUnitArray.Length)
            {
                return 0;
            }

            int FbCount = 0;
            if (bOnlyThisLgcUnit)
            {
                foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[nUnitType])
                {
                    FbCount += singleLgcGrph.GetOneFbCount(strTemplateName);
                }
            }
            else
            {
                // Across units, counting starts at FSTEPU's index and runs to the last unit, so
                // any unit below that index is skipped.
                for (int i = (int)LogicUnitType.FSTEPU; i < m_logicUnitArray.Length; i++)
                {
                    foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[i])
                    {
                        FbCount += singleLgcGrph.GetOneFbCount(strTemplateName);
                    }
                }
            }
            return FbCount;
        }

        /** \brief 修改图形颜色
         *
         * ChangeIOGraphSafetyColorInLgcEdtr
         * \n Param.in nModuleType：前缀ID,  strIOGraphName：图形名称, nSafetyType：新颜色.
         * \n Param.out none.
         * \n return none
         */
        public void ChangeIOGraphSafetyColorInLgcEdtr(int nModuleType, string strIOGraphName, int nSafetyType)
        {
            // Module types above 2 are ignored. Any other value recolours the same graphics,
            // because nModuleType is not used further.
            if (nModuleType > 2)//超出三个EPU
            {
                return;
            }
            // Only unit 0's graphics are recoloured.
            foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[0])
            {
                singleLgcGrph.ChangeIOGraphSafetyColor(strIOGraphName, nSafetyType);
            }
        }

        /** \brief 修改图形颜色(部分匹配)
         *
         * ChangeIOGraphSafetyColorInLgcEdtr_FuzzyMatching
         * \n Param.in nModuleType：前缀ID,  strIOGraphName_scndSection：图形名称,arr_IOGraphName_thrdSection：匹配数组[索引0为MPU的名字]， nSafetyType：新颜色.
         * \n Param.out none.
         * \n return none
         */
        public void ChangeIOGraphSafetyColorInLgcEdtr_FuzzyMatching(int nModuleType, string strIOGraphName_scndSection, string[] arr_IOGraphName_thrdSection, int nSafetyType)
        {
            if (nModuleType > 2)//超出三个EPU
            {
                return;
            }

            // With no third-section names to match against there is nothing to compare, so the
            // call returns early.
            if (arr_IOGraphName_thrdSection == null || arr_IOGraphName_thrdSection.Length == 0)
            {
                return;
            }

            foreach (LogicGraphic singleLgcGrph in m_logicUnitArray[0])
            {
                singleLgcGrph.ChangeIOGraphSafetyColor_FuzzyMatching(strIOGraphName_scndSection, arr_IOGraphName_thrdSection, nSafetyType);
            }
        }

        /// <summary>
        /// Collects the paths that lead from a destination jump item and packs them into one
        /// string. Paths are joined by '#', and "$" plus the total path count is appended. For
        /// example, paths a and b with a count of 5 give "a#b$5". An unknown unit or graphic
        /// returns "", which callers can tell apart from an empty result because a result always
        /// contains '$'.
        /// </summary>
        public string GetPathList(int nLgcUnitId, long lGraphicId, long lGraphitemId, List<long> lSrcJmpIdExistedList)
        {
            if (nLgcUnitId >= m_logicUnitArray.Length)
            {
                return "";
            }

            // The graphic is matched by GraphicID within the given unit only.
            LogicGraphic graphic = m_logicUnitArray[nLgcUnitId].Find(tmp => tmp.GraphicID == lGraphicId);
            if (graphic == null)
            {
                return "";
            }

            int nTotalPathCount = 0;
            List<string> paths = graphic.GetPathsFromDstJmpGraph(lGraphitemId, lSrcJmpIdExistedList, out nTotalPathCount);
            string pathsInfo = "";
            // Each path is followed by '#', so the last separator is stripped below.
            foreach (var item in paths)
            {
                pathsInfo += (item + "#");
            }
            // The emptiness check prevents Last() from being called on an empty string when there
            // are no paths.
            if (pathsInfo != string.Empty && pathsInfo.Last() == '#')
            {
                pathsInfo = pathsInfo.Remove(pathsInfo.Length - 1);
            }
            // The count comes from the out parameter and can differ from the number of paths
            // listed.
            pathsInfo += ("$" + nTotalPathCount);
            return pathsInfo;
        }

        /** \brief 获取跳转入点到跳转出点的局部回环
         *
         * GetJmpToJmpLocalLoopPath
         * \n Param.in nLgcUnitId：单元名称,  lGraphicId：图形ID, lGraphInfoId：单元项图像ID,
         *             fstDstJmpInfo：跳转入信息（replaceByRegister?lgcgraphId1.ID_lgcgraphId2.ID...+replaceByRegister?pgClcltGpId.ID_plcGpId.ID...+lgcgraphId1.ID_lgcgraphId2.ID...）
         *             linkLineInfo：连线信息(lgcgraphId1.ID-lgcgraphId2.ID-...)
         *             localLoopPathList：画布回环名称列表（通过逻辑页递归调用该函数传递）
         *             stack_fbPath: 回环路径栈（通过逻辑页递归调用该函数传递）
         *             localFbPathsInLoop:本画布回环路径列表
         * \n Param.out none.
         * \n return none
         */
        public void GetJmpToJmpLocalLoopPath(int nLgcUnitId, long lGraphicId, long lGraphitemId, string fstDstJmpInfo, ref bool bContainLinkLineEffecitve, string linkLineInfo, List<string> localLoopPathList, Stack<string> stack_fbPath, List<string> localFbPathsInLoop)
        {
            // An out-of-range unit or unknown graphic leaves the collections and the ref flag
            // untouched.
            if (nLgcUnitId >= m_logicUnitArray.Length)
            {
                return;
            }

            LogicGraphic graphic = m_logicUnitArray[nLgcUnitId].Find(tmp => tmp.GraphicID == lGraphicId);
            if (graphic == null)
            {
                return;
            }

            // The collections are passed by reference and filled in place. The flag is passed by
            // ref, so the graphic's result reaches the caller.
            graphic.GetJmpToJmpLocalLoopPath(lGraphitemId, fstDstJmpInfo, linkLineInfo, localLoopPathList, stack_fbPath, ref bContainLinkLineEffecitve, localFbPathsInLoop);
        }

        #endregion
    }
}
