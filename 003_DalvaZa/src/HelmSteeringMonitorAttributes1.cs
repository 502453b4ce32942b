/*
 * Holds a steering-monitor block's settings as angle windows: a straight-ahead window, three left
 * and three right min/max windows, a straight and a turning duration, and an input selection.
 * GetFbAttribute packs them into a 33-byte block and SetFbAttribute reads the same layout back,
 * while GetObjectData and the serialization constructor store every field by name. In the byte
 * block each window is sent max first, then min. Every value except the final input selection
 * takes two bytes, low byte first.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class HelmSteeringMonitorAttributes1 : FbAttributes
    {
        private int change;
        /// <summary>
        /// The straight window and the six turning windows all bound one angle value; with the
        /// defaults they sit around 180, as the parameterless constructor shows.
        /// </summary>
        private int straightmin;
        private int straightmax;
        private int straightduration;

        /// <summary>
        /// Min/max pairs for the three left windows. With the defaults, left1 is the narrowest and
        /// nearest to straight, and left3 is the widest and farthest.
        /// </summary>
        private int left1min;
        private int left1max;
        private int left2min;
        private int left2max;
        private int left3min;
        private int left3max;
        private int right1min;
        private int right1max;
        private int right2min;
        private int right2max;
        private int right3min;
        private int right3max;

        private int turningduration;
        /// <summary>
        /// Sent as the single last byte of the block, so only its low 8 bits survive a round trip.
        /// </summary>
        private int inputselection;


        public int Change
        {
            get { return change; }
            set { this.change = value; }
        }
        public int Straightmin
        {
            get { return straightmin; }
            set { this.straightmin = value; }
        }
        public int Straightmax
        {
            get { return straightmax; }
            set { this.straightmax = value; }
        }
        public int Straightduration
        {
            get { return straightduration; }
            set { this.straightduration = value; }
        }

        public int Left1min
        {
            get { return left1min; }
            set { this.left1min = value; }
        }
        public int Left1max
        {
            get { return left1max; }
            set { this.left1max = value; }
        }
        public int Left2min
        {
            get { return left2min; }
            set { this.left2min = value; }
        }
        public int Left2max
        {
            get { return left2max; }
            set { this.left2max = value; }
        }
        public int Left3min
        {
            get { return left3min; }
            set { this.left3min = value; }
        }
        public int Left3max
        {
            get { return left3max; }
            set { this.left3max = value; }
        }

        public int Right1min
        {
            get { return right1min; }
            set { this.right1min = value; }
        }
        public int Right1max
        {
            get { return right1max; }
            set { this.right1max = value; }
        }
        public int Right2min
        {
            get { return right2min; }
            set { this.right2min = value; }
        }
        public int Right2max
        {
            get { return right2max; }
            set { this.right2max = value; }
        }
        public int Right3min
        {
            get { return right3min; }
            set { this.right3min = value; }
        }
        public int Right3max
        {
            get { return right3max; }
            set { this.right3max = value; }
        }


        public int Turningduration
        {
            get { return turningduration; }
            set { this.turningduration = value; }
        }
        public int Inputselection
        {
            get { return inputselection; }
            set { this.inputselection = value; }
        }


        /// <summary>
        /// Only new instances get these defaults; the serialization constructor takes every value
        /// from stored entries instead.
        /// </summary>
        public HelmSteeringMonitorAttributes1()
        {
            // Straight ahead defaults to 179–181. The turning bands adjoin without gaps: left runs
            // 175–179, 165–175, 150–165 and right runs 181–185, 185–195, 195–210, so each side
            // covers offsets of 1–5, 5–15 and 15–30 from 180.
            straightmin = 179;
            straightmax = 181;
            straightduration = 1000;

            left1min = 175;
            left1max = 179;
            left2min = 165;
            left2max = 175;
            left3min = 150;
            left3max = 165;

            right1min = 181;
            right1max = 185;
            right2min = 185;
            right2max = 195;
            right3min = 195;
            right3max = 210;

            // The turning duration defaults to 3000, against a straight duration of 1000.
            turningduration = 3000;
            inputselection = 0;
        }
        public override void Destory()
        {
            base.Destory();
        }

        /////////////////////老配置保持不变//////////////

        /// <summary>
        /// 获取功能块数据
        /// </summary>
        /// <returns>字节数据</returns>
        public byte[] GetFbAttribute()
        {
            // Layout: bytes 0–5 are straightmax, straightmin and straightduration; bytes 6–17 are
            // left1 to left3 as max then min; bytes 18–29 are right1 to right3 the same way; bytes
            // 30–31 are turningduration; and byte 32 is inputselection. Masking sends only the low
            // 16 bits of each two-byte value, so Convert.ToByte never throws. For example, the
            // default straightmax 181 = 0x00B5 goes out as 0xB5, 0x00.
            byte[] config = {
            Convert.ToByte(this.straightmax&0xFF),
            Convert.ToByte((this.straightmax>>8)&0xFF),
            Convert.ToByte(this.straightmin&0xFF),
            Convert.ToByte((this.straightmin>>8)&0xFF),
            Convert.ToByte(this.straightduration&0xFF),
            Convert.ToByte((this.straightduration>>8)&0xFF),

            Convert.ToByte(this.left1max&0xFF),
            Convert.ToByte((this.left1max>>8)&0xFF),
            Convert.ToByte(this.left1min&0xFF),
            Convert.ToByte((this.left1min>>8)&0xFF),
            Convert.ToByte(this.left2max&0xFF),
            Convert.ToByte((this.left2max>>8)&0xFF),
            Convert.ToByte(this.left2min&0xFF),
            Convert.ToByte((this.left2min>>8)&0xFF),
            Convert.ToByte(this.left3max&0xFF),
            Convert.ToByte((this.left3max>>8)&0xFF),
            Convert.ToByte(this.left3min&0xFF),
            Convert.ToByte((this.left3min>>8)&0xFF),
            Convert.ToByte(this.right1max&0xFF),
            Convert.ToByte((this.right1max>>8)&0xFF),
            Convert.ToByte(this.right1min&0xFF),
            Convert.ToByte((this.right1min>>8)&0xFF),
            Convert.ToByte(this.right2max&0xFF),
            Convert.ToByte((this.right2max>>8)&0xFF),
            Convert.ToByte(this.right2min&0xFF),
            Convert.ToByte((this.right2min>>8)&0xFF),
            Convert.ToByte(this.right3max&0xFF),
            Convert.ToByte((this.right3max>>8)&0xFF),
            Convert.ToByte(this.right3min&0xFF),
            Convert.ToByte((this.right3min>>8)&0xFF),

            Convert.ToByte(this.turningduration&0xFF),
            Convert.ToByte((this.turningduration>>8)&0xFF),

            Convert.ToByte(this.inputselection&0xFF)
            };
            return config;
        }

        public void SetFbAttribute(byte[] config)
        {
            // Needs at least 33 bytes and reads the positions GetFbAttribute writes, rebuilding
            // each value as high<<8 | low. Results are therefore always 0–65535; a value of -1 set
            // before packing is sent as 0xFF, 0xFF and comes back as 65535.
            straightmax = ((config[1] & 0xFF) << 8) | (config[0] & 0xFF);
            straightmin = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
            straightduration = ((config[5] & 0xFF) << 8) | (config[4] & 0xFF);

            left1max = ((config[7] & 0xFF) << 8) | (config[6] & 0xFF);
            left1min = ((config[9] & 0xFF) << 8) | (config[8] & 0xFF);
            left2max = ((config[11] & 0xFF) << 8) | (config[10] & 0xFF);
            left2min = ((config[13] & 0xFF) << 8) | (config[12] & 0xFF);
            left3max = ((config[15] & 0xFF) << 8) | (config[14] & 0xFF);
            left3min = ((config[17] & 0xFF) << 8) | (config[16] & 0xFF);

            right1max = ((config[19] & 0xFF) << 8) | (config[18] & 0xFF);
            right1min = ((config[21] & 0xFF) << 8) | (config[20] & 0xFF);
            right2max = ((config[23] & 0xFF) << 8) | (config[22] & 0xFF);
            right2min = ((config[25] & 0xFF) << 8) | (config[24] & 0xFF);
            right3max = ((config[27] & 0xFF) << 8) | (config[26] & 0xFF);
            right3min = ((config[29] & 0xFF) << 8) | (config[28] & 0xFF);

            turningduration = ((config[31] & 0xFF) << 8) | (config[30] & 0xFF);
            // Only one byte holds the input selection, so it comes back in the range 0–255.
            inputselection = config[32];
        }

        // 反序列化, 反序列化时用
        public HelmSteeringMonitorAttributes1(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads by name, not by position. Every key matches one written in GetObjectData, and
            // the parameterless constructor's defaults do not apply on this path.
            straightmin = info.GetInt32("straightmin");
            straightmax = info.GetInt32("straightmax");
            straightduration = info.GetInt32("straightduration");

            left1min = info.GetInt32("left1min");
            left1max = info.GetInt32("left1max");
            left2min = info.GetInt32("left2min");
            left2max = info.GetInt32("left2max");
            left3min = info.GetInt32("left3min");
            left3max = info.GetInt32("left3max");

            right1min = info.GetInt32("right1min");
            right1max = info.GetInt32("right1max");
            right2min = info.GetInt32("right2min");
            right2max = info.GetInt32("right2max");
            right3min = info.GetInt32("right3min");
            right3max = info.GetInt32("right3max");

            turningduration = info.GetInt32("turningduration");
            inputselection = info.GetInt32("inputselection");
        }

        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Writes base data before this class's fields. The keys written here must stay in step
            // with the reads in the serialization constructor.
            base.GetObjectData(info, context);
            info.AddValue("straightmin", straightmin, typeof(int));
            info.AddValue("straightmax", straightmax, typeof(int));
            info.AddValue("straightduration", straightduration, typeof(int));

            info.AddValue("left1min", left1min, typeof(int));
            info.AddValue("left1max", left1max, typeof(int));
            info.AddValue("left2min", left2min, typeof(int));
            info.AddValue("left2max", left2max, typeof(int));
            info.AddValue("left3min", left3min, typeof(int));
            info.AddValue("left3max", left3max, typeof(int));

            info.AddValue("right1min", right1min, typeof(int));
            info.AddValue("right1max", right1max, typeof(int));
            info.AddValue("right2min", right2min, typeof(int));
            info.AddValue("right2max", right2max, typeof(int));
            info.AddValue("right3min", right3min, typeof(int));
            info.AddValue("right3max", right3max, typeof(int));

            info.AddValue("turningduration", turningduration, typeof(int));
            info.AddValue("inputselection", inputselection, typeof(int));


        }
    }
}
