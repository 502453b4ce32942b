/*
 * Defines parameter holders for three function blocks and an empty one for a fourth. The reset
 * block packs its pulse width, effective duration and error value into a 5-byte parameter block
 * and restores them from one. Its deserialization reads the shared project configuration version
 * to decide whether an error value is present in the stored data. The time-difference block only
 * round-trips one decimal through .NET serialization, and the last class carries no parameters of
 * its own.
 */
using DORROVAN;
using System;
using System.Xml.Serialization;

namespace DalvaZa
{
    /// <summary>
    /// 复位
    /// </summary>
    [Serializable]
    public class ResetAttributes : FbAttributes
    {
        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        int pulse_time;//脉宽
        public int Pulse_time
        {
            get { return pulse_time; }
            set { pulse_time = value; }
        }

        int effective_duration;//有效时长
        public int Effective_duration
        {
            get { return effective_duration; }
            set { effective_duration = value; }
        }

        decimal input_number;//输入端数量
        public decimal Input_number
        {
            get { return input_number; }
            set { input_number = value; }
        }

        private int error;
        public int Error
        {
            get { return error; }
            set { error = value; }
        }
        /// <summary>
        /// Defaults: pulse width 100, effective duration 30000, two inputs, error 0; 30000 (0x7530)
        /// still fits the two bytes GetFbAttribute gives it.
        /// </summary>
        public ResetAttributes()
        {
            pulse_time = 100;
            effective_duration = 30000;
            input_number = 2;
            error = 0;
        }
        public override void Destory()
        {
            base.Destory();
        }
        public byte[] GetFbAttribute()
        {
            // Layout: bytes 0-1 pulse width and bytes 2-3 effective duration, each low byte first,
            // then byte 4 the error value; bits beyond these widths are dropped.
            return new byte[] {
                (byte)(Pulse_time),
                (byte)(Pulse_time >> 8),
                (byte)(Effective_duration),
                (byte)(Effective_duration >> 8),
                (byte)(error),
            };
        }
        public void SetFbAttribute(byte[] config)
        {
            // config needs at least five bytes; bytes 0x64, 0x00 restore a pulse width of 100.
            pulse_time = ((config[1] & 0xFF) << 8) | config[0];
            effective_duration = ((config[3] & 0xFF) << 8) | config[2];
            error = config[4];
        }

        public ResetAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            pulse_time = info.GetInt32("pulse_time");
            effective_duration = info.GetInt32("effective_duration");
            // The input count is not stored and always comes back as 2.
            input_number = 2;

            // The error key is read only when the shared project configuration version is 18 or
            // more, because SerializationInfo.GetInt32 throws when the key is absent; data of
            // lower versions gets 0. BGCommonDef.s_projectConfigVersion has to be set before
            // deserializing.
            if(BGCommonDef.s_projectConfigVersion >= 18)
            {
                error = info.GetInt32("error");
            }
            else
            {
                error = 0;
            }
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("pulse_time", pulse_time);
            info.AddValue("effective_duration", effective_duration);
            info.AddValue("error", error);
        }
    }
    /// <summary>
    /// 安全时间差输出
    /// </summary>
    [Serializable]
    public class safety_outputAttributes : FbAttributes
    {
        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private decimal time_difference;
        public decimal Time_difference
        {
            get { return time_difference; }
            set { time_difference = value; }
        }
        /// <summary>
        /// Default time difference is 1.
        /// </summary>
        public safety_outputAttributes()
        {
            time_difference = 1;
        }
        public override void Destory()
        {
            base.Destory();
        }
        public safety_outputAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            // Reads the one key GetObjectData writes; a missing key throws.
            time_difference = info.GetDecimal("time_difference");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("time_difference", time_difference);
        }
    }
    /// <summary>
    /// 标准输出
    /// </summary>
    [Serializable]
    public class standard_outputAttributes : FbAttributes
    {
        public standard_outputAttributes()
        {
        }
    }
}
