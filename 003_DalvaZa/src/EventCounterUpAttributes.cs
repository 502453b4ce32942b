/*
 * Holds an up-counter block's reset mode, overflow value and output pulse time, and converts them
 * to and from a 5-byte block and named serialization entries. The byte layout and defaults match
 * the down-counter attributes field for field; only the class differs.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class EventCounterUpAttributes : FbAttributes
    {
        private int change;
        private int reset_mode;
        private int overflow_value;//溢出逻辑值
        private int pulse_time;     //输出脉冲时间   

        public EventCounterUpAttributes()
        {
            // Only new instances get these defaults; deserialization sets every field from stored
            // entries and never runs this body.
            reset_mode = 1;                                 //默认手动复位			
            overflow_value = 1000;                          //溢出逻辑值	
            pulse_time=100;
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
        public int Reset_mode
        {
            get { return reset_mode; }
            set { this.reset_mode = value; }
        }
        public int Overflow_value
        {
            get { return overflow_value; }
            set { this.overflow_value = value; }
        }
        public int Pulse_time
        {
            get { return pulse_time; }
            set { this.pulse_time = value; }
        }
        /////////////////////老配置保持不变//////////////
        /// <summary>
        /// 获取功能块数据
        /// </summary>
        /// <returns>字节数据</returns>
        public byte[] GetFbAttribute()
        {
            // Layout: byte 0 is reset_mode, bytes 1–2 are overflow_value and bytes 3–4 are
            // pulse_time, each two-byte value low byte first. The reset mode cast keeps only 8
            // bits, and masking keeps the other two within 16 bits.
            byte[] config ={
               (byte)this.reset_mode,
                
		       (byte)this.overflow_value,
               Convert.ToByte((this.overflow_value>>8)&0xFF),
               (byte)this.pulse_time,
               Convert.ToByte((this.pulse_time>>8)&0xFF)
               
                          };

            return config;
        }

        public void SetFbAttribute(byte[] config)
        {
            reset_mode = config[0];
            // Needs at least 5 bytes and reads the positions GetFbAttribute writes, e.g. 0x64,
            // 0x00 at bytes 3–4 gives a pulse time of 100.
            overflow_value = ((config[2] & 0xFF) << 8) | (config[1] & 0xFF);
            pulse_time = ((config[4] & 0xFF) << 8) | (config[3] & 0xFF);
        }

        // 反序列化
        public EventCounterUpAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            reset_mode = info.GetInt32("reset_mode");
            overflow_value = info.GetInt32("overflow_value");
            pulse_time = info.GetInt32("pulse_time");
        }

        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Base data is written first. Each key here must match a read in the serialization
            // constructor, or that field is lost across save and load.
            base.GetObjectData(info, context);
            info.AddValue("reset_mode", reset_mode, typeof(int));
            info.AddValue("overflow_value", overflow_value, typeof(int));
            info.AddValue("pulse_time", pulse_time, typeof(int));
        }
    }
}
