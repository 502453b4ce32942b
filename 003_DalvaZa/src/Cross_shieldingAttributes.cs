/*
 * Holds one set of shielding settings and converts them to and from a fixed 13-byte configuration
 * block. GetFbAttribute packs the fields into a new block, and SetFbAttribute unpacks a received
 * block into the same fields, using the SetbitValue and getBit helpers inherited from FbAttributes
 * for byte 12. Each decimal time has an integer "final" copy scaled by ten, and the packer writes
 * the integer copy, so both must be kept in step. The serialization constructor and GetObjectData
 * carry the settings by name through .NET serialization.
 */
using System;
using System.Runtime.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class Cross_shieldingAttributes : FbAttributes
    {
        private int change;
        private int masking_end_condition;
        private int extra_shielding_time;
        /// <summary>
        /// The block stores this doubled, as a count of half units, so a decimal keeps values such
        /// as 5.5 that an integer would lose.
        /// </summary>
        private decimal total_shielding_time;
        /// <summary>
        /// Pairs with finalsynchronized_monitoring, which holds this value times ten. Only the
        /// integer form reaches the block, and neither setter updates the other.
        /// </summary>
        private decimal synchronized_monitoring;
        private int finalsynchronized_monitoring;
        /// <summary>
        /// Same pairing as above: the default 10 becomes 100 in finalsignal_filtering, which is
        /// sent as bytes 100 and 0.
        /// </summary>
        private decimal signal_filtering;
        private int finalsignal_filtering;
        private int C1input;
        private int override_input;
        private int conveyor_belt_signal;
        private int pulse_time;
        public Cross_shieldingAttributes()
        {
            // With this at 1, GetFbAttribute sends extra_shielding_time in byte 3 instead of
            // forcing that byte to 0.
            this.masking_end_condition = 1;
            this.extra_shielding_time = 0;
            this.total_shielding_time = 5m;
            this.synchronized_monitoring = 0m;
            // Convert.ToInt32 on a decimal rounds to nearest with ties to even, so a value of 0.05
            // would give 0 here rather than 1.
            this.finalsynchronized_monitoring = Convert.ToInt32(this.synchronized_monitoring * 10m);
            this.signal_filtering = 10m;
            this.finalsignal_filtering = Convert.ToInt32(this.signal_filtering * 10m);
            this.C1input = 1;
            this.override_input = 1;
            this.conveyor_belt_signal = 1;
            this.pulse_time = 0;
        } //构造方法，默认值

        public override void Destory()
        {
            base.Destory();
        }
        public int Change
        {
            get { return this.change; }
            set { this.change = value; }
        }
        public int Masking_end_condition
        {
            get { return this.masking_end_condition; }
            set { this.masking_end_condition = value; }
        }
        public int Extra_shielding_time
        {
            get { return this.extra_shielding_time; }
            set { this.extra_shielding_time = value; }
        }
        public decimal Total_shielding_time
        {
            get { return this.total_shielding_time; }
            set { this.total_shielding_time = value; }
        }
        public decimal Synchronized_monitoring
        {
            get { return this.synchronized_monitoring; }
            set { this.synchronized_monitoring = value; }
        }
        /// <summary>
        /// GetFbAttribute encodes this integer rather than Synchronized_monitoring, so a caller
        /// changing the decimal must also set this to ten times that value.
        /// </summary>
        public int Finalsynchronized_monitoring
        {
            get { return this.finalsynchronized_monitoring; }
            set { this.finalsynchronized_monitoring = value; }
        }
        public decimal Signal_filtering
        {
            get { return this.signal_filtering; }
            set { this.signal_filtering = value; }
        }
        /// <summary>
        /// GetFbAttribute sends this integer, not Signal_filtering, so set both together, for
        /// example 2.5 and 25.
        /// </summary>
        public int Finalsignal_filtering
        {
            get { return this.finalsignal_filtering; }
            set { this.finalsignal_filtering = value; }
        }
        public int C1Input
        {
            get { return this.C1input; }
            set { this.C1input = value; }
        }
        public int Override_input
        {
            get { return this.override_input; }
            set { this.override_input = value; }
        }
        public int Conveyor_belt_signal
        {
            get { return this.conveyor_belt_signal; }
            set { this.conveyor_belt_signal = value; }
        }
        public int Pulse_time
        {
            get { return this.pulse_time; }
            set { this.pulse_time = value; }
        }
        /// <summary>
        /// Builds the block in a fresh zeroed array, with every two-byte value stored low byte
        /// first. Each (byte) cast keeps only the low eight bits, so a pulse_time of 300 would go
        /// out as 44. Bytes 0, 1 and 10 are fixed at zero.
        /// </summary>
        public byte[] GetFbAttribute()
        {
            byte[] attribute = new byte[13];
            attribute[0] = 0;
            attribute[1] = 0;
            attribute[2] = (byte)this.masking_end_condition;
            // A masking end condition of 0 forces byte 3 to zero whatever extra_shielding_time
            // holds. Any other value lets it through unchanged.
            if (this.masking_end_condition == 0)
            {
                attribute[3] = 0;
            }
            else
            {
                attribute[3] = (byte)this.extra_shielding_time;
            }
            // The time is doubled and then truncated by the int cast: 5 gives 10 (bytes 10 and 0),
            // 2.7 gives 5, and 900 gives 1800, sent as 0x08 then 0x07.
            attribute[4] = (byte)(int)(this.total_shielding_time * 2);
            attribute[5] = (byte)((int)(this.total_shielding_time * 2) >> 8);
            attribute[6] = (byte)this.finalsynchronized_monitoring;
            attribute[7] = (byte)(this.finalsynchronized_monitoring >> 8);
            attribute[8] = (byte)this.finalsignal_filtering;
            attribute[9] = (byte)(this.finalsignal_filtering >> 8);
            attribute[10] = 0;
            attribute[11] = (byte)this.pulse_time;
            // Byte 12 starts at zero. Index 1 is cleared for this class, and indexes 2, 3 and 4
            // follow override_input, conveyor_belt_signal and C1input, where any non-zero field
            // counts as set.
            attribute[12] = SetbitValue(attribute[12], 1, false);
            if (this.override_input == 0)
            {
                attribute[12] = SetbitValue(attribute[12], 2, false);
            }
            else
            {
                attribute[12] = SetbitValue(attribute[12], 2, true);
            }
            if (this.conveyor_belt_signal == 0)
            {
                attribute[12] = SetbitValue(attribute[12], 3, false);
            }
            else
            {
                attribute[12] = SetbitValue(attribute[12], 3, true);
            }
            if (this.C1input == 0)
            {
                attribute[12] = SetbitValue(attribute[12], 4, false);
            }
            else
            {
                attribute[12] = SetbitValue(attribute[12], 4, true);
            }
            return attribute;
        }
        /// <summary>
        /// Loads a block back into the fields. config must hold at least 13 bytes or indexing
        /// throws, and bytes 0, 1 and 10 are not read. Each decimal is rebuilt from its integer
        /// copy, so the two forms agree after a load.
        /// </summary>
        public void SetFbAttribute(byte[] config)
        {
            this.masking_end_condition = Convert.ToInt32(config[2]);
            this.extra_shielding_time = Convert.ToInt32(config[3]);
            // Bytes 4 (low) and 5 (high) form a half-unit count from 0 to 65535. A zero count
            // loads as 900; any other count is halved, so 10 gives 5 and 11 gives 5.5.
            if ((((((config[5] & 0xff) << 8) | (config[4] & 0xff)))) == 0)
            {
                this.total_shielding_time = 900;
            }
            else
            {
                this.total_shielding_time = Convert.ToDecimal((((((config[5] & 0xff) << 8) | (config[4] & 0xff))) * 0.5));
            }
            // Same low-then-high pairing as above: raw bytes 0xB8 and 0x0B give 3000 here and
            // 300.0 in synchronized_monitoring.
            this.finalsynchronized_monitoring = (((((config[7] & 0xff) << 8) | (config[6] & 0xff))));
            this.synchronized_monitoring = this.finalsynchronized_monitoring / 10m;
            this.finalsignal_filtering = (((((config[9] & 0xff) << 8) | (config[8] & 0xff))));
            this.signal_filtering = this.finalsignal_filtering / 10m;
            this.pulse_time = config[11];
            // getBit is called with indexes 1, 2 and 3 for the three flags that GetFbAttribute
            // writes through SetbitValue with indexes 2, 3 and 4. Keep both sides in step if the
            // byte 12 layout changes.
            this.override_input = getBit(config[12], 1);
            this.conveyor_belt_signal = getBit(config[12], 2);
            this.C1input = getBit(config[12], 3);
        }
        #region //序列化

        /// <summary>
        /// The base restores its own state first, then each field is read under the key that
        /// GetObjectData writes. SerializationInfo throws when a key is absent, so a new field
        /// needs an entry on both sides, and data saved without that key will fail to load.
        /// </summary>
        public Cross_shieldingAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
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
        /// <summary>
        /// Writes the base state first, then the fields under fixed names. Renaming a key stops
        /// data already saved under the old name from loading.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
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
        #endregion //序列化
    }
}
