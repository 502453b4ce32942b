/*
 * Holds three integer clock settings (stop condition, period and pulse length) and converts them
 * to and from a five-byte array and .NET binary serialization. GetFbAttribute and SetFbAttribute
 * share one byte layout, and the serialization constructor reads the same keys that GetObjectData
 * writes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;


namespace DalvaZa
{
    [Serializable]
    public class ClockGeneratorAttributes : FbAttributes
    {

        /// <summary>
        /// Not part of the byte array or the serialized data; only the Change property uses it.
        /// </summary>
        private int change;
        private int m_nClockStopCondition;
        private int m_nClockPeriod;
        private int m_nPulseLength;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        public int ClockStopCondition { get => m_nClockStopCondition; set => m_nClockStopCondition = value; }
        public int ClockPeriod { get => m_nClockPeriod; set => m_nClockPeriod = value; }
        public int PulseLength { get => m_nPulseLength; set => m_nPulseLength = value; }


        public ClockGeneratorAttributes()
        {

            m_nClockStopCondition = 0;
            m_nClockPeriod = 2;
            m_nPulseLength = 1;
        }
        public override void Destory()
        {
            base.Destory();
        }
        /// <summary>
        /// Layout: byte 0 is the stop condition, bytes 1–2 the period low byte first, and bytes 3–4
        /// the pulse length low byte first. The casts drop any higher bits. With the defaults the
        /// array is 0, 2, 0, 1, 0.
        /// </summary>
        public byte[] GetFbAttribute()
        {

            byte[] outattri = new byte[]
            {
                (byte)m_nClockStopCondition,
                (byte)m_nClockPeriod,
                (byte)(m_nClockPeriod >> 8),
                (byte)m_nPulseLength,
                (byte)(m_nPulseLength >> 8)
            };

            return outattri;
        }

        /// <summary>
        /// Any array whose length is not exactly five is ignored and leaves all fields unchanged; a
        /// null array throws when Length is read. Example: bytes 1–2 = 0xE8, 0x03 give a period of
        /// 0x03E8 = 1000.
        /// </summary>
        public void SetFbAttribute(byte[] config)
        {
            if (config.Length != 5)
            {
                return;
            }
            m_nClockStopCondition = config[0];
            m_nClockPeriod = ((config[2] & 0xFF) << 8) | (config[1]);
            m_nPulseLength = ((config[4] & 0xFF) << 8) | (config[3]);

        }

        /// <summary>
        /// The key names must match those in GetObjectData, or GetInt32 throws
        /// SerializationException.
        /// </summary>
        public ClockGeneratorAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_nClockStopCondition = info.GetInt32("clockStopCondition");
            m_nClockPeriod = info.GetInt32("clockPeriod");
            m_nPulseLength = info.GetInt32("pulseLength");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("clockStopCondition", m_nClockStopCondition, typeof(int));
            info.AddValue("clockPeriod", m_nClockPeriod, typeof(int));
            info.AddValue("pulseLength", m_nPulseLength, typeof(int));
        }
    }
}
