/*
 * Holds a steering-monitor block's settings: a left angle tolerance, an aberration time, three
 * left and three right start/end bands, and a hold duration. GetFbAttribute packs them into a
 * 17-byte block, and GetObjectData with the serialization constructor stores and restores each
 * field by name. Within the byte block each band is written end first, then start, which is the
 * reverse of the start/end order used by the fields and the serialization keys.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class HelmSteeringMonitorAttributes : FbAttributes
    {
        private int change;
        /// <summary>
        /// Defaults to -6, the only negative default here, which matters for how its single byte is
        /// written in GetFbAttribute.
        /// </summary>
        private int angle_tolerance_range_left;
        private int aberration_time;

        /// <summary>
        /// Each of the six bands is a start/end pair. The defaults make each band's end equal the
        /// next band's start, e.g. left 90–91, 91–92, 92–93 and right 3–4, 4–5, 5–6.
        /// </summary>
        private int left1_start;    //左舵1开始
        private int left1_end;      //左舵1结束
        private int left2_start;    //左舵2开始
        private int left2_end;      //左舵2结束
        private int left3_start;    //左舵3开始
        private int left3_end;      //左舵3结束
        private int right1_start;   //右舵1开始
        private int right1_end;     //右舵1结束
        private int right2_start;   //右舵2开始
        private int right2_end;     //右舵2结束
        private int right3_start;   //右舵3开始
        private int right3_end;     //右舵3结束

        private int time_of_duration;//避让保持持续时间

        public HelmSteeringMonitorAttributes()
        {
            angle_tolerance_range_left = -6;
            // 60000 = 0xEA60 fits the two bytes it is sent in; time_of_duration's 59996 = 0xEA5C
            // fits as well.
            aberration_time = 60000;

            left1_start = 90;
            left1_end = 91;
            left2_start = 91;
            left2_end = 92;
            left3_start = 92;
            left3_end = 93;

            right1_start = 3;
            right1_end = 4;
            right2_start = 4;
            right2_end = 5;
            right3_start = 5;
            right3_end = 6;
            // Defaults to four less than aberration_time's default of 60000.
            time_of_duration = 59996;
        }
        public override void Destory()
        {
            base.Destory();
        }
        public int Change
        {
            get { return change; }
            set { this.change = value; }
        }
        public int Angle_tolerance_range_left
        {
            get { return angle_tolerance_range_left; }
            set { this.angle_tolerance_range_left = value; }
        }
        public int Aberration_time
        {
            get { return aberration_time; }
            set { this.aberration_time = value; }
        }
        public int Left1_start
        {
            get { return left1_start; }
            set { this.left1_start = value; }
        }
        public int Left1_end
        {
            get { return left1_end; }
            set { this.left1_end = value; }
        }
        public int Left2_start
        {
            get { return left2_start; }
            set { this.left2_start = value; }
        }
        public int Left2_end
        {
            get { return left2_end; }
            set { this.left2_end = value; }
        }
        public int Left3_start
        {
            get { return left3_start; }
            set { this.left3_start = value; }
        }
        public int Left3_end
        {
            get { return left3_end; }
            set { this.left3_end = value; }
        }

        public int Right1_start
        {
            get { return right1_start; }
            set { this.right1_start = value; }
        }
        public int Right1_end
        {
            get { return right1_end; }
            set { this.right1_end = value; }
        }
        public int Right2_start
        {
            get { return right2_start; }
            set { this.right2_start = value; }
        }
        public int Right2_end
        {
            get { return right2_end; }
            set { this.right2_end = value; }
        }
        public int Right3_start
        {
            get { return right3_start; }
            set { this.right3_start = value; }
        }
        public int Right3_end
        {
            get { return right3_end; }
            set { this.right3_end = value; }
        }

        public int Time_of_duration
        {
            get { return time_of_duration; }
            set { this.time_of_duration = value; }
        }



        /////////////////////老配置保持不变//////////////

        /// <summary>
        /// 获取功能块数据
        /// </summary>
        /// <returns>字节数据</returns>
        public byte[] GetFbAttribute()
        {
            // Layout: byte 0 is the angle tolerance, bytes 1–2 the aberration time low byte first,
            // bytes 3–14 the six bands left1 to right3 as end then start, and bytes 15–16
            // time_of_duration low byte first. The first cast keeps the low 8 bits, so in the
            // default unchecked context -6 is sent as 0xFA (250). Values are read through the
            // properties, which return the same fields.
            byte[] config = {
            (byte)Convert.ToInt32(this.Angle_tolerance_range_left),
            Convert.ToByte(this.Aberration_time&0xFF),
            Convert.ToByte((this.Aberration_time>>8)&0xFF),

            (byte)this.Left1_end,
            (byte)this.Left1_start,

            (byte)this.Left2_end,
            (byte)this.Left2_start,

            (byte)this.Left3_end,
            (byte)this.Left3_start,

            (byte)this.Right1_end,
            (byte)this.Right1_start,

            (byte)this.Right2_end,
            (byte)this.Right2_start,

            (byte)this.Right3_end,
            (byte)this.Right3_start,

            Convert.ToByte(this.Time_of_duration&0xFF),
            Convert.ToByte((this.Time_of_duration>>8)&0xFF)
            };
            // 17 bytes in total: 1 + 2 + 12 + 2.
            return config;
        }

        // 反序列化, 反序列化时用
        public HelmSteeringMonitorAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads every field under the names GetObjectData writes; the parameterless
            // constructor's defaults are not applied on this path.
            angle_tolerance_range_left = info.GetInt32("angle_tolerance_range_left");
            aberration_time = info.GetInt32("aberration_time");
            left1_start = info.GetInt32("left1_start");
            left1_end = info.GetInt32("left1_end");
            left2_start = info.GetInt32("left2_start");
            left2_end = info.GetInt32("left2_end");
            left3_start = info.GetInt32("left3_start");
            left3_end = info.GetInt32("left3_end");

            right1_start = info.GetInt32("right1_start");
            right1_end = info.GetInt32("right1_end");
            right2_start = info.GetInt32("right2_start");
            right2_end = info.GetInt32("right2_end");
            right3_start = info.GetInt32("right3_start");
            right3_end = info.GetInt32("right3_end");

            time_of_duration = info.GetInt32("time_of_duration");
        }

        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Base data is written first, then each field under its own name. A field added to the
            // class needs an entry here and a matching read in the serialization constructor, or
            // it is lost on save and reload.
            base.GetObjectData(info, context);
            info.AddValue("angle_tolerance_range_left", angle_tolerance_range_left, typeof(int));
            info.AddValue("aberration_time", aberration_time, typeof(int));
            info.AddValue("left1_start", left1_start, typeof(int));
            info.AddValue("left1_end", left1_end, typeof(int));
            info.AddValue("left2_start", left2_start, typeof(int));
            info.AddValue("left2_end", left2_end, typeof(int));
            info.AddValue("left3_start", left3_start, typeof(int));
            info.AddValue("left3_end", left3_end, typeof(int));

            info.AddValue("right1_start", right1_start, typeof(int));
            info.AddValue("right1_end", right1_end, typeof(int));
            info.AddValue("right2_start", right2_start, typeof(int));
            info.AddValue("right2_end", right2_end, typeof(int));
            info.AddValue("right3_start", right3_start, typeof(int));
            info.AddValue("right3_end", right3_end, typeof(int));

            info.AddValue("time_of_duration", time_of_duration, typeof(int));
        }

    }
}
