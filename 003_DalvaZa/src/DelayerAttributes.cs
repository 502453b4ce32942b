/*
 * Holds the on-off and off-on delay settings of a delayer function block and moves them between
 * the object, a 4-byte parameter block and .NET binary serialization. GetFbAttribute and
 * SetFbAttribute mirror each other: each delay takes two bytes, low byte first, and a zero pair
 * means that transition's delay is switched off. The serialization constructor reads back the six
 * keys GetObjectData writes.
 */
using DORROVAN;
using System;

namespace DalvaZa
{
    /// <summary>
    /// 延时器数据
    /// </summary>
    [Serializable]
    public class DelayerAttributes : FbAttributes
    {
        /// <summary>
        /// 功能选择(0:所有延时时间都跟随input_di0, 1:除了变化信号延时不跟随剩下的时间都跟随input_di0)
        /// </summary>
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private int on_off;
        public int ON_OFF
        {
            get { return on_off; }
            set { on_off = value; }
        }

        private int off_on;
        public int OFF_ON
        {
            get { return off_on; }
            set { off_on = value; }
        }

        private int ON_OFF_delay_time;
        public int ON_OFF_Delay_time
        {
            get { return ON_OFF_delay_time; }
            set { ON_OFF_delay_time = value; }
        }
        private int OFF_ON_delay_time;
        public int OFF_ON_Delay_time
        {
            get { return OFF_ON_delay_time; }
            set { OFF_ON_delay_time = value; }
        }
        private int finalON_OFF_delay_time;
        public int finalON_OFF_Delay_time
        {
            get { return finalON_OFF_delay_time; }
            set { finalON_OFF_delay_time = value; }
        }
        private int finalOFF_ON_delay_time;
        public int finalOFF_ON_Delay_time
        {
            get { return finalOFF_ON_delay_time; }
            set { finalOFF_ON_delay_time = value; }
        }
        /// <summary>
        /// Defaults enable the on-off delay only, with both delays at 1; the final values are
        /// derived tenfold here, so 1 gives 10.
        /// </summary>
        public DelayerAttributes()
        {
            on_off = 1;
            off_on = 0;
            ON_OFF_delay_time = 1;
            OFF_ON_delay_time = 1;
            finalON_OFF_delay_time = ON_OFF_delay_time * 10;
            finalOFF_ON_delay_time = OFF_ON_delay_time * 10;
        }
        /// <summary>
        /// Calls the base first, then zeroes every field, including the derived final delays.
        /// </summary>
        public override void Destory()
        {
            base.Destory();
            change = 0;
            on_off = 0;
            off_on = 0;
            ON_OFF_delay_time = 0;
            OFF_ON_delay_time = 0;
            finalON_OFF_delay_time = 0;
            finalOFF_ON_delay_time = 0;
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // The array starts zero-filled, so an ON_OFF or OFF_ON value other than 0 or 1 also
            // leaves its pair at zero.
            byte[] pars = new byte[4];
            if (ON_OFF == 1)
            {
                // Low byte first: a delay of 300 (0x012C) is written as 0x2C, 0x01, and only the
                // low 16 bits of the delay are kept.
                pars[0] = (byte)(ON_OFF_Delay_time);
                pars[1] = (byte)(ON_OFF_Delay_time >> 8);
            }
            else if (ON_OFF == 0)
            {
                pars[0] = 0;
                pars[1] = 0;
            }

            if (OFF_ON == 1)
            {

                pars[2] = (byte)(OFF_ON_Delay_time);
                pars[3] = (byte)(OFF_ON_Delay_time >> 8);
            }
            else if (OFF_ON == 0)
            {
                pars[2] = 0;
                pars[3] = 0;
            }

            return pars;
        }
        public void SetFbAttribute(byte[] config)
        {
            // config must hold at least four bytes. A zero pair always reads back as disabled with
            // the delay reset to 1, so an enabled delay of 0 written by GetFbAttribute comes back
            // disabled.
            if (config[0] == 0 && config[1] == 0)
            {
                on_off = 0;
                ON_OFF_delay_time = 1;
            }
            else
            {
                on_off = 1;
                // Rebuilds the little-endian value: bytes 0x2C, 0x01 give 300.
                ON_OFF_delay_time = (int)(((config[1] & 0xFF) << 8) | config[0]);
            }
            if (config[2] == 0 && config[3] == 0)
            {
                off_on = 0;
                OFF_ON_delay_time = 1;
            }
            else
            {
                off_on = 1;
                OFF_ON_delay_time = (int)(((config[3] & 0xFF) << 8) | config[2]);
            }

        }

        /// <summary>
        /// Each key must match the name GetObjectData uses, because SerializationInfo.GetInt32
        /// throws when a key is absent.
        /// </summary>
        public DelayerAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
           : base(info, context)
        {
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            ON_OFF_delay_time = info.GetInt32("ON_OFF_delay_time");
            OFF_ON_delay_time = info.GetInt32("OFF_ON_delay_time");
            finalON_OFF_delay_time = info.GetInt32("finalON_OFF_delay_time");
            finalOFF_ON_delay_time = info.GetInt32("finalOFF_ON_delay_time");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("on_off", on_off);
            info.AddValue("off_on", off_on);
            info.AddValue("ON_OFF_delay_time", ON_OFF_delay_time);
            info.AddValue("OFF_ON_delay_time", OFF_ON_delay_time);
            info.AddValue("finalON_OFF_delay_time", finalON_OFF_delay_time);
            info.AddValue("finalOFF_ON_delay_time", finalOFF_ON_delay_time);
        }
    }
}
