/*
 * Holds a mask type, second-channel direction and start condition, an end condition and extra
 * time, a total shielding time with a separate enable flag, synchronized monitoring and signal
 * filtering in decimal and tenths form, sequential detection and a pulse time. GetFbAttribute
 * packs them into thirteen bytes, zeroing fields that the mask type or a flag switches off, and
 * SetFbAttribute reads them back, restoring defaults for fields the bytes do not carry.
 * Serialization carries every field but change under matching keys with no version check, and the
 * byte form uses the tenths counts, not the decimals.
 */
using System;

namespace DalvaZa
{
    [Serializable()]
    public class ShieldAttributes : FbAttributes
    {
        private int change;
        private int mask_type;
        private int direction_detection1;
        private int direction_detection2;
        private int masking_start_condition1;
        private int masking_start_condition2;
        private int masking_end_condition;
        private int extra_shielding_time;
        /// <summary>
        /// Acts as a flag: 0 sends the total time as zero; any other value sends
        /// total_shielding_time.
        /// </summary>
        private int total_shielding_time_no0;
        /// <summary>
        /// A plain count, not tenths; 3600 is the default and also what zero total-time bytes read
        /// back as.
        /// </summary>
        private int total_shielding_time;
        private decimal synchronized_monitoring;
        private int finalsynchronized_monitoring;
        private decimal signal_filtering;
        private int finalsignal_filtering;
        private int sequential_detection;
        private int pulse_time;

        public ShieldAttributes():base()
        {
            this.mask_type = 0;
            this.direction_detection1 = 0;
            this.direction_detection2 = 1;
            this.masking_start_condition1 = 0;
            this.masking_start_condition2 = 1;
            this.masking_end_condition = 1;
            // The default end condition is nonzero, so this extra time of 3 is sent.
            this.extra_shielding_time = 3;
            this.total_shielding_time_no0 = 1;
            this.total_shielding_time = 3600;
            this.synchronized_monitoring = 300.0M;
            // 300.0 gives 3000 tenths and 100.0 gives 1000 tenths.
            this.finalsynchronized_monitoring = Convert.ToInt32(this.synchronized_monitoring * 10);
            this.signal_filtering = 100.0M;
            this.finalsignal_filtering = Convert.ToInt32(this.signal_filtering * 10);
            this.sequential_detection = 0;
            this.pulse_time = 1;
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

        public int Mask_type
        {
            get { return mask_type; }
            set { mask_type = value; }
        }

        public int Direction_detection1
        {
            get { return direction_detection1; }
            set { direction_detection1 = value; }
        }

        public int Direction_detection2
        {
            get { return direction_detection2; }
            set { direction_detection2 = value; }
        }

        public int Masking_start_condition1
        {
            get { return masking_start_condition1; }
            set { masking_start_condition1 = value; }
        }

        public int Masking_start_condition2
        {
            get { return masking_start_condition2; }
            set { masking_start_condition2 = value; }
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

        public int Total_shielding_time_no0
        {
            get { return total_shielding_time_no0; }
            set { total_shielding_time_no0 = value; }
        }

        public int Total_shielding_time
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

        public int Sequential_detection
        {
            get { return sequential_detection; }
            set { sequential_detection = value; }
        }

        public int Pulse_time
        {
            get { return pulse_time; }
            set { pulse_time = value; }
        }
        #endregion
        public byte[] GetFbAttribute()
        {
            // Layout: 0 mask type, 1 direction 2, 2 start condition 2, 3 end condition, 4 extra
            // time, 5-6 total time, 7-8 synchronized tenths, 9-10 filter tenths, 11 sequential
            // detection, 12 pulse time; 16-bit values go low byte first. Direction_detection1 and
            // Masking_start_condition1 are not written.
            byte[] config = new byte[13];

            config[0] = (byte)this.Mask_type;
            // Mask type 2 sends zeros for the second channel; reading such bytes back restores the
            // defaults 1 and 1 rather than 0.
            if (this.Mask_type == 2)
            {
                config[1] = (byte)0;
                config[2] = (byte)0;
            }
            else
            {
                config[1] = (byte)this.Direction_detection2;
                config[2] = (byte)this.Masking_start_condition2;
            }
            config[3] = (byte)this.Masking_end_condition;
            // With end condition 0 the extra time byte is 0 regardless of Extra_shielding_time.
            if (this.Masking_end_condition == 0)
            {
                config[4] = (byte)0;
            }
            else
            {
                config[4] = (byte)this.Extra_shielding_time;
            }
            // The default 3600 splits into 16 and 14 because 14*256+16 = 3600.
            if (this.Total_shielding_time_no0 == 0)
            {
                config[5] = (byte)0;
                config[6] = (byte)0;
            }
            else
            {
                // Values above 65535 lose their high bits in these two bytes.
                config[5] = (byte)this.Total_shielding_time; ;
                config[6] = (byte)(this.Total_shielding_time >> 8);
            }
            // 3000 tenths gives bytes 184 and 11, and 1000 tenths gives 232 and 3.
            config[7] = (byte)this.Finalsynchronized_monitoring;
            config[8] = (byte)(this.Finalsynchronized_monitoring >> 8);

            config[9] = (byte)this.Finalsignal_filtering;
            config[10] = (byte)(this.Finalsignal_filtering >> 8);
            // Sequential detection is sent only for mask types other than 0 and 2.
            if (this.Mask_type == 0 || this.Mask_type == 2)
            {
                config[11] = (byte)0;
            }
            else
            {
                config[11] = (byte)this.Sequential_detection;
            }
            // pulse_time is cast to a byte, keeping its low 8 bits.
            config[12] = (byte)this.Pulse_time;


            return config;
        }
        public void SetFbAttribute(byte[] config)
        {
            // config needs at least 13 entries or indexing throws.
            this.mask_type = config[0];
            // Direction_detection1 and masking_start_condition1 are 0 after this method on both
            // branches, since the bytes carry no value for them.
            if (this.mask_type == 2)
            {
                this.direction_detection1 = 0;
                this.direction_detection2 = 1;
                this.masking_start_condition1 = 0;
                this.masking_start_condition2 = 1;
            }
            else
            {
                this.direction_detection1 = 0;
                this.direction_detection2 = config[1];
                this.masking_start_condition1 = 0;
                this.masking_start_condition2 = config[2];
            }
            this.masking_end_condition = config[3];
            this.extra_shielding_time = config[4];
            // A zero total clears the flag and puts back 3600 whatever time was set before
            // writing; nonzero bytes such as 16 and 14 set the flag and give 3600.
            if ((((config[6] & 0xff) << 8) | (config[5])) == 0)
            {
                this.total_shielding_time_no0 = 0;
                this.total_shielding_time = 3600;
            }
            else
            {
                this.total_shielding_time_no0 = 1;
                this.total_shielding_time = ((config[6] & 0xff) << 8) | ((config[5]));
            }
            // Bytes 184 and 11 rebuild 3000 tenths.
            this.finalsynchronized_monitoring = ((config[8] & 0xff) << 8) | ((config[7]));
            // Decimal division: 3005 tenths reads back as 300.5.
            this.synchronized_monitoring = this.finalsynchronized_monitoring / 10M;
            this.finalsignal_filtering = ((config[10] & 0xff) << 8) | ((config[9]));
            this.signal_filtering = finalsignal_filtering / 10M;
            // Read as sent, so after a mask type of 0 or 2 this is 0 even if it was set before
            // GetFbAttribute.
            this.sequential_detection = config[11];
            this.pulse_time = config[12];

        }

        #region 序列化

        public ShieldAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // All fifteen keys are read without a version check; a missing one makes
            // SerializationInfo throw.
            mask_type = info.GetInt32("mask_type");
            direction_detection1 = info.GetInt32("direction_detection1");
            direction_detection2 = info.GetInt32("direction_detection2");
            masking_start_condition1 = info.GetInt32("masking_start_condition1");
            masking_start_condition2 = info.GetInt32("masking_start_condition2");
            masking_end_condition = info.GetInt32("masking_end_condition");
            extra_shielding_time = info.GetInt32("extra_shielding_time");
            total_shielding_time_no0 = info.GetInt32("total_shielding_time_no0");
            total_shielding_time = info.GetInt32("total_shielding_time");
            synchronized_monitoring = info.GetDecimal("synchronized_monitoring");
            finalsynchronized_monitoring = info.GetInt32("finalsynchronized_monitoring");
            signal_filtering = info.GetDecimal("signal_filtering");
            finalsignal_filtering = info.GetInt32("finalsignal_filtering");
            sequential_detection = info.GetInt32("sequential_detection");
            pulse_time = info.GetInt32("pulse_time");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("mask_type", mask_type, typeof(int));
            info.AddValue("direction_detection1", direction_detection1, typeof(int));
            info.AddValue("direction_detection2", direction_detection2, typeof(int));
            info.AddValue("masking_start_condition1", masking_start_condition1, typeof(int));
            info.AddValue("masking_start_condition2", masking_start_condition2, typeof(int));
            info.AddValue("masking_end_condition", masking_end_condition, typeof(int));
            info.AddValue("extra_shielding_time", extra_shielding_time, typeof(int));
            info.AddValue("total_shielding_time_no0", total_shielding_time_no0, typeof(int));
            info.AddValue("total_shielding_time", total_shielding_time, typeof(int));
            info.AddValue("synchronized_monitoring", synchronized_monitoring, typeof(decimal));
            info.AddValue("finalsynchronized_monitoring", finalsynchronized_monitoring, typeof(int));
            info.AddValue("signal_filtering", signal_filtering, typeof(decimal));
            info.AddValue("finalsignal_filtering", finalsignal_filtering, typeof(int));
            info.AddValue("sequential_detection", sequential_detection, typeof(int));
            info.AddValue("pulse_time", pulse_time, typeof(int));
        }
        #endregion

    }


}
