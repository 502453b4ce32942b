/*
 * Holds a safe-stop block's two turn-off delays, reset mode, slow-down monitoring delay and
 * deceleration limit, and converts them to and from a 6-byte block and named serialization
 * entries. Three defaults come from field initializers, and the two delays come from the
 * constructor body.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace DalvaZa
{
    [Serializable]
    public class SafeStopAttributes : FbAttributes
    {
        private int change;
        private int turn_off_delay1;                        //关断延时1	
        private int turn_off_delay2;                        //关断延时2
        /// <summary>
        /// Field initializers run before the body of either constructor, including the
        /// serialization one, where the stored value then overwrites them.
        /// </summary>
        private int reset_mode = 1;                         //复位方式  默认是手动
        private int slow_down_monitoring_delay = 0; 	    //减速监控延时	
        /// <summary>
        /// Sent as two bytes, low byte first, so only values 0–65535 survive a round trip.
        /// </summary>
        private int deceleration_limit = 1;                 //减速限制limit必须为正值



        public SafeStopAttributes()
        {
            turn_off_delay1 = 0;
            turn_off_delay2 = 0;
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
        public int Turn_off_delay1
        {
            get { return turn_off_delay1; }
            set { this.turn_off_delay1 = value; }
        }
        public int Turn_off_delay2
        {
            get { return turn_off_delay2; }
            set { this.turn_off_delay2 = value; }
        }
        public int Reset_mode
        {
            get { return reset_mode; }
            set { this.reset_mode = value; }
        }
        public int Slow_down_monitoring_delay
        {
            get { return slow_down_monitoring_delay; }
            set { this.slow_down_monitoring_delay = value; }
        }
        public int Deceleration_limit
        {
            get { return deceleration_limit; }
            set { this.deceleration_limit = value; }
        }

        /////////////////////老配置保持不变//////////////

        /// <summary>
        /// 获取功能块数据
        /// </summary>
        /// <returns>字节数据</returns>
        public byte[] GetFbAttribute()
        {
            // Layout: bytes 0–3 are turn_off_delay1, turn_off_delay2, reset_mode and
            // slow_down_monitoring_delay, one byte each, so those four round-trip only for 0–255.
            // Bytes 4–5 are deceleration_limit low byte first, e.g. the default 1 goes out as
            // 0x01, 0x00.
            byte[] config = {
                (byte)this.turn_off_delay1,
                (byte)this.turn_off_delay2,
                (byte)this.reset_mode,
                (byte)this.slow_down_monitoring_delay,
                (byte)this.deceleration_limit,
                Convert.ToByte((this.deceleration_limit>>8)&0xFF)
            };

            return config;
        }

        public void SetFbAttribute(byte[] config)
        {

            turn_off_delay1 = config[0];
            turn_off_delay2 = config[1];
            reset_mode = config[2];
            slow_down_monitoring_delay = config[3];
            // Needs at least 6 bytes. The four one-byte fields come back as 0–255, and the limit
            // is rebuilt as high<<8 | low.
            deceleration_limit = ((config[5] & 0xFF) << 8) | (config[4] & 0xFF);
        }

        // 反序列化
        public SafeStopAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads each field under the name GetObjectData writes it with; missing names are not
            // given defaults here.
            turn_off_delay1 = info.GetInt32("turn_off_delay1");
            turn_off_delay2 = info.GetInt32("turn_off_delay2");
            reset_mode = info.GetInt32("reset_mode");
            slow_down_monitoring_delay = info.GetInt32("slow_down_monitoring_delay");
            deceleration_limit = info.GetInt32("deceleration_limit");

        }
        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("turn_off_delay1", turn_off_delay1, typeof(int));
            info.AddValue("turn_off_delay2", turn_off_delay2, typeof(int));
            info.AddValue("reset_mode", reset_mode, typeof(int));
            info.AddValue("slow_down_monitoring_delay", slow_down_monitoring_delay, typeof(int));
            info.AddValue("deceleration_limit", deceleration_limit, typeof(int));
        }
    }
}
