/*
 * Holds direction and masking conditions, an extra and a total shielding time, synchronized
 * monitoring and signal filtering times kept as decimals and as tenths counts, three input flags
 * and a pulse time. GetFbAttribute packs them into thirteen bytes, with the three flags and one
 * always-on bit combined in the last byte, and SetFbAttribute unpacks such an array into the
 * fields. The serialization constructor and GetObjectData exchange every field except change under
 * matching key names, with no version check. The decimal times do not update their tenths
 * counterparts, and the byte form uses the tenths.
 */
using DORROVAN;
using System;
using System.Windows.Forms;

namespace DalvaZa
{
    [Serializable()]
    public class Parallel_shieldingAttributes : FbAttributes
    {
        private int change;
        private int direction_detection;
        private int masking_start_condition;
        private int masking_end_condition;
        /// <summary>
        /// Written as one byte, so values above 255 keep only their low 8 bits.
        /// </summary>
        private int extra_shielding_time;
        /// <summary>
        /// Stored in halves in the byte form: 5.0 is written as 10.
        /// </summary>
        private decimal total_shielding_time;
        private decimal synchronized_monitoring;
        private int finalsynchronized_monitoring;
        private decimal signal_filtering;
        private int finalsignal_filtering;
        private int C1input;
        private int override_input;
        private int conveyor_belt_signal;
        private int pulse_time;

        public Parallel_shieldingAttributes():base()
        {
            this.direction_detection = 0;
            this.masking_start_condition = 0;
            this.masking_end_condition = 1;
            this.extra_shielding_time = 0;
            this.total_shielding_time = 5.0M;
            this.synchronized_monitoring = 0M;
            // 0M times 10 gives 0 tenths, so by default bytes 6 and 7 are zero.
            this.finalsynchronized_monitoring = Convert.ToInt32(this.synchronized_monitoring * 10);
            this.signal_filtering = 10.0M;
            // 10.0 becomes 100 tenths.
            this.finalsignal_filtering = Convert.ToInt32(this.signal_filtering * 10);
            this.C1input = 1;
            this.override_input = 1;
            this.conveyor_belt_signal = 1;
            this.pulse_time = 0;
        }
        #region property

        public override void Destory()
        {
            base.Destory();
        }
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public int Direction_detection
        {
            get { return direction_detection; }
            set { direction_detection = value; }
        }

        public int Masking_start_condition
        {
            get { return masking_start_condition; }
            set { masking_start_condition = value; }
        }

        public int Masking_end_condition
        {
            get { return masking_end_condition; }
            set { masking_end_condition = value; }
        }

        public int Extra_shielding_time
        {
            get { return extra_shielding_time; }
            set { extra_shielding_time = value; }
        }

        public decimal Total_shielding_time
        {
            get { return total_shielding_time; }
            set { total_shielding_time = value; }
        }

        public decimal Synchronized_monitoring
        {
            get { return synchronized_monitoring; }
            set { synchronized_monitoring = value; }
        }

        public int Finalsynchronized_monitoring
        {
            get { return finalsynchronized_monitoring; }
            set { finalsynchronized_monitoring = value; }
        }

        public decimal Signal_filtering
        {
            get { return signal_filtering; }
            set { signal_filtering = value; }
        }

        public int Finalsignal_filtering
        {
            get { return finalsignal_filtering; }
            set { finalsignal_filtering = value; }
        }

        public int C1Input
        {
            get { return C1input; }
            set { C1input = value; }
        }

        public int Override_input
        {
            get { return override_input; }
            set { override_input = value; }
        }

        public int Conveyor_belt_signal
        {
            get { return conveyor_belt_signal; }
            set { conveyor_belt_signal = value; }
        }

        public int Pulse_time
        {
            get { return pulse_time; }
            set { pulse_time = value; }
        }
        #endregion
        public byte[] GetFbAttribute()
        {
            // Layout: 0 direction, 1 start condition, 2 end condition, 3 extra time, 4-5 total
            // time in halves, 6-7 synchronized tenths, 8-9 filter tenths, 10 always 0, 11 pulse
            // time, 12 flag bits; 16-bit values go low byte first.
            byte[] config = new byte[13];

            config[0] = (byte)this.direction_detection;
            config[1] = (byte)this.masking_start_condition;
            config[2] = (byte)this.masking_end_condition;
            // An end condition of 0 forces the extra time byte to 0, so that setting is lost when
            // the bytes are read back.
            if (this.masking_end_condition == 0)
            {
                config[3] = (byte)0;
            }
            else
            {
                config[3] = (byte)this.extra_shielding_time;
            }
            // Doubling and casting to int truncates toward zero: 5.0 gives 10, and 2.75 would give
            // 5.5 then 5, so only half steps survive. Byte 5 gets the same product shifted right
            // by 8.
            config[4] = (byte)(int)(this.total_shielding_time * 2);
            config[5] = (byte)((int)(this.total_shielding_time * 2) >> 8);
            config[6] = (byte)this.finalsynchronized_monitoring;
            config[7] = (byte)(this.finalsynchronized_monitoring >> 8);

            config[8] = (byte)this.finalsignal_filtering;
            config[9] = (byte)(this.finalsignal_filtering >> 8);

            config[10] = 0;
            config[11] = (byte)this.pulse_time;
            // Bit 1 is set on every call; config[12] starts at 0 in a new array, so only the bits
            // set here end up on.
            config[12] = FbAttributes.SetbitValue(config[12], 1, true);
            // Each of the next three flags treats 0 as off and any other value as on.
            if (override_input == 0)
            {
                config[12] = FbAttributes.SetbitValue(config[12], 2, false);
            }
            else
            {
                config[12] = FbAttributes.SetbitValue(config[12], 2, true);
            }
            if (conveyor_belt_signal == 0)
            {
                config[12] = FbAttributes.SetbitValue(config[12], 3, false);
            }
            else
            {
                config[12] = FbAttributes.SetbitValue(config[12], 3, true);
            }
            if (C1input == 0)
            {
                config[12] = FbAttributes.SetbitValue(config[12], 4, false);
            }
            else
            {
                config[12] = FbAttributes.SetbitValue(config[12], 4, true);
            }

            return config;
        }
        public void SetFbAttribute(byte[] config)
        {

            // config needs at least 13 entries; each single-byte field is taken as its 0-255
            // value.
            this.direction_detection = config[0];
            this.masking_start_condition = config[1];
            this.masking_end_condition = config[2];
            this.extra_shielding_time = config[3];
            // A total of 0 halves reads back as 900 rather than 0; any other count n yields n *
            // 0.5, e.g. 10 gives 5.0.
            if (((config[5] & 0xff) << 8 | (config[4])) == 0)
            {
                this.total_shielding_time = 900;
            }
            else
            {
                this.total_shielding_time = 0.5M * ((config[5] & 0xff) << 8 | (config[4]));
            }
            // Bytes 6-7 and 8-9 are rebuilt low byte first and divided by 10M, so 100 tenths gives
            // 10.0.
            this.finalsynchronized_monitoring = ((config[7] & 0xff) << 8) | ((config[6]));
            this.synchronized_monitoring = finalsynchronized_monitoring / 10M;
            this.finalsignal_filtering = ((config[9] & 0xff) << 8) | ((config[8]));
            this.signal_filtering = finalsignal_filtering / 10M;
            // pulse_time comes from byte 11; byte 10 is skipped because it is always written as 0.
            this.pulse_time = config[11];

            this.override_input = getBit(config[12], 1);
            this.conveyor_belt_signal = getBit(config[12], 2);
            this.C1input = getBit(config[12], 3);

        }

        #region 序列化

        public Parallel_shieldingAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Every key is read unconditionally, so a stream lacking any of them makes GetInt32 or
            // GetDecimal throw.
            this.direction_detection = info.GetInt32("direction_detection");
            this.masking_start_condition = info.GetInt32("masking_start_condition");
            this.masking_end_condition = info.GetInt32("masking_end_condition");
            this.extra_shielding_time = info.GetInt32("extra_shielding_time");
            this.total_shielding_time = info.GetDecimal("total_shielding_time");
            this.synchronized_monitoring = info.GetDecimal("synchronized_monitoring");
            this.finalsynchronized_monitoring = info.GetInt32("finalsynchronized_monitoring");
            this.signal_filtering = info.GetDecimal("signal_filtering");
            this.finalsignal_filtering = info.GetInt32("finalsignal_filtering");
            this.C1input = info.GetInt32("C1input");
            this.override_input = info.GetInt32("override_input");
            this.conveyor_belt_signal = info.GetInt32("conveyor_belt_signal");
            this.pulse_time = info.GetInt32("pulse_time");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("direction_detection", this.direction_detection, typeof(int));
            info.AddValue("masking_start_condition", this.masking_start_condition, typeof(int));
            info.AddValue("masking_end_condition", this.masking_end_condition, typeof(int));
            info.AddValue("extra_shielding_time", this.extra_shielding_time, typeof(int));
            info.AddValue("total_shielding_time", this.total_shielding_time, typeof(decimal));
            info.AddValue("synchronized_monitoring", this.synchronized_monitoring, typeof(decimal));
            info.AddValue("finalsynchronized_monitoring", this.finalsynchronized_monitoring, typeof(int));
            info.AddValue("signal_filtering", this.signal_filtering, typeof(decimal));
            info.AddValue("finalsignal_filtering", this.finalsignal_filtering, typeof(int));
            info.AddValue("C1input", this.C1input, typeof(int));
            info.AddValue("override_input", this.override_input, typeof(int));
            info.AddValue("conveyor_belt_signal", this.conveyor_belt_signal, typeof(int));
            info.AddValue("pulse_time", this.pulse_time, typeof(int));
        }
        #endregion

    }


}
