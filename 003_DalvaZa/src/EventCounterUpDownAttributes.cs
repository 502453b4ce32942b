/*
 * Holds two independent counter settings, one for counting up and one for counting down, each with
 * a reset mode, overflow value and pulse time. It converts them to and from a 10-byte block and
 * named serialization entries. The byte block groups values by kind, not by direction: both reset
 * modes first, then both overflow values, then both pulse times, with up always before down.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace DalvaZa
{
    [Serializable]
    public class EventCounterUpDownAttributes : FbAttributes
    {
        private int change;
        private int reset_mode_up;
        private int overflow_value_up;//溢出逻辑值
        private int pulse_time_up;     //输出脉冲时间 
        private int reset_mode_down;
        private int overflow_value_down;//溢出逻辑值
        private int pulse_time_down;     //输出脉冲时间   

        /// <summary>
        /// Defaults apply only to new instances; the serialization constructor fills every field
        /// from stored entries instead.
        /// </summary>
        public EventCounterUpDownAttributes()
        {

            reset_mode_up = 1;                                 //默认手动复位			
            // The up overflow value defaults to 1001 and the down overflow value to 1000; the two
            // are stored and sent separately.
            overflow_value_up = 1001;                          //溢出逻辑值	
            pulse_time_up = 100;
            reset_mode_down = 1;                                 //默认手动复位			
            overflow_value_down = 1000;                          //溢出逻辑值	
            pulse_time_down = 100;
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
        public int Reset_mode_up
        {
            get { return reset_mode_up; }
            set { this.reset_mode_up = value; }
        }
        public int Overflow_value_up
        {
            get { return overflow_value_up; }
            set { this.overflow_value_up = value; }
        }
        public int Pulse_time_up
        {
            get { return pulse_time_up; }
            set { this.pulse_time_up = value; }
        }
        public int Reset_mode_down
        {
            get { return reset_mode_down; }
            set { this.reset_mode_down = value; }
        }
        public int Overflow_value_down
        {
            get { return overflow_value_down; }
            set { this.overflow_value_down = value; }
        }
        public int Pulse_time_down
        {
            get { return pulse_time_down; }
            set { this.pulse_time_down = value; }
        }
        /////////////////////老配置保持不变//////////////
        /// <summary>
        /// 获取功能块数据
        /// </summary>
        /// <returns>字节数据</returns>
        public byte[] GetFbAttribute()
        {
            // Layout: bytes 0–1 are the reset modes (up, down), 2–3 overflow up, 4–5 overflow
            // down, 6–7 pulse up and 8–9 pulse down, each 16-bit value low byte first. For
            // example, the default 1001 = 0x03E9 becomes 0xE9, 0x03.
            byte[] config ={
               (byte)this.reset_mode_up,
                (byte)this.reset_mode_down,
		       (byte)this.overflow_value_up,
               Convert.ToByte((this.overflow_value_up>>8)&0xFF),
               (byte)this.overflow_value_down,
               Convert.ToByte((this.overflow_value_down>>8)&0xFF),
		       (byte)this.pulse_time_up,
               Convert.ToByte((this.pulse_time_up>>8)&0xFF),
               (byte)this.pulse_time_down,
               Convert.ToByte((this.pulse_time_down>>8)&0xFF)

                          };

            return config;
        }

        public void SetFbAttribute(byte[] config)
        {
           
            // Needs at least 10 bytes and reads exactly the positions GetFbAttribute writes, so a
            // change to the layout must be made in both methods together.
            reset_mode_up = config[0];
             reset_mode_down =config[1];
            overflow_value_up = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
            overflow_value_down = ((config[5] & 0xFF) << 8) | (config[4] & 0xFF);
            pulse_time_up = ((config[7] & 0xFF) << 8) | (config[6] & 0xFF);
            pulse_time_down = ((config[9] & 0xFF) << 8) | (config[8] & 0xFF);
        }

        // 反序列化
        public EventCounterUpDownAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Entries are looked up by name, so the read order here need not match GetObjectData,
            // but every name must.
            reset_mode_up = info.GetInt32("reset_mode_up");
            reset_mode_down = info.GetInt32("reset_mode_down");
            overflow_value_up = info.GetInt32("overflow_value_up");
            overflow_value_down = info.GetInt32("overflow_value_down");
            pulse_time_up = info.GetInt32("pulse_time_up");
            pulse_time_down = info.GetInt32("pulse_time_down");
        }

        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Writes base data and then all six fields. Each field has a key of its own; none of
            // them is the Change value.
            base.GetObjectData(info, context);
            info.AddValue("reset_mode_up", reset_mode_up, typeof(int));
            info.AddValue("reset_mode_down", reset_mode_down, typeof(int));
            info.AddValue("overflow_value_up", overflow_value_up, typeof(int));
            info.AddValue("overflow_value_down", overflow_value_down, typeof(int));
            info.AddValue("pulse_time_up", pulse_time_up, typeof(int));
            info.AddValue("pulse_time_down", pulse_time_down, typeof(int));
        }
    }
}
