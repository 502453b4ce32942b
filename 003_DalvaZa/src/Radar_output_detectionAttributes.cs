/*
 * Keeps a zone switch mode and two zone difference times, and converts them to and from a
 * five-byte configuration array with the low byte of each time first. The parameterless
 * constructor supplies the defaults. GetFbAttribute and SetFbAttribute must keep the same byte
 * layout, and the serialization constructor and GetObjectData must use the same three keys.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class Radar_output_detectionAttributes : FbAttributes
    {
        private int change;
        private int m_dfcZoneSwtchConfigWay;
        private int Zone1_difference_time;
        private int Zone2_difference_time;

        public int Change 
        {
            set { change = value; }
            get { return change; }
        }

        public int M_dfcZoneSwtchConfigWay
        {
            set { m_dfcZoneSwtchConfigWay = value; }
            get { return m_dfcZoneSwtchConfigWay; }
        }

        public int Zone1_Difference_time
        {
            set { Zone1_difference_time = value; }
            get { return Zone1_difference_time; }
        }

        public int Zone2_Difference_time
        {
            set { Zone2_difference_time = value; }
            get { return Zone2_difference_time; }
        }

        public Radar_output_detectionAttributes()
        {
            m_dfcZoneSwtchConfigWay = 1;
            Zone1_difference_time = 200;
            Zone2_difference_time = 200;
        }

        public override void Destory()
        {
            base.Destory();
        }

        public byte[] GetFbAttribute()
        {
            // Byte 0 holds the mode, bytes 1 and 2 hold Zone1's time, and bytes 3 and 4 hold
            // Zone2's time only when the mode is 4. The casts keep only the low bits, so a mode
            // over 255 or a time over 65535 is cut short. For example, 300 is written as 0x2C and
            // then 0x01.
            byte[] config = new byte[5];
            config[0] = (byte)M_dfcZoneSwtchConfigWay;
            config[1] = (byte)(Zone1_Difference_time & 0xFF);
            config[2] = (byte)(Zone1_Difference_time >> 8);


            if (M_dfcZoneSwtchConfigWay == 4)
            {
                config[3] = (byte)(Zone2_Difference_time & 0xFF);
                config[4] = (byte)(Zone2_Difference_time >> 8);
            }
            else
            {
                config[3] = 0;
                config[4] = 0;
            }

            return config;
        }

        public void SetFbAttribute(byte[] config)
        {
            M_dfcZoneSwtchConfigWay = config[0];
            // Joins the high byte and the low byte back into one number. The array must hold at
            // least 3 bytes, or 5 when the mode is 4, or an IndexOutOfRangeException is thrown.
            Zone1_difference_time = (config[2] & 0xFF) << 8 | config[1];

            if (M_dfcZoneSwtchConfigWay == 4)
            {
                Zone2_difference_time = (config[4] & 0xFF) << 8 | config[3];
            }
            else
            {
                // When the mode is not 4, bytes 3 and 4 are ignored and Zone2 gets 500, not the
                // constructor's default of 200.
                Zone2_difference_time = 500;
            }
        }
        public Radar_output_detectionAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

            // These keys must match the ones written in GetObjectData, or GetInt32 throws.
            M_dfcZoneSwtchConfigWay = info.GetInt32("m_dfcZoneSwtchConfigWay");
            Zone1_difference_time = info.GetInt32("Zone1_difference_time");
            Zone2_difference_time = info.GetInt32("Zone2_difference_time");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("m_dfcZoneSwtchConfigWay", M_dfcZoneSwtchConfigWay);
            info.AddValue("Zone1_difference_time", Zone1_difference_time);
            info.AddValue("Zone2_difference_time", Zone2_difference_time);
        }
    }
}
