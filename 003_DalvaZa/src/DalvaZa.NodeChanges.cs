/*
 * Reshapes the pins of a function block on the drawing panel after its configuration changes. Each
 * handler compares the new count or flag with the block's current or previous state. It then
 * either creates optional nodes with fb.CreateOptionalNode or removes them by name with
 * fb.ManageNodeNotSelected, and asks the block to lay out again the side whose pins changed.
 * Composite handlers such as the Multi, Mode-select and Channel-Analysis ones mostly dispatch to
 * narrower handlers, in a fixed order. Most handlers then re-evaluate the block's error state from
 * whether all its L nodes are connected, passing the shared m_graphic, and finish by invalidating
 * and synchronously repainting the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using DORROVAN;
using System.CodeDom;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class DalvaZa : Panel
    {
        /// <summary>
        /// This method changes the input and output pins of a Multi FB,
        /// dependend on the configured number of different inputs.
        /// </summary>
        private void ChangeNodes_MultiRelease(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // Inputs are resized first by ChangeNodes_MulRelease, which also re-evaluates the
            // error state and repaints. The same configured count is then handed to
            // ChangeNodes_SingleRout.
            ChangeNodes_MulRelease(fb, nInputNumConfiged);
            ChangeNodes_SingleRout(fb, nInputNumConfiged);
        }

        /// <summary>
        /// Applies a Multi Memory configuration. One configured count drives both the IN pins,
        /// through ChangeNodes_MulRelease, and the numbered OUT pins, through
        /// ChangeNodes_MulMemoryR, so n configured inputs target n OUT pins.
        /// </summary>
        private void ChangeNodes_MultiMemory(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            ChangeNodes_MulRelease(fb, nInputNumConfiged);
            // Runs after the input side is settled, so the input error check has already happened
            // by the time outputs change.
            ChangeNodes_MulMemoryR(fb, nInputNumConfiged);
        }


        /// <summary>
        /// Resizes a Binary Decoder. The configured count sets the number of inputs, and the output
        /// count handed to ChangeNodes_SingleRout is 2 for 1 input and 4 for 2 inputs. Every other
        /// value, including 0 or anything above 3, falls into the else branch and passes 8.
        /// </summary>
        private void ChangeNodes_BinDecoder(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // The inputs are adjusted and error-checked before the output count is chosen. The
            // choice of output count depends only on nInputNumConfiged, not on how many inputs
            // could actually be created.
            ChangeNodes_BinDecoderName(fb, nInputNumConfiged);

            if (nInputNumConfiged == 1)
            {
                ChangeNodes_SingleRout(fb, 2);
            }
            else if (nInputNumConfiged == 2)
            {
                ChangeNodes_SingleRout(fb, 4);
            }
            else
            {
                ChangeNodes_SingleRout(fb, 8);
            }
        }


        /// <summary>
        /// Changes the additional output nodes and the "FAULT" node of a Binary Encoder FB
        /// and its inputs.
        /// </summary>
        private void ChangeNodes_BinEncoder(PGCmpntFuncBlock fb, int nInputNumConfiged, int nInputType)
        {
            // Outputs are reconciled first because ChangeNodes_binEncoderNameR reads fb.LNodeCount
            // as the old input count. It must therefore run while that count still reflects the
            // previous configuration. Only then does ChangeNodes_And receive the same configured
            // count.
            ChangeNodes_binEncoderNameR(fb, nInputNumConfiged, nInputType);
            ChangeNodes_And(fb, nInputNumConfiged);
        }


        /// <summary>
        /// Decides which encoder outputs to add or remove by sorting the old count (fb.LNodeCount)
        /// and the new configured count into three bands: 2, 3 to 4, and 5 to 8. OUT B belongs to
        /// band 3-4 and above, and OUT C only to band 5-8. Crossing a band boundary adds or removes
        /// exactly the pins between the two bands. A move within one band, or a count outside 2 to
        /// 8 on either side, sets no flag.
        /// </summary>
        private void ChangeNodes_binEncoderNameR(PGCmpntFuncBlock fb, int nInputNumConfiged, int nInputType)
        {
            int nOldNumDrev = fb.LNodeCount;
            int nNewNumDrew = nInputNumConfiged;
            bool bIncreaseOut1 = false;
            bool bIncreaseOut2 = false;
            bool bReduceOut1 = false;
            bool bReduceOut2 = false;

            bool bOldNumDrevEquals2 = nOldNumDrev == 2;
            bool bOldNumDrevEquals34 = nOldNumDrev == 3 || nOldNumDrev == 4;
            bool bOldNumDrevBetween58 = nOldNumDrev >= 5 && nOldNumDrev <= 8;
            bool bNewNumDrewEquals2 = nNewNumDrew == 2;
            bool bNewNumDrewEquals34 = nNewNumDrew == 3 || nNewNumDrew == 4;
            bool bNewNumDrewBetween58 = nNewNumDrew >= 5 && nNewNumDrew <= 8;
            // Growing examples. Old 2 and new 3 set only bIncreaseOut1, creating OUT B. Old 2 and
            // new 6 set both flags, creating OUT B and OUT C. Old 4 and new 7 set only
            // bIncreaseOut2. Old 3 and new 4 match no branch and leave the outputs alone.
            if (nNewNumDrew > nOldNumDrev)
            {
                if (bOldNumDrevEquals2 && (bNewNumDrewEquals34))
                {
                    bIncreaseOut1 = true;
                }
                else if ((bOldNumDrevEquals2 || bOldNumDrevEquals34) && (bNewNumDrewBetween58))
                {
                    if (bOldNumDrevEquals2)
                    {
                        bIncreaseOut1 = true;
                    }

                    bIncreaseOut2 = true;
                }
            }
            else if (nNewNumDrew < nOldNumDrev)
            {
                // Shrinking examples. Old 7 and new 3 remove only OUT C. Old 7 and new 2 remove
                // both OUT C and OUT B. Old 4 and new 2 remove only OUT B. Old 6 and new 5 stay in
                // one band and change nothing.
                if (bOldNumDrevBetween58 && (bNewNumDrewEquals34 || bNewNumDrewEquals2))
                {
                    bReduceOut2 = true;

                    if (bNewNumDrewEquals2)
                    {
                        bReduceOut1 = true;
                    }
                }
                else if (bOldNumDrevEquals34 && (bNewNumDrewEquals2))
                {
                    bReduceOut1 = true;
                }
            }

            // The four flags are applied independently in a fixed order: create B, create C,
            // remove B, remove C. Each step re-lays out the output side on its own if it
            // succeeded.
            if (bIncreaseOut1)
            {
                bool bChanged = false;
                string strAText = string.Empty;

                strAText = "OUT B";
                // OUT B is requested at output position 1, OUT C at 2 and FAULT at 3. The output
                // side is laid out again only when CreateOptionalNode returns true.
                bool bActive = fb.CreateOptionalNode(
                    strAText, NodeType.OUTPUT, 1, NodeDataType.BOOL, ref bChanged);

                if (bActive)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }

            if (bIncreaseOut2)
            {
                bool bChanged = false;
                string strAText = string.Empty;

                strAText = "OUT C";
                // Same pattern as OUT B, one position further down. When growing from 2 into band
                // 5-8, OUT B has already been requested above, so position 1 is filled before
                // position 2.
                bool bActive = fb.CreateOptionalNode(
                    strAText, NodeType.OUTPUT, 2, NodeDataType.BOOL, ref bChanged);

                if (bActive)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }

            if (bReduceOut1)
            {
                string strAText = string.Empty;
                strAText = "OUT B";
                bool bDeleted = false;
                // Removal finds the pin by name, so this string must match the one used at
                // creation. The output layout is redone only when bDeleted comes back true.
                fb.ManageNodeNotSelected(strAText, NodeType.OUTPUT,
                     ref bDeleted, false);
                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }

            if (bReduceOut2)
            {
                string strAText = string.Empty;
                strAText = "OUT C";
                bool bDeleted = false;
                fb.ManageNodeNotSelected(strAText, NodeType.OUTPUT,
                     ref bDeleted, false);
                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }

            // The FAULT output follows nInputType regardless of the count logic above. Any
            // positive type requests FAULT at position 3, zero removes it, and a negative type
            // leaves it untouched.
            string strText = "FAULT";

            bool activeFault = false;

            if (nInputType > 0)
            {
                bool bActive = fb.CreateOptionalNode(
                    strText, NodeType.OUTPUT, 3, NodeDataType.BOOL, ref activeFault);

                if (bActive)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }
            else if (nInputType == 0)
            {
                bool bDeleted = false;
                // The return value of the removal call and the bDeleted flag are kept apart. Only
                // bDeleted drives the output re-layout.
                bool bVisible = fb.ManageNodeNotSelected(strText, NodeType.OUTPUT,
                     ref bDeleted, false);
                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
                if (bVisible)
                {
                    activeFault = true;
                }
            }
            // This handler does not re-check the error state. It always repaints, even when no
            // flag was set and nothing changed.
            Invalidate(false);
            Update();
        }


        /// <summary>
        /// Changes the input pins count of a Binary Decoder FB
        /// dependend on the configured number of inputs.
        /// </summary>
        private void ChangeNodes_BinDecoderName(PGCmpntFuncBlock fb,
            int nInputNumConfiged)
        {
            // The difference between the configured count and fb.LNodeCount sets the direction. A
            // positive difference adds that many pins after the existing ones, and a negative one
            // removes the highest ones. Zero returns at once, skipping both the error check and
            // the repaint.
            int nDifference = nInputNumConfiged - fb.LNodeCount;

            // Keine Aenderung zur aktuellen Konfiguration
            if (nDifference == 0)
                return;

            if (nDifference > 0)
            {
                // Variablendeklaration fuer in diese Methode hinzufuegen
                // Pins.
                string pinName = string.Empty;
                int freePinNodePosition = 0;
                // The current count is captured once before the loop, so each iteration computes
                // its position from this fixed base rather than from a count that grows as pins
                // are added.
                int activeNodeCount = fb.LNodeCount;

                bool bNodePositionChanged = false;
                bool bActive = false;
                for (int i = 0; i < nDifference; i++)
                {
                    // Positions are 1-based and start just past the current count. With LNodeCount
                    // 2 and a configured 4, the loop visits positions 3 and 4 and requests IN C
                    // and IN D. Positions 2 to 5 map to IN B through IN E.
                    freePinNodePosition = activeNodeCount + i + 1;

                    if (freePinNodePosition == 2)
                    {
                        pinName = "IN B";
                    }
                    else if (freePinNodePosition == 3)
                    {
                        pinName = "IN C";
                    }
                    else if (freePinNodePosition == 4)
                    {
                        pinName = "IN D";
                    }
                    else if (freePinNodePosition == 5)
                    {
                        pinName = "IN E";
                    }

                    // bActive is shared by ref across iterations and is not read afterwards. Only
                    // the return value marks that the input side needs a new layout, which happens
                    // once after the loop rather than per pin.
                    if (fb.CreateOptionalNode(pinName,
                        NodeType.INPUT, freePinNodePosition,
                        NodeDataType.BOOL, ref bActive))
                    {
                        bNodePositionChanged = true;
                    }
                }

                if (bNodePositionChanged)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else
            {
                bool bNodePositionChanged = false;

                // From here on nDifference counts the pins to remove as a positive number.
                nDifference = Math.Abs(nDifference);

                string theName = string.Empty;
                // Removal names use a 0-based index. With LNodeCount 4 and a configured 2,
                // theStartNumber is 2, so the loop removes IN C (index 2) and then IN D (index 3).
                // These are the same pins the adding branch creates at positions 3 and 4.
                int theStartNumber = fb.LNodeCount - nDifference;

                for (int i = 0; i < nDifference; i++)
                {
                    if (theStartNumber + i == 4)
                    {
                        theName = "IN E";
                    }
                    else if (theStartNumber + i == 3)
                    {
                        theName = "IN D";
                    }
                    else if (theStartNumber + i == 2)
                    {
                        theName = "IN C";
                    }
                    else if (theStartNumber + i == 1)
                    {
                        theName = "IN B";
                    }

                    bool bChanged = false;
                    // The return value is ignored here. Only the ref flag decides whether the
                    // input layout is refreshed after the loop.
                    fb.ManageNodeNotSelected(theName, NodeType.INPUT, ref bChanged, false);
                    if (bChanged)
                    {
                        bNodePositionChanged = true;
                    }
                }

                if (bNodePositionChanged)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }

            // Check for errors
            if (!fb.IsCmpntError)
            {
                // The error flag changes only on a transition. A block not in error is flagged
                // when some L node is unconnected, and a block in error is cleared once all L
                // nodes are connected. Either call receives the panel's m_graphic.
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                }
            }
            // Ende Check for errors

            Invalidate(false);
            // Invalidate(false) marks the panel without its child controls, and Update runs the
            // pending paint before the method returns, so the new pins show immediately.
            Update();
        }


        /// <summary>
        /// Changes the output pins count of a Multi Memory FB
        /// dependend on the configured number of different inputs.
        /// </summary>
        private void ChangeNodes_MulMemoryR(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // Interessant sind die OUT Elemente.
            int nActiveNodeCount = fb.RNodeCount - 1;

            // Ermittle die hinzuzufuegende bzw. zu loeschende Anzahl an Ausgaengen.
            int nInputDifferenceToChange = nInputNumConfiged - nActiveNodeCount;

            // The OUT count used here is fb.RNodeCount minus one, so one R node is left out of the
            // comparison. For example, RNodeCount 3 and a configured 4 give an active count of 2
            // and a difference of 2. A difference of zero returns without repainting.
            if (nInputDifferenceToChange == 0)
                return;

            if (nInputDifferenceToChange > 0)
            {
                // Variablendeklaration
                string pinName = string.Empty;
                int toAddPins = 0;
                int tempNumber = nActiveNodeCount;
                bool posChanged = false;
                bool bActive = false;
                for (int i = 0; i < nInputDifferenceToChange; i++)
                {
                    // Positions are 0-based while names are 1-based. Continuing the example,
                    // positions 2 and 3 are requested under the names OUT3 and OUT4.
                    toAddPins = tempNumber + i;
                    pinName = "OUT" + 
                        (toAddPins + 1).ToString();

                    // bActive is shared by ref and not read again. The return value alone marks
                    // that the outputs must be laid out again.
                    if (fb.CreateOptionalNode(pinName, NodeType.OUTPUT,
                        toAddPins, NodeDataType.BOOL, ref bActive))
                    {
                        posChanged = true;
                    }
                }

                if (posChanged)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    // Multi blocks are laid out with ChangeSameNodesPosition rather than
                    // ChangeNodesPosition. The flags select the output side only.
                    fb.ChangeSameNodesPosition(false, true, ref thePositionChanged);
                }
            }
            else
            {
                bool posChanged = false;
                nInputDifferenceToChange = Math.Abs(nInputDifferenceToChange);
                string name = string.Empty;
                // Removal starts one past the new count, in 1-based names. An active count of 4
                // and a configured 2 give start 3, so OUT3 and then OUT4 are removed. These are
                // the names the adding branch creates at positions 2 and 3.
                int start = nActiveNodeCount - nInputDifferenceToChange + 1;
                for (int i = 0; i < nInputDifferenceToChange; i++)
                {
                    name = "OUT" + 
                        (start + i).ToString();
                    bool deleted = false;
                    fb.ManageNodeNotSelected(name, NodeType.OUTPUT,
                        ref deleted, false);
                    if (deleted)
                    {
                        posChanged = true;
                    }
                }

                if (posChanged)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeSameNodesPosition(false, true, ref thePositionChanged);
                }
            }

            // No error check of its own here. On the ChangeNodes_MultiMemory path,
            // ChangeNodes_MulRelease has already run one before this method is called.
            Invalidate(false);
            Update();
        }


        /// <summary>
        /// Changes the input pins count of a Multi FB dependend on the configured 
        /// number of different inputs.
        /// </summary>
        private void ChangeNodes_MulRelease(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // One L node is excluded, so LNodeCount - 1 is the number of numbered IN pins. For
            // example, LNodeCount 3 and a configured 5 give 2 active pins and 3 to add.
            int nActiveNodeCount = fb.LNodeCount - 1;

            // Ermittle die hinzuzufuegende bzw. zu loeschende Anzahl an Eingaengen.
            int nInputDifferenceToChange = nInputNumConfiged - nActiveNodeCount;

            if (nInputDifferenceToChange == 0)
                return;

            if (nInputDifferenceToChange > 0)
            {
                // Variablendeklaration
                string pinName = string.Empty;
                int toAddPins = 0;
                int tempNumber = nActiveNodeCount;
                bool posChanged = false;
                bool bActive = false;
                for (int i = 0; i < nInputDifferenceToChange; i++)
                {
                    // Continuing the example, positions 2, 3 and 4 are requested as IN3, IN4 and
                    // IN5. A create that returns false leaves posChanged as it was.
                    toAddPins = tempNumber + i;
                    pinName = "IN" + 
                        (toAddPins + 1).ToString();

                    if (fb.CreateOptionalNode(pinName, NodeType.INPUT, 
                        toAddPins, NodeDataType.BOOL, ref bActive))
                    {
                        posChanged = true;
                    }
                }

                if (posChanged)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    // Input side only, through the same-node layout call used by the Multi blocks.
                    fb.ChangeSameNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else
            {
                bool posChanged = false;
                nInputDifferenceToChange = Math.Abs(nInputDifferenceToChange);
                string name = string.Empty;
                // Example: 5 active pins and a configured 2 give a difference of 3 and a start of
                // 3, so IN3, IN4 and IN5 are removed in ascending order.
                int start = nActiveNodeCount - nInputDifferenceToChange + 1;
                for (int i = 0; i < nInputDifferenceToChange; i++)
                {
                    name = "IN" + 
                        (start + i).ToString();
                    bool deleted = false;
                    fb.ManageNodeNotSelected(name, NodeType.INPUT,
                        ref deleted, false);
                    if (deleted)
                    {
                        posChanged = true;
                    }
                }

                if (posChanged)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeSameNodesPosition(true, false, ref thePositionChanged);
                }
            }

            // Check for errors.
            if (!fb.IsCmpntError)
            {
                // This check runs after both branches, so newly added, still unwired inputs can
                // put the block into error, while removing unwired ones can clear it.
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                }
            }
            // Ende Check for errors 

            Invalidate(false);
            // Repaints unconditionally once a change was attempted, even when no create or remove
            // reported success.
            Update();
        }







        /// <summary>
        /// Changes the additional node of the Speed-FBs for SS unlocked.
        /// </summary>
        private void ChangNodes_Speed_reading_and_direction_judgment_1(
            PGCmpntFuncBlock fb, int nEnableForwardOrBackwardMonitor)
        {
            // Both speed acquisition templates are accepted. Any other block returns at once, with
            // no error check and no repaint.
            if (fb.TemplateName != ResourceStringDefinition.speedAcquire1 &&
                fb.TemplateName != ResourceStringDefinition.speedAcquire2)
            {
                // Falsches FB
                return;
            }

            // Both pin names come from ResourceStringDefinition, so creation and removal here
            // always use the same strings.
            string nameFBDirection = ResourceStringDefinition.fBDir;
            string nameMonitorState = ResourceStringDefinition.monSt;

            bool positionChanged = false;

            // The sense is inverted compared with the reset handlers: 0 adds the optional pins and
            // 1 removes them. Any other value returns before the error check.
            if (nEnableForwardOrBackwardMonitor == 0)
            {
                bool bActive1 = false;
                bool bActive2 = false;
                // The slots are chosen by TemplateLableName, not TemplateName. speedAcquire1 puts
                // the output at 2 and the input at 1, and anything else puts them at 3 and 2. Both
                // calls share positionChanged by ref.
                if (fb.TemplateLableName == ResourceStringDefinition.speedAcquire1)
                {
                    bActive1 = fb.CreateOptionalNode(
                        nameMonitorState, NodeType.OUTPUT, 2, NodeDataType.BOOL, ref positionChanged);
                    bActive2 = fb.CreateOptionalNode(
                        nameFBDirection, NodeType.INPUT, 1, NodeDataType.BOOL, ref positionChanged);
                }
                else
                {
                    bActive1 = fb.CreateOptionalNode(
                        nameMonitorState, NodeType.OUTPUT, 3, NodeDataType.BOOL, ref positionChanged);
                    bActive2 = fb.CreateOptionalNode(
                        nameFBDirection, NodeType.INPUT, 2, NodeDataType.BOOL, ref positionChanged);
                }
                if (bActive1 || bActive2)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    // The input side is laid out again when the input pin was created (bActive2),
                    // and the output side when the output pin was (bActive1).
                    fb.ChangeNodesPosition(bActive2, bActive1,
                        ref thePositionChanged);
                }
            }
            else if (nEnableForwardOrBackwardMonitor == 1)
            {
                bool bDel1 = false;

                bool bDel2 = false;

                // The naming is crossed: bVis2 and bDel1 belong to the output, and bVis1 and bDel2
                // to the input. This matches the input-then-output flag order passed to
                // ChangeNodesPosition below.
                bool bVis2 = fb.ManageNodeNotSelected(nameMonitorState,
                    NodeType.OUTPUT, ref bDel1, false);

                bool bVis1 = fb.ManageNodeNotSelected(nameFBDirection,
                    NodeType.INPUT, ref bDel2, false);

                if (bDel1 || bDel2)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(bDel2, bDel1,
                        ref thePositionChanged);
                }

                // A true return from either removal call also requests the final repaint.
                if (bVis1 || bVis2)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // In this handler only the node operations can set positionChanged. A change of error
            // state on its own does not cause a repaint.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }


        /// <summary>
        /// Changes the additional node of the Speed-FBs for SS unlocked.
        /// </summary>
        private void ChangNodes_Speed_reading_and_direction_judgment_2(PGCmpntFuncBlock fb,
            int nEnableForwardOrBackwardMonitor)
        {
            // Delegates unchanged, so this variant gets the same template check, which accepts
            // both speed templates, and the same inverted 0/1 sense.
            ChangNodes_Speed_reading_and_direction_judgment_1(fb, 
                nEnableForwardOrBackwardMonitor);
        }


        /// <summary>
        /// Changes the additional node of the Speed Monitor FB for NBR unlocked.
        /// </summary>
        private void ChangNodes_SpeedMonitor(PGCmpntFuncBlock fb,
            int nEnableDecelerationMonitor)
        {
            // Only the speed monitor template is handled. Any other block returns with no changes.
            if (fb.TemplateName != ResourceStringDefinition.speedMonitor)
            {
                // Falsches FB
                return;
            }

            string nameOfInputForNBRTestNeeded =
                ResourceStringDefinition.decSgn;

            bool positionChanged = false;

            // 0 adds the deceleration input at input slot 1 and 1 removes it, the same inverted
            // sense as the speed handlers. Other values return before the error check.
            if (nEnableDecelerationMonitor == 0)
            {
                if (fb.CreateOptionalNode(
                    nameOfInputForNBRTestNeeded, NodeType.INPUT, 1, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nEnableDecelerationMonitor == 1)
            {
                bool bDeleted = false;
                // bDeleted drives the input re-layout, while the returned value only requests the
                // final repaint.
                bool bVisible = fb.ManageNodeNotSelected(nameOfInputForNBRTestNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // Here an error-state transition also sets positionChanged. A block whose error state
            // flips is therefore repainted even when no pin changed.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }

        /// <summary>
        /// Changes the additional node of the Safe-Stop FBs.
        /// </summary>
        private void ChangNodes_SafeStop(PGCmpntFuncBlock fb,
            int nResetMode)
        {
            if (fb.TemplateName != ResourceStringDefinition.safeStop)
            {
                // Falsches FB
                return;
            }

            // The reset pin name comes from ResourceStringDefinition, so creation and removal
            // match.
            string nameResetSignalNeeded = ResourceStringDefinition.rSTSTP2;
            
            bool positionChanged = false;

            // Here 1 adds the reset input at input slot 4 and 0 removes it. Other values return
            // without an error check.
            if (nResetMode == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 4, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // The same transition-only error update as above. A flip in either direction forces
            // the repaint.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }




        /// <summary>
        /// Changes the additional node of the Reset FBs.
        /// </summary>
        private void ChangNodes_Reset(PGCmpntFuncBlock fb,
            int nErrorEnable)
        {
            if (fb.TemplateName != ResourceStringDefinition.reset)
            {
                // Falsches FB
                return;
            }

            // A FAULT output at output slot 1. 1 creates it and 0 removes it, and the layout calls
            // touch only the output side.
            string nameError = "FAULT";

            bool positionChanged = false;

            if (nErrorEnable == 1)
            {
                if (fb.CreateOptionalNode(
                    nameError, NodeType.OUTPUT, 1, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }
            else if (nErrorEnable == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameError,
                    NodeType.OUTPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }
            // An error transition also repaints, independently of whether FAULT itself changed.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }





        /// <summary>
        /// Changes the additional node of the Event-Counter-Up FBs for vel/acc.
        /// </summary>
        private void ChangNodes_eventCounterUp(PGCmpntFuncBlock fb,
            int nResetMode)
        {
            // Only the counter-up template is handled.
            if (fb.TemplateName != ResourceStringDefinition.eventCounterUp)
            {
                // Falsches FB
                return;
            }

            // The optional RESET input sits at input slot 1. 1 adds it and 0 removes it by this
            // same name.
            string nameResetSignalNeeded = "RESET";

            bool positionChanged = false;

            if (nResetMode == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 1, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }
            // The same transition-only error update, which also requests the repaint.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }




        /// <summary>
        /// Changes the additional node of the Event-Counter-Down FBs for vel/acc.
        /// </summary>
        private void ChangNodes_eventCounterDown(PGCmpntFuncBlock fb,
            int nResetMode)
        {
            if (fb.TemplateName != ResourceStringDefinition.eventCounterDown)
            {
                // Falsches FB
                return;
            }

            // For the counter-down block the optional pin is named SET, although the variable and
            // parameter say reset. Removal matches on this string.
            string nameResetSignalNeeded = "SET";

            bool positionChanged = false;

            // 1 creates SET at input slot 1 and 0 removes it. Other values return before the error
            // check.
            if (nResetMode == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 1, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // The same transition-only error update as the other counters.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }



        /// <summary>
        /// Changes the additional node of the Event-Counter-Up-Down FBs for NEV.
        /// </summary>
        private void ChangNodes_eventCounterUpDown(PGCmpntFuncBlock fb,
            int nResetMode1,int nResetMode2)
        {
            // This checks for the up-down counter template, so the method only acts on up-down
            // counter blocks.
            if (fb.TemplateName != ResourceStringDefinition.eventCounterUpDown)
            {
                // Falsches FB
                return;
            }

            // This pin is driven by nResetMode1, and the SET pin further down by nResetMode2.
            string nameResetSetSignalNeeded = "RESET";

            bool positionChanged = false;

            // Two optional inputs, RESET at slot 2 and SET at slot 3. Removal finds them by
            // name.
            if (nResetMode1 == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSetSignalNeeded, NodeType.INPUT, 2, 
                    NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode1 == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false); ;

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // This first error check and repaint run before the SET input is handled, so a second
            // check follows at the end of the method.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }

            // SET is reached only when nResetMode1 was 0 or 1, because an invalid first mode
            // returns above and leaves SET as it was. positionChanged carries over from the RESET
            // part, so an earlier change triggers the final repaint a second time.
            string nameResetSignalNeeded = "SET";

            // 1 creates SET at input slot 3 and 0 removes it. An invalid second mode returns
            // before the second error check.
            if (nResetMode2 == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 3, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode2 == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // Re-evaluated after SET changes, since adding an unwired SET input can change whether
            // all L nodes are connected.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }








        /// <summary>
        /// Changes the additional node of the Event-Counter-Up-Down1 FBs for in between region.
        /// </summary>
        private void ChangNodes_eventCounterUpDown1(PGCmpntFuncBlock fb,
            int nResetMode)
        {
            // Handles only the RESET half of ChangNodes_eventCounterUpDown, with the same template
            // check and the same input slot 2.
            if (fb.TemplateName != ResourceStringDefinition.eventCounterUpDown)
            {
                // Falsches FB
                return;
            }

            string nameResetSignalNeeded = "RESET";

            bool positionChanged = false;

            // 1 adds RESET and 0 removes it. Other values return without an error check or
            // repaint.
            if (nResetMode == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 2, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }




        /// <summary>
        /// Changes the additional node of the Event-Counter-Up-Down2 FBs for in between region.
        /// </summary>
        private void ChangNodes_eventCounterUpDown2(PGCmpntFuncBlock fb,
            int nResetMode)
        {
            // Handles only the SET half of ChangNodes_eventCounterUpDown, on the same template.
            if (fb.TemplateName != ResourceStringDefinition.eventCounterUpDown)
            {
                // Falsches FB
                return;
            }

            string nameResetSignalNeeded = "SET";

            bool positionChanged = false;

            if (nResetMode == 1)
            {
                // SET goes to input slot 3, the same slot the combined handler uses.
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 3, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetMode == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }





        /// <summary>
        /// Changes the additional node of the Mode-select FBs.
        /// </summary>
        private void ChangNodes_ModeSelect(PGCmpntFuncBlock fb,
            int nOldInNum,
            int nOldRstEnable,
            int nOldErrEnable,
            int nInputNumber,
            int nResetEnable,
            int nErrorEnable)
        {
            // Only settings that differ from their old values are applied, in the order reset
            // input, then the numbered IN/OUT pairs, then the FAULT output. Each helper checks the
            // template again.
            if (nOldRstEnable != nResetEnable)
            {
                ChangNodes_ModeSelectReset(fb, nResetEnable);
            }

            // The input helper receives the old count explicitly, so it numbers pins from the
            // previous configuration rather than from the block's node count.
            if (nOldInNum != nInputNumber)
            {
                ChangNodes_ModeSelectIns(fb, nOldInNum, nInputNumber);
            }

            if (nOldErrEnable != nErrorEnable)
            {
                ChangNodes_ModeSelectError(fb, nErrorEnable);
            }
        }

        /// <summary>
        /// Changes the additional node of the Mode-select FBs.
        /// </summary>
        private void ChangNodes_ModeSelectReset(PGCmpntFuncBlock fb,
            int nResetEnable)
        {
            if (fb.TemplateName != ResourceStringDefinition.modeSelect)
            {
                // Falsches FB
                return;
            }

            // RESET sits at input slot 4. 1 adds it and 0 removes it.
            string nameResetSignalNeeded = "RESET";

            bool positionChanged = false;

            if (nResetEnable == 1)
            {
                if (fb.CreateOptionalNode(
                    nameResetSignalNeeded, NodeType.INPUT, 4, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }
            }
            else if (nResetEnable == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameResetSignalNeeded,
                    NodeType.INPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }

            // The same transition-only error update, which also requests the repaint.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }

        /// <summary>
        /// Changes the additional node of the Mode-select FBs.
        /// </summary>
        private void ChangNodes_ModeSelectIns(PGCmpntFuncBlock fb,
            int nOldInNum,
            int nInNum)
        {
            if (fb.TemplateName != ResourceStringDefinition.modeSelect)
            {
                // Falsches FB
                return;
            }
            // The old count comes from the caller, not from the block. The pin numbering below
            // therefore relies on the block still matching nOldInNum.
            int nInputDifferenceToChange = nInNum - nOldInNum;

            if (nInputDifferenceToChange == 0)
                return;

            if (nInputDifferenceToChange > 0)
            {
                // Variablendeklaration fuer in diese Methode hinzufuegen
                // Pins.
                string pinName = string.Empty;
                int freePinNodePosition = 0;
                int activeNodeCount = nOldInNum;

                bool bNodePositionChanged1 = false;
                bool bNodePositionChanged2 = false;
                for (int i = 0; i < nInputDifferenceToChange; i++)
                {
                    bool bChanged = false;
                    // Each step adds a matched pair at one 0-based position. For example, old 2
                    // and new 4 create IN3 and OUT3 at position 2, then IN4 and OUT4 at position
                    // 3.
                    freePinNodePosition = activeNodeCount + i;

                    pinName = "IN" + 
                        (freePinNodePosition + 1).ToString();

                    if (fb.CreateOptionalNode(pinName, NodeType.INPUT,
                        freePinNodePosition, NodeDataType.BOOL, ref bChanged))
                    {
                        bNodePositionChanged1 = true;
                    }

                    // bChanged is reset so that the output result is not mixed with the input
                    // result. The two side flags are kept apart and passed together to one
                    // ChangeNodesPosition call.
                    bChanged = false;

                    pinName = "OUT" + 
                        (freePinNodePosition + 1).ToString();

                    if (fb.CreateOptionalNode(pinName, NodeType.OUTPUT,
                        freePinNodePosition, NodeDataType.BOOL, ref bChanged))
                    {
                        bNodePositionChanged2 = true;
                    }
                }

                if (bNodePositionChanged1 || bNodePositionChanged2)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    // One layout call covers both sides. Each flag is true only if at least one
                    // pin on that side was created.
                    fb.ChangeNodesPosition(bNodePositionChanged1, bNodePositionChanged2,
                        ref thePositionChanged);
                }
            }
            else
            {
                bool bNodePositionChanged1 = false;
                bool bNodePositionChanged2 = false;

                nInputDifferenceToChange = Math.Abs(nInputDifferenceToChange);

                string theName = string.Empty;
                // Removal uses 1-based names starting one past the new count. Old 4 and new 2 give
                // start 3, so IN3, OUT3, IN4 and OUT4 are removed in that order.
                int theStartNumber = nOldInNum - nInputDifferenceToChange + 1;

                for (int i = 0; i < nInputDifferenceToChange; i++)
                {
                    theName = "IN" +
                        (theStartNumber + i).ToString();

                    bool bChanged = false;
                    fb.ManageNodeNotSelected(theName, NodeType.INPUT, ref bChanged, false);
                    if (bChanged)
                    {
                        bNodePositionChanged1 = true;
                    }

                    theName = "OUT" +
                        (theStartNumber + i).ToString();

                    bChanged = false;
                    // Output pairs are removed by name alongside their inputs, so a pair is
                    // dismantled even if only one half still exists.
                    fb.ManageNodeNotSelected(theName, NodeType.OUTPUT, ref bChanged, false);
                    if (bChanged)
                    {
                        bNodePositionChanged2 = true;
                    }
                }

                if (bNodePositionChanged1 || bNodePositionChanged2)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(bNodePositionChanged1, bNodePositionChanged2, 
                        ref thePositionChanged);
                }
            }

            // Check for errors
            if (!fb.IsCmpntError)
            {
                // The connection check runs on both branches. Added IN pins can raise the error,
                // and removed ones can clear it.
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                }
            }
            // Ende Check for errors

            Invalidate(false);
            // Repaints unconditionally once the count changed, even if no pin operation reported
            // success.
            Update();
        }

        /// <summary>
        /// Changes the additional node of the Mode-select FBs.
        /// </summary>
        private void ChangNodes_ModeSelectError(PGCmpntFuncBlock fb,
            int nErrorEnable)
        {
            if (fb.TemplateName != ResourceStringDefinition.modeSelect)
            {
                // Falsches FB
                return;
            }

            // FAULT sits at output slot 4 here, unlike slot 1 on the Reset block.
            string nameError = "FAULT";

            bool positionChanged = false;

            // 1 adds FAULT and 0 removes it. Other values return before the error check.
            if (nErrorEnable == 1)
            {
                if (fb.CreateOptionalNode(
                    nameError, NodeType.OUTPUT, 4, NodeDataType.BOOL, ref positionChanged))
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }
            }
            else if (nErrorEnable == 0)
            {
                bool bDeleted = false;
                bool bVisible = fb.ManageNodeNotSelected(nameError,
                    NodeType.OUTPUT, ref bDeleted, false);

                if (bDeleted)
                {
                    RectangleF thePositionChanged = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref thePositionChanged);
                }

                if (bVisible)
                {
                    positionChanged = true;
                }
            }
            else
            {
                // Falsche Parameter
                return;
            }
            // The same transition-only error update, which also requests the repaint.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    positionChanged = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    positionChanged = true;
                }
            }

            if (positionChanged)
            {
                Invalidate(false);
                Update();
            }
        }




        /// <summary>
        /// Changes the additional node of the Channel-Analysis FBs.
        /// </summary>
        private void ChangNodes_ChannelAnalysis(PGCmpntFuncBlock fb,
            int nOldInputType,
            int nOldFunctionTest,
            int nOldOutNumber,
            int nOldError,
            int nInputType,
            int nFunctionTest,
            int nOutNumber,
            int nError)
        {
            // Each setting is applied only if it changed, in the order input type, function test,
            // output count, error output.
            if (nOldInputType != nInputType)
            {
                ChangeNodes_ChannelAnalysisIns(fb, nInputType, nOldInputType);
            }

            if (nOldFunctionTest != nFunctionTest)
            {
                ChangNodes_ChannelAnalysisFunctionTest(fb, nFunctionTest);
            }

            if (nOldOutNumber != nOutNumber)
            {
                // The output helper gets both the old and the new output count, so it can work out
                // how many pins to add or remove.
                ChangNodes_ChannelAnalysisOuts(fb, nOldOutNumber, nOutNumber);
            }

            if (nOldError != nError)
            {
                ChangNodes_ChannelAnalysisError(fb, nError);
            }
        }

        /// <summary>
        /// Resizes Channel-Analysis inputs using the node counts that GetInputNodeCount returns for
        /// the old and new input type. The counts are compared, not the type values, so two types
        /// with the same count change nothing.
        /// </summary>
        private void ChangeNodes_ChannelAnalysisIns(PGCmpntFuncBlock fb, 
            int newConfigValue, int oldConfigValue)
        {
            int newNodeCount = GetInputNodeCount(newConfigValue);
            int existingNodeCount = GetInputNodeCount(oldConfigValue);

            int nodeCountDifference = newNodeCount - existingNodeCount;

            // Equal counts return before the error check and repaint.
            if (nodeCountDifference == 0)
            {
                return;
            }

            bool positionChanged = false;

            if (nodeCountDifference > 0)
            {
                int nodesAddCount = nodeCountDifference;
                // New pins go at 0-based indices from the old count up to the new count minus one,
                // each named by GetInputNodeName for its index. For example, counts 2 and 4 add
                // indices 2 and 3.
                int nodeStartIndex = existingNodeCount;

                for (int i = 0; i < nodesAddCount; i++)
                {
                    int currentIndex = nodeStartIndex + i;

                    string inputNodeName = GetInputNodeName(currentIndex);

                    bool nodeStatus = false;

                    // The ref status is not read afterwards. Only the returned value marks that a
                    // layout is needed.
                    var canNodeBeAdded = fb.CreateOptionalNode(inputNodeName, NodeType.INPUT,
                        currentIndex, NodeDataType.BOOL, ref nodeStatus);

                    if (canNodeBeAdded)
                    {
                        positionChanged = true;
                    }
                }
            }
            else
            {
                int nodesRemoveCount = -nodeCountDifference;
                // Removal covers indices from the new count up to the old count minus one, with
                // names built the same way. For example, counts 4 and 1 remove indices 1, 2 and 3.
                int startIndex = newNodeCount;
                for (int i = 0; i < nodesRemoveCount; i++)
                {
                    int currentIndex = startIndex + i;

                    string inputNodeName = GetInputNodeName(currentIndex);

                    bool nodeStatus = false;
                    // The return value is ignored. The ref status alone decides whether a removal
                    // counts as a change.
                    fb.ManageNodeNotSelected(inputNodeName,
                        NodeType.INPUT, ref nodeStatus, false);

                    if (nodeStatus)
                    {
                        positionChanged = true;
                    }
                }
            }

            if (positionChanged)
            {
                RectangleF positionRectangle = RectangleF.Empty;
                // The input side is laid out once after the loop, and only if some create or
                // remove reported a change.
                fb.ChangeNodesPosition(true, false, ref positionRectangle);
            }

            // Error check
            CheckNodeConnectionStatus(fb);

            Invalidate(false);
            // The connection check has already run by this point, and the panel is repainted
            // whenever the counts differed, whether or not any pin actually changed.
            Update();
        }
    }
}
