/*
 * Turns raw controller state bytes into display data for the state-view panels, and writes the two
 * checking files. The live UpdateUI_stateQuery(bool) takes five byte segments off
 * _stateDataSegQueue. The parameterless overload reads the same five segments from
 * m_segStateDataList and leaves them in place. Both fill a _SystemData for the first panels and
 * one _ModuleData per module for panel 2 onward, then refresh flowLP_stateShow. Modules come
 * either from the configured hardware graph or from the physically detected list, and that choice
 * decides which bytes each expansion module reads. DoMakeCheckCfgFiles prepares the graph,
 * generates the controller library, then calls GenerateFileDataToLocalFile and
 * SerializeToFile_protocolCfg in that order.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO.Ports;
using DalvaZa;
using StateShowGP;
using System.Security.Cryptography;
using System.IO;
using System.Collections.Concurrent;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;

namespace GarroLix
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Value type: each hand-off to the worker thread copies the result code, the simulated
        /// time and the exception text.
        /// </summary>
        private struct CSBgWorkerState             //为了向BgWorker的线程发送模拟时全局参数
        {
            /// <summary>
            /// All three fields are set only through the constructor; a default instance holds
            /// zero, zero and null.
            /// </summary>
            public int _nResult;
            public int _currTotalSimTime;
            public string _exceptionString;
            public CSBgWorkerState(int rlst, int time, string excption) { 
                _nResult = rlst; 
                _currTotalSimTime = time;
                _exceptionString = excption;
            }
        };

        /// <summary>
        /// Plain pair of user name and password whose properties read and write the two private
        /// fields directly; as a struct, each copy carries its own two string references.
        /// </summary>
        public struct UserAccount
        {
            private string _sName;
            private string _sPwd;

            public string UsrName
            {
                get { return _sName; }
                set { _sName = value; }
            }

            public string UsrPwd
            {
                get { return _sPwd; }
                set { _sPwd = value; }
            }

            public UserAccount(string sName, string sPwd)
            {
                _sName = sName;
                _sPwd = sPwd;
            }
        };

        /// <summary>
        /// Copying this struct copies only the dictionary reference, so every copy reads and writes
        /// the same dictionary.
        /// </summary>
        struct LgcViewUpdateParas
        {
             public int _lCurrSimTime;
            public bool _bInChngd;
            public bool _bOutChngd;
            /// <summary>
            /// The struct gives this field no initializer, so a default instance holds null here
            /// until a dictionary is assigned.
            /// </summary>
            public Dictionary<int, int> outputAddrToValDict;     //自身字典为只读属性，但容器中的元素创建后是可以更改的
        };

        /// <summary>
        /// Shows one live state-query snapshot. It acts only when the queue holds exactly five
        /// segments, then takes all five, so a partial set is never shown. With
        /// bConsistentofPhysAndCfg the modules come from the configured graph; otherwise they come
        /// from the physically detected list.
        /// </summary>
        public void UpdateUI_stateQuery(bool bConsistentofPhysAndCfg)
        {
            // Any count other than five, including more than five, returns without touching the
            // queue. Leftover segments stay queued, so every later call also returns until the
            // count is exactly five again.
            if (_stateDataSegQueue == null || _stateDataSegQueue.Count != 5)           //为了对列始终为最新数据
            {
                return;
            }

            // The dequeue order fixes each segment's role. The first (encoderByte) gives input
            // bits and the second (lidarByte) gives output bits. The third holds module states,
            // the fourth CRCs and run results, and the fifth encoder and lidar values. The
            // producer must enqueue in this order.
            byte[] encoderByte;
            _stateDataSegQueue.TryDequeue(out encoderByte);
            byte[] lidarByte;
            _stateDataSegQueue.TryDequeue(out lidarByte);
            byte[] moduleByte;
            _stateDataSegQueue.TryDequeue(out moduleByte);
            byte[] sysByte;
            _stateDataSegQueue.TryDequeue(out sysByte);
            byte[] runResultByte;
            _stateDataSegQueue.TryDequeue(out runResultByte);

            // InitialSystemData runs before any field is set, so the values below overwrite its
            // defaults and the run results are appended after whatever it leaves in RunResultList.
            _SystemData sysData = new _SystemData();

            sysData.InitialSystemData();
            // Byte 0 of the module segment is the system state; module states follow from byte 1.
            sysData.DataState = (int)moduleByte[0];

            // Bytes 0–3 of the system segment form the system CRC and bytes 4–7 the software CRC.
            byte[] temp = new byte[4];
            Array.Copy(sysByte, 0, temp, 0, 4);
            sysData.SysCrc = ToHexStrFromByte(temp);
            temp = new byte[4];
            Array.Copy(sysByte, 4, temp, 0, 4);
            sysData.SoftwareCrc = ToHexStrFromByte(temp);

            // Run results start at byte 8 and span MAXRESVALCOUTSHOWINSTATEQUERY bytes, each
            // unpacked low bit first. With 6 bytes that is bytes 8–13, giving 48 entries, so the
            // segment needs at least 14 bytes.
            int nBitCount = 0;
            for (int nByteCount = 0; nByteCount < CommonDef.MAXRESVALCOUTSHOWINSTATEQUERY; nByteCount++)
            {
                // Despite its name, nBitCount holds a byte index into sysByte: pass 0 reads byte
                // 8, pass 1 reads byte 9, and so on.
                nBitCount = 8 + nByteCount;
                for (int i = 0; i < 8; ++i)
                {
                    // Shift binds tighter than &, so this is (byte >> i) & 1. For a byte of 0x05
                    // the eight entries appended are 1, 0, 1, 0, 0, 0, 0, 0.
                    sysData.RunResultList.Add(sysByte[nBitCount] >> i & 1);
                }
            }

            ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[0])).ChangeSysState(sysData);
            ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[1])).ChangeSys(sysData);

            // Both branches assume flowLP_stateShow holds at least two more panels than there are
            // modules, since panel i + 2 is cast to StateShowGP for module i.
            if (bConsistentofPhysAndCfg)
            {
                //对于配置无关，依据配置本身来确定ENC和LDM是否具备
                List<PrideTro.DevModule> btes_mdlList = pnlhc_hwc_center.GetHardWareGraphic().ModuleList;
                // Every branch assigns these counts before reading them, so no value carries over
                // from one module to the next.
                int nIn, nOut,nEncoder, nLidar;

                // Panels 0 and 1 show the system, so configured module i is drawn in panel i + 2.
                for (int i = 0; i < btes_mdlList.Count; i++)
                {
                    _ModuleData mdlData = new _ModuleData();
                    // Each module gets a fresh _ModuleData built for its own type, and the lists
                    // below are appended to what InitialModuleData sets up.
                    mdlData.InitialModuleData((int)btes_mdlList[i].ModuleType);

                    // Main module: the 12 inputs are the 8 bits of input byte 0 plus the low 4
                    // bits of byte 1, and the 8 outputs are output byte 0.
                    if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_MC12)
                    {
                        //from bytes
                        nIn = 12;
                        // nOut bounds the output loop. The input loops use the fixed counts 8 and
                        // 4, which add up to the 12 in nIn.
                        nOut = 8;
                        nEncoder = 4;
                        nLidar = 2;

                        // Main-module state is module-segment byte 1, the byte right after the
                        // system state.
                        mdlData.DataState = (int)moduleByte[1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            // Input entry k for k = 0–7 is bit k of input byte 0. Entries 8–11
                            // come from bits 0–3 of byte 1, so bits 4–7 of byte 1 are never shown
                            // for this type.
                            mdlData.DataInList.Add(encoderByte[0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 4; ++i2)
                        {
                            mdlData.DataInList.Add(encoderByte[1] >> i2 & 1);
                        }
                        // Outputs follow bit order, so output entry 0 is the lowest bit of output
                        // byte 0.
                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            mdlData.DataOutList.Add(lidarByte[0] >> i1 & 1);
                        }

                        //for encoder
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            // Encoder entries read "status#value". Status is 1 only when pin ENn
                            // is placed on this module in the graph. The value is the 4-byte
                            // integer at offset 4·(n − 1) of the fifth segment (offsets 0, 4, 8,
                            // 12), e.g. "1#1500".
                            string strEcdPrpty;
                            if (btes_mdlList[i].FindElementByPinName("EN" + (i2 + 1).ToString()) != null)
                            {
                                strEcdPrpty = "1"; //working stutus
                            }
                            else
                            {
                                strEcdPrpty = "0";
                            }

                            // For i2 = 2 the offset is 8, so bytes 8–11 of the fifth segment are
                            // handed to bytesToInt.
                            int nEcd1Val = bytesToInt(runResultByte, 4 * i2);
                            strEcdPrpty += "#" + nEcd1Val.ToString();     //扩展：读编码器值  
                            mdlData.DataEncoderList.Add(strEcdPrpty);
                        }

                        // nLidar is 2, so exactly two lidar strings are appended, with statuses
                        // taken from pins RD1 and RD2.
                        for (int i3 = 0; i3 < nLidar; ++i3)
                        {
                            string strRdrPrpty;
                            // The lookup runs only on this configured module, so an RD pin placed
                            // on another module gives this lidar status 0.
                            if (btes_mdlList[i].FindElementByPinName("RD" + (i3 + 1).ToString()) != null)
                            {
                                strRdrPrpty = "1"; //working stutus
                            }
                            else
                            {
                                strRdrPrpty = "0";
                            }

                            // Lidar entries read "status#position#speed". Lidar 1 takes position
                            // from byte 48 and speed from byte 51, falling back to byte 49 when
                            // byte 51 is zero. Lidar 2 takes bytes 50 and 51. The fifth segment
                            // therefore needs at least 52 bytes.
                            int nRdrXPos=0;
                            int nRdrSpeed=0;
                            if (i3==0)
                            {
                                nRdrXPos = runResultByte[48];
                                // Example: with bytes 48, 49 and 51 at 30, 7 and 0, lidar 1 shows
                                // position 30 and speed 7. If byte 51 were 12 it would show speed
                                // 12, and lidar 2 would report speed 12 as well.
                                if (runResultByte[51]!=0)
                                {
                                    nRdrSpeed = runResultByte[51];
                                }
                                else
                                {
                                    nRdrSpeed = runResultByte[49];
                                }
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            else
                            {
                                // Lidar 2 always takes byte 51 as its speed, even when that byte
                                // is zero.
                                nRdrXPos = runResultByte[50];
                                nRdrSpeed = runResultByte[51];
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            mdlData.DataLidarList.Add(strRdrPrpty);
                        }
                    }
                    else if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_MC20)
                    {
                        // The 20 inputs are input bytes 0 and 1 in full plus the low 4 bits of
                        // byte 2. As with the main module, the state is module-segment byte 1.
                        nIn = 20;
                        // This type runs no encoder or lidar loops, so its encoder and lidar lists
                        // keep whatever InitialModuleData gave them.
                        nOut = 8;
                        nEncoder = 0;
                        nLidar = 0;

                        mdlData.DataState = (int)moduleByte[1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            mdlData.DataInList.Add(encoderByte[0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 8; ++i2)
                        {
                            // Unlike the 12-input type, all eight bits of input byte 1 are used
                            // here.
                            mdlData.DataInList.Add(encoderByte[1] >> i2 & 1);
                        }
                        for (int i3 = 0; i3 < 4; ++i3)
                        {
                            mdlData.DataInList.Add(encoderByte[2] >> i3 & 1);
                        }

                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            mdlData.DataOutList.Add(lidarByte[0] >> i1 & 1);
                        }

                    }
                    else if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_EX_EN)
                    {
                        // Example: with this module at i = 2 the state comes from module byte 3.
                        // An entry at i = 0 would read byte 1, the same byte the main-module
                        // branches use.
                        nIn = 0;
                        nOut = 0;
                        nEncoder = 4;
                        nLidar = 0;

                        // Expansion modules take their state from module-segment byte 1 + i, i
                        // being the position in the configured module list.
                        mdlData.DataState = (int)moduleByte[1 + i];
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty;
                            if (btes_mdlList[i].FindElementByPinName("EN" + (i2 + 1).ToString()) != null)
                            {
                                strEcdPrpty = "1"; //working stutus
                            }
                            else
                            {
                                strEcdPrpty = "0";
                            }

                            // Only two encoder blocks exist: SubOrderNum 0 reads offsets 16–28,
                            // and any other value reads offsets 32–44.
                            if (btes_mdlList[i].SubOrderNum == 0)
                            {
                                // Example: SubOrderNum 0 with i2 = 3 reads offset 28. SubOrderNum
                                // 1, or any other nonzero value, reads offset 44 instead.
                                int nEncoder1Val = bytesToInt(runResultByte, 4 * i2 + 16);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值  
                                mdlData.DataEncoderList.Add(strEcdPrpty);
                            }
                            else
                            {
                                int nEncoder1Val = bytesToInt(runResultByte, 4 * i2 + 32);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值  
                                mdlData.DataEncoderList.Add(strEcdPrpty);
                            }
                        }

                    }
                    else if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_EX_IO)
                    {
                        // Eight input bits cover a full input byte, while four output bits take
                        // only bits 0–3 of the output byte.
                        nIn = 8;
                        nOut = 4;
                        nEncoder = 0;
                        nLidar = 0;
                        mdlData.DataState = (int)moduleByte[1 + i];

                        // The input byte is SubOrderNum + 4 and the output byte SubOrderNum + 2,
                        // e.g. SubOrderNum 1 reads input byte 5 and output byte 3.
                        for (int i1 = 0; i1 < nIn; ++i1)
                        {
                            // SubOrderNum is read again for every bit. A SubOrderNum that points
                            // past the end of the input segment throws IndexOutOfRangeException,
                            // and the panels after it are not updated.
                            mdlData.DataInList.Add(encoderByte[btes_mdlList[i].SubOrderNum+4] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < nOut; ++i2)
                        {
                            mdlData.DataOutList.Add(lidarByte[btes_mdlList[i].SubOrderNum+2] >> i2 & 1);
                        }
                    }

                    ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[i + 2])).ChangeModuleState((int)btes_mdlList[i].ModuleType, mdlData);

                }
            }
            else   //若cfg 与 current不一致,其主控还是根据physArray.Count
            {
                // No configured pins can be checked here, so every encoder and lidar is reported
                // with status 1. Modules are typed from their physical name and drawn in panel i +
                // 2. The counters number the ICG and ICE modules in physical order.
                int nIn, nOut, nEncoder, nLidar = 0, nEncoderCounter = 0, nModCounter = 0;
                for (int i = 0; i < m_physMdlList.Count; i++)
                {

                    // The detected type, not any configured one, picks the branch. A type matching
                    // none of the four branches leaves physMdlData as InitialModuleData built it,
                    // and it still goes to panel i + 2.
                    PrideTro.ModuleType mdlType = GetMdlTypeByJALRATOName(m_physMdlList[i]._sModuleType);
                    _ModuleData physMdlData = new _ModuleData();
                    physMdlData.InitialModuleData((int)mdlType);

                    if (mdlType == PrideTro.ModuleType.TYPE_MC12)
                    {
                        nIn = 12;
                        nOut = 8;
                        nEncoder = 4;
                        nLidar = 2;

                        // The byte layout matches the configured main-module branch exactly; only
                        // the encoder and lidar statuses differ.
                        physMdlData.DataState = (int)moduleByte[1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            physMdlData.DataInList.Add(encoderByte[0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 4; ++i2)
                        {
                            physMdlData.DataInList.Add(encoderByte[1] >> i2 & 1);
                        }
                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            physMdlData.DataOutList.Add(lidarByte[0] >> i1 & 1);
                        }
                        //for encoder
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty = "1";
                            int nEcd1Val = bytesToInt(runResultByte, 4 * i2);
                            strEcdPrpty += "#" + nEcd1Val.ToString();     //扩展：读编码器值  
                            physMdlData.DataEncoderList.Add(strEcdPrpty);
                        }

                        for (int i3 = 0; i3 < nLidar; ++i3)
                        {
                            string strRdrPrpty = "1";
                            int nRdrXPos = 0;
                            int nRdrSpeed = 0;
                            if (i3 == 0)
                            {
                                nRdrXPos = runResultByte[48];
                                if (runResultByte[51] != 0)
                                {
                                    nRdrSpeed = runResultByte[51];
                                }
                                else
                                {
                                    nRdrSpeed = runResultByte[49];
                                }
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            else
                            {
                                nRdrXPos = runResultByte[50];
                                nRdrSpeed = runResultByte[51];
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            physMdlData.DataLidarList.Add(strRdrPrpty);
                        }
                    }
                    else if (mdlType == PrideTro.ModuleType.TYPE_MC20)
                    {
                        nIn = 20;
                        nOut = 8;
                        nEncoder = 0;
                        nLidar = 0;

                        physMdlData.DataState = (int)moduleByte[1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            physMdlData.DataInList.Add(encoderByte[0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 8; ++i2)
                        {
                            physMdlData.DataInList.Add(encoderByte[1] >> i2 & 1);
                        }
                        for (int i3 = 0; i3 < 4; ++i3)
                        {
                            physMdlData.DataInList.Add(encoderByte[2] >> i3 & 1);
                        }
                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            physMdlData.DataOutList.Add(lidarByte[0] >> i1 & 1);
                        }
                    }
                    else if (mdlType == PrideTro.ModuleType.TYPE_EX_EN)
                    {
                        // The first ICG found reads encoder offsets 16–28; every later one reads
                        // 32–44.
                        nEncoderCounter++;
                        nIn = 0;
                        nOut = 0;
                        nEncoder = 4;
                        nLidar = 0;

                        // State still follows position i in the physical list, while the encoder
                        // block follows the EX_EN counter.
                        physMdlData.DataState = (int)moduleByte[1 + i];
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty = "1";
                            // Example: a physical list of MC12, EX_EN, EX_IO, EX_EN gives counter
                            // values 1 and 2. The module at i = 1 reads offsets 16–28 and the one
                            // at i = 3 reads 32–44, as would any further EX_EN.
                            if (nEncoderCounter == 1)
                            {
                                int nEncoder1Val = bytesToInt(runResultByte, 4 * i2 + 16);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值                              
                            }
                            else
                            {
                                int nEncoder1Val = bytesToInt(runResultByte, 4 * i2 + 32);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值  
                            }
                            physMdlData.DataEncoderList.Add(strEcdPrpty);
                        }
                    }
                    else if (mdlType == PrideTro.ModuleType.TYPE_EX_IO)
                    {
                        // The nth ICE reads input byte n + 3 and output byte n + 1. The first
                        // therefore uses bytes 4 and 2, the same bytes as SubOrderNum 0 in the
                        // configured path.
                        nModCounter++;
                        nIn = 8;
                        nOut = 4;
                        nEncoder = 0;
                        nLidar = 0;

                        // State uses list position i as in the configured path, while the I/O
                        // bytes below use the EX_IO count.
                        physMdlData.DataState = (int)moduleByte[1 + i];

                        for (int i1 = 0; i1 < nIn; ++i1)
                        {
                            // Example: the second EX_IO in physical order (nModCounter 2) reads
                            // input byte 5 and output byte 3, as SubOrderNum 1 does in the
                            // configured path.
                            physMdlData.DataInList.Add(encoderByte[nModCounter + 3] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < nOut; ++i2)
                        {
                            physMdlData.DataOutList.Add(lidarByte[nModCounter + 1] >> i2 & 1);
                        }
                    }
                    ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[i + 2])).ChangeModuleState((int)mdlType, physMdlData);

                }
            }

            // Refresh forces the container to repaint at once, after every panel has received its
            // new data.
            flowLP_stateShow.Refresh();
        }

        /// <summary>
        /// 离线
        /// </summary>
        public void UpdateUI_stateQuery()
        {
            // Offline counterpart: reads the five segments from m_segStateDataList by StateSegId
            // and leaves the list in place. It does nothing unless exactly five segments are
            // present.
            if (m_segStateDataList == null || m_segStateDataList.Count != 5)           //为了对列始终为最新数据
            {
                return;
            }

            _SystemData sysData = new _SystemData();

            sysData.InitialSystemData();
            // The system state comes from byte 0 of this segment, as the live view takes it from
            // byte 0 of its third segment.
            sysData.DataState = (int)m_segStateDataList[2][0];

            byte[] temp = new byte[4];
            // Same layout as the live system segment: bytes 0–3 and 4–7 give the two CRC strings
            // through ToHexStrFromByte.
            Array.Copy(m_segStateDataList[(int)StateSegId.SYSSEG], 0, temp, 0, 4);
            sysData.SysCrc = ToHexStrFromByte(temp);
            temp = new byte[4];
            Array.Copy(m_segStateDataList[(int)StateSegId.SYSSEG], 4, temp, 0, 4);
            sysData.SoftwareCrc = ToHexStrFromByte(temp);

            // Offline, only the 8 run-result bits of byte 8 are shown, and only panel 0 receives
            // system data.
            for (int i = 0; i < 8; ++i)
            {
                // The index is fixed at 8, so bytes 9 onward never reach RunResultList here,
                // unlike the live view.
                sysData.RunResultList.Add(m_segStateDataList[(int)StateSegId.SYSSEG][8] >> i & 1);  
            }


            ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[0])).ChangeSysState(sysData);


            // Unlike the live overload, the caller does not pick the module source;
            // IsConsistencyPhysWithCfg decides it on every call.
            if (IsConsistencyPhysWithCfg())
            {
                //对于配置无关，依据配置本身来确定ENC和LDM是否具备
                List<PrideTro.DevModule> btes_mdlList = pnlhc_hwc_center.GetHardWareGraphic().ModuleList;
                int nIn, nOut, nEncoder, nLidar;

                // In both branches of this method module i is drawn in panel i + 2.
                for (int i = 0; i < btes_mdlList.Count; i++)
                {
                    _ModuleData mdlData = new _ModuleData();
                    mdlData.InitialModuleData((int)btes_mdlList[i].ModuleType);

                    if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_MC12)
                    {
                        //from bytes
                        nIn = 12;
                        nOut = 8;
                        nEncoder = 4;
                        nLidar = 2;

                        // STATUSSEG, IOVALUESSEG and LOGICVALUESSEG fill the roles of the live
                        // view's module, input and output segments, with the same byte positions.
                        mdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            // Input entries 0–7 are bits of IOVALUESSEG byte 0, and entries 8–11
                            // are bits 0–3 of byte 1.
                            mdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 4; ++i2)
                        {
                            mdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][1] >> i2 & 1);
                        }
                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            // Outputs come from LOGICVALUESSEG byte 0, lowest bit first.
                            mdlData.DataOutList.Add(m_segStateDataList[(int)StateSegId.LOGICVALUESSEG][0] >> i1 & 1);
                        }

                        //for encoder
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty;
                            if (btes_mdlList[i].FindElementByPinName("EN" + (i2 + 1).ToString()) != null)
                            {
                                strEcdPrpty = "1"; //working stutus
                            }
                            else
                            {
                                strEcdPrpty = "0";
                            }

                            // Same layout as the live view: MPUINFOSEG holds four encoder integers
                            // at offsets 0–12 and the lidar bytes at 48–51.
                            int nEcd1Val = bytesToInt(m_segStateDataList[(int)StateSegId.MPUINFOSEG], 4 * i2);
                            strEcdPrpty += "#" + nEcd1Val.ToString();     //扩展：读编码器值  
                            mdlData.DataEncoderList.Add(strEcdPrpty);
                        }

                        for (int i3 = 0; i3 < nLidar; ++i3)
                        {
                            string strRdrPrpty;
                            // An RD pin on any other module does not count; the lookup runs on
                            // this module only.
                            if (btes_mdlList[i].FindElementByPinName("RD" + (i3 + 1).ToString()) != null)
                            {
                                strRdrPrpty = "1"; //working stutus
                            }
                            else
                            {
                                strRdrPrpty = "0";
                            }

                            int nRdrXPos = 0;
                            int nRdrSpeed = 0;
                            if (i3 == 0)
                            {
                                // Lidar 1 speed comes from byte 51 unless that byte is zero, in
                                // which case byte 49 is used.
                                nRdrXPos = m_segStateDataList[(int)StateSegId.MPUINFOSEG][48];
                                if (m_segStateDataList[(int)StateSegId.MPUINFOSEG][51] != 0)
                                {
                                    nRdrSpeed = m_segStateDataList[(int)StateSegId.MPUINFOSEG][51];
                                }
                                else
                                {
                                    nRdrSpeed = m_segStateDataList[(int)StateSegId.MPUINFOSEG][49];
                                }
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            else
                            {
                                nRdrXPos = m_segStateDataList[(int)StateSegId.MPUINFOSEG][50];
                                nRdrSpeed = m_segStateDataList[(int)StateSegId.MPUINFOSEG][51];
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            mdlData.DataLidarList.Add(strRdrPrpty);
                        }
                    }
                    else if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_MC20)
                    {
                        nIn = 20;
                        nOut = 8;
                        nEncoder = 0;
                        nLidar = 0;

                        mdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            mdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 8; ++i2)
                        {
                            mdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][1] >> i2 & 1);
                        }
                        for (int i3 = 0; i3 < 4; ++i3)
                        {
                            mdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][2] >> i3 & 1);
                        }

                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            mdlData.DataOutList.Add(m_segStateDataList[(int)StateSegId.LOGICVALUESSEG][0] >> i1 & 1);
                        }
                    }
                    else if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_EX_EN)
                    {
                        nIn = 0;
                        nOut = 0;
                        nEncoder = 4;
                        nLidar = 0;

                        // Expansion state is byte 1 + i of STATUSSEG, so the third module in the
                        // graph (i = 2) reads byte 3.
                        mdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1 + i];
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty;
                            if (btes_mdlList[i].FindElementByPinName("EN" + (i2 + 1).ToString()) != null)
                            {
                                strEcdPrpty = "1"; //working stutus
                            }
                            else
                            {
                                strEcdPrpty = "0";
                            }

                            // SubOrderNum 0 reads offsets 16–28 and every other value reads 32–44,
                            // as in the live configured path.
                            if (btes_mdlList[i].SubOrderNum == 0)
                            {
                                int nEncoder1Val = bytesToInt(m_segStateDataList[(int)StateSegId.MPUINFOSEG], 4 * i2 + 16);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值  
                                mdlData.DataEncoderList.Add(strEcdPrpty);
                            }
                            else
                            {
                                int nEncoder1Val = bytesToInt(m_segStateDataList[(int)StateSegId.MPUINFOSEG], 4 * i2 + 32);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值  
                                mdlData.DataEncoderList.Add(strEcdPrpty);
                            }
                        }

                    }
                    else if (btes_mdlList[i].ModuleType == PrideTro.ModuleType.TYPE_EX_IO)
                    {
                        nIn = 8;
                        nOut = 4;
                        nEncoder = 0;
                        nLidar = 0;
                        mdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1 + i];

                        for (int i1 = 0; i1 < nIn; ++i1)
                        {
                            // Example: SubOrderNum 2 reads IOVALUESSEG byte 6 here and
                            // LOGICVALUESSEG byte 4 just below.
                            mdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][btes_mdlList[i].SubOrderNum + 4] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < nOut; ++i2)
                        {
                            mdlData.DataOutList.Add(m_segStateDataList[(int)StateSegId.LOGICVALUESSEG][btes_mdlList[i].SubOrderNum + 2] >> i2 & 1);
                        }
                    }

                    ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[i + 2])).ChangeModuleState((int)btes_mdlList[i].ModuleType, mdlData);
                }
            }
            else   //若cfg 与 current不一致,其主控还是根据physArray.Count
            {
                // Reloads the physical module list when it exists but is empty.
                if (m_physMdlList != null && m_physMdlList.Count <= 0)
                {
                    // The loop below reads m_physMdlList after this call, so it sees whatever
                    // GetPhysMdlInfo leaves there. A null list is not reloaded by this check.
                    GetPhysMdlInfo();
                }
                // The counters start at zero on every call, so numbering always begins with the
                // first module of each type in the list.
                int nIn, nOut, nEncoder, nLidar = 0, nEncoderCounter = 0, nModCounter = 0;
                for (int i = 0; i < m_physMdlList.Count; i++)
                {

                    PrideTro.ModuleType mdlType = GetMdlTypeByJALRATOName(m_physMdlList[i]._sModuleType);
                    _ModuleData physMdlData = new _ModuleData();
                    physMdlData.InitialModuleData((int)mdlType);

                    if (mdlType == PrideTro.ModuleType.TYPE_MC12)
                    {
                        nIn = 12;
                        nOut = 8;
                        nEncoder = 4;
                        nLidar = 2;

                        // State for either main-module type is STATUSSEG byte 1, whatever the
                        // module's list position.
                        physMdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            physMdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 4; ++i2)
                        {
                            physMdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][1] >> i2 & 1);
                        }
                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            physMdlData.DataOutList.Add(m_segStateDataList[(int)StateSegId.LOGICVALUESSEG][0] >> i1 & 1);
                        }
                        //for encoder
                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty = "1";
                            // Encoder n reads the integer at offset 4·(n − 1) of MPUINFOSEG, e.g.
                            // offset 12 for the fourth.
                            int nEcd1Val = bytesToInt(m_segStateDataList[(int)StateSegId.MPUINFOSEG], 4 * i2);
                            strEcdPrpty += "#" + nEcd1Val.ToString();     //扩展：读编码器值  
                            physMdlData.DataEncoderList.Add(strEcdPrpty);
                        }

                        for (int i3 = 0; i3 < nLidar; ++i3)
                        {
                            string strRdrPrpty = "1";
                            int nRdrXPos = 0;
                            int nRdrSpeed = 0;
                            if (i3 == 0)
                            {
                                nRdrXPos = m_segStateDataList[(int)StateSegId.MPUINFOSEG][48];
                                if (m_segStateDataList[(int)StateSegId.MPUINFOSEG][51] != 0)
                                {
                                    nRdrSpeed = m_segStateDataList[(int)StateSegId.MPUINFOSEG][51];
                                }
                                else
                                {
                                    nRdrSpeed = m_segStateDataList[(int)StateSegId.MPUINFOSEG][49];
                                }
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            else
                            {
                                // Lidar 2 takes position from byte 50 and speed from byte 51 with
                                // no fallback.
                                nRdrXPos = m_segStateDataList[(int)StateSegId.MPUINFOSEG][50];
                                nRdrSpeed = m_segStateDataList[(int)StateSegId.MPUINFOSEG][51];
                                strRdrPrpty += "#" + nRdrXPos.ToString() + "#" + nRdrSpeed.ToString();
                            }
                            physMdlData.DataLidarList.Add(strRdrPrpty);
                        }
                    }
                    else if (mdlType == PrideTro.ModuleType.TYPE_MC20)
                    {
                        nIn = 20;
                        nOut = 8;
                        nEncoder = 0;
                        nLidar = 0;

                        physMdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1];
                        for (int i1 = 0; i1 < 8; ++i1)
                        {
                            physMdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][0] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < 8; ++i2)
                        {
                            physMdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][1] >> i2 & 1);
                        }
                        for (int i3 = 0; i3 < 4; ++i3)
                        {
                            physMdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][2] >> i3 & 1);
                        }
                        for (int i1 = 0; i1 < nOut; ++i1)
                        {
                            physMdlData.DataOutList.Add(m_segStateDataList[(int)StateSegId.LOGICVALUESSEG][0] >> i1 & 1);
                        }
                    }
                    else if (mdlType == PrideTro.ModuleType.TYPE_EX_EN)
                    {
                        nEncoderCounter++;
                        nIn = 0;
                        nOut = 0;
                        nEncoder = 4;
                        nLidar = 0;

                        physMdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1 + i];

                        for (int i2 = 0; i2 < nEncoder; ++i2)
                        {
                            string strEcdPrpty = "1";
                            if (nEncoderCounter == 1)
                            {
                                // The first EX_EN found reads offsets 16–28; every later one reads
                                // 32–44.
                                int nEncoder1Val = bytesToInt(m_segStateDataList[(int)StateSegId.MPUINFOSEG], 4 * i2 + 16);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值                              
                            }
                            else
                            {
                                int nEncoder1Val = bytesToInt(m_segStateDataList[(int)StateSegId.MPUINFOSEG], 4 * i2 + 32);
                                strEcdPrpty += "#" + nEncoder1Val.ToString();     //扩展：读编码器值  
                            }
                            physMdlData.DataEncoderList.Add(strEcdPrpty);
                        }
                    }
                    else if (mdlType == PrideTro.ModuleType.TYPE_EX_IO)
                    {
                        nModCounter++;
                        nIn = 8;
                        nOut = 4;
                        nEncoder = 0;
                        nLidar = 0;

                        physMdlData.DataState = (int)m_segStateDataList[(int)StateSegId.STATUSSEG][1 + i];

                        for (int i1 = 0; i1 < nIn; ++i1)
                        {
                            // With nModCounter 1 this reads IOVALUESSEG byte 4, and the output
                            // loop below reads LOGICVALUESSEG byte 2.
                            physMdlData.DataInList.Add(m_segStateDataList[(int)StateSegId.IOVALUESSEG][nModCounter + 3] >> i1 & 1);
                        }
                        for (int i2 = 0; i2 < nOut; ++i2)
                        {
                            physMdlData.DataOutList.Add(m_segStateDataList[(int)StateSegId.LOGICVALUESSEG][nModCounter + 1] >> i2 & 1);
                        }
                    }
                    ((StateShowGP.StateShowGP)(flowLP_stateShow.Controls[i + 2])).ChangeModuleState((int)mdlType, physMdlData);

                }
            }

            // Offline, panel 1 receives nothing from this method, so it keeps whatever it last
            // showed.
            flowLP_stateShow.Refresh();
        }

        /// <summary>
        /// 生成校验文件,包括protocol文件和方案文件
        /// </summary>
        public void DoMakeCheckCfgFiles()
        {
            // Writes two files into the chosen folder: mdlData.mbin (gzip-compressed controller
            // data) and prtclData.mbin (the serialized protocol configuration). Existing files of
            // the same name are overwritten. Cancelling the dialog writes nothing.
            string strSelectedPath = ""; 

            { 
                // ShowDialog blocks until the user closes the dialog, and only OK continues to the
                // file work.
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

                folderBrowserDialog.Description = "请选择文件保存路径";

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    strSelectedPath = folderBrowserDialog.SelectedPath;
                }
                else { 
                    return; 
                }

                // The folder and file name are joined with a forward slash, which Windows path
                // handling accepts as a separator.
                string sProtocolFilePath = strSelectedPath + "/prtclData.mbin";
                string sCheckLogicFilePath = strSelectedPath + "/mdlData.mbin";

                // Addresses, element addresses and function codes are set on the graph, in that
                // order, before any file data is generated.
                PrideTro.HardwareGraphic hwGraph = pnlhc_hwc_center.GetHardWareGraphic();                    //目前来看只有实时工具需要从直接从物理对象中生成方案
                // The current main-module type is stored on m_dalvaZaMngr as an int before any
                // address or function-code work begins.
                m_dalvaZaMngr.MnMdlModeWhenDnLoading = (int)GetCurrentMainModuleType();
                HardGraphicAddressManager.SetGraphicAddress(hwGraph,m_dsAddrLibHelper);
                hwGraph.CalcElementAddress();
                HardGraphicAddressManager.SetGraphicFuncCode(hwGraph,m_dsAddrLibHelper);

                // 0 means success. Codes 1 and 2 show a message, and any other nonzero code stops
                // silently. On any nonzero code neither file is written.
                int eRet = cpuConfig.GenerateCpuFuncLibrary(false);
                if (eRet != 0)
                {
                    if (eRet == 1)
                    {
                        MessageBox.Show("逻辑程序库生成有误，停止生成！", "检验文件生成提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (eRet == 2)
                    {
                        MessageBox.Show("逻辑等值节点对超出上限，停止生成！", "检验文件生成提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }


                //3. 通过HWC获得sysData和physArray
                cpuConfig.GenerateCfgFromHardWare(hwGraph);

                // The logic file is written before the protocol file, so an exception during
                // serialization leaves only mdlData.mbin behind.
                GenerateFileDataToLocalFile(sCheckLogicFilePath);
             

                //创建检验专用文件的protocolConfig
                if (m_protocolConfigToWrite == null)
                {
                    m_protocolConfigToWrite = new ProtocolConfig();
           
                    if (m_protocolConfigToWrite.CpuConfigToWrite == null)      //临时增添
                    {
                        m_protocolConfigToWrite.CpuConfigToWrite = cpuConfig;
                    }       
                }

                // The returned Boolean is not read. The path always ends in the file name, so it
                // is never the empty string that makes the method return false.
                SerializeToFile_protocolCfg(sProtocolFilePath);

                // The message appears only if both writes returned without throwing; an exception
                // leaves this method before it.
                MessageBox.Show("检验专用文件生成完毕"); 
            }
        }


        /// <summary>
        /// 压缩保存下位机文件数据
        /// </summary>
        /// <param name="sFilePath"></param>
        private void GenerateFileDataToLocalFile(string sFilePath)
        {
            //filebuffer
            MemoryStream streamUncompressed = new MemoryStream();
            // The stream is passed by ref, so the callee may fill it or swap in another one. The
            // rewind below applies to whichever stream it leaves.
            GenerateLowerComputerFileFromProConfig(ref streamUncompressed);
            // CopyTo reads from the current position, so without this rewind nothing from the
            // buffer would be compressed.
            streamUncompressed.Position = 0;

            //Compress
            MemoryStream  streamToWrite = new MemoryStream();
            // leaveOpen is true so streamToWrite survives the GZipStream's disposal. Disposing
            // writes the final gzip block, which is why the bytes are taken only after the using
            // block.
            using (var compressionStream = new GZipStream(streamToWrite, CompressionMode.Compress, true))
            {
                streamUncompressed.CopyTo(compressionStream);
            }

            // FileMode.Create truncates an existing file of the same name.
            FileStream calLogicFile = new FileStream(sFilePath, FileMode.Create);       
            BinaryWriter streamWriter = new BinaryWriter(calLogicFile);                 //文件流

            // ToArray returns the whole buffer no matter where the position is, so streamToWrite
            // needs no rewind before this.
            streamWriter.Write(streamToWrite.ToArray());

            // Closing the BinaryWriter also closes calLogicFile, so the next Close on the file
            // stream has nothing left to do.
            streamWriter.Close();
            calLogicFile.Close();
            streamToWrite.Close();           
            streamUncompressed.Close();      
        }

        /// <summary>
        /// 非实时工具序列化保存protocolConfig文件
        /// </summary>
        /// <param name="sFilePath"></param>
        private bool SerializeToFile_protocolCfg(string sFilePath)
        {
            // Only an empty path returns false; otherwise true is returned once serialization
            // completes.
            if (sFilePath == string.Empty)
                return false;

            // FileShare.None keeps other openers out until Close.
            FileStream calCdlByLgc = new FileStream(sFilePath, FileMode.Create, FileAccess.Write, FileShare.None);

            // BinaryFormatter needs every type reachable from m_protocolConfigToWrite to be
            // serializable, and reading the file back needs the same types.
            BinaryFormatter bformatter = new BinaryFormatter();
            // Reached from DoMakeCheckCfgFiles, m_protocolConfigToWrite has been created or
            // already existed before this call.
            bformatter.Serialize(calCdlByLgc, m_protocolConfigToWrite);

            // An exception from Serialize goes to the caller, leaving the file that
            // FileMode.Create already made with whatever bytes were written.
            calCdlByLgc.Close();
            return true;
        }

    }
}
