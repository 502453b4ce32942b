/*
 * Holds two groups of function-block settings: a speed-and-steering tolerance set and a
 * speed-monitoring set. Each group is turned into a fixed byte block for a PLC and read back from
 * one. Each class keeps its values in private int fields behind plain properties. GetFbAttribute
 * packs them into low-byte-first 16-bit pairs, single bytes and one 4-byte value, and
 * SetFbAttribute unpacks the same layout, filling fields the block does not carry with fixed
 * values. Both classes also save and restore their fields as named SerializationInfo entries.
 * SpeedMonitorAttributes keeps a table as a flat string list in rows of four plus a 24-entry speed
 * list, and its Setspeed and Setline methods rebuild either one from the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Serialization;

namespace DalvaZa
{
   //定位引导速度转向196
    [Serializable()]
    public class GetSpeedSteeringAttributes : FbAttributes
    {

        /// <summary>
        /// Only the Change property reads or writes this field. It is not packed into the PLC block
        /// or serialized, so a new or deserialized object has it at 0.
        /// </summary>
        int change;//1默认变化,0不变化
        int tolerance_selection_speed;//速度容差选择
        int absolute_tolerance_speed;//绝对容差速度
        int relative_tolerance_speed;//相对容差速度
        int tolerance_time;//容差时间
        /// <summary>
        /// Neither mode_of_comparison nor compensating_delay goes into the byte block, and
        /// SetFbAttribute does not touch them. They persist only through serialization.
        /// </summary>
        int mode_of_comparison;//比较方式
        decimal compensating_delay;//补偿延迟时间

        int tolerance_selection_turn;//转向容差选择
        /// <summary>
        /// Plain band limits. GetFbAttribute sends these only when tolerance_selection_turn is 0.
        /// Each of the three left and three right bands has a start and an end, and by default each
        /// band ends where the next starts (1-5, 5-10, 10-15).
        /// </summary>
        int left1_start;
        int left1_end;
        int left2_start;
        int left2_end;
        int left3_start;
        int left3_end;
        int right1_start;
        int right1_end;
        int right2_start;
        int right2_end;
        int right3_start;
        int right3_end;

        /// <summary>
        /// The _re band limits mirror the plain ones and are sent instead of them when
        /// tolerance_selection_turn is nonzero.
        /// </summary>
        int left1_start_re;
        int left1_end_re;
        int left2_start_re;
        int left2_end_re;
        int left3_start_re;
        int left3_end_re;
        int right1_start_re;
        int right1_end_re;
        int right2_start_re;
        int right2_end_re;
        int right3_start_re;
        int right3_end_re;

        int time_of_duration;//速度转向持续时间
        int output_correction_parameter;//输出校正参数

        /// <summary>
        /// change is left at the int default of 0 here. All other fields get the starting values
        /// below.
        /// </summary>
        public GetSpeedSteeringAttributes()
        {

            tolerance_selection_speed = 1;//速度容差选择
            absolute_tolerance_speed = 1;//绝对容差速度
            relative_tolerance_speed = 1;//相对容差速度
            tolerance_time = 3000;//容差时间
            mode_of_comparison = 0;//比较方式
            compensating_delay = 0;//补偿延迟时间

            tolerance_selection_turn = 0;//转向容差选择
            left1_start = 1;
            left1_end = 5;
            left2_start = 5;
            left2_end = 10;
            left3_start = 10; 
            left3_end = 15;
            right1_start = 1;
            right1_end = 5;
            right2_start = 5;
            right2_end = 10;
            right3_start = 10; 
            right3_end = 15;

            left1_start_re = 1;
            left1_end_re = 5;
            left2_start_re = 5;
            left2_end_re = 10;
            left3_start_re = 10;
            left3_end_re = 15;
            right1_start_re = 1;
            right1_end_re = 5;
            right2_start_re = 5;
            right2_end_re = 10;
            right3_start_re = 10;
            right3_end_re = 15;

            time_of_duration = 3000;//速度转向持续时间
            output_correction_parameter = 2;//输出校正参数
        }

        public override void Destory()
        {
            base.Destory();
        }

        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Tolerance_selection_speed
        {
            set { tolerance_selection_speed = value; }
            get { return tolerance_selection_speed; }
        }
        public int Absolute_tolerance_speed
        {
            set { absolute_tolerance_speed = value; }
            get { return absolute_tolerance_speed; }
        }
        public int Relative_tolerance_speed
        {
            set { relative_tolerance_speed = value; }
            get { return relative_tolerance_speed; }
        }
        public int Tolerance_time
        {
            set { tolerance_time = value; }
            get { return tolerance_time; }
        }
        public int Mode_of_comparison
        {
            set { mode_of_comparison = value; }
            get { return mode_of_comparison; }
        }
        public decimal Compensating_delay
        {
            set { compensating_delay = value; }
            get { return compensating_delay; }
        }
        public int Tolerance_selection_turn
        {
            set { tolerance_selection_turn = value; }
            get { return tolerance_selection_turn; }
        }
        public int Left1_start
        {
            set { left1_start = value; }
            get { return left1_start; }
        }
        public int Left1_end
        {
            set { left1_end = value; }
            get { return left1_end; }
        }
        public int Left2_start
        {
            set { left2_start = value; }
            get { return left2_start; }
        }
        public int Left2_end
        {
            set { left2_end = value; }
            get { return left2_end; }
        }
        public int Left3_start
        {
            set { left3_start = value; }
            get { return left3_start; }
        }
        public int Left3_end
        {
            set { left3_end = value; }
            get { return left3_end; }
        }
        public int Right1_start
        {
            set { right1_start = value; }
            get { return right1_start; }
        }
        public int Right1_end
        {
            set { right1_end = value; }
            get { return right1_end; }
        }
        public int Right2_start
        {
            set { right2_start = value; }
            get { return right2_start; }
        }
        public int Right2_end
        {
            set { right2_end = value; }
            get { return right2_end; }
        }
        public int Right3_start
        {
            set { right3_start = value; }
            get { return right3_start; }
        }
        public int Right3_end
        {
            set { right3_end = value; }
            get { return right3_end; }
        }

        public int Left1_start_re
        {
            set { left1_start_re = value; }
            get { return left1_start_re; }
        }
        public int Left1_end_re
        {
            set { left1_end_re = value; }
            get { return left1_end_re; }
        }
        public int Left2_start_re
        {
            set { left2_start_re = value; }
            get { return left2_start_re; }
        }
        public int Left2_end_re
        {
            set { left2_end_re = value; }
            get { return left2_end_re; }
        }
        public int Left3_start_re
        {
            set { left3_start_re = value; }
            get { return left3_start_re; }
        }
        public int Left3_end_re
        {
            set { left3_end_re = value; }
            get { return left3_end_re; }
        }
        public int Right1_start_re
        {
            set { right1_start_re = value; }
            get { return right1_start_re; }
        }
        public int Right1_end_re
        {
            set { right1_end_re = value; }
            get { return right1_end_re; }
        }
        public int Right2_start_re
        {
            set { right2_start_re = value; }
            get { return right2_start_re; }
        }
        public int Right2_end_re
        {
            set { right2_end_re = value; }
            get { return right2_end_re; }
        }
        public int Right3_start_re
        {
            set { right3_start_re = value; }
            get { return right3_start_re; }
        }
        public int Right3_end_re
        {
            set { right3_end_re = value; }
            get { return right3_end_re; }
        }
        public int Time_of_duration
        {
            set { time_of_duration = value; }
            get { return time_of_duration; }
        }
        public int Output_correction_parameter
        {
            set { output_correction_parameter = value; }
            get { return output_correction_parameter; }
        }
        //获取速度、转向、给PLC传参数
        public byte[] GetFbAttribute()
        {
            // Builds a 33-byte block. Byte 0 holds the speed tolerance choice, 1-2 the chosen
            // speed tolerance, 3-4 the tolerance time, and 5 the turn tolerance choice. Bytes 6-29
            // hold twelve 16-bit band limits, and 30-31 the duration. Byte 32 holds the output
            // correction parameter. Every 16-bit value is written low byte first.
            byte[] config = new byte[32 + 1];

            config[0] = (byte)(this.Tolerance_selection_speed);
            // A choice of 0 sends the absolute tolerance, and any other value sends the relative
            // one. Both land in the same two bytes, so the PLC side must read byte 0 to know which
            // it got.
            if (this.Tolerance_selection_speed == 0)
            {
                config[1] = (byte)(this.Absolute_tolerance_speed);
                config[2] = (byte)(this.Absolute_tolerance_speed >> 8);
            }
            else
            {
                config[1] = (byte)(this.Relative_tolerance_speed);
                config[2] = (byte)(this.Relative_tolerance_speed >> 8);
            }
            // Only the low 16 bits survive. For example, 3000 is 0x0BB8, so byte 3 gets 0xB8 and
            // byte 4 gets 0x0B.
            config[3] = (byte)(this.Tolerance_time);
            config[4] = (byte)(this.Tolerance_time >> 8);

            config[5] = (byte)(this.Tolerance_selection_turn);
            // Within each pair of band slots the end value comes first and the start second. The
            // order is left 1 to 3, then right 1 to 3, and SetFbAttribute reads the same offsets
            // in the same order.
            if (this.Tolerance_selection_turn == 0)
            {
                config[6] = (byte)(this.Left1_end);
                config[7] = (byte)(this.Left1_end >> 8);
                config[8] = (byte)(this.Left1_start);
                config[9] = (byte)(this.Left1_start >> 8);
                config[10] = (byte)(this.Left2_end);
                config[11] = (byte)(this.Left2_end >> 8);
                config[12] = (byte)(this.Left2_start);
                config[13] = (byte)(this.Left2_start >> 8);
                config[14] = (byte)(this.Left3_end);
                config[15] = (byte)(this.Left3_end >> 8);
                config[16] = (byte)(this.Left3_start);
                config[17] = (byte)(this.Left3_start >> 8);

                config[18] = (byte)(this.Right1_end);
                config[19] = (byte)(this.Right1_end >> 8);
                config[20] = (byte)(this.Right1_start);
                config[21] = (byte)(this.Right1_start >> 8);
                config[22] = (byte)(this.Right2_end);
                config[23] = (byte)(this.Right2_end >> 8);
                config[24] = (byte)(this.Right2_start);
                config[25] = (byte)(this.Right2_start >> 8);
                config[26] = (byte)(this.Right3_end);
                config[27] = (byte)(this.Right3_end >> 8);
                config[28] = (byte)(this.Right3_start);
                config[29] = (byte)(this.Right3_start >> 8);
            }
            else
            {

                config[6] = (byte)(this.Left1_end_re);
                config[7] = (byte)(this.Left1_end_re >> 8);
                config[8] = (byte)(this.Left1_start_re);
                config[9] = (byte)(this.Left1_start_re >> 8);
                config[10] = (byte)(this.Left2_end_re);
                config[11] = (byte)(this.Left2_end_re >> 8);
                config[12] = (byte)(this.Left2_start_re);
                config[13] = (byte)(this.Left2_start_re >> 8);
                config[14] = (byte)(this.Left3_end_re);
                config[15] = (byte)(this.Left3_end_re >> 8);
                config[16] = (byte)(this.Left3_start_re);
                config[17] = (byte)(this.Left3_start_re >> 8);

                config[18] = (byte)(this.Right1_end_re);
                config[19] = (byte)(this.Right1_end_re >> 8);
                config[20] = (byte)(this.Right1_start_re);
                config[21] = (byte)(this.Right1_start_re >> 8);
                config[22] = (byte)(this.Right2_end_re);
                config[23] = (byte)(this.Right2_end_re >> 8);
                config[24] = (byte)(this.Right2_start_re);
                config[25] = (byte)(this.Right2_start_re >> 8);
                config[26] = (byte)(this.Right3_end_re);
                config[27] = (byte)(this.Right3_end_re >> 8);
                config[28] = (byte)(this.Right3_start_re);
                config[29] = (byte)(this.Right3_start_re >> 8);
            }
            config[30] = (byte)(this.Time_of_duration);
            config[31] = (byte)(this.Time_of_duration >> 8);

            // Single byte, so only values 0 to 255 come through unchanged.
            config[32] = (byte)(this.Output_correction_parameter);

            return config;
        }
        //打开速度、转向属性读取
        public void SetFbAttribute(Byte[] config)
        {
            // config must hold at least 33 bytes, laid out as GetFbAttribute writes them, or
            // indexing throws.
            this.tolerance_selection_speed = config[0];
            if (this.tolerance_selection_speed == 0)
            {
                // Rebuilds the 16-bit value from the high byte (index 2) and the low byte (index
                // 1). For example, 0xB8 and 0x0B give 0x0BB8 = 3000.
                this.absolute_tolerance_speed = ((config[2] & 0xff) << 8) | config[1];
                // The tolerance that was not sent gets a fixed value. A choice other than 0 or 1
                // leaves both tolerances unchanged.
                this.relative_tolerance_speed = 99;
            }
            else if(this.tolerance_selection_speed == 1)
            { 
                this.relative_tolerance_speed = ((config[2] & 0xff) << 8) | config[1];
                this.absolute_tolerance_speed = 32766;
            }
           
            this.tolerance_time = ((config[4] & 0xff) << 8) | config[3];
            this.tolerance_selection_turn= config[5];
            // Only 0 and 1 are handled. Any other turn choice leaves every band field as it was,
            // though the raw choice byte is still stored.
            if (this.tolerance_selection_turn == 0)
            {
                this.left1_end = ((config[7] & 0xff) << 8) | config[6];
                this.left1_start = ((config[9] & 0xff) << 8) | config[8];
                this.left2_end = ((config[11] & 0xff) << 8) | config[10];
                this.left2_start = ((config[13] & 0xff) << 8) | config[12];
                this.left3_end = ((config[15] & 0xff) << 8) | config[14];
                this.left3_start = ((config[17] & 0xff) << 8) | config[16];
                this.right1_end = ((config[19] & 0xff) << 8) | config[18];
                this.right1_start = ((config[21] & 0xff) << 8) | config[20];
                this.right2_end = ((config[23] & 0xff) << 8) | config[22];
                this.right2_start = ((config[25] & 0xff) << 8) | config[24];
                this.right3_end = ((config[27] & 0xff) << 8) | config[26];
                this.right3_start = ((config[29] & 0xff) << 8) | config[28];

                // The _re bands are not in the block when the choice is 0, so they are refilled
                // with these fixed values rather than keeping older ones.
                this.left1_start_re = 90;
                this.left1_end_re = 91;
                this.left2_start_re = 91;
                this.left2_end_re = 93;
                this.left3_start_re = 93;
                this.left3_end_re = 95;
                this.right1_start_re = 90;
                this.right1_end_re = 91;
                this.right2_start_re = 91;
                this.right2_end_re = 93;
                this.right3_start_re = 93;
                this.right3_end_re = 95;
            }
            else if(this.tolerance_selection_turn == 1)
            {
                this.left1_end_re = ((config[7] & 0xff) << 8) | config[6];
                this.left1_start_re = ((config[9] & 0xff) << 8) | config[8];
                this.left2_end_re = ((config[11] & 0xff) << 8) | config[10];
                this.left2_start_re = ((config[13] & 0xff) << 8) | config[12];
                this.left3_end_re = ((config[15] & 0xff) << 8) | config[14];
                this.left3_start_re = ((config[17] & 0xff) << 8) | config[16];
                this.right1_end_re = ((config[19] & 0xff) << 8) | config[18];
                this.right1_start_re = ((config[21] & 0xff) << 8) | config[20];
                this.right2_end_re = ((config[23] & 0xff) << 8) | config[22];
                this.right2_start_re = ((config[25] & 0xff) << 8) | config[24];
                this.right3_end_re = ((config[27] & 0xff) << 8) | config[26];
                this.right3_start_re = ((config[29] & 0xff) << 8) | config[28];

                // Mirror of the other branch: the plain bands, absent from the block, get fixed
                // values.
                this.left1_start = 30000;
                this.left1_end = 30001;
                this.left2_start = 30001;
                this.left2_end = 30002;
                this.left3_start = 30002;
                this.left3_end = 30003;
                this.right1_start = 30000;
                this.right1_end = 30001;
                this.right2_start = 30001;
                this.right2_end = 30002;
                this.right3_start = 30002;
                this.right3_end = 30003;
            }
            // Duration and the one-byte correction parameter are read whatever the two choices
            // were.
            this.time_of_duration = ((config[31] & 0xff) << 8) | config[30];
            this.output_correction_parameter = config[32];
        }


        #region 序列化

        /// <summary>
        /// Restores fields by the exact names GetObjectData writes, so renaming an entry in only
        /// one of the two methods makes GetInt32 fail on load. change is not read, so it stays 0.
        /// </summary>
        public GetSpeedSteeringAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            tolerance_selection_speed = (int)info.GetInt32("tolerance_selection_speed");
            absolute_tolerance_speed = (int)info.GetInt32("absolute_tolerance_speed");
            relative_tolerance_speed = (int)info.GetInt32("relative_tolerance_speed");
            tolerance_time = (int)info.GetInt32("tolerance_time");
            mode_of_comparison = (int)info.GetInt32("mode_of_comparison");
            compensating_delay = (decimal)info.GetDecimal("compensating_delay");
            tolerance_selection_turn = (int)info.GetInt32("tolerance_selection_turn");
            left1_start = (int)info.GetInt32("left1_start");
            left1_end = (int)info.GetInt32("left1_end");
            left2_start = (int)info.GetInt32("left2_start");
            left2_end = (int)info.GetInt32("left2_end");
            left3_start = (int)info.GetInt32("left3_start");
            left3_end = (int)info.GetInt32("left3_end");
            right1_start = (int)info.GetInt32("right1_start");
            right1_end = (int)info.GetInt32("right1_end");
            right2_start = (int)info.GetInt32("right2_start");
            right2_end = (int)info.GetInt32("right2_end");
            right3_start = (int)info.GetInt32("right3_start");
            right3_end = (int)info.GetInt32("right3_end");
            left1_start_re = info.GetInt32("left1_start_re");
            left1_end_re = info.GetInt32("left1_end_re");
            left2_start_re = info.GetInt32("left2_start_re");
            left2_end_re = info.GetInt32("left2_end_re");
            left3_start_re = info.GetInt32("left3_start_re");
            left3_end_re = info.GetInt32("left3_end_re");
            right1_start_re = info.GetInt32("right1_start_re");
            right1_end_re = info.GetInt32("right1_end_re");
            right2_start_re = info.GetInt32("right2_start_re");
            right2_end_re = info.GetInt32("right2_end_re");
            right3_start_re = info.GetInt32("right3_start_re");
            right3_end_re = info.GetInt32("right3_end_re");
            time_of_duration = (int)info.GetInt32("time_of_duration");
            output_correction_parameter = (int)info.GetInt32("output_correction_parameter");

        }
        //由序列化去读的
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base entries are written first, matching the base(info, context) call in the
            // restoring constructor.
            base.GetObjectData(info, context);
            info.AddValue("tolerance_selection_speed", (int)tolerance_selection_speed, typeof(int));
            info.AddValue("absolute_tolerance_speed", (int)absolute_tolerance_speed, typeof(int));

            info.AddValue("relative_tolerance_speed", (int)relative_tolerance_speed, typeof(int));
            info.AddValue("tolerance_time", (int)tolerance_time, typeof(int));
            info.AddValue("mode_of_comparison", (int)mode_of_comparison, typeof(int));
            info.AddValue("compensating_delay", (decimal)compensating_delay, typeof(decimal));
            info.AddValue("tolerance_selection_turn", (int)tolerance_selection_turn, typeof(int));
            info.AddValue("left1_start", (int)left1_start, typeof(int));
            info.AddValue("left1_end", (int)left1_end, typeof(int));
            info.AddValue("left2_start", (int)left2_start, typeof(int));
            info.AddValue("left2_end", (int)left2_end, typeof(int));
            info.AddValue("left3_start", (int)left3_start, typeof(int));
            info.AddValue("left3_end", (int)left3_end, typeof(int));
            info.AddValue("right1_start", (int)right1_start, typeof(int));
            info.AddValue("right1_end", (int)right1_end, typeof(int));
            info.AddValue("right2_start", (int)right2_start, typeof(int));
            info.AddValue("right2_end", (int)right2_end, typeof(int));
            info.AddValue("right3_start", (int)right3_start, typeof(int));
            info.AddValue("right3_end", (int)right3_end, typeof(int));

            info.AddValue("left1_start_re", (int)left1_start_re, typeof(int));
            info.AddValue("left1_end_re", (int)left1_end_re, typeof(int));
            info.AddValue("left2_start_re", (int)left2_start_re, typeof(int));
            info.AddValue("left2_end_re", (int)left2_end_re, typeof(int));
            info.AddValue("left3_start_re", (int)left3_start_re, typeof(int));
            info.AddValue("left3_end_re", (int)left3_end_re, typeof(int));
            info.AddValue("right1_start_re", (int)right1_start_re, typeof(int));
            info.AddValue("right1_end_re", (int)right1_end_re, typeof(int));
            info.AddValue("right2_start_re", (int)right2_start_re, typeof(int));
            info.AddValue("right2_end_re", (int)right2_end_re, typeof(int));
            info.AddValue("right3_start_re", (int)right3_start_re, typeof(int));
            info.AddValue("right3_end_re", (int)right3_end_re, typeof(int));

            info.AddValue("time_of_duration", (int)time_of_duration, typeof(int));
            info.AddValue("output_correction_parameter", (int)output_correction_parameter, typeof(int));

        }

        #endregion
    }

    //  下载速度监控
    [Serializable()]
    public class SpeedMonitorAttributes : FbAttributes
    {

        /// <summary>
        /// Only the Change property reads or writes this field. It is not serialized or sent to the
        /// PLC.
        /// </summary>
        int change;//1默认变化,0不变化

        int static_monitoring;//静态监控
        int staticSpeed;//静态速度
        int staticSpeedDelayTime;//静态速度延时
        int locationwindow;//位置窗口
        int positiontolerance;//位置容差
        int maxSpeed;//最大限制速度
        int speedRange;//速度范围
        int decelerationMonitor;//减速监控
        int delaytime;//延迟时间
        int deceleration_limit;//减速限制值

        /// <summary>
        /// Flat table in rows of four strings: row number, first value, second value, and a marker.
        /// " " marks an empty cell. GetFbAttribute sends line.Count / 4 as the row count.
        /// </summary>
        public List<string> line = new List<string>();//速度监控设置集合
        /// <summary>
        /// Two ints per table row, up to 12 rows, kept at 24 entries. Cells given as " " are stored
        /// as MaxSpeed, and unused rows are padded with MaxSpeed.
        /// </summary>
        public List<int> speed = new List<int>();//位置-速度集合

        public SpeedMonitorAttributes()
        {

            // maxSpeed is assigned before the speed list below is filled, so the defaults read
            // MaxSpeed as 10000.
            static_monitoring = 1;//静态监控
            staticSpeed = 5;//静态速度
            staticSpeedDelayTime = 100;//静态速度延时
            locationwindow = 1;//位置窗口
            positiontolerance = 2500;//位置容差
            maxSpeed = 10000;//最大限制速度
            speedRange = 0;//速度范围
            decelerationMonitor = 1;//减速监控
            delaytime = 100;//延迟时间
            deceleration_limit = 10000;//减速限制值

            // Two default rows: ("1","0","0"," ") and ("2"," ","0"," "). Setspeed(List<string>)
            // turns these into 0,0,MaxSpeed,0, which matches the speed defaults that follow.
            line.Add("1");
            line.Add("0");
            line.Add("0");
            line.Add(" ");

            line.Add("2");
            line.Add(" ");
            line.Add("0");
            line.Add(" ");

            // 24 entries, that is 12 rows of two. Only the first two rows differ from MaxSpeed.
            speed.Add(0);speed.Add(0);
            speed.Add(MaxSpeed); speed.Add(0);
            speed.Add(MaxSpeed);speed.Add(MaxSpeed);
            speed.Add(MaxSpeed);speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
            speed.Add(MaxSpeed); speed.Add(MaxSpeed);
        }

        public override void Destory()
        {
            // line is cleared and set to null only when it has entries. After that, methods that
            // read line (GetFbAttribute, Setspeed on the field, GetObjectData) would hit a null
            // list. speed is left as it is.
            if (line != null && line.Count > 0)
            {
                line.Clear();
                line = null;
            }
            base.Destory();
        }
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Static_monitoring
        {
            set { static_monitoring = value; }
            get { return static_monitoring; }
        }

        public int StaticSpeed
        {
            set { staticSpeed = value; }
            get { return staticSpeed; }
        }

        public int StaticSpeedDelayTime
        {
            set { staticSpeedDelayTime = value; }
            get { return staticSpeedDelayTime; }
        }

        public int Locationwindow
        {
            set { locationwindow = value; }
            get { return locationwindow; }
        }

        public int Positiontolerance
        {
            set { positiontolerance = value; }
            get { return positiontolerance; }
        }

        public int MaxSpeed
        {
            set { maxSpeed = value; }
            get { return maxSpeed; }
        }

        public int SpeedRange
        {
            set { speedRange = value; }
            get { return speedRange; }
        }

        public int DecelerationMonitor
        {
            set { decelerationMonitor = value; }
            get { return decelerationMonitor; }
        }

        public int Delaytime
        {
            set { delaytime = value; }
            get { return delaytime; }
        }

        public int Deceleration_limit
        {
            set { deceleration_limit = value; }
            get { return deceleration_limit; }
        }

        //通过二维数组获取速度监控设置集合
        public List<string> SetSpeedMonitorAttributes(string[,] speeddata)
        {
            // Copies the grid row by row, so cell [i, j] lands at i * columns + j. With four
            // columns this gives the four-string rows the other methods expect. The returned list
            // is the field itself.
            line.Clear();
            for (int i = 0; i < speeddata.GetLength(0); i++)
            {
                for (int j = 0; j < speeddata.GetLength(1); j++)
                {
                    line.Add(speeddata[i, j]);
                }
            }
            return line;
        }

        //获取速度集合
        public List<int> Setspeed(string[,] speeddata)
        {
            // Only columns 1 and 2 of each row are read, so the grid needs at least three columns.
            speed.Clear();
            for (int i = 0; i < speeddata.GetLength(0); i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    // A cell holding a single space means no limit and becomes MaxSpeed. Any other
                    // text goes to Convert.ToInt32, which throws on non-numeric or empty text.
                    if (speeddata[i, j] == " ")
                    {
                        speed.Add(MaxSpeed);
                    }
                    else
                    {

                        speed.Add(Convert.ToInt32(speeddata[i, j]));
                    }
                }
            }

            // Pads to 24 entries with MaxSpeed. For example, a 2-row grid yields 4 values plus 20
            // padding entries. More than 12 rows gives more than 24 entries, and only the first 24
            // are sent by GetFbAttribute.
            if (speed.Count < 24)
            {
                for (int i = speed.Count; i < 24; i++)
                {
                    speed.Add(MaxSpeed);
                }
            }

            return speed;
        }

        //获取速度集合 2
        public List<int> Setspeed(List<string> line)
        {
            // The parameter shadows the field, but the deserializing constructor passes the field
            // itself, so the two are often the same list.
            speed.Clear();
            // Starts at index 1 and steps by 4, visiting the second string of each row. It reads
            // that string and the one after it. For the default rows, index 1 gives "0" and "0",
            // and index 5 gives " " (turned into MaxSpeed) and "0".
            for (int i = 1; i < line.Count; i += 4)
            {
                if (line[i] == " ")
                {
                    speed.Add(MaxSpeed);
                }
                else
                {
                    speed.Add(Convert.ToInt32(line[i]));
                }

                // Only the second string is checked for " ". The third is converted directly, so
                // it must be numeric.
                speed.Add(Convert.ToInt32(line[i + 1]));
            }

            if (speed.Count < 24)
            {
                for (int i = speed.Count; i < 24; i++)
                {
                    speed.Add(MaxSpeed);
                }
            }
            return speed;
        }

        //获取速度监控设置集合
        public List<string> Setline(List<int> speed, int count)
        {
            // Rebuilds the table from a 24-entry speed list and a row count. It reads maxSpeed and
            // staticSpeed, so both must already be current. Index reads reach speed[23], so speed
            // needs at least 24 entries.
            line.Clear();
            // When the first row's first value and the next row's two values are all at the limit,
            // and the static speed equals the limit too, the table collapses to two fixed rows
            // built from staticSpeed.
            if (speed[0] == maxSpeed && speed[2] == maxSpeed && speed[3] == maxSpeed && staticSpeed == maxSpeed)
            {
                line.Add("1");
                line.Add(staticSpeed.ToString());
                line.Add("0");
                line.Add(" ");
                line.Add("2");
                line.Add(" ");
                line.Add(staticSpeed.ToString());
                line.Add(" ");
            }
            else
            {
                // Emits at most 12 rows, one per speed pair, each starting with its 1-based
                // number.
                for (int i = 0; i < 12; i++)
                {
                    line.Add((i + 1).ToString());

                    // A row is the last one when it is row 12, or when its first value and both
                    // values of the next pair are all maxSpeed and its number equals count. At
                    // this point line.Count is 4i+1, so line.Count / 4 + 1 equals i + 1. The last
                    // row keeps only its second value, between two " " cells. Example: count 2
                    // with speed 0,0,Max,0,Max,Max,... gives ("1","0","0"," ") and then ("2","
                    // ","0"," ").
                    if (i == 11 || (speed[2 * i] == maxSpeed && speed[2 * (i + 1)] == maxSpeed && speed[2 * (i + 1) + 1] == maxSpeed && line.Count / 4 + 1 == count))
                    {
                        line.Add(" ");
                        line.Add(speed[2 * i + 1].ToString());
                        line.Add(" ");
                        break;
                    }

                    line.Add(speed[2 * i].ToString());
                    line.Add(speed[2 * i + 1].ToString());

                    // The marker cell is " " for the first row and "-" for every later non-final
                    // row.
                    if (i == 0)
                    {
                        line.Add(" ");
                    }
                    else
                    {
                        line.Add("-");
                    }
                }
            }
            return line;
        }

        //获取速度、减速、给PLC传参数
        public byte[] GetFbAttribute()
        {

            // The buffer is 65 bytes, and indices 0 to 61 are written below. Indices 62 to 64 stay
            // zero.
            byte[] config = new byte[8 + 48 + 3 + 1 + 3 + 2];

            // Row count as one byte: the default eight-string table gives 2. speed must hold at
            // least 24 entries, or the loop below throws.
            config[0] = (byte)((line.Count) / 4);

            // Entry i goes to bytes 2i+1 (low) and 2i+2 (high), filling bytes 1 to 48.
            for (int i = 0; i < 24; i++)
            {
                config[2 * i + 1] = (byte)(speed[i]);
                config[2 * i + 2] = (byte)(speed[i] >> 8);
            }
            config[49] = (byte)(MaxSpeed);
            config[50] = (byte)(MaxSpeed >> 8);
            config[51] = (byte)(StaticSpeed);
            config[52] = (byte)(StaticSpeed >> 8);
            // Static delay time and the monitor flag take one byte each. For example, the default
            // delay of 100 fits unchanged.
            config[53] = (byte)(StaticSpeedDelayTime);
            config[54] =(byte)(DecelerationMonitor);
            // Delay and limit are sent only when the flag is 0. Otherwise their bytes are zero, so
            // reading this block back gives Delaytime 0 and Deceleration_limit 0.
            if (DecelerationMonitor == 0)
            {
                config[55] = (byte)(Delaytime);
                config[56] = (byte)(Deceleration_limit);
                config[57] = (byte)(Deceleration_limit >> 8);
            }
            else
            {
                config[55] = 0;
                config[56] = 0;
                config[57] = 0;
            }
            // Four bytes, low first. For example, 2500 is 0x000009C4, giving 0xC4, 0x09, 0x00,
            // 0x00.
            config[58] = (byte)(Positiontolerance);
            config[59] = (byte)(Positiontolerance >> 8);
            config[60] = (byte)(Positiontolerance >> 16);
            config[61] = (byte)(Positiontolerance >> 24);
            return config;
        }

        //打开速度、减速属性读取
        public void SetFbAttribute(Byte[] config)
        {
            // config needs at least 62 bytes in the layout GetFbAttribute writes. Byte 0 is the
            // row count that Setline uses to pick the last row.
            int Count = (int)config[0];
            // MaxSpeed and StaticSpeed must be decoded before Setline runs, because Setline
            // compares the speed values against both.
            MaxSpeed = (config[50] & 0xFF) << 8 | (config[49]);
            StaticSpeed= (config[52] & 0xFF) << 8 | (config[51]);
            speed.Clear();
            // Reads 24 pairs from bytes 1 to 48, the high byte at i+1 and the low byte at i.
            for (int i = 1; i < 49; i += 2)
            {
                speed.Add((config[i + 1] & 0xFF) << 8 | (config[i]));
            }
            line.Clear();
            // Setline clears and refills the field list and returns it, so this assignment keeps
            // the same list object.
            line = Setline(speed, Count);
            StaticSpeedDelayTime = Convert.ToInt32(config[53]);
            DecelerationMonitor = Convert.ToInt32(config[54]);
            // Delaytime and Deceleration_limit are read whatever the monitor flag is. When the
            // flag was nonzero they come back as 0.
            Delaytime = Convert.ToInt32(config[55]);
            Deceleration_limit = (config[57] & 0xFF) << 8 | (config[56]);

            // Passes bytes 58 to 61 to bytesToInt for the position tolerance.
            Byte[] Buff = new Byte[4];
            Array.Copy(config, 58, Buff, 0, 4);
            Positiontolerance = bytesToInt(Buff, 0);
            // These three settings are not in the block, so they are reset to the constructor
            // defaults.
            static_monitoring = 1;
            locationwindow = 1;
            speedRange = 0;
        }

        #region 序列化

        public SpeedMonitorAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            static_monitoring = (int)info.GetInt32("static_monitoring");
            staticSpeed = (int)info.GetInt32("staticSpeed");
            staticSpeedDelayTime = (int)info.GetInt32("staticSpeedDelayTime");
            locationwindow = (int)info.GetInt32("locationwindow");
            positiontolerance = (int)info.GetInt32("positiontolerance");
            maxSpeed = (int)info.GetInt32("maxSpeed");
            speedRange = (int)info.GetInt32("speedRange");
            decelerationMonitor = (int)info.GetInt32("decelerationMonitor");
            delaytime = (int)info.GetInt32("delaytime");
            deceleration_limit = (int)info.GetInt32("deceleration_limit");

            // Only the table is stored. Setspeed then rebuilds the 24-entry speed list from it,
            // using the maxSpeed value read just above.
            line = (List<string>)info.GetValue("line", typeof(List<string>));
            Setspeed(line);

        }
        //由序列化去读的
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("static_monitoring", (int)static_monitoring, typeof(int));
            info.AddValue("staticSpeed", (int)staticSpeed, typeof(int));

            info.AddValue("staticSpeedDelayTime", (int)staticSpeedDelayTime, typeof(int));
            info.AddValue("locationwindow", (int)locationwindow, typeof(int));
            info.AddValue("positiontolerance", (int)positiontolerance, typeof(int));
            info.AddValue("maxSpeed", (int)maxSpeed, typeof(int));
            info.AddValue("speedRange", (int)speedRange, typeof(int));
            info.AddValue("decelerationMonitor", (int)decelerationMonitor, typeof(int));
            info.AddValue("delaytime", (int)delaytime, typeof(int));
            info.AddValue("deceleration_limit", (int)deceleration_limit, typeof(int));

            // The speed list is not saved here. It is derived again from line when the object is
            // loaded.
            info.AddValue("line", (List<string>)line, typeof(List<string>));
        }

        #endregion

    }
}
