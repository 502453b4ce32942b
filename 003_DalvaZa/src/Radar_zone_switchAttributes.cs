/*
 * Holds the settings of a radar zone switch block and keeps them in three linked forms: line, a
 * grid of labelled rows; forward_list, a grid of forward rows; and AGV1, a flat list of 11-byte
 * records. The constructor seeds line from the configuration scheme, and SetAGV1forward encodes
 * both grids into AGV1. GetAttributeByteArray splits AGV1 into headed pages of up to 64 records;
 * SetAttributeByteArray joins them again and Setlineforward_list rebuilds the grids. Serialization
 * saves the grids and flags, or, for FilePurpose.LowerComputer, only the GP column through the
 * static temp. Enable flags must be set before converting, because both directions read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORROVAN;
using DalvaZa.Properties;
using System.Runtime.Serialization;


namespace DalvaZa
{
    /// <summary>
    /// The grids line and forward_list and the byte list AGV1 hold the same data, while the A–F
    /// string properties only seed line in the constructor. Code that edits a grid must call
    /// SetAGV1forward before GetAttributeByteArray. Code that replaces AGV1 must call
    /// Setlineforward_list. Otherwise the two forms drift apart.
    /// </summary>
    [Serializable]
    public class Radar_zone_switchAttributes : FbAttributes
    {
        /// <summary>
        /// GetObjectData does not write this value and the serialization constructor does not read
        /// it, so after a serialization round trip it is 0.
        /// </summary>
        private int change;
        /// <summary>
        /// 更改标志
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// Selects which pair of A and B cell defaults the constructor and ChangeKLMs apply.
        /// GetAttributeByteArray stores it as a single header byte, so with default unchecked
        /// conversion the constructor's -1 is written as 255, and SetAttributeByteArray reads it
        /// back as 255, not -1.
        /// </summary>
        private int m_dfcZoneSwtchConfigWay;
        /// <summary>
        /// 配置方案
        /// </summary>
        public int M_dfcZoneSwtchConfigWay
        {
            get { return m_dfcZoneSwtchConfigWay; }
            set { m_dfcZoneSwtchConfigWay = value; }
        }

        /// <summary>
        /// Set to 1 by the constructor and again by SetAttributeByteArray. Apart from
        /// serialization, no shown code reads it.
        /// </summary>
        private int enable_rest_condition;
        /// <summary>
        /// 使能rest条件
        /// </summary>
        public int Enable_rest_condition
        {
            get { return enable_rest_condition; }
            set { enable_rest_condition = value; }
        }
        /// <summary>
        /// Each A–F cell string holds one of "/", "1", "0" or the not-enabled resource text. The
        /// rest, backward, left and right cell properties are copied into line only once, in the
        /// constructor. Setting them later changes neither line nor AGV1.
        /// </summary>
        private string rest_A;
        /// <summary>
        /// rest条件A
        /// </summary>
        public string Rest_A
        {
            get { return rest_A; }
            set { rest_A = value; }
        }
        private string rest_B;
        /// <summary>
        /// rest条件B
        /// </summary>
        public string Rest_B
        {
            get { return rest_B; }
            set { rest_B = value; }
        }
        private string rest_C;
        /// <summary>
        /// rest条件C
        /// </summary>
        public string Rest_C
        {
            get { return rest_C; }
            set { rest_C = value; }
        }
        private string rest_D;
        /// <summary>
        /// rest条件D
        /// </summary>
        public string Rest_D
        {
            get { return rest_D; }
            set { rest_D = value; }
        }
        private string rest_E;
        /// <summary>
        /// rest条件E
        /// </summary>
        public string Rest_E
        {
            get { return rest_E; }
            set { rest_E = value; }
        }
        private string rest_F;
        /// <summary>
        /// rest条件F
        /// </summary>
        public string Rest_F
        {
            get { return rest_F; }
            set { rest_F = value; }
        }

        /// <summary>
        /// Written to header byte 7 by GetAttributeByteArray and read back by
        /// SetAttributeByteArray. The record encoding itself never consults it.
        /// </summary>
        private int enable_forward;
        /// <summary>
        /// 使能前进
        /// </summary>
        public int Enable_forward
        {
            get { return enable_forward; }
            set { enable_forward = value; }
        }
        /// <summary>
        /// When 1, three things follow. SetAGV1forward appends one fixed backward record (code 3
        /// with six zero zone bytes) after the line records. The header record count drops by 1.
        /// Setlineforward_list drops every code-3 record from line. It must hold its final value
        /// before either conversion runs.
        /// </summary>
        private int enable_backward;
        /// <summary>
        /// 使能后退
        /// </summary>
        public int Enable_backward
        {
            get { return enable_backward; }
            set { enable_backward = value; }
        }
        /// <summary>
        /// Backward cells A–F become line cells 8 to 13 in the constructor, right after the
        /// backward label at index 7.
        /// </summary>
        private string backward_A;
        /// <summary>
        /// backward条件A
        /// </summary>
        public string Backward_A
        {
            get { return backward_A; }
            set { backward_A = value; }
        }
        private string backward_B;
        /// <summary>
        /// backward条件B
        /// </summary>
        public string Backward_B
        {
            get { return backward_B; }
            set { backward_B = value; }
        }
        private string backward_C;
        /// <summary>
        /// backward条件C
        /// </summary>
        public string Backward_C
        {
            get { return backward_C; }
            set { backward_C = value; }
        }
        private string backward_D;
        /// <summary>
        /// backward条件D
        /// </summary>
        public string Backward_D
        {
            get { return backward_D; }
            set { backward_D = value; }
        }
        private string backward_E;
        /// <summary>
        /// backward条件E
        /// </summary>
        public string Backward_E
        {
            get { return backward_E; }
            set { backward_E = value; }
        }
        private string backward_F;
        /// <summary>
        /// backward条件F
        /// </summary>
        public string Backward_F
        {
            get { return backward_F; }
            set { backward_F = value; }
        }

        /// <summary>
        /// When 1, three things follow. SetAGV1forward appends six fixed records with codes 4 to 9.
        /// The header record count drops by 6. Setlineforward_list drops every record with codes 4
        /// to 9 from line, whichever list it came from.
        /// </summary>
        private int enable_left_turn;
        /// <summary>
        /// 使能左拐
        /// </summary>
        public int Enable_left_turn
        {
            get { return enable_left_turn; }
            set { enable_left_turn = value; }
        }
        /// <summary>
        /// In the constructor's line, the row labels sit every 7 cells: rest 0, backward 7, left1
        /// 14, left2 21, left3 28, right1 35, right2 42, right3 49. Cells A–F follow at offsets 1
        /// to 6, so Left1_A lands at index 15 and Left1_F at 20.
        /// </summary>
        private string left1_A;
        /// <summary>
        /// left1条件A
        /// </summary>
        public string Left1_A
        {
            get { return left1_A; }
            set { left1_A = value; }
        }
        private string left1_B;
        /// <summary>
        /// left1条件B
        /// </summary>
        public string Left1_B
        {
            get { return left1_B; }
            set { left1_B = value; }
        }
        private string left1_C;
        /// <summary>
        /// left1条件C
        /// </summary>
        public string Left1_C
        {
            get { return left1_C; }
            set { left1_C = value; }
        }
        private string left1_D;
        /// <summary>
        /// left1条件D
        /// </summary>
        public string Left1_D
        {
            get { return left1_D; }
            set { left1_D = value; }
        }
        private string left1_E;
        /// <summary>
        /// left1条件E
        /// </summary>
        public string Left1_E
        {
            get { return left1_E; }
            set { left1_E = value; }
        }
        private string left1_F;
        /// <summary>
        /// left1条件F
        /// </summary>
        public string Left1_F
        {
            get { return left1_F; }
            set { left1_F = value; }
        }
        private string left2_A;
        /// <summary>
        /// left2条件A
        /// </summary>
        public string Left2_A
        {
            get { return left2_A; }
            set { left2_A = value; }
        }
        private string left2_B;
        /// <summary>
        /// left2条件B
        /// </summary>
        public string Left2_B
        {
            get { return left2_B; }
            set { left2_B = value; }
        }
        private string left2_C;
        /// <summary>
        /// left2条件C
        /// </summary>
        public string Left2_C
        {
            get { return left2_C; }
            set { left2_C = value; }
        }
        private string left2_D;
        /// <summary>
        /// left2条件D
        /// </summary>
        public string Left2_D
        {
            get { return left2_D; }
            set { left2_D = value; }
        }
        private string left2_E;
        /// <summary>
        /// left2条件E
        /// </summary>
        public string Left2_E
        {
            get { return left2_E; }
            set { left2_E = value; }
        }
        private string left2_F;
        /// <summary>
        /// left2条件F
        /// </summary>
        public string Left2_F
        {
            get { return left2_F; }
            set { left2_F = value; }
        }
        private string left3_A;
        /// <summary>
        /// left3条件A
        /// </summary>
        public string Left3_A
        {
            get { return left3_A; }
            set { left3_A = value; }
        }
        private string left3_B;
        /// <summary>
        /// left3条件B
        /// </summary>
        public string Left3_B
        {
            get { return left3_B; }
            set { left3_B = value; }
        }
        private string left3_C;
        /// <summary>
        /// left3条件C
        /// </summary>
        public string Left3_C
        {
            get { return left3_C; }
            set { left3_C = value; }
        }
        private string left3_D;
        /// <summary>
        /// left3条件D
        /// </summary>
        public string Left3_D
        {
            get { return left3_D; }
            set { left3_D = value; }
        }
        private string left3_E;
        /// <summary>
        /// left3条件E
        /// </summary>
        public string Left3_E
        {
            get { return left3_E; }
            set { left3_E = value; }
        }
        private string left3_F;
        /// <summary>
        /// left3条件F
        /// </summary>
        public string Left3_F
        {
            get { return left3_F; }
            set { left3_F = value; }
        }
        /// <summary>
        /// Right1_A lands at index 36 of the constructor's line, and Right3_F at 55, the last of
        /// its 56 cells.
        /// </summary>
        private string right1_A;
        /// <summary>
        /// right1条件A
        /// </summary>
        public string Right1_A
        {
            get { return right1_A; }
            set { right1_A = value; }
        }
        private string right1_B;
        /// <summary>
        /// right1条件B
        /// </summary>
        public string Right1_B
        {
            get { return right1_B; }
            set { right1_B = value; }
        }
        private string right1_C;
        /// <summary>
        /// right1条件C
        /// </summary>
        public string Right1_C
        {
            get { return right1_C; }
            set { right1_C = value; }
        }
        private string right1_D;
        /// <summary>
        /// right1条件D
        /// </summary>
        public string Right1_D
        {
            get { return right1_D; }
            set { right1_D = value; }
        }
        private string right1_E;
        /// <summary>
        /// right1条件E
        /// </summary>
        public string Right1_E
        {
            get { return right1_E; }
            set { right1_E = value; }
        }
        private string right1_F;
        /// <summary>
        /// right1条件F
        /// </summary>
        public string Right1_F
        {
            get { return right1_F; }
            set { right1_F = value; }
        }
        private string right2_A;
        /// <summary>
        /// right2条件A
        /// </summary>
        public string Right2_A
        {
            get { return right2_A; }
            set { right2_A = value; }
        }
        private string right2_B;
        /// <summary>
        /// right2条件B
        /// </summary>
        public string Right2_B
        {
            get { return right2_B; }
            set { right2_B = value; }
        }
        private string right2_C;
        /// <summary>
        /// right2条件C
        /// </summary>
        public string Right2_C
        {
            get { return right2_C; }
            set { right2_C = value; }
        }
        private string right2_D;
        /// <summary>
        /// right2条件D
        /// </summary>
        public string Right2_D
        {
            get { return right2_D; }
            set { right2_D = value; }
        }
        private string right2_E;
        /// <summary>
        /// right2条件E
        /// </summary>
        public string Right2_E
        {
            get { return right2_E; }
            set { right2_E = value; }
        }
        private string right2_F;
        /// <summary>
        /// right2条件F
        /// </summary>
        public string Right2_F
        {
            get { return right2_F; }
            set { right2_F = value; }
        }
        private string right3_A;
        /// <summary>
        /// right3条件A
        /// </summary>
        public string Right3_A
        {
            get { return right3_A; }
            set { right3_A = value; }
        }
        private string right3_B;
        /// <summary>
        /// right3条件B
        /// </summary>
        public string Right3_B
        {
            get { return right3_B; }
            set { right3_B = value; }
        }
        private string right3_C;
        /// <summary>
        /// right3条件C
        /// </summary>
        public string Right3_C
        {
            get { return right3_C; }
            set { right3_C = value; }
        }
        private string right3_D;
        /// <summary>
        /// right3条件 D
        /// </summary>
        public string Right3_D
        {
            get { return right3_D; }
            set { right3_D = value; }
        }
        private string right3_E;
        /// <summary>
        /// right3条件E
        /// </summary>
        public string Right3_E
        {
            get { return right3_E; }
            set { right3_E = value; }
        }
        private string right3_F;
        /// <summary>
        /// right3条件F
        /// </summary>
        public string Right3_F
        {
            get { return right3_F; }
            set { right3_F = value; }
        }


        /// <summary>
        /// Upper bound for the speed segment cell of each forward row.
        /// Changevelocity_segment_number resets any larger number to "1". The constructor sets it
        /// to 2.
        /// </summary>
        private int velocity_segment_number;
        /// <summary>
        /// 速度段数
        /// </summary>
        public int Velocity_segment_number
        {
            get { return velocity_segment_number; }
            set { velocity_segment_number = value; }
        }
        /// <summary>
        /// SetAttributeByteArray derives enable_C to enable_F from the rest row's cells C to F: a
        /// not-enabled cell gives 0 and any other text gives 1. They are serialized but take no
        /// part in the byte encoding.
        /// </summary>
        private int enable_C;
        /// <summary>
        /// 使能C
        /// </summary>
        public int Enable_C
        {
            get { return enable_C; }
            set { enable_C = value; }
        }
        private int enable_D;
        /// <summary>
        /// 使能D
        /// </summary>
        public int Enable_D
        {
            get { return enable_D; }
            set { enable_D = value; }
        }
        private int enable_E;
        /// <summary>
        /// 使能E
        /// </summary>
        public int Enable_E
        {
            get { return enable_E; }
            set { enable_E = value; }
        }
        private int enable_F;
        /// <summary>
        /// 使能F
        /// </summary>
        public int Enable_F
        {
            get { return enable_F; }
            set { enable_F = value; }
        }

        /// <summary>
        /// Each condition flag is packed into header byte 8. It also decides how
        /// Setlineforward_list shows a zero condition byte of a forward record: the not-enabled
        /// text when the flag is 1, and "0" when it is 0.
        /// </summary>
        private int enable_condition1;
        /// <summary>
        /// 使用条件1
        /// </summary>
        public int Enable_condition1
        {
            get { return enable_condition1; }
            set { enable_condition1 = value; }
        }
        private int enable_condition2;
        /// <summary>
        /// 使用条件2
        /// </summary>
        public int Enable_condition2
        {
            get { return enable_condition2; }
            set { enable_condition2 = value; }
        }
        private int enable_condition3;
        /// <summary>
        /// 使用条件3
        /// </summary>
        public int Enable_condition3
        {
            get { return enable_condition3; }
            set { enable_condition3 = value; }
        }
        private int enable_condition4;
        /// <summary>
        /// 使用条件4
        /// </summary>
        public int Enable_condition4
        {
            get { return enable_condition4; }
            set { enable_condition4 = value; }
        }

        /// <summary>
        /// Seven cells per row: a row label followed by zone cells A to F. SetAGV1forward steps
        /// through it by 7 and reads offsets 1 to 6, so its length must be a multiple of 7 or
        /// indexing past the end throws.
        /// </summary>
        public List<string> line = new List<string>();      //键盘显示
        /// <summary>
        /// Thirteen cells per forward row, in this order: four condition cells, the speed segment
        /// cell, zone cells A to F, the GP cell at offset 11 and a "-" at offset 12. Offsets 11 and
        /// 12 are never encoded into AGV1.
        /// </summary>
        public List<string> forward_list = new List<string>();  //速度段
        /// <summary>
        /// Flat records of 11 bytes each. A labelled record is five copies of its code (2 rest, 3
        /// backward, 4 to 6 left turns, 7 to 9 right turns) plus six zone bytes. A forward record
        /// is four condition bytes of 0 or 1, a speed segment byte and six zone bytes. The first
        /// byte therefore tells the two kinds apart.
        /// </summary>
        public List<byte> AGV1 = new List<byte>();  //二进制文件

        /// <summary>
        /// 构造函数
        /// </summary>
        public Radar_zone_switchAttributes():base()
        {
            // The switch below assigns A and B cells only when this scheme value matches one of
            // its cases. The C–F cells are assigned after it for every scheme.
            this.m_dfcZoneSwtchConfigWay = -1;
            this.enable_rest_condition = 1;
            switch ((DZSCfgWayType)this.m_dfcZoneSwtchConfigWay)
            {
                // Each case fills only cells A and B of the eight row types, using the same pair
                // that ChangeKLMs later writes into existing rows for that scheme.
                case DZSCfgWayType.UD_UD:
                case DZSCfgWayType.UDLR_UD:
                    this.Rest_A = ResourceStringDefinition.notEnabled;
                    this.Rest_B = ResourceStringDefinition.notEnabled;
                    this.Backward_A = ResourceStringDefinition.notEnabled;
                    this.Backward_B = ResourceStringDefinition.notEnabled;
                    this.Left1_A = ResourceStringDefinition.notEnabled;
                    this.Left1_B = ResourceStringDefinition.notEnabled;
                    this.Left2_A = ResourceStringDefinition.notEnabled;
                    this.Left2_B = ResourceStringDefinition.notEnabled;
                    this.Left3_A = ResourceStringDefinition.notEnabled;
                    this.Left3_B = ResourceStringDefinition.notEnabled;
                    this.Right1_A = ResourceStringDefinition.notEnabled;
                    this.Right1_B = ResourceStringDefinition.notEnabled;
                    this.Right2_A = ResourceStringDefinition.notEnabled;
                    this.Right2_B = ResourceStringDefinition.notEnabled;
                    this.Right3_A = ResourceStringDefinition.notEnabled;
                    this.Right3_B = ResourceStringDefinition.notEnabled;
                    break;
                case DZSCfgWayType.UD_HW:
                    this.Rest_A = "/";
                    this.Rest_B = "/";
                    this.Backward_A = "/";
                    this.Backward_B = "/";
                    this.Left1_A = "/";
                    this.Left1_B = "/";
                    this.Left2_A = "/";
                    this.Left2_B = "/";
                    this.Left3_A = "/";
                    this.Left3_B = "/";
                    this.Right1_A = "/";
                    this.Right1_B = "/";
                    this.Right2_A = "/";
                    this.Right2_B = "/";
                    this.Right3_A = "/";
                    this.Right3_B = "/";
                    break;
                case DZSCfgWayType.UD_LR_H:
                case DZSCfgWayType.UD_LR_W:
                case DZSCfgWayType.UD_UDLR:
                    this.Rest_A = "/";
                    this.Rest_B = ResourceStringDefinition.notEnabled;
                    this.Backward_A = "/";
                    this.Backward_B = ResourceStringDefinition.notEnabled;
                    this.Left1_A = "/";
                    this.Left1_B = ResourceStringDefinition.notEnabled;
                    this.Left2_A = "/";
                    this.Left2_B = ResourceStringDefinition.notEnabled;
                    this.Left3_A = "/";
                    this.Left3_B = ResourceStringDefinition.notEnabled;
                    this.Right1_A = "/";
                    this.Right1_B = ResourceStringDefinition.notEnabled;
                    this.Right2_A = "/";
                    this.Right2_B = ResourceStringDefinition.notEnabled;
                    this.Right3_A = "/";
                    this.Right3_B = ResourceStringDefinition.notEnabled;
                    break;
                case DZSCfgWayType.UD_Center:
                    this.Rest_A = ResourceStringDefinition.notEnabled;
                    this.Rest_B = "/";
                    this.Backward_A = ResourceStringDefinition.notEnabled;
                    this.Backward_B = "/";
                    this.Left1_A = ResourceStringDefinition.notEnabled;
                    this.Left1_B = "/";
                    this.Left2_A = ResourceStringDefinition.notEnabled;
                    this.Left2_B = "/";
                    this.Left3_A = ResourceStringDefinition.notEnabled;
                    this.Left3_B = "/";
                    this.Right1_A = ResourceStringDefinition.notEnabled;
                    this.Right1_B = "/";
                    this.Right2_A = ResourceStringDefinition.notEnabled;
                    this.Right2_B = "/";
                    this.Right3_A = ResourceStringDefinition.notEnabled;
                    this.Right3_B = "/";
                    break;
            }
            // Cells C to F of every row default to "/", which SetAGV1forward encodes as zone byte
            // 0.
            this.Rest_C = "/";
            this.Rest_D = "/";
            this.Rest_E = "/";
            this.Rest_F = "/";

            // Forward, backward and all four conditions start off. With backward off, no hidden
            // backward record is appended and the header count subtracts nothing for it.
            this.enable_forward = 0;
            this.enable_condition1 = 0;
            this.enable_condition2 = 0;
            this.enable_condition3 = 0;
            this.enable_condition4 = 0;

            this.enable_backward = 0;
            this.Backward_C = "/";
            this.Backward_D = "/";
            this.Backward_E = "/";
            this.Backward_F = "/";

            // Left turns start on. The initial AGV1 therefore carries the six hidden turn records,
            // and GetAttributeByteArray subtracts 6 from its record count.
            this.enable_left_turn = 1;
            this.Left1_C = "/";
            this.Left1_D = "/";
            this.Left1_E = "/";
            this.Left1_F = "/";
            this.Left2_C = "/";
            this.Left2_D = "/";
            this.Left2_E = "/";
            this.Left2_F = "/";
            this.Left3_C = "/";
            this.Left3_D = "/";
            this.Left3_E = "/";
            this.Left3_F = "/";

            this.Right1_C = "/";
            this.Right1_D = "/";
            this.Right1_E = "/";
            this.Right1_F = "/";
            this.Right2_C = "/";
            this.Right2_D = "/";
            this.Right2_E = "/";
            this.Right2_F = "/";
            this.Right3_C = "/";
            this.Right3_D = "/";
            this.Right3_E = "/";
            this.Right3_F = "/";

            // line is filled in the fixed row order rest, backward, left1 to left3, right1 to
            // right3, each label followed by its A–F cells. SetAGV1forward, ChangeKLMs and
            // ChangeLang all rely on this 7-cell grouping.
            line.Add(ResourceStringDefinition.rest);
            line.Add(Convert.ToString(rest_A));
            line.Add(Convert.ToString(rest_B));
            line.Add(Convert.ToString(rest_C));
            line.Add(Convert.ToString(rest_D));
            line.Add(Convert.ToString(rest_E));
            line.Add(Convert.ToString(rest_F));
            line.Add(ResourceStringDefinition.backward);
            line.Add(Convert.ToString(backward_A));
            line.Add(Convert.ToString(backward_B));
            line.Add(Convert.ToString(backward_C));
            line.Add(Convert.ToString(backward_D));
            line.Add(Convert.ToString(backward_E));
            line.Add(Convert.ToString(backward_F));
            line.Add(ResourceStringDefinition.leftTurn + "1");
            line.Add(Convert.ToString(left1_A));
            line.Add(Convert.ToString(left1_B));
            line.Add(Convert.ToString(left1_C));
            line.Add(Convert.ToString(left1_D));
            line.Add(Convert.ToString(left1_E));
            line.Add(Convert.ToString(left1_F));
            line.Add(ResourceStringDefinition.leftTurn + "2");
            line.Add(Convert.ToString(left2_A));
            line.Add(Convert.ToString(left2_B));
            line.Add(Convert.ToString(left2_C));
            line.Add(Convert.ToString(left2_D));
            line.Add(Convert.ToString(left2_E));
            line.Add(Convert.ToString(left2_F));
            line.Add(ResourceStringDefinition.leftTurn + "3");
            line.Add(Convert.ToString(left3_A));
            line.Add(Convert.ToString(left3_B));
            line.Add(Convert.ToString(left3_C));
            line.Add(Convert.ToString(left3_D));
            line.Add(Convert.ToString(left3_E));
            line.Add(Convert.ToString(left3_F));
            line.Add(ResourceStringDefinition.rightTurn + "1");
            line.Add(Convert.ToString(right1_A));
            line.Add(Convert.ToString(right1_B));
            line.Add(Convert.ToString(right1_C));
            line.Add(Convert.ToString(right1_D));
            line.Add(Convert.ToString(right1_E));
            line.Add(Convert.ToString(right1_F));
            line.Add(ResourceStringDefinition.rightTurn + "2");
            line.Add(Convert.ToString(right2_A));
            line.Add(Convert.ToString(right2_B));
            line.Add(Convert.ToString(right2_C));
            line.Add(Convert.ToString(right2_D));
            line.Add(Convert.ToString(right2_E));
            line.Add(Convert.ToString(right2_F));
            line.Add(ResourceStringDefinition.rightTurn + "3");
            line.Add(Convert.ToString(right3_A));
            line.Add(Convert.ToString(right3_B));
            line.Add(Convert.ToString(right3_C));
            line.Add(Convert.ToString(right3_D));
            line.Add(Convert.ToString(right3_E));
            line.Add(Convert.ToString(right3_F));

            // forward_list is still empty here, so AGV1 gets the eight line records followed by
            // the six hidden turn records. That is 14 records, 154 bytes, provided every cell maps
            // to a zone byte.
            this.velocity_segment_number = 2;
            this.enable_C = 1;
            this.enable_D = 1;
            this.enable_E = 1;
            this.enable_F = 1;
            this.SetAGV1forward(line, forward_list);
        }
        /// <summary>
        /// 对象销毁函数
        /// </summary>
        public override void Destory()
        {
            // Empties each list and sets the field to null. Afterwards, methods that use these
            // lists fail with a null reference, except CopyListsFromAttributeObj and ChangeLang,
            // which check for null first.
            if (null != line || line.Count > 0)
            {
                line.Clear();
                line = null;
            }
            if (null != forward_list || forward_list.Count > 0)
            {
                forward_list.Clear();
                forward_list = null;
            }
            if (null != AGV1 || AGV1.Count > 0)
            {
                AGV1.Clear();
                AGV1 = null;
            }
        }
        /// <summary>
        /// Counts the 64-record pages needed for AGV1, rounding up. For example, 130 records give
        /// 130 / 64 = 2 with a remainder, so 3 pages; an empty AGV1 gives 0 pages. Bytes beyond a
        /// whole 11-byte record are dropped by the integer division.
        /// </summary>
        public int GetItemCount()
        {
            int itemCount;
            if ((AGV1.Count / 11) % 64 == 0)
            {
                itemCount = (AGV1.Count / 11) / 64;
            }
            else
            {
                itemCount = (AGV1.Count / 11) / 64 + 1;
            }
            return itemCount;
        }
        /// <summary>
        /// 获取属性二进制表示
        /// </summary>
        /// <returns>两层数组表示二进制文件内容</returns>
        public byte[][] GetAttributeByteArray()
        {
            // Splits AGV1 into pages of at most 64 records (704 bytes). Page 0 carries an 11-byte
            // header and each later page a 4-byte header, and SetAttributeByteArray skips exactly
            // these header sizes when joining them. With zero pages the result is an empty array.
            int itemCount = GetItemCount();
            byte[][] dataFile = new byte[itemCount][];
            byte[] AGV1_1 = AGV1.ToArray();
            // Header layout of page 0: bytes 0–1 hold page index 0, byte 2 the scheme, bytes 3–4
            // the record count little-endian, bytes 5–7 the left turn, backward and forward flags,
            // and byte 8 the condition bits. A new array starts at zero, so byte 8 holds only the
            // bits set below.
            byte[] d = new byte[9];
            d[0] = 0;
            d[1] = 0;
            d[2] = (byte)this.M_dfcZoneSwtchConfigWay;
            // The count excludes the hidden records appended by SetAGV1forward: one for backward
            // and six for left turns. For example, 14 records with left turns on and backward off
            // give 14 - 6 = 8, stored as bytes 8 and 0.
            if (enable_backward == 0 && enable_left_turn == 0)
            {
                d[3] = (byte)(this.AGV1.Count / 11);
                d[4] = (byte)(this.AGV1.Count / 11 >> 8);
            }
            else if (enable_backward == 0 && enable_left_turn == 1)
            {
                d[3] = (byte)((this.AGV1.Count / 11) - 6); //注意要减去6行数据
                d[4] = (byte)((this.AGV1.Count / 11 - 6) >> 8);
            }
            else if (enable_backward == 1 && enable_left_turn == 0)
            {
                d[3] = (byte)((this.AGV1.Count / 11) - 1);
                d[4] = (byte)((this.AGV1.Count / 11 - 1) >> 8);
            }
            else if (enable_backward == 1 && enable_left_turn == 1)
            {
                d[3] = (byte)((this.AGV1.Count / 11) - 7);
                d[4] = (byte)((this.AGV1.Count / 11 - 7) >> 8);
            }
            // SetAttributeByteArray reads these three flags back from bytes 5, 6 and 7 in this
            // order. Only the low byte of each int survives.
            d[5] = (byte)this.Enable_left_turn;
            d[6] = (byte)this.Enable_backward;
            d[7] = (byte)this.Enable_forward;
            // SetAttributeByteArray reads condition1 from bit 0 through condition4 from bit 3, so
            // these four calls must place the flags in that order. Convert.ToBoolean turns any
            // nonzero flag into true.
            d[8] = SetbitValue(d[8], 1, Convert.ToBoolean(this.Enable_condition1));
            d[8] = SetbitValue(d[8], 2, Convert.ToBoolean(this.Enable_condition2));
            d[8] = SetbitValue(d[8], 3, Convert.ToBoolean(this.Enable_condition3));
            d[8] = SetbitValue(d[8], 4, Convert.ToBoolean(this.Enable_condition4));
            
            if (itemCount == 1)
            {
                // A single page holds all of AGV1 after the 11-byte header, so its length is 11
                // plus the byte count. For example, 154 bytes give a 165-byte page.
                dataFile[0] = new byte[11 + AGV1_1.Length];
                Array.Copy(d, 0, dataFile[0], 0, 9);
                // Bytes 9–10 give this page's record count without the hidden records. With one
                // page, that equals the total count already in bytes 3–4.
                dataFile[0][9] = dataFile[0][3];
                dataFile[0][10] = dataFile[0][4];
                Array.Copy(AGV1_1, 0, dataFile[0], 11, AGV1_1.Length);
                return dataFile;
            }
            else if (itemCount > 1)
            {
                // A full first page is 11 header bytes plus 64 records of 11 bytes, which is 715
                // bytes.
                dataFile[0] = new byte[715];
                Array.Copy(d, 0, dataFile[0], 0, 9);
                // Bytes 9–10 give 64 minus the hidden records for the current flags: 64, 58, 63 or
                // 57. All hidden records are counted against page 0.
                if (enable_backward == 0 && enable_left_turn == 0)
                {
                    dataFile[0][9] = 64;
                    dataFile[0][10] = 0;
                }
                else if (enable_backward == 0 && enable_left_turn == 1)
                {
                    dataFile[0][9] = 58;
                    dataFile[0][10] = 0;
                }
                else if(enable_backward == 1 && enable_left_turn == 0)
                {
                    dataFile[0][9] = 63;
                    dataFile[0][10] = 0;
                }
                else if (enable_backward == 1 && enable_left_turn == 1)
                {
                    dataFile[0][9] = 57;
                    dataFile[0][10] = 0;
                }

                // The first 704 bytes, records 0 to 63, follow the header at offset 11.
                Array.Copy(AGV1_1, 0, dataFile[0], 11, 704);
                // Each later page starts with its page index in bytes 0–1 and its record count in
                // bytes 2–3, both little-endian, followed by its records.
                for (int i = 1; i < itemCount; i++)
                {
                    if (i == itemCount - 1)
                    {
                        // The last page takes what remains. For 130 records (1430 bytes) over 3
                        // pages, i is 2, so the page is 1430 - 1408 + 4 = 26 bytes holding 130 -
                        // 128 = 2 records.
                        dataFile[i] = new byte[AGV1.Count - 704 * i + 4];
                        dataFile[i][2] = (byte)(this.AGV1.Count / 11 - 64 * i);
                        dataFile[i][3] = (byte)((this.AGV1.Count / 11 - 64 * i) >> 8);
                        Array.Copy(AGV1_1, 704 * i, dataFile[i], 4, AGV1_1.Length - 704 * i);
                    }
                    else
                    {
                        // Middle pages are always full: 64 records, 704 bytes plus the 4-byte
                        // header.
                        dataFile[i] = new byte[704 + 4];
                        dataFile[i][2] = (byte)64;
                        dataFile[i][3] = 0;
                        Array.Copy(AGV1_1, 704 * i, dataFile[i], 4, 704);
                    }
                    // Later pages are numbered from 1. Page 0's index is the zero pair at the
                    // start of its header.
                    dataFile[i][0] = (byte)i;
                    dataFile[i][1] = (byte)(i >> 8);
                }
                return dataFile;
            }
            return dataFile;
        }

        /// <summary>
        /// 根据二进制内容设置属性
        /// </summary>
        /// <param name="rzsConfig">两层数组表示二进制文件内容</param>
        public void SetAttributeByteArray(byte[][] rzsConfig)
        {
            // Reads the flags from the header of page 0 only. The count fields of every page are
            // ignored and the record bytes are simply joined. rzsConfig must hold at least one
            // page of at least 9 bytes, or indexing throws.
            this.AGV1.Clear();
            this.m_dfcZoneSwtchConfigWay = rzsConfig[0][2];
            this.enable_left_turn = rzsConfig[0][5];
            this.enable_backward = rzsConfig[0][6];
            this.enable_forward = rzsConfig[0][7];
            // The four condition flags are unpacked from bits 0 to 3 of byte 8, and the upper four
            // bits are ignored.
            this.enable_condition1 = rzsConfig[0][8] & 1;
            this.enable_condition2 = (rzsConfig[0][8] >> 1) & 1;
            this.enable_condition3 = (rzsConfig[0][8] >> 2) & 1;
            this.enable_condition4 = (rzsConfig[0][8] >> 3) & 1;
            // Page 0's records start after its 11-byte header and every other page's after its
            // 4-byte header, matching GetAttributeByteArray. AGV1 is therefore rebuilt byte for
            // byte, hidden records included.
            for (int i = 0; i < rzsConfig.GetLength(0); i++)
            {
                if (i == 0)
                {
                    for (int j = 11; j < rzsConfig[0].Length; j++)
                    {
                        this.AGV1.Add(rzsConfig[0][j]);
                    }
                }
                else
                {
                    for (int j = 4; j < rzsConfig[i].Length; j++)
                    {
                        this.AGV1.Add(rzsConfig[i][j]);
                    }
                }
            }
            // Must come after the flag assignments above. Setlineforward_list uses the condition
            // flags to choose display text, and the backward and left-turn flags to drop hidden
            // records.
            this.Setlineforward_list(this.AGV1);

            // enable_C to enable_F are taken from cells C to F of each rest row, at offsets 3 to
            // 6. For a rest row at index 0, those are cells 3, 4, 5 and 6. If several rest rows
            // exist the last one wins; if none exists, the four flags keep their previous values.
            this.enable_rest_condition = 1;
            for (int i = 0; i < line.Count; i++)
            {
                if (line[i] == ResourceStringDefinition.rest)
                {
                    if (line[i + 3] == ResourceStringDefinition.notEnabled)
                    {
                        this.enable_C = 0;
                    }
                    else
                    {
                        this.enable_C = 1;
                    }
                    if (line[i + 4] == ResourceStringDefinition.notEnabled)
                    {
                        this.enable_D = 0;
                    }
                    else
                    {
                        this.enable_D = 1;
                    }
                    if (line[i + 5] == ResourceStringDefinition.notEnabled)
                    {
                        this.enable_E = 0;
                    }
                    else
                    {
                        this.enable_E = 1;
                    }
                    if (line[i + 6] == ResourceStringDefinition.notEnabled)
                    {
                        this.enable_F = 0;
                    }
                    else
                    {
                        this.enable_F = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Static and shared by all instances. It carries the forward GP column (cell 11 of each
        /// forward row) between a zip save and the next Setlineforward_list. Setlineforward_list
        /// indexes it by forward row; a forward record with no entry gets an empty GP cell.
        /// </summary>
        public static List<string> temp = new List<string>();   //保存pnmlz下的gp变量

        /// <summary>
        /// attributes_class序列化构造函数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public Radar_zone_switchAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Under FilePurpose.LowerComputer, only the GP list is restored, into the static temp
            // shared by every instance. The instance's other fields keep their initial values, so
            // line, forward_list and AGV1 stay empty. A later Setlineforward_list picks the GP
            // cells up from temp by record order.
            if (DORROVAN.BGCommonDef.s_filePurpose == FilePurpose.LowerComputer)
            {
                temp = (List<string>)info.GetValue("temp", typeof(List<string>));
            }
            else
            {
                // Reads the values that GetObjectData writes under the same names. The backward
                // and left-turn flags must be in place before SetAGV1forward runs below, because
                // it appends hidden records according to them.
                this.m_dfcZoneSwtchConfigWay = info.GetInt32("m_dfcZoneSwtchConfigWay");
                this.enable_rest_condition = info.GetInt32("enable_rest_condition");
                this.enable_forward = info.GetInt32("enable_forward");
                this.enable_backward = info.GetInt32("enable_backward");
                this.enable_left_turn = info.GetInt32("enable_left_turn");
                this.velocity_segment_number = info.GetInt32("velocity_segment_number");
                this.enable_C = info.GetInt32("enable_C");
                this.enable_D = info.GetInt32("enable_D");
                this.enable_E = info.GetInt32("enable_E");
                this.enable_F = info.GetInt32("enable_F");
                this.enable_condition1 = info.GetInt32("enable_condition1");
                this.enable_condition2 = info.GetInt32("enable_condition2");
                this.enable_condition3 = info.GetInt32("enable_condition3");
                this.enable_condition4 = info.GetInt32("enable_condition4");
                // The stored grids replace the new empty lists. They are then translated to the
                // current language and widened for old versions before AGV1 is rebuilt from them.
                this.line = (List<string>)info.GetValue("line", typeof(List<string>));
                this.forward_list = (List<string>)info.GetValue("forward_list", typeof(List<string>));

                //line不需要转NotEnable,模型文本窗口关闭会存储AGVdata，打开会调用此函数，会更改
                this.ChangeLang(DAHelper.s_languageType);

                //与老版本兼容
                if(DORROVAN.BGCommonDef.s_projectConfigVersion < 30)
                {
                    // Older files have 12-cell forward rows without a GP cell, and inserting an
                    // empty string at offset 11 of each row turns them into 13-cell rows. For
                    // example, two old rows (24 cells) get inserts at 11 and then at 24, giving 26
                    // cells.
                    for(int i = 11; i < forward_list.Count; i+=13)
                    {
                        forward_list.Insert(i, "");
                    }
                }

                //重新赋值AGV1
                this.SetAGV1forward(line, forward_list);
            }
        }
        /// <summary>
        /// attributes_class序列化函数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //保存GP	
            if (DORROVAN.BGCommonDef.s_filePurpose == FilePurpose.LowerComputer)
            {
                // Collects the GP cell at offset 11 of each forward row into the static temp.
                // Because temp is static, saving another instance overwrites it. Under
                // FilePurpose.LowerComputer, nothing else is stored, not even base data, and the
                // serialization constructor reads back only this entry.
                temp.Clear();
                for (int i = 11; i < forward_list.Count; i += 13)
                {
                    temp.Add(forward_list[i]);
                }
                // A new list is passed, so the stored value does not depend on later changes to
                // the static temp.
                info.AddValue("temp", new List<string>(temp), typeof(List<string>));
                return;
            }
            else
            {
                // Every name written here must match the one the serialization constructor reads.
                // Change and the A–F string properties are not stored: line and forward_list carry
                // the cell data, and AGV1 is rebuilt from them on load.
                base.GetObjectData(info, context);
                info.AddValue("m_dfcZoneSwtchConfigWay", this.M_dfcZoneSwtchConfigWay, typeof(int));
                info.AddValue("enable_rest_condition", this.enable_rest_condition, typeof(int));
                info.AddValue("enable_forward", this.enable_forward, typeof(int));
                info.AddValue("enable_backward", this.enable_backward, typeof(int));
                info.AddValue("enable_left_turn", this.enable_left_turn, typeof(int));
                info.AddValue("velocity_segment_number", this.velocity_segment_number, typeof(int));
                info.AddValue("enable_C", this.enable_C, typeof(int));
                info.AddValue("enable_D", this.enable_D, typeof(int));
                info.AddValue("enable_E", this.enable_E, typeof(int));
                info.AddValue("enable_F", this.enable_F, typeof(int));
                info.AddValue("enable_condition1", this.enable_condition1, typeof(int));
                info.AddValue("enable_condition2", this.enable_condition2, typeof(int));
                info.AddValue("enable_condition3", this.enable_condition3, typeof(int));
                info.AddValue("enable_condition4", this.enable_condition4, typeof(int));
                info.AddValue("line", this.line, typeof(List<string>));           //存储datagridview上的数据
                info.AddValue("forward_list", this.forward_list, typeof(List<string>));    //存储字节信息的list
            }
        }

        /// <summary>
        /// 设置AGV1
        /// </summary>
        /// <param name="line"></param>
        /// <param name="forward_list"></param>
        /// <returns></returns>
        public List<byte> SetAGV1forward(List<string> line, List<string> forward_list)
        {
            // The line and forward_list parameters hide the fields, so callers pass the fields
            // explicitly, while AGV1 here is always the field. Clearing it first makes each call a
            // full re-encode rather than an append.
            this.AGV1.Clear();
            // Each 7-cell row becomes an 11-byte record: five copies of the label code, then the
            // six zone bytes. A label matching none of the eight texts adds no code bytes, so the
            // labels must already be in the current language; ChangeLang maps saved labels to it.
            for (int i = 0; i < line.Count; i += 7)
            {
                if (line[i] == ResourceStringDefinition.rest)
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(2);
                    }
                }
                else if (line[i] == ResourceStringDefinition.backward)
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(3);
                    }
                }
                else if (line[i] == ResourceStringDefinition.leftTurn + "1")
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(4);
                    }
                }
                else if (line[i] == ResourceStringDefinition.leftTurn + "2")
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(5);
                    }
                }
                else if (line[i] == ResourceStringDefinition.leftTurn + "3")
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(6);
                    }
                }
                else if (line[i] == ResourceStringDefinition.rightTurn + "1")
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(7);
                    }
                }
                else if (line[i] == ResourceStringDefinition.rightTurn + "2")
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(8);
                    }
                }
                else if (line[i] == ResourceStringDefinition.rightTurn + "3")
                {
                    for (int k = 0; k < 5; k++)
                    {
                        this.AGV1.Add(9);
                    }
                }
                // Zone cells encode as "/" 0, "1" 1, "0" 2 and not-enabled 3. Any other text adds
                // no byte, so every cell must be one of these four to keep records at 11 bytes.
                for (int k = 1; k <= 6; k++)
                {
                    int row = i + k;
                    if (line[row] == "/")
                    {
                        this.AGV1.Add(0);
                    }
                    else if (line[row] == "1")
                    {
                        this.AGV1.Add(1);
                    }
                    else if (line[row] == "0")
                    {
                        this.AGV1.Add(2);
                    }
                    else if (line[row] == ResourceStringDefinition.notEnabled)
                    {
                        this.AGV1.Add(3);
                    }
                }
                
            }
            // Hidden records go after all line records and before the forward records.
            // GetAttributeByteArray subtracts their count and Setlineforward_list filters them by
            // code, so there must stay exactly 1 for backward and 6 for turns.
            if (this.enable_backward == 1)
            {
                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(3);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }
            }
            if (this.enable_left_turn == 1)
            {
                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(4);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }

                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(5);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }

                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(6);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }

                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(7);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }

                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(8);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }

                for (int k = 0; k < 5; k++)
                {
                    this.AGV1.Add(9);
                }
                for (int k = 0; k < 6; k++)
                {
                    this.AGV1.Add(0);
                }
            }

            // Each 13-cell forward row becomes an 11-byte record, skipping the GP cell at offset
            // 11 and the "-" at offset 12. The list length must be a multiple of 13, or the
            // offsets run past the end.
            for (int i = 0; i < forward_list.Count; i += 13)
            {
                for (int j = 0; j <= 3; j++)
                {
                    int row = i + j;
                    // Condition cells encode as 0 for not-enabled or "0", and as 1 for "1"; any
                    // other text adds no byte. Because these bytes are only 0 or 1, the first byte
                    // of a record separates forward records from labelled ones, whose codes start
                    // at 2.
                    if (forward_list[row] == ResourceStringDefinition.notEnabled || forward_list[i + j] == "0")
                    {
                        this.AGV1.Add(0);
                    }
                    else if (forward_list[row] == "1")
                    {
                        this.AGV1.Add(1);
                    }
                }
                // "All" is stored as 255. Any other text must parse as a byte from 0 to 255, or
                // Convert.ToByte throws; for example, "2" becomes 2.
                if (forward_list[i + 4] != "All")
                {
                    this.AGV1.Add(Convert.ToByte(forward_list[i + 4]));
                }
                else
                {
                    this.AGV1.Add(255);
                }

                
                // The six zone cells use the same four-value code as line cells, so the last six
                // bytes of every record share one format.
                for (int k = 5; k <= 10; k++)
                {
                    int row = i + k;
                    if (forward_list[row] == "/")
                    {
                        this.AGV1.Add(0);
                    }
                    else if (forward_list[row] == "1")
                    {
                        this.AGV1.Add(1);
                    }
                    else if (forward_list[row] == "0")
                    {
                        this.AGV1.Add(2);
                    }
                    else if (forward_list[row] == ResourceStringDefinition.notEnabled)
                    {
                        this.AGV1.Add(3);
                    }
                }
            }

            return this.AGV1;
        }
        /// <summary>
        /// 根据AGV1设置line和forward_list
        /// </summary>
        /// <param name="AGV1"></param>
        public void Setlineforward_list(List<byte> AGV1)
        {
            // Both grids are rebuilt from scratch. The AGV1 parameter hides the field, and
            // SetAttributeByteArray passes the field itself. That works because only line and
            // forward_list are cleared here.
            this.line.Clear();
            this.forward_list.Clear();

            //目的在于设置gridview的列表
            int iForwardGPIndex = 0;
            // Walks the list in 11-byte records and reads up to offset 10 of each, so AGV1's
            // length must be a multiple of 11 or indexing throws.
            for (int i = 0; i < AGV1.Count; i += 11)
            {
                // A first byte of 0 or 1 marks a forward record, which becomes a 13-cell
                // forward_list row. Codes 2 to 9 are labelled records for line.
                if (AGV1[i] == 0 || AGV1[i] == 1)
                {
                    if (AGV1[i] == 0)
                    {
                        // A zero condition byte shows as not-enabled when that condition's flag is
                        // 1 and as "0" otherwise. Both texts encode back to 0, so the round trip
                        // keeps the byte.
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

                    // 255 shows as "All" and any other byte as its decimal text, which is the
                    // inverse of SetAGV1forward.
                    if (AGV1[i + 4] == 255)
                    {
                        forward_list.Add("All");
                    }
                    else
                    {
                        forward_list.Add(AGV1[i + 4].ToString());
                    }
                    
                    // Zone bytes 0 to 3 decode to "/", "1", "0" and not-enabled. Only these four
                    // values add a cell, so only they keep the row at 13 cells.
                    for (int k = 5; k <= 10; k++)
                    {
                        switch (AGV1[i + k])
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


                    //老版本兼容
                    if(DORROVAN.BGCommonDef.s_projectConfigVersion < 30)
                    {
                        // For project config versions below 30, the GP cell is always empty.
                        // Otherwise the n-th forward record takes temp[n], or empty text when temp
                        // is shorter, so GP values follow record order rather than any key.
                        forward_list.Add("");
                    }
                    else
                    {
                        forward_list.Add(iForwardGPIndex < temp.Count ? temp[iForwardGPIndex] : "");
                    }
                    
                    iForwardGPIndex++;

                    // The closing "-" fills offset 12, completing the 13 cells that SetAGV1forward
                    // and the other stride-13 loops expect.
                    forward_list.Add("-");
                }
                else
                {
                    // Rest records always show. Every code-3 record is dropped while
                    // enable_backward is 1, and every record with codes 4 to 9 while
                    // enable_left_turn is 1, not only the appended hidden ones.
                    bool isShow = true; 
                    switch (AGV1[i])
                    {
                        case 2:
                            line.Add(ResourceStringDefinition.rest);
                            break;
                        case 3:
                            if(this.enable_backward == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.backward);
                            }
                            break;
                        case 4:
                            if(this.enable_left_turn == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.leftTurn + "1");
                            }
                            break;
                        case 5:
                            if (this.enable_left_turn == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.leftTurn + "2");
                            }
                            break;
                        case 6:
                            if (this.enable_left_turn == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.leftTurn + "3");
                            }
                            break;
                        case 7:
                            if (this.enable_left_turn == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.rightTurn + "1");
                            }
                            break;
                        case 8:
                            if (this.enable_left_turn == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.rightTurn + "2");
                            }
                            break;
                        case 9:
                            if (this.enable_left_turn == 1)
                                isShow = false;
                            else
                            {
                                line.Add(ResourceStringDefinition.rightTurn + "3");
                            }
                            break;
                    }

                    if (isShow)
                    {
                        // A shown record adds its six zone cells after its label. Bytes 1 to 4,
                        // the repeated code, are not read.
                        for (int k = 5; k <= 10; k++)
                        {
                            switch (AGV1[i + k])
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
        }
        /// <summary>
        /// 获取line
        /// </summary>
        /// <param name="line"></param>
        public List<string> Setradar_zone_switchAttributes(List<string> line)
        {
            // Copies the given cells into the field list and returns that field, not the argument.
            // Passing this.line itself leaves it empty, because the clear runs before the copy.
            // AGV1 is not re-encoded here.
            this.line.Clear();
            for (int i = 0; i < line.Count; i++)
            {
                this.line.Add(line[i]);
            }
            return this.line;
        }
        /// <summary>
        /// 获取 forward_list
        /// </summary>
        /// <param name="forward_list"></param>
        public List<string> Setradar_zone_switchAttributes1(List<string> forward_list)
        {
            // Works like the method above, but for forward_list. Passing the field itself empties
            // it in the same way, and AGV1 is not re-encoded.
            this.forward_list.Clear();
            for (int i = 0; i < forward_list.Count; i++)
            {
                this.forward_list.Add(forward_list[i]);
            }
           return this.forward_list;
        }
        /// <summary>
        /// 根据方案修改键盘显示的line和forward_list
        /// </summary>
        public void ChangeKLMs()
        {
            // Rewrites cells A and B of every existing row to the scheme's pair, the same pairs
            // the constructor uses. In line these are offsets 1 and 2 of each 7-cell row; in
            // forward_list, offsets 5 and 6 of each 13-cell row. An unmatched scheme changes
            // nothing, and AGV1 must be re-encoded afterwards.
            switch ((DZSCfgWayType)this.m_dfcZoneSwtchConfigWay)
            {
                case DZSCfgWayType.UD_UD:
                case DZSCfgWayType.UDLR_UD:
                    for (int i = 1; i < this.line.Count; i += 7)
                    {
                        this.line[i] = ResourceStringDefinition.notEnabled;
                        this.line[i + 1] = ResourceStringDefinition.notEnabled;
                    }
                    for (int i = 5; i < this.forward_list.Count; i += 13)
                    {
                        this.forward_list[i] = ResourceStringDefinition.notEnabled;
                        this.forward_list[i + 1] = ResourceStringDefinition.notEnabled;
                    }
                    break;
                case DZSCfgWayType.UD_HW:
                    for (int i = 1; i < this.line.Count; i += 7)
                    {
                        this.line[i] = "/";
                        this.line[i + 1] = "/";
                    }
                    for (int i = 5; i < this.forward_list.Count; i += 13)
                    {
                        this.forward_list[i] = "/";
                        this.forward_list[i + 1] = "/";
                    }
                    break;
                case DZSCfgWayType.UD_LR_H:
                case DZSCfgWayType.UD_LR_W:
                case DZSCfgWayType.UD_UDLR:
                    for (int i = 1; i < this.line.Count; i += 7)
                    {
                        this.line[i] = "/";
                        this.line[i + 1] = ResourceStringDefinition.notEnabled;
                    }
                    for (int i = 5; i < this.forward_list.Count; i += 13)
                    {
                        this.forward_list[i] = "/";
                        this.forward_list[i + 1] = ResourceStringDefinition.notEnabled;
                    }
                    break;
                case DZSCfgWayType.UD_Center:
                    for (int i = 1; i < this.line.Count; i += 7)
                    {
                        this.line[i] = ResourceStringDefinition.notEnabled;
                        this.line[i + 1] = "/";
                    }
                    for (int i = 5; i < this.forward_list.Count; i += 13)
                    {
                        this.forward_list[i] = ResourceStringDefinition.notEnabled;
                        this.forward_list[i + 1] = "/";
                    }
                    break;
            }
        }
        /// <summary>
        /// 根据速度段数修改forward_list，防止超过速度段数
        /// </summary>
        public void Changevelocity_segment_number()
        {
            // Walks the speed segment cell at offset 4 of each forward row, keeping "All". A
            // number above velocity_segment_number becomes "1": with 2 segments, "3" becomes "1"
            // and "2" stays. Non-numeric text other than "All" makes Convert.ToInt32 throw.
            for(int i = 4; i < this.forward_list.Count; i += 13)
            {
                if ((this.forward_list[i] != "All") && Convert.ToInt32(this.forward_list[i]) > this.velocity_segment_number)
                {
                    this.forward_list[i] = "1";
                }
            }
        }

        /// <summary>
        /// 利用属性类复制数据
        /// </summary>
        /// <param name="fbAttributes"></param>
        public void CopyListsFromAttributeObj(Radar_zone_switchAttributes fbAttributes)
        {
            // Replaces the contents of each of this object's lists with the source's, keeping this
            // object's list instances. A list that Destory already set to null is skipped. A null
            // list on the source makes AddRange throw.
            if (this.forward_list != null)
            {
                if (this.forward_list.Count > 0)
                {
                    this.forward_list.Clear();
                }
                this.forward_list.AddRange(fbAttributes.forward_list);
            }
            if (this.line != null)
            {
                if (this.line.Count > 0)
                {
                    this.line.Clear();
                }
                this.line.AddRange(fbAttributes.line);
            }
            if (this.AGV1 != null)
            {
                if (this.AGV1.Count > 0)
                {
                    this.AGV1.Clear();
                }
                this.AGV1.AddRange(fbAttributes.AGV1);
            }
        }
        /// <summary>
        /// 改变语言
        /// </summary>
        /// <param name="eLang"></param>
        public void ChangeLang(DORROVAN.LangType eLang)
        {
            // With no line, nothing is translated, not even forward_list.
            if (this.line == null)
            {
                return;
            }

            // Saved labels can be in either language. Labels of the language other than eLang are
            // mapped to the current resource strings. Only row labels (every 7th cell) and zone
            // cells are touched; "1", "0" and "/" have no language form.
            if (eLang == LangType.ENGLISH)
            {
                for (int i = 0; i < this.line.Count; i++)
                {
                    string one = this.line[i];
                    if (i % 7 == 0)
                    {
                        switch (one)
                        {
                            case "静止":
                                this.line[i] = ResourceStringDefinition.rest;
                                break;
                            case "后退":
                                this.line[i] = ResourceStringDefinition.backward;
                                break;
                            case "左转1":
                                this.line[i] = ResourceStringDefinition.leftTurn + "1";
                                break;
                            case "左转2":
                                this.line[i] = ResourceStringDefinition.leftTurn + "2";
                                break;
                            case "左转3":
                                this.line[i] = ResourceStringDefinition.leftTurn + "3";
                                break;
                            case "右转1":
                                this.line[i] = ResourceStringDefinition.rightTurn + "1";
                                break;
                            case "右转2":
                                this.line[i] = ResourceStringDefinition.rightTurn + "2";
                                break;
                            case "右转3":
                                this.line[i] = ResourceStringDefinition.rightTurn + "3";
                                break;
                        }
                    }
                    else
                    {
                        if (one == "不启用")
                        {
                            this.line[i] = ResourceStringDefinition.notEnabled;
                        }
                    }
                }
                // A missing forward_list ends the method after line has been translated.
                if(this.forward_list == null)
                {
                    return;
                }
                // Only whole 13-cell rows are visited. The six zone cells sit at offsets 5 to 10
                // of each row, for example indexes 18 to 23 for the second row.
                var count = this.forward_list.Count / 13;
                if(count <= 0)
                {
                    return;
                }
                var index = 0;
                for (int i = 0; i < count; i++)
                {
                    index = i * 13 + 5;
                    if (this.forward_list[index] == "不启用")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "不启用")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "不启用")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "不启用")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "不启用")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "不启用")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                }            
            }
            else
            {
                
                // Mirrors the branch above for every language other than English: the English row
                // labels and the English not-enabled text are mapped to the current resource
                // strings.
                for (int i = 0; i < this.line.Count; i++)
                {
                    string one = this.line[i];
                    if (i % 7 == 0)
                    {
                        switch (one)
                        {
                            case "Rest":
                                this.line[i] = ResourceStringDefinition.rest;
                                break;
                            case "Backward":
                                this.line[i] = ResourceStringDefinition.backward;
                                break;
                            case "Left turn1":
                                this.line[i] = ResourceStringDefinition.leftTurn + "1";
                                break;
                            case "Left turn2":
                                this.line[i] = ResourceStringDefinition.leftTurn + "2";
                                break;
                            case "Left turn3":
                                this.line[i] = ResourceStringDefinition.leftTurn + "3";
                                break;
                            case "Right turn1":
                                this.line[i] = ResourceStringDefinition.rightTurn + "1";
                                break;
                            case "Right turn2":
                                this.line[i] = ResourceStringDefinition.rightTurn + "2";
                                break;
                            case "Right turn3":
                                this.line[i] = ResourceStringDefinition.rightTurn + "3";
                                break;
                        }
                    }
                    else
                    {
                        if (one == "Disable")
                        {
                            this.line[i] = ResourceStringDefinition.notEnabled;
                        }
                    }
                }
                if(this.forward_list == null)
                {
                    return;
                }
                var count = this.forward_list.Count / 13;
                if(count <= 0)
                {
                    return;
                }
                var index = 0;
                for (int i = 0; i < count; i++)
                {
                    index = i * 13 + 5;
                    if (this.forward_list[index] == "Disable")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "Disable")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "Disable")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "Disable")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "Disable")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                    index++;
                    if (this.forward_list[index] == "Disable")
                    {
                        this.forward_list[index] = ResourceStringDefinition.notEnabled;
                    }
                }
            }
        }
    }//类结束
}
