/*
 * Holds the settings of one function block, a feedback delay and a fault-monitoring switch, and
 * moves them between three forms. The forms are typed properties for editing, a 3-byte block built
 * by GetFbAttribute and parsed by SetFbAttribute, and named entries written by GetObjectData and
 * read back by the serialization constructor. The delay is kept twice: feedback_delay as a
 * decimal, and finalfeedback_delay as that value times ten, which is the form the byte block
 * carries.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using DORROVAN;

namespace DalvaZa
{
    [Serializable]
    public class EDMAttributes : FbAttributes
    {
        private int change;
        private decimal feedback_delay ;           //反馈信号延时	
        /// <summary>
        /// Integer form of feedback_delay scaled by ten. The property setters do not recompute one
        /// from the other, so code that changes Feedback_delay must also set Finalfeedback_delay
        /// before calling GetFbAttribute.
        /// </summary>
        private int finalfeedback_delay;           //反馈信号延时(计算后)
        private int fault_monitoring;              //故障监控

        public EDMAttributes()
        {
            feedback_delay = 30;
            // The default 30 gives 300 (0x012C), which GetFbAttribute sends as 0x2C, 0x01.
            finalfeedback_delay = Convert.ToInt32(feedback_delay*10);
            fault_monitoring = 0;                             //默认不启用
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
        public decimal Feedback_delay
        {
            get { return feedback_delay; }
            set { this.feedback_delay = value; }
        }
        public int Finalfeedback_delay
        {
            get { return finalfeedback_delay; }
            set { this.finalfeedback_delay = value; }
        }
        public int Fault_monitoring
        {
            get { return fault_monitoring; }
            set { this.fault_monitoring = value; }
        }
          /// <summary>
        /// 获取功能块数据
        /// </summary>
        /// <returns>字节数据</returns>
        public byte[] GetFbAttribute()
        {
            // Layout: bytes 0–1 hold finalfeedback_delay low byte first, and byte 2 holds
            // fault_monitoring. Masking means only the low 16 bits of the delay are sent, so
            // Convert.ToByte never throws here.
            byte[] config ={
                Convert.ToByte(this.finalfeedback_delay&0xFF),
                Convert.ToByte((this.finalfeedback_delay>>8)&0xFF),
                (byte)this.fault_monitoring
            };
            return config;
        }


        public void SetFbAttribute(byte[] config)
        {
            // Needs at least 3 bytes. Rebuilds the 16-bit delay as high<<8 | low and then derives
            // the decimal form, e.g. 0x2C, 0x01 -> 300 -> 30.0.
            finalfeedback_delay =  ((config[1]&0xFF)<<8)|(config[0]&0xFF);
            feedback_delay = (decimal)finalfeedback_delay / 10;
            fault_monitoring = config[2];
        }


        // 反序列化
        public EDMAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            feedback_delay = info.GetDecimal("feedback_delay");
            finalfeedback_delay = info.GetInt32("finalfeedback_delay");
            // Data saved under a project config version below 17 has no fault_monitoring entry, so
            // the setting falls back to 0 instead of being looked up.
            if (DORROVAN.BGCommonDef.s_projectConfigVersion >= 17)
            {
                fault_monitoring = info.GetInt32("fault_monitoring");
            }
            else
            {
                fault_monitoring = 0;
            }
        }

        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("feedback_delay", feedback_delay, typeof(decimal));
            info.AddValue("finalfeedback_delay", finalfeedback_delay, typeof(int));
            info.AddValue("fault_monitoring", fault_monitoring, typeof(int));
        }
    }
}
