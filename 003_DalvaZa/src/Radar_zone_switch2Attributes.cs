/*
 * Holds the settings of a two-radar zone-switch block and converts them between three forms: two
 * string tables, a flat byte list AGV1 of 13-byte records, and byte packets split for download.
 * The tables are line, with 9 strings per row, and forward_list, with 17 strings per row.
 * SetAGV1forward encodes both tables into AGV1, and GetAttributeByteArray adds a header and cuts
 * AGV1 into packets of up to 64 records. SetAttributeByteArray reverses both steps and rebuilds
 * the tables through Setlineforward_list. Labels and cells are matched against
 * ResourceStringDefinition text, so the deserializing constructor runs ChangeLang before
 * re-encoding. In lower-computer mode only column 15 of forward_list is serialized, through the
 * static temp list that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    /// <summary>
    /// 雷达区域切换2功能块属性
    /// </summary>
    [Serializable]
    public class Radar_zone_switch2Attributes : FbAttributes
    {
        /// <summary>
        /// 单车转弯
        /// </summary>
        private int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// Shared by every instance. GetObjectData refills it in lower-computer mode with column 15
        /// of each forward_list row, and the deserializing constructor reloads it in that mode.
        /// Setlineforward_list reads it back by row number when the project config version is 30 or
        /// higher, so the order of these calls decides which strings a decoded table receives.
        /// </summary>
        public static List<string> temp = new List<string>();

        /// <summary>
        /// 1#雷达分管模式
        /// </summary>
        private int m_dfcZoneSwtchConfigWay_radar1;
        /// <summary>
        /// Raw mode number for radar 1. ChangeKLMs branches on it, and GetAttributeByteArray packs
        /// its low four bits into the low nibble of header byte 2. The constructor's -1 is rejected
        /// by CombineBytes, so a value from 0 to 255 must be set before packets are built.
        /// </summary>
        public int M_dfcZoneSwtchConfigWay_Radar1
        {
            get { return m_dfcZoneSwtchConfigWay_radar1; }
            set { m_dfcZoneSwtchConfigWay_radar1 = value; }
        }

        /// <summary>
        /// 2#雷达分管模式
        /// </summary>
        private int m_dfcZoneSwtchConfigWay_radar2;
        /// <summary>
        /// Raw mode number for radar 2. It is packed into the high nibble of header byte 2 and
        /// recovered from that nibble by SetAttributeByteArray. The same 0 to 255 precondition as
        /// radar 1 applies when packets are built.
        /// </summary>
        public int M_dfcZoneSwtchConfigWay_Radar2
        {
            get { return m_dfcZoneSwtchConfigWay_radar2; }
            set { m_dfcZoneSwtchConfigWay_radar2 = value; }
        }

        /// <summary>
        /// 速度档位  1 、 2 、 3
        /// </summary>
        private int velocity_segment_number;
        /// <summary>
        /// Upper limit that Changevelocity_segment_number checks against the speed column (index 6)
        /// of each forward_list row. It is serialized as a field but is not written into the
        /// packets.
        /// </summary>
        public int Velocity_segment_number
        {
            get { return velocity_segment_number; }
            set { velocity_segment_number = value; }
        }

        /// <summary>
        /// C区是否同时管两个雷达：1管、0不管
        /// </summary>
        private int enable_C;
        /// <summary>
        /// SetAttributeByteArray sets this to 0 when column 5 of a rest row in line holds the
        /// not-enabled text, and to 1 otherwise, "/" included.
        /// </summary>
        public int Enable_C
        {
            get { return enable_C; }
            set { enable_C = value; }
        }

        /// <summary>
        /// D区是否同时管两个雷达：1管、0不管
        /// </summary>
        private int enable_D;
        /// <summary>
        /// Derived the same way as enable_C, but from column 6 of the rest row.
        /// </summary>
        public int Enable_D
        {
            get { return enable_D; }
            set { enable_D = value; }
        }

        /// <summary>
        /// E区是否同时管两个雷达：1管、0不管
        /// </summary>
        private int enable_E;
        /// <summary>
        /// Derived the same way as enable_C, but from column 7 of the rest row.
        /// </summary>
        public int Enable_E
        {
            get { return enable_E; }
            set { enable_E = value; }
        }

        /// <summary>
        /// F区是否同时管两个雷达：1管、0不管
        /// </summary>
        private int enable_F;
        /// <summary>
        /// Derived the same way as enable_C, but from column 8 of the rest row.
        /// </summary>
        public int Enable_F
        {
            get { return enable_F; }
            set { enable_F = value; }
        }

        /// <summary>
        /// 启用条件1：1启用、0不启用
        /// </summary>
        private int enable_condition1;
        /// <summary>
        /// Flag for column 0 of forward_list. When it is 1, a zero condition byte decodes to the
        /// not-enabled text; otherwise the zero byte decodes to "0". The flag also travels as one
        /// bit of header byte 8.
        /// </summary>
        public int Enable_condition1
        {
            get { return enable_condition1; }
            set { enable_condition1 = value; }
        }

        /// <summary>
        /// 启用条件2：1启用、0不启用
        /// </summary>
        private int enable_condition2;
        /// <summary>
        /// Same decoding role as enable_condition1, but for column 1 and condition byte 1.
        /// </summary>
        public int Enable_condition2
        {
            get { return enable_condition2; }
            set { enable_condition2 = value; }
        }

        /// <summary>
        /// 启用条件3：1启用、0不启用
        /// </summary>
        private int enable_condition3;
        /// <summary>
        /// Same decoding role as enable_condition1, but for column 2 and condition byte 2.
        /// </summary>
        public int Enable_condition3
        {
            get { return enable_condition3; }
            set { enable_condition3 = value; }
        }

        /// <summary>
        /// 启用条件4：1启用、0不启用
        /// </summary>
        private int enable_condition4;
        /// <summary>
        /// Same decoding role as enable_condition1, but for column 3 and condition byte 3.
        /// </summary>
        public int Enable_condition4
        {
            get { return enable_condition4; }
            set { enable_condition4 = value; }
        }

        /// <summary>
        /// 启用条件5：1启用、0不启用
        /// </summary>
        private int enable_condition5;
        /// <summary>
        /// Same decoding role as enable_condition1, but for column 4 and condition byte 4.
        /// </summary>
        public int Enable_condition5
        {
            get { return enable_condition5; }
            set { enable_condition5 = value; }
        }

        /// <summary>
        /// 启用条件6：1启用、0不启用
        /// </summary>
        private int enable_condition6;
        /// <summary>
        /// Same decoding role as enable_condition1, but for column 5 and condition byte 5.
        /// </summary>
        public int Enable_condition6
        {
            get { return enable_condition6; }
            set { enable_condition6 = value; }
        }

        /// <summary>
        /// 单车模式最后进低速方式边:1高速、0低速
        /// </summary>
        private int enable_turn;
        /// <summary>
        /// Sent unchanged as header byte 5 of packet 0, and read back from the same byte.
        /// </summary>
        public int Enable_turn
        {
            get { return enable_turn; }
            set { enable_turn = value; }
        }

        /// <summary>
        /// 单车编码器检测类型
        /// </summary>
        private int enable_latch;
        /// <summary>
        /// Sent as header byte 6 of packet 0. It is read back from packets and from saved files
        /// only when the project config version is 36 or higher; otherwise it is reset to 0.
        /// </summary>
        public int Enable_latch
        {
            get { return enable_latch; }
            set { enable_latch = value; }
        }
        /// <summary>
        /// 行走－转向表
        /// </summary>
        public List<string> line = new List<string>();

        /// <summary>
        /// 行走－方向盘表
        /// </summary>
        public List<string> forward_list = new List<string>();
        /// <summary>
        /// 主机直接发送的参数配置
        /// </summary>
        public List<byte> AGV1 = new List<byte>();

        public Radar_zone_switch2Attributes()
        {
            // -1 makes ChangeKLMs take its case 0 branch, because that switch tests the mode plus
            // one.
            m_dfcZoneSwtchConfigWay_radar1 = -1;
            m_dfcZoneSwtchConfigWay_radar2 = -1;
            // 1 matches the "/" that the loop below puts in columns 5-8, since
            // SetAttributeByteArray reads any cell other than the not-enabled text there as 1.
            enable_C = 1;
            enable_D = 1;
            enable_E = 1;
            enable_F = 1;
            // Builds 13 default rows, one per motion label in code order 2 to 14. Each row holds
            // its label, four not-enabled cells and four "/" cells, which gives 13 × 9 = 117
            // strings. SetAGV1forward later encodes each row as seven copies of the motion code,
            // 0x33 twice and four zero bytes.
            for (int i = 0; i < 13; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            line.Add(ResourceStringDefinition.rest);
                            break;
                        }
                    case 1:
                        {
                            line.Add(ResourceStringDefinition.forwardLeftTurn + "1");
                            break;
                        }
                    case 2:
                        {
                            line.Add(ResourceStringDefinition.forwardLeftTurn + "2");
                            break;
                        }
                    case 3:
                        {
                            line.Add(ResourceStringDefinition.forwardLeftTurn + "3");
                            break;
                        }
                    case 4:
                        {
                            line.Add(ResourceStringDefinition.forwardRightTurn + "1");
                            break;
                        }
                    case 5:
                        {
                            line.Add(ResourceStringDefinition.forwardRightTurn + "2");
                            break;
                        }
                    case 6:
                        {
                            line.Add(ResourceStringDefinition.forwardRightTurn + "3");
                            break;
                        }
                    case 7:
                        {
                            line.Add(ResourceStringDefinition.backwardLeftTurn + "1");
                            break;
                        }
                    case 8:
                        {
                            line.Add(ResourceStringDefinition.backwardLeftTurn + "2");
                            break;
                        }
                    case 9:
                        {
                            line.Add(ResourceStringDefinition.backwardLeftTurn + "3");
                            break;
                        }
                    case 10:
                        {
                            line.Add(ResourceStringDefinition.backwardRightTurn + "1");
                            break;
                        }
                    case 11:
                        {
                            line.Add(ResourceStringDefinition.backwardRightTurn + "2");
                            break;
                        }
                    case 12:
                        {
                            line.Add(ResourceStringDefinition.backwardRightTurn + "3");
                            break;
                        }
                }
                // Columns 1-4 are the cells that ChangeKLMs rewrites per radar mode and that
                // SetAGV1forward packs two to a byte. Here each not-enabled cell encodes as 3, so
                // each packed byte is 0x33.
                line.Add(ResourceStringDefinition.notEnabled);
                line.Add(ResourceStringDefinition.notEnabled);
                line.Add(ResourceStringDefinition.notEnabled);
                line.Add(ResourceStringDefinition.notEnabled);
                // Columns 5-8 each take one whole byte, and "/" encodes as 0.
                line.Add("/");
                line.Add("/");
                line.Add("/");
                line.Add("/");
            }
            // All six flags start off, so a zero condition byte decodes as "0" rather than the
            // not-enabled text.
            enable_condition1 = 0;
            enable_condition2 = 0;
            enable_condition3 = 0;
            enable_condition4 = 0;
            enable_condition5 = 0;
            enable_condition6 = 0;
            enable_turn = 1;
            enable_latch = 0;
            velocity_segment_number = 2;
            // AGV1 must be rebuilt whenever the tables change. With the 13 default rows and an
            // empty forward_list, this gives 169 bytes, which GetItemCount counts as one packet.
            SetAGV1forward(line, forward_list);
        }

        //改动双区顺行的指定角度复位or不复位，当顺行是按钮停止时或自动停止时，设置A图所有的配置不启用
        /// <summary>
        /// 改动双区顺行的指定角度复位or不复位，当顺行是按钮停止时或自动停止时，设置A图所有的配置不启用
        /// </summary>
        /// <param name="nRadarCode"></param>
        public void ChangeKLMs(int nRadarCode)
        {
            // Rewrites, in every row, the two line cells and two forward_list cells that belong to
            // the chosen radar. For radar 1 these are line columns 1-2 and forward_list columns
            // 7-8; for radar 2 they are line columns 3-4 and forward_list columns 9-10. Any other
            // nRadarCode, or a mode outside -1 to 5, changes nothing.
            DZSCfgWayType eType;

            if (nRadarCode == 1)
            {
                eType = (DZSCfgWayType)(this.m_dfcZoneSwtchConfigWay_radar1);
                // The switch tests mode + 1. Modes -1 and 5 set both cells to the not-enabled
                // text, mode 0 sets both to "/", modes 1-3 give "/" then not-enabled, and mode 4
                // gives not-enabled then "/". Example: mode 2 hits case 3, so line[1] becomes "/"
                // and line[2] becomes the not-enabled text.
                switch ((int)eType + 1)
                {
                    case 0:
                    case 6:
                        // i starts at column 1 of row 0 and steps one 9-string row at a time; i +
                        // 1 is the second cell of the pair. These two cells share the first
                        // nibble-packed byte of each line record.
                        for (int i = 1; i < this.line.Count; i += 9)
                        {
                            this.line[i] = ResourceStringDefinition.notEnabled;
                            this.line[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        // Starts at column 7, the first nibble-packed forward_list cell, and steps
                        // one 17-string row at a time. An empty forward_list skips this loop.
                        for (int i = 7; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = ResourceStringDefinition.notEnabled;
                            this.forward_list[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        break;
                    case 1://维持原状不动
                        for (int i = 1; i < this.line.Count; i += 9)
                        {
                            this.line[i] = "/";
                            this.line[i + 1] = "/";
                        }
                        for (int i = 7; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = "/";
                            this.forward_list[i + 1] = "/";
                        }
                        break;
                    case 2:
                    case 3:
                    case 4:
                        for (int i = 1; i < this.line.Count; i += 9)
                        {
                            this.line[i] = "/";
                            this.line[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        for (int i = 7; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = "/";
                            this.forward_list[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        break;
                    case 5:
                        for (int i = 1; i < this.line.Count; i += 9)
                        {
                            this.line[i] = ResourceStringDefinition.notEnabled;
                            this.line[i + 1] = "/";
                        }
                        for (int i = 7; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = ResourceStringDefinition.notEnabled;
                            this.forward_list[i + 1] = "/";
                        }
                        break;
                }
            }
            else if (nRadarCode == 2)
            {
                // Same mapping as radar 1, shifted two cells to the right. These cells land in the
                // low and high nibble of the second packed byte of each record.
                eType = (DZSCfgWayType)(this.m_dfcZoneSwtchConfigWay_radar2);
                switch ((int)eType + 1)
                {
                    case 0:
                    case 6:
                        // Starts at column 3 of row 0, so each pass touches columns 3 and 4 of one
                        // row.
                        for (int i = 3; i < this.line.Count; i += 9)
                        {
                            this.line[i] = ResourceStringDefinition.notEnabled;
                            this.line[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        // Starts at column 9 of the first forward_list row, so each pass touches
                        // columns 9 and 10.
                        for (int i = 9; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = ResourceStringDefinition.notEnabled;
                            this.forward_list[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        break;
                    case 1://维持原状不动
                        for (int i = 3; i < this.line.Count; i += 9)
                        {
                            this.line[i] = "/";
                            this.line[i + 1] = "/";
                        }
                        for (int i = 9; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = "/";
                            this.forward_list[i + 1] = "/";
                        }
                        break;
                    case 2:
                    case 3:
                    case 4:
                        for (int i = 3; i < this.line.Count; i += 9)
                        {
                            this.line[i] = "/";
                            this.line[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        for (int i = 9; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = "/";
                            this.forward_list[i + 1] = ResourceStringDefinition.notEnabled;
                        }
                        break;
                    case 5:
                        for (int i = 3; i < this.line.Count; i += 9)
                        {
                            this.line[i] = ResourceStringDefinition.notEnabled;
                            this.line[i + 1] = "/";
                        }
                        for (int i = 9; i < this.forward_list.Count; i += 17)
                        {
                            this.forward_list[i] = ResourceStringDefinition.notEnabled;
                            this.forward_list[i + 1] = "/";
                        }
                        break;
                }
            }
        }

        //更换速度档位，当档位小于配置中速度档位时，更改档位为第一档
        /// <summary>
        /// 更换速度档位，当档位小于配置中速度档位时，更改档位为第一档
        /// </summary>
        public void Changevelocity_segment_number()
        {
            // Checks the speed column (index 6) of every forward_list row and skips "All". A
            // number above velocity_segment_number is reset to "1". Example: with
            // velocity_segment_number 2, "3" becomes "1" and "2" is kept. Convert.ToInt32 throws
            // on text that is not a number.
            for (int i = 6; i < forward_list.Count; i += 17)
            {
                if (forward_list[i] != "All" && Convert.ToInt32(forward_list[i]) > velocity_segment_number)
                {
                    forward_list[i] = "1";
                }
            }
        }


        /// <summary>
        /// 获取主机配置下发的Item数
        /// </summary>
        /// <returns></returns>
        public int GetItemCount()
        {
            // Counts whole 13-byte records, then rounds up to packets of 64 records; 64 × 13 = 832
            // bytes is the chunk size GetAttributeByteArray uses. Example: 169 bytes give 13
            // records and 1 packet, and 1300 bytes give 100 records and 2 packets. An empty AGV1
            // gives 0 packets.
            int itemCount = 0;

            // Integer division leaves any partial record at the end of AGV1 out of the record
            // count.
            if ((AGV1.Count / 13) % 64 == 0)
            {
                itemCount = (AGV1.Count / 13) / 64;
            }
            else
            {
                itemCount = (AGV1.Count / 13) / 64 + 1;
            }
            return itemCount;
        }

        /// <summary>
        /// 获取主机配置的byte[][]数组，与fbgenerate调用
        /// </summary>
        /// <returns></returns>
        public byte[][] GetAttributeByteArray()
        {
            // Builds the download packets. Packet 0 holds a 9-byte header, a 2-byte record count
            // for that packet, and up to 64 records. Each later packet holds a 2-byte packet
            // index, a 2-byte record count, and up to 64 records. SetAttributeByteArray reads the
            // records back by skipping 11 bytes of packet 0 and 4 bytes of every other packet.
            int itemCount = GetItemCount();
            // This local array hides the static temp list inside this method. With 0 records it
            // has no packets, and neither branch below runs.
            byte[][] temp = new byte[itemCount][];
            byte[] config = AGV1.ToArray();
            byte[] tempByte = new byte[9];
            tempByte[0] = 0;
            tempByte[1] = 0;
            // Radar 2 mode goes to the high nibble and radar 1 mode to the low nibble. Example:
            // radar2 = 1 and radar1 = 3 give 0x13. CombineBytes throws ArgumentOutOfRangeException
            // if either mode is still the constructor's -1.
            tempByte[2] = CombineBytes(m_dfcZoneSwtchConfigWay_radar2, m_dfcZoneSwtchConfigWay_radar1);
            // Total record count, low byte then high byte. Example: 300 records give 0x2C, then
            // 0x01.
            tempByte[3] = (byte)((AGV1.Count / 13));
            tempByte[4] = (byte)((AGV1.Count / 13) >> 8);
            tempByte[5] = (byte)(enable_turn);
            tempByte[6] = (byte)(enable_latch);
            tempByte[7] = 0;
            // The six condition flags are set one by one in byte 8 by SetbitValue. Byte 8 starts
            // from the zero that the new array holds.
            tempByte[8] = SetbitValue(tempByte[8], 1, Convert.ToBoolean(enable_condition1));
            tempByte[8] = SetbitValue(tempByte[8], 2, Convert.ToBoolean(enable_condition2));
            tempByte[8] = SetbitValue(tempByte[8], 3, Convert.ToBoolean(enable_condition3));
            tempByte[8] = SetbitValue(tempByte[8], 4, Convert.ToBoolean(enable_condition4));
            tempByte[8] = SetbitValue(tempByte[8], 5, Convert.ToBoolean(enable_condition5));
            tempByte[8] = SetbitValue(tempByte[8], 6, Convert.ToBoolean(enable_condition6));
            // A single packet holds at most 64 records, so its own count equals the total, and
            // bytes 9-10 copy bytes 3-4.
            if (itemCount == 1)
            {
                // The size is 11 header bytes plus every AGV1 byte. Example: 169 bytes of records
                // give a 180-byte packet.
                temp[0] = new byte[11 + config.Length];
                Array.Copy(tempByte, 0, temp[0], 0, 9);
                temp[0][9] = temp[0][3];
                temp[0][10] = temp[0][4];
                Array.Copy(config, 0, temp[0], 11, config.Length);
            }
            else if (itemCount > 1)
            {
                // 843 = 11 header bytes + 832 bytes, which is exactly the first 64 records.
                temp[0] = new byte[843];
                Array.Copy(tempByte, 0, temp[0], 0, 9);
                // This packet holds 64 records, stored low byte first.
                temp[0][9] = 0x40;
                temp[0][10] = 0x00;
                Array.Copy(config, 0, temp[0], 11, 832);
                // Packet i takes AGV1 bytes starting at offset 832 × i, so no record is split
                // between packets.
                for (int i = 1; i < itemCount; i++)
                {
                    if (i == (itemCount - 1))
                    {
                        // The last packet holds the remainder. Example: with 100 records (1300
                        // bytes) and i = 1, the packet is 1300 - 832 + 4 = 472 bytes. Its count is
                        // 100 - 64 = 36, which is 468 record bytes.
                        temp[i] = new byte[AGV1.Count - 832 * i + 4];
                        temp[i][2] = (byte)((AGV1.Count / 13) - 64 * i);
                        temp[i][3] = (byte)(((AGV1.Count / 13) - 64 * i) >> 8);
                        Array.Copy(config, 832 * i, temp[i], 4, config.Length - 832 * i);
                    }
                    else
                    {
                        // 836 = 4 header bytes + 832 bytes, a full 64-record chunk.
                        temp[i] = new byte[836];
                        temp[i][2] = 0x40;
                        temp[i][3] = 0x00;
                        Array.Copy(config, 832 * i, temp[i], 4, 832);
                    }
                    // Packet index, low byte first, in bytes 0-1. Packet 0 has no such field,
                    // because its first bytes are the config header.
                    temp[i][0] = (byte)(i);
                    temp[i][1] = (byte)(i >> 8);
                }
            }
            return temp;
        }

        //合并两个小于16的int（4个bit）为一个byte，例：高四位0000，低四位0001，合并为0000 0001。
        public static byte CombineBytes(int high, int low)
        {
            // check that both high and low are in the aloowed range
            if ((high > 255) || (high < 0))
            {
                // Negative values, such as the constructor's -1 radar modes, stop here before any
                // packing.
                throw new ArgumentOutOfRangeException("high", "Value must be between 0 and 255.");
            }
            if ((low > 255) || (low < 0))
            {
                throw new ArgumentOutOfRangeException("low", "Value must be between 0 and 255.");
            }
            // Both arguments pass the 0 to 255 check, but only their low four bits are kept: high
            // goes to bits 4-7 and low to bits 0-3. Example: CombineBytes(2, 3) = 0x23, while
            // CombineBytes(18, 1) = 0x21 because 18 & 0x0F = 2.
            return (byte)((high & 0x0F) << 4 | (low & 0x0F));
        }

        //连接从BGRadarZoneSwitch2FB的m_rzsConfig到Radar_zone_switch2Attributes的AGV1
        //设置调用该方法的Radar_zone_switch2Attributes的forward_list和line
        public void Setlineforward_list(List<byte> AGV1)
        {
            // Decodes records back into both tables and replaces their contents. The argument
            // hides the AGV1 field, so only the list passed in is read; SetAttributeByteArray
            // passes the field itself.
            line.Clear();
            forward_list.Clear();
            // Counts the decoded forward_list rows, so that each row picks up its column 15 string
            // from the static temp list by position.
            int temper_index = 0;
            // Steps one 13-byte record at a time. The reads below reach i + 12, so the list length
            // has to be a multiple of 13.
            for (int i = 0; i < AGV1.Count; i += 13)
            {
                // The first byte tells the record type. Condition bytes 0 or 1 start a
                // forward_list record, while line records start with the motion codes 2 to 14
                // written by SetAGV1forward.
                if ((AGV1[i] == 0) || (AGV1[i] == 1))
                {
                    // A zero byte decodes to the not-enabled text when that column's condition
                    // flag is 1, else to "0"; any nonzero byte gives "1". Example: with
                    // enable_condition1 = 0, byte 0 becomes "0". With the flag set to 1, the same
                    // byte becomes the not-enabled text.
                    if (AGV1[i] == 0)
                    {
                        if (enable_condition1 == 1)
                        {
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                        }
                        else
                        {
                            forward_list.Add("0");
                        }
                    }
                    else
                    {
                        forward_list.Add("1");
                    }
                    // Bytes 1 to 5 follow the same rule, using enable_condition2 to
                    // enable_condition6 in turn.
                    if (AGV1[i + 1] == 0)
                    {
                        if (enable_condition2 == 1)
                        {
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                        }
                        else
                        {
                            forward_list.Add("0");
                        }
                    }
                    else
                    {
                        forward_list.Add("1");
                    }
                    if (AGV1[i + 2] == 0)
                    {
                        if (enable_condition3 == 1)
                        {
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                        }
                        else
                        {
                            forward_list.Add("0");
                        }
                    }
                    else
                    {
                        forward_list.Add("1");
                    }
                    if (AGV1[i + 3] == 0)
                    {
                        if (enable_condition4 == 1)
                        {
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                        }
                        else
                        {
                            forward_list.Add("0");
                        }
                    }
                    else
                    {
                        forward_list.Add("1");
                    }
                    if (AGV1[i + 4] == 0)
                    {
                        if (enable_condition5 == 1)
                        {
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                        }
                        else
                        {
                            forward_list.Add("0");
                        }
                    }
                    else
                    {
                        forward_list.Add("1");
                    }
                    if (AGV1[i + 5] == 0)
                    {
                        if (enable_condition6 == 1)
                        {
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                        }
                        else
                        {
                            forward_list.Add("0");
                        }
                    }
                    else
                    {
                        forward_list.Add("1");
                    }
                    // 255 stands for the "All" speed and matches the 0xFF that SetAGV1forward
                    // writes for it. Every other value becomes its decimal text.
                    if (AGV1[i + 6] == 255)
                    {
                        forward_list.Add("All");
                    }
                    else
                    {
                        forward_list.Add(AGV1[i + 6].ToString());
                    }
                    int lowerii;
                    // Byte 7 holds columns 7 and 8, low nibble first, then high nibble. Codes 0 to
                    // 3 decode as "/", "1", "0" and the not-enabled text. Example: 0x31 gives "1",
                    // then the not-enabled text.
                    lowerii = (AGV1[i + 7] & 0x0F);
                    switch (lowerii)
                    {
                        case 0:
                            forward_list.Add("/");
                            break;
                        case 1:
                            forward_list.Add("1");
                            break;
                        case 2:
                            forward_list.Add("0");
                            break;
                        case 3:
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    lowerii = (AGV1[i + 7] >> 4) & 0x0f;
                    switch (lowerii)
                    {
                        case 0:
                            forward_list.Add("/");
                            break;
                        case 1:
                            forward_list.Add("1");
                            break;
                        case 2:
                            forward_list.Add("0");
                            break;
                        case 3:
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    // Byte 8 gives column 9 from its low nibble and column 10 from its high
                    // nibble.
                    lowerii = (AGV1[i + 8]) & 0x0f;
                    switch (lowerii)
                    {
                        case 0:
                            forward_list.Add("/");
                            break;
                        case 1:
                            forward_list.Add("1");
                            break;
                        case 2:
                            forward_list.Add("0");
                            break;
                        case 3:
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    lowerii = (AGV1[i + 8] >> 4) & 0x0f;
                    switch (lowerii)
                    {
                        case 0:
                            forward_list.Add("/");
                            break;
                        case 1:
                            forward_list.Add("1");
                            break;
                        case 2:
                            forward_list.Add("0");
                            break;
                        case 3:
                            forward_list.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    // Bytes 9 to 12 hold columns 11 to 14, each as a whole-byte code from 0 to 3.
                    for (int j = 9; j <= 12; j++)
                    {
                        lowerii = AGV1[i + j];
                        switch (lowerii)
                        {
                            case 0:
                                forward_list.Add("/");
                                break;
                            case 1:
                                forward_list.Add("1");
                                break;
                            case 2:
                                forward_list.Add("0");
                                break;
                            case 3:
                                forward_list.Add(ResourceStringDefinition.notEnabled);
                                break;
                        }
                    }
                    //BGCommonDef.s_projectConfigVersion<30时加空字符串，否则取temp中保存的值
                    if (BGCommonDef.s_projectConfigVersion < 30)
                    {
                        forward_list.Add("");
                    }
                    else
                    {
                        // Takes the string saved for this row position, or an empty string when
                        // temp has fewer entries than there are rows.
                        forward_list.Add(temper_index < temp.Count ? temp[temper_index] : "");
                    }
                    temper_index++;
                    // Column 16 is the fixed "-". SetAGV1forward encodes neither column 15 nor 16,
                    // so they are added here to bring each row to 17 strings.
                    forward_list.Add("-");
                }
                else
                {
                    // Motion codes 2 to 14 map back to the 13 row labels in the same order the
                    // constructor uses.
                    switch (AGV1[i])
                    {
                        case 2:
                            line.Add(ResourceStringDefinition.rest);
                            break;
                        case 3:
                            line.Add(ResourceStringDefinition.forwardLeftTurn + "1");
                            break;
                        case 4:
                            line.Add(ResourceStringDefinition.forwardLeftTurn + "2");
                            break;
                        case 5:
                            line.Add(ResourceStringDefinition.forwardLeftTurn + "3");
                            break;
                        case 6:
                            line.Add(ResourceStringDefinition.forwardRightTurn + "1");
                            break;
                        case 7:
                            line.Add(ResourceStringDefinition.forwardRightTurn + "2");
                            break;
                        case 8:
                            line.Add(ResourceStringDefinition.forwardRightTurn + "3");
                            break;
                        case 9:
                            line.Add(ResourceStringDefinition.backwardLeftTurn + "1");
                            break;
                        case 10:
                            line.Add(ResourceStringDefinition.backwardLeftTurn + "2");
                            break;
                        case 11:
                            line.Add(ResourceStringDefinition.backwardLeftTurn + "3");
                            break;
                        case 12:
                            line.Add(ResourceStringDefinition.backwardRightTurn + "1");
                            break;
                        case 13:
                            line.Add(ResourceStringDefinition.backwardRightTurn + "2");
                            break;
                        case 14:
                            line.Add(ResourceStringDefinition.backwardRightTurn + "3");
                            break;
                    }
                    int lowerij;//假如下一个空格不会超过前一个空格8个bit，因此，这样复用没有问题
                    // Uses the same nibble and byte decoding as forward_list: line columns 1-4
                    // come from bytes 7-8 and columns 5-8 from bytes 9-12. Bytes 1 to 6, which
                    // repeat the motion code, are not read.
                    lowerij = (AGV1[i + 7] & 0x0F);
                    switch (lowerij)
                    {
                        case 0:
                            line.Add("/");
                            break;
                        case 1:
                            line.Add("1");
                            break;
                        case 2:
                            line.Add("0");
                            break;
                        case 3:
                            line.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    lowerij = (AGV1[i + 7] >> 4) & 0x0f;
                    switch (lowerij)
                    {
                        case 0:
                            line.Add("/");
                            break;
                        case 1:
                            line.Add("1");
                            break;
                        case 2:
                            line.Add("0");
                            break;
                        case 3:
                            line.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    lowerij = (AGV1[i + 8]) & 0x0f;
                    switch (lowerij)
                    {
                        case 0:
                            line.Add("/");
                            break;
                        case 1:
                            line.Add("1");
                            break;
                        case 2:
                            line.Add("0");
                            break;
                        case 3:
                            line.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    lowerij = (AGV1[i + 8] >> 4) & 0x0f;
                    switch (lowerij)
                    {
                        case 0:
                            line.Add("/");
                            break;
                        case 1:
                            line.Add("1");
                            break;
                        case 2:
                            line.Add("0");
                            break;
                        case 3:
                            line.Add(ResourceStringDefinition.notEnabled);
                            break;
                    }
                    for (int j = 9; j <= 12; j++)
                    {
                        lowerij = AGV1[i + j];
                        switch (lowerij)
                        {
                            case 0:
                                line.Add("/");
                                break;
                            case 1:
                                line.Add("1");
                                break;
                            case 2:
                                line.Add("0");
                                break;
                            case 3:
                                line.Add(ResourceStringDefinition.notEnabled);
                                break;
                        }
                    }
                }
            }
        }
        //设置该radar配置
        public void SetAttributeByteArray(byte[][] rzsConfig)
        {
            // Rebuilds every setting from received packets, the inverse of GetAttributeByteArray;
            // packet 0 must hold at least 11 bytes. The record counts in the packet headers are
            // not read, so packet lengths alone decide how many bytes go into AGV1.
            AGV1.Clear();
            // Example: header byte 0x13 gives radar2 = 1 and radar1 = 3.
            m_dfcZoneSwtchConfigWay_radar2 = (rzsConfig[0][2] >> 4) & 0x0f;
            m_dfcZoneSwtchConfigWay_radar1 = rzsConfig[0][2] & 0x0f;
            enable_turn = rzsConfig[0][5];
            // Byte 6 is trusted only from config version 36 on; older projects get 0.
            if (BGCommonDef.s_projectConfigVersion >= 36)
            {
                enable_latch = rzsConfig[0][6];
            }
            else
            {
                enable_latch = 0;
            }
            // Bits 0 to 5 of byte 8 give the six condition flags. They must be read before
            // Setlineforward_list, because they decide how zero condition bytes decode.
            enable_condition1 = Convert.ToInt32(GetBitValue(rzsConfig[0][8], 0));
            enable_condition2 = Convert.ToInt32(GetBitValue(rzsConfig[0][8], 1));
            enable_condition3 = Convert.ToInt32(GetBitValue(rzsConfig[0][8], 2));
            enable_condition4 = Convert.ToInt32(GetBitValue(rzsConfig[0][8], 3));
            enable_condition5 = Convert.ToInt32(GetBitValue(rzsConfig[0][8], 4));
            enable_condition6 = Convert.ToInt32(GetBitValue(rzsConfig[0][8], 5));
            for (int i = 0; i < rzsConfig.GetLength(0); i++)
            //i,每终端最大可发送1kByte，分8包，8包中包i（i=0时）的数据中存在11byte的配置信息，
            //假如只连接一个终端，AGV1=（配置的情况下，共11B；没有配置11B） + （每区12B*轨道数*8区组）
            //假如连接担两个终端，AGV1=（配置的情况下，共11B；没有配置11B） + （每区12B*轨道数*4区组）＋（每区12B*轨道数*4区组）
            {
                if (i == 0)
                {
                    // Packet 0 carries 11 header bytes before its records.
                    for (int j = 11; j < rzsConfig[0].Length; j++)
                    {
                        AGV1.Add(rzsConfig[0][j]);
                    }
                }
                else
                {
                    // Later packets carry 4 header bytes, the index and the count, before their
                    // records.
                    for (int j = 4; j < rzsConfig[i].Length; j++)
                    {
                        AGV1.Add(rzsConfig[i][j]);
                    }
                }
            }
            // Rebuilds line and forward_list from the joined records, replacing whatever they
            // held.
            Setlineforward_list(AGV1);
            // Scans all of line for the rest label, and each match sets enable_C to enable_F from
            // its columns 5 to 8. With several rest rows the last one wins; with none, the four
            // flags keep their previous values.
            for (int i = 0; i < line.Count; i++)
            {
                if (line[i] == ResourceStringDefinition.rest)
                {
                    // The not-enabled text gives 0, and any other cell, "/" included, gives 1.
                    if (line[i + 5] == ResourceStringDefinition.notEnabled)
                    {
                        enable_C = 0;
                    }
                    else
                    {
                        enable_C = 1;
                    }
                    if (line[i + 6] == ResourceStringDefinition.notEnabled)
                    {
                        enable_D = 0;
                    }
                    else
                    {
                        enable_D = 1;
                    }
                    if (line[i + 7] == ResourceStringDefinition.notEnabled)
                    {
                        enable_E = 0;
                    }
                    else
                    {
                        enable_E = 1;
                    }
                    if (line[i + 8] == ResourceStringDefinition.notEnabled)
                    {
                        enable_F = 0;
                    }
                    else
                    {
                        enable_F = 1;
                    }
                }
            }
        }
        /// <summary>
        /// 拷贝list
        /// </summary>
        /// <param name="fbAttributes"></param>
        public void CopyListsFromAttributeObj(Radar_zone_switch2Attributes fbAttributes)
        {
            //forward_list
            if (this.forward_list != null)
            {
                // Replaces the items of this object's three lists with those of fbAttributes,
                // keeping this object's own list instances; a list that is null here is skipped.
                // Passing this object itself empties all three lists, because each is cleared
                // before being added to itself.
                if(this.forward_list.Count > 0)
                {
                    this.forward_list.Clear();
                }
                this.forward_list.AddRange(fbAttributes.forward_list);
            }
            //line
            if (this.line != null)
            {
                if (this.line.Count > 0)
                {
                    this.line.Clear();
                }
                this.line.AddRange(fbAttributes.line);
            }
            //AGV1
            if (this.AGV1 != null)
            {
                if (this.AGV1.Count > 0)
                {
                    this.AGV1.Clear();
                }
                this.AGV1.AddRange(fbAttributes.AGV1);
            }
        }
        //通过用户选择设置和获得后台的管理
        //设置line
        public List<string> Setradar_zone_switchAttributes(List<string> a)
        {
            // Copies the given strings into line and returns the field itself, not a copy. AGV1
            // stays as it was until SetAGV1forward runs. If a is the line list itself, Clear
            // empties it first and the result is empty.
            this.line.Clear();
            for (int i = 0; i < a.Count; i++)
            {
                this.line.Add(a[i]);
            }
            return line;
        }
        //设置forward_list
        public List<string> Setradar_zone_switchAttributes1(List<string> a)
        {
            // Same as the line setter, but for forward_list. Rows are expected to be 17 strings
            // long for SetAGV1forward and ChangeKLMs to index them correctly.
            this.forward_list.Clear();
            for (int i = 0; i < a.Count; i++)
            {
                this.forward_list.Add(a[i]);
            }
            return forward_list;
        }

        //通过用户选择设置and返回后台的行走表格的byte[]数组
        public List<byte> SetAGV1forward(List<string> line, List<string> forward_list)
        {
            // Encodes line (9 strings per row) and forward_list (17 strings per row) into AGV1 as
            // 13-byte records, with all line records first. The parameters hide the fields of the
            // same name; both constructors pass the fields, and the result is the AGV1 field
            // itself.
            AGV1.Clear();
            // Columns up to i + 8 are read, so line.Count has to be a multiple of 9.
            for (int i = 0; i < line.Count; i += 9)
            {
                int bfirst, bsecond, blow, bhigh, indextemp;
                // The label is compared with ResourceStringDefinition text and becomes seven
                // copies of its motion code, from 0x02 for rest up to 0x0E. Setlineforward_list
                // uses the first of these copies to tell line records from forward_list records.
                if (line[i] == ResourceStringDefinition.rest)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x02);
                    }
                }
                else if (line[i] == ResourceStringDefinition.forwardLeftTurn + "1")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x03);
                    }
                }
                else if (line[i] == ResourceStringDefinition.forwardLeftTurn + "2")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x04);
                    }
                }
                else if (line[i] == ResourceStringDefinition.forwardLeftTurn + "3")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x05);
                    }
                }
                else if (line[i] == ResourceStringDefinition.forwardRightTurn + "1")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x06);
                    }
                }
                else if (line[i] == ResourceStringDefinition.forwardRightTurn + "2")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x07);
                    }
                }
                else if (line[i] == ResourceStringDefinition.forwardRightTurn + "3")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x08);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backwardLeftTurn + "1")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x09);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backwardLeftTurn + "2")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x0a);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backwardLeftTurn + "3")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x0b);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backwardRightTurn + "1")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x0c);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backwardRightTurn + "2")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x0d);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backwardRightTurn + "3")
                {
                    for (int j = 0; j < 7; j++)
                    {
                        AGV1.Add(0x0e);
                    }
                }
                // Reset for every row before columns 1-4 are read.
                bfirst = 0;
                bhigh = 0;
                bsecond = 0;
                blow = 0;
                indextemp = 0;
                // Columns 1-4 map "/", "1", "0" and the not-enabled text to 0, 1, 2 and 3, then
                // pack two codes per byte. Column 1 goes in the low nibble and column 2 in the
                // high nibble of the first byte; columns 3 and 4 fill the second byte the same
                // way.
                for (int j = 1; j <= 4; j++)
                {
                    int indexJ = i + j;
                    if (line[indexJ] == "/")
                    {
                        indextemp = 0;
                    }
                    else if (line[indexJ] == "1")
                    {
                        indextemp = 0x01;
                    }
                    else if (line[indexJ] == "0")
                    {
                        indextemp = 0x02;
                    }
                    else if (line[indexJ] == ResourceStringDefinition.notEnabled)
                    {
                        indextemp = 0x03;
                    }
                    switch (j)
                    {
                        case 1:
                            {
                                blow = indextemp;
                                break;
                            }
                        case 2:
                            {
                                bfirst = indextemp;
                                break;
                            }
                        case 3:
                            {
                                bhigh = indextemp;
                                break;
                            }
                        case 4:
                            {
                                bsecond = indextemp;
                                break;
                            }
                    }
                }
                // Example: column 1 holding "1" and column 2 holding the not-enabled text give
                // CombineBytes(3, 1) = 0x31.
                AGV1.Add(CombineBytes(bfirst, blow));
                AGV1.Add(CombineBytes(bsecond, bhigh));
                //5,6,7,8
                for (int j = 5; j <= 8; j++)
                {
                    // Columns 5-8 each take one whole byte, using the same 0 to 3 codes.
                    int indexJ = i + j;
                    if (line[indexJ] == "/")
                    {
                        AGV1.Add(0x00);
                    }
                    else if (line[indexJ] == "1")
                    {
                        AGV1.Add(0x01);
                    }
                    else if (line[indexJ] == "0")
                    {
                        AGV1.Add(0x02);
                    }
                    else if (line[indexJ] == ResourceStringDefinition.notEnabled)
                    {
                        AGV1.Add(0x03);
                    }
                }
            }
            //forward_list
            for (int i = 0; i < forward_list.Count; i += 17)
            {
                // Columns 0-5 are the conditions: "1" becomes 1, while both "0" and the
                // not-enabled text become 0. Setlineforward_list restores which of the two it was
                // from the enable_condition flags.
                for (int j = 0; j <= 5; j++)
                {
                    int indexj = i + j;
                    if (forward_list[indexj] == ResourceStringDefinition.notEnabled)
                    {
                        AGV1.Add(0x00);
                    }
                    else if (forward_list[indexj] == "0")
                    {
                        AGV1.Add(0x00);
                    }
                    else if (forward_list[indexj] == "1")
                    {
                        AGV1.Add(0x01);
                    }
                }
                // Column 6 is the speed: a number is stored as that byte, and "All" is stored as
                // 0xFF. Convert.ToByte throws for text that is not a number from 0 to 255.
                if (forward_list[i + 6] != "All")
                {
                    AGV1.Add(Convert.ToByte(forward_list[i + 6]));
                }
                else
                {
                    AGV1.Add(0xFF);
                }
                int bfirst, bsecond, bhigh, blow;
                int indextemp1;
                bfirst = 0;
                bhigh = 0;
                bsecond = 0;
                blow = 0;
                indextemp1 = 0;
                // Columns 7-10 are packed into nibbles the same way as line columns 1-4.
                for (int j = 7; j <= 10; j++)
                {
                    int indexJ = i + j;
                    if (forward_list[indexJ] == "/")
                    {
                        indextemp1 = 0x00;
                    }
                    else if (forward_list[indexJ] == "1")
                    {
                        indextemp1 = 0x01;
                    }
                    else if (forward_list[indexJ] == "0")
                    {
                        indextemp1 = 0x02;
                    }
                    else if (forward_list[indexJ] == ResourceStringDefinition.notEnabled)
                    {
                        indextemp1 = 0x03;
                    }
                    switch (j)
                    {
                        case 7:
                            {
                                blow = indextemp1;
                                break;
                            }
                        case 8:
                            {
                                bfirst = indextemp1;
                                break;
                            }
                        case 9:
                            {
                                bhigh = indextemp1;
                                break;
                            }
                        case 10:
                            {
                                bsecond = indextemp1;
                                break;
                            }
                    }
                }
                AGV1.Add(CombineBytes(bfirst, blow));
                AGV1.Add(CombineBytes(bsecond, bhigh));
                // Columns 11-14 take one byte each; columns 15 and 16 are not encoded.
                for (int j = 11; j <= 14; j++)
                {
                    int indexJ = i + j;
                    if (forward_list[indexJ] == "/")
                    {
                        AGV1.Add(0x00);
                    }
                    else if (forward_list[indexJ] == "1")
                    {
                        AGV1.Add(0x01);
                    }
                    else if (forward_list[indexJ] == "0")
                    {
                        AGV1.Add(0x02);
                    }
                    else if (forward_list[indexJ] == ResourceStringDefinition.notEnabled)
                    {
                        AGV1.Add(0x03);
                    }
                }
            }
            // Example: 13 line rows and 2 forward rows give 15 records, or 195 bytes.
            return AGV1;
        }

        /// <summary>
        /// 20190305添加用于实现多语言,将文字改为当前语言
        /// </summary>
        /// <param name="eLang"></param>
        public void ChangeLang(LangType eLang)
        {
            // Rewrites table text saved under one language into ResourceStringDefinition text.
            // This lets the string comparisons in SetAGV1forward and ChangeKLMs find their labels.
            // eLang picks which literal texts are looked for, and strings that match none are left
            // as they are.
            if (line == null)
            {
                return;
            }
            if (eLang == LangType.ENGLISH)//中文转为英文
            {
                for (int i = 0; i < line.Count; i++)
                {
                    string strLine = line[i];
                    // Column 0 of each 9-string row holds the motion label. In the other columns,
                    // only the not-enabled literal is translated.
                    if (i % 9 == 0)
                    {
                        switch (strLine)
                        {
                            //新加多语言资源代替显示字符
                            case "静止":
                                line[i] = ResourceStringDefinition.rest;
                                break;
                            case "前左转1":
                                line[i] = ResourceStringDefinition.forwardLeftTurn + "1";
                                break;
                            case "前左转2":
                                line[i] = ResourceStringDefinition.forwardLeftTurn + "2";
                                break;
                            case "前左转3":
                                line[i] = ResourceStringDefinition.forwardLeftTurn + "3";
                                break;
                            case "前右转1":
                                line[i] = ResourceStringDefinition.forwardRightTurn + "1";
                                break;
                            case "前右转2":
                                line[i] = ResourceStringDefinition.forwardRightTurn + "2";
                                break;
                            case "前右转3":
                                line[i] = ResourceStringDefinition.forwardRightTurn + "3";
                                break;
                            case "后左转1":
                                line[i] = ResourceStringDefinition.backwardLeftTurn + "1";
                                break;
                            case "后左转2":
                                line[i] = ResourceStringDefinition.backwardLeftTurn + "2";
                                break;
                            case "后左转3":
                                line[i] = ResourceStringDefinition.backwardLeftTurn + "3";
                                break;
                            case "后右转1":
                                line[i] = ResourceStringDefinition.backwardRightTurn + "1";
                                break;
                            case "后右转2":
                                line[i] = ResourceStringDefinition.backwardRightTurn + "2";
                                break;
                            case "后右转3":
                                line[i] = ResourceStringDefinition.backwardRightTurn + "3";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        if (strLine == "不启用")
                        {
                            line[i] = ResourceStringDefinition.notEnabled;
                        }
                    }
                }
                if (forward_list == null)
                {
                    return;
                }
                // Only whole 17-string rows are visited, so a forward_list shorter than 17 strings
                // returns here unchanged.
                int itemCount = this.forward_list.Count / 17;
                if (itemCount <= 0)
                {
                    return;
                }
                int index = 0;//最后一个空不需要替换
                for (int i = 0; i < itemCount; i++)
                {
                    // Index 9 is the first of the four columns checked in each row.
                    index = i * 17 + 9;
                    if (forward_list[index] == "不启用")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index = index + 1;
                    if (forward_list[index] == "不启用")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index = index + 1;
                    if (forward_list[index] == "不启用")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index = index + 1;
                    if (forward_list[index] == "不启用")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                }
            }
            else //英文切换为中文
            {
                // This branch mirrors the one above, but maps the English labels of a table saved
                // in English to the Chinese display strings.
                for (int i = 0; i < line.Count; i++)
                {
                    string strLine = line[i];
                    // Same column rule as the other branch: labels in column 0, and the
                    // not-enabled literal anywhere else in the row.
                    if (i % 9 == 0)
                    {
                        switch (strLine)
                        {
                            //新加多语言资源代替显示字符
                            case "Rest":
                                line[i] = ResourceStringDefinition.rest;
                                break;
                            case "Forward left turn1":
                                line[i] = ResourceStringDefinition.forwardLeftTurn + "1";
                                break;
                            case "Forward left turn2":
                                line[i] = ResourceStringDefinition.forwardLeftTurn + "2";
                                break;
                            case "Forward left turn3":
                                line[i] = ResourceStringDefinition.forwardLeftTurn + "3";
                                break;
                            case "Forward right turn1":
                                line[i] = ResourceStringDefinition.forwardRightTurn + "1";
                                break;
                            case "Forward right turn2":
                                line[i] = ResourceStringDefinition.forwardRightTurn + "2";
                                break;
                            case "Forward right turn3":
                                line[i] = ResourceStringDefinition.forwardRightTurn + "3";
                                break;
                            case "Backward left turn1":
                                line[i] = ResourceStringDefinition.backwardLeftTurn + "1";
                                break;
                            case "Backward left turn2":
                                line[i] = ResourceStringDefinition.backwardLeftTurn + "2";
                                break;
                            case "Backward left turn3":
                                line[i] = ResourceStringDefinition.backwardLeftTurn + "3";
                                break;
                            case "Backward right turn1":
                                line[i] = ResourceStringDefinition.backwardRightTurn + "1";
                                break;
                            case "Backward right turn2":
                                line[i] = ResourceStringDefinition.backwardRightTurn + "2";
                                break;
                            case "Backward right turn3":
                                line[i] = ResourceStringDefinition.backwardRightTurn + "3";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        if (strLine == "Disable")
                        {
                            line[i] = ResourceStringDefinition.notEnabled;
                        }
                    }
                }
                if (forward_list == null)
                {
                    return;
                }
                // Uses the same whole-row count as the other branch.
                int itemCount = this.forward_list.Count / 17;
                if (itemCount <= 0)
                {
                    return;
                }
                int index = 0;//最后一个空不需要替换
                for (int i = 0; i < itemCount; i++)
                {
                    // Checks the same four columns, 9 to 12, for the English literal.
                    index = i * 17 + 9;
                    if (forward_list[index] == "Disable")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index = index + 1;
                    if (forward_list[index] == "Disable")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index = index + 1;
                    if (forward_list[index] == "Disable")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index = index + 1;
                    if (forward_list[index] == "Disable")
                    {
                        forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                }
            }
        }
        #region 序列化
        /// <summary>
        /// 从数据流中获取附加属性
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public Radar_zone_switch2Attributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // In lower-computer mode, only the column 15 strings are read, into the static temp
            // list that all instances share. The int fields stay 0 and the three lists stay empty
            // from their initializers, because the parameterless constructor does not run.
            if (BGCommonDef.s_filePurpose == FilePurpose.LowerComputer)
            {
                temp = (List<string>)info.GetValue("temp", typeof(List<string>));
                return;
            }
            //雷达管理格底部格主机下发的字符变量
            m_dfcZoneSwtchConfigWay_radar1 = info.GetInt32("m_dfcZoneSwtchConfigWay_radar1");
            m_dfcZoneSwtchConfigWay_radar2 = info.GetInt32("m_dfcZoneSwtchConfigWay_radar2");
            //速度档位
            velocity_segment_number = info.GetInt32("velocity_segment_number");
            //C~F区域固定管函数雷达
            enable_C = info.GetInt32("enable_C");
            enable_D = info.GetInt32("enable_D");
            enable_E = info.GetInt32("enable_E");
            enable_F = info.GetInt32("enable_F");
            //启用条件opc使能点
            enable_condition1 = info.GetInt32("enable_condition1");
            enable_condition2 = info.GetInt32("enable_condition2");
            enable_condition3 = info.GetInt32("enable_condition3");
            enable_condition4 = info.GetInt32("enable_condition4");
            enable_turn = info.GetInt32("enable_turn");
            // Only files with config version 36 or later hold enable_latch; older files get 0.
            if (BGCommonDef.s_projectConfigVersion >= 36)
            {
                enable_latch = info.GetInt32("enable_latch");
            }
            else
            {
                enable_latch = 0;
            }


            //启用条件opc使能点
            enable_condition5 = info.GetInt32("enable_condition5");
            enable_condition6 = info.GetInt32("enable_condition6");
            //行走－转向表
            line = (List<string>)info.GetValue("line", typeof(List<string>));
            //行走－方向盘表
            forward_list = (List<string>)info.GetValue("forward_list", typeof(List<string>));
            //进行多语言切换   
            ChangeLang(DAHelper.s_languageType);
            //BGCommonDef.s_projectConfigVersion < 30，需要插回之前保存的""
            if (BGCommonDef.s_projectConfigVersion < 30)
            {
                // Rows saved before version 30 have 16 strings, and inserting "" at index 15 of
                // each makes them 17 long. Each insert grows the list by one, so stepping 17 lands
                // on the next row's index 15. Example: 32 strings become 34, with inserts at 15
                // and 32.
                for (int i = 15; i < forward_list.Count; i += 17)
                {
                    forward_list.Insert(i, "");
                }
            }
            // AGV1 is not stored, so it is rebuilt here from the translated and padded tables.
            SetAGV1forward(line, forward_list);
        }

        /// <summary>
        /// -。将fbAttributes保存到数据流中
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // In lower-computer mode, only column 15 of each forward_list row is written, under
            // "temp", and the base data is skipped. The static temp list is refilled on the way,
            // so later Setlineforward_list calls see these strings.
            if (BGCommonDef.s_filePurpose == FilePurpose.LowerComputer)
            {
                temp.Clear();
                for(int i= 15; i < forward_list.Count; i += 17)
                {
                    temp.Add(forward_list[i]);
                }
                // A new list is stored, so the saved value is separate from the static list that
                // later calls refill.
                info.AddValue("temp", new List<string>(temp), typeof(List<string>));
                return;
            }
            // In full mode, the base data is written first, then each field under the key the
            // deserializing constructor reads. AGV1 and temp are not written. enable_latch is
            // written at every version, though it is read back only at version 36 or above.
            base.GetObjectData(info, context);
            info.AddValue("m_dfcZoneSwtchConfigWay_radar1", m_dfcZoneSwtchConfigWay_radar1, typeof(int));
            info.AddValue("m_dfcZoneSwtchConfigWay_radar2", m_dfcZoneSwtchConfigWay_radar2, typeof(int));
            info.AddValue("velocity_segment_number", velocity_segment_number, typeof(int));
            info.AddValue("enable_C", enable_C, typeof(int));
            info.AddValue("enable_D", enable_D, typeof(int));
            info.AddValue("enable_E", enable_E, typeof(int));
            info.AddValue("enable_F", enable_F, typeof(int));
            info.AddValue("enable_condition1", enable_condition1, typeof(int));
            info.AddValue("enable_condition2", enable_condition2, typeof(int));
            info.AddValue("enable_condition3", enable_condition3, typeof(int));
            info.AddValue("enable_condition4", enable_condition4, typeof(int));
            info.AddValue("enable_turn", enable_turn, typeof(int));
            info.AddValue("enable_latch", enable_latch, typeof(int));
            info.AddValue("enable_condition5", enable_condition5, typeof(int));
            info.AddValue("enable_condition6", enable_condition6, typeof(int));
            //行走－转向表
            info.AddValue("line", line, typeof(List<string>));
            info.AddValue("forward_list", forward_list, typeof(List<string>));
        }
        #endregion 序列化
    }
}
