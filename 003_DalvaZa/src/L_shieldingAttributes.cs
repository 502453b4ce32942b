/*
 * Holds another set of shielding settings and packs them into the same 13-byte block layout as the
 * other shielding attribute classes, with the same inherited bit helpers and ×10 integer copies of
 * the decimal times. In this class several positions are constants: byte 0 is 1, byte 2 is 1,
 * bytes 1 and 10 are 0, and byte 12 indexes 1 and 4 are cleared. SetFbAttribute reads bytes 3 to
 * 9, 11 and 12. The serialization pair carries extra_shielding_time, the times, the filtering,
 * override, conveyor and pulse fields by name.
 */
using System;
using System.Runtime.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class L_shieldingAttributes : FbAttributes
    {
        private int change;
        private int direction_detection;
        private int masking_start_condition;
        private int masking_end_condition;
        private int extra_shielding_time;
        /// <summary>
        /// The block stores this doubled, so the default 5 travels as 10 and a raw 11 comes back as
        /// 5.5.
        /// </summary>
        private decimal total_shielding_time;
        /// <summary>
        /// Pairs with finalsynchronized_monitoring, which holds ten times this value.
        /// GetFbAttribute sends only the integer, and neither setter updates the other.
        /// </summary>
        private decimal synchronized_monitoring;
        private int finalsynchronized_monitoring;
        private decimal signal_filtering;
        private int finalsignal_filtering;
        private int override_input;
        private int conveyor_belt_signal;
        private int pulse_time;
        public L_shieldingAttributes()
        {
            this.direction_detection = 1;
            this.masking_start_condition = 0;
            this.masking_end_condition = 1;
            this.extra_shielding_time = 0;
            this.total_shielding_time = 5m;
            this.synchronized_monitoring = 0m;
            // Convert.ToInt32 rounds a decimal to nearest with ties to even, so 0.05 would become
            // 0, not 1.
            this.finalsynchronized_monitoring = Convert.ToInt32(this.synchronized_monitoring * 10m);
            this.signal_filtering = 10m;
            this.finalsignal_filtering = Convert.ToInt32(this.signal_filtering * 10m);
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
        public int Direction_detection
        {
            get { return this.direction_detection; }
            set { this.direction_detection = value; }
        }
        public int Masking_start_condition
        {
            get { return this.masking_start_condition; }
            set { this.masking_start_condition = value; }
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
        /// Changing Synchronized_monitoring alone does not change what GetFbAttribute sends. Set
        /// this to ten times the decimal as well.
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
        /// This integer, not Signal_filtering, goes into bytes 8 and 9, so a filtering value of 2.5
        /// needs 25 here.
        /// </summary>
        public int Finalsignal_filtering
        {
            get { return this.finalsignal_filtering; }
            set { this.finalsignal_filtering = value; }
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
        /// first. Byte 3 carries extra_shielding_time unconditionally, and each (byte) cast keeps
        /// only the low eight bits.
        /// </summary>
        public byte[] GetFbAttribute()
        {
            byte[] attribute = new byte[13];
            attribute[0] = 1;
            attribute[1] = 0;
            attribute[2] = 1;
            attribute[3] = (byte)this.extra_shielding_time;
            // The time is doubled and truncated by the int cast: 5 gives 10 (bytes 10 and 0), 2.7
            // gives 5, and 900 gives 1800, sent as 0x08 then 0x07.
            attribute[4] = (byte)(int)(this.total_shielding_time * 2);
            attribute[5] = (byte)((int)(this.total_shielding_time * 2) >> 8);
            // The default 0 gives bytes 0 and 0, while 1234 (0x04D2) would give 0xD2 then 0x04.
            attribute[6] = (byte)this.finalsynchronized_monitoring;
            attribute[7] = (byte)(this.finalsynchronized_monitoring >> 8);
            attribute[8] = (byte)this.finalsignal_filtering;
            attribute[9] = (byte)(this.finalsignal_filtering >> 8);
            attribute[10] = 0;
            attribute[11] = (byte)this.pulse_time;
            // Byte 12 indexes 1 and 4 are cleared for this class. Indexes 2 and 3 follow
            // override_input and conveyor_belt_signal, where any non-zero field counts as set.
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
            attribute[12] = SetbitValue(attribute[12], 4, false);
            return attribute;
        }
        /// <summary>
        /// config must hold at least 13 bytes or indexing throws. Each decimal is rebuilt from its
        /// integer copy, so both forms agree after a load.
        /// </summary>
        public void SetFbAttribute(byte[] config)
        {
            this.extra_shielding_time = config[3];
            // Bytes 4 (low) and 5 (high) form a half-unit count. A zero count loads as 900; any
            // other count is halved, so 10 gives 5.
            if ((((((config[5] & 0xff) << 8) | (config[4] & 0xff)))) == 0)
            {
                this.total_shielding_time = 900;
            }
            else
            {
                this.total_shielding_time = Convert.ToDecimal((((((config[5] & 0xff) << 8) | (config[4] & 0xff))) * 0.5));
            }
            this.finalsynchronized_monitoring = (((((config[7] & 0xff) << 8) | (config[6] & 0xff))));
            this.synchronized_monitoring = this.finalsynchronized_monitoring / 10m;
            // A raw pair of 100 and 0 gives finalsignal_filtering 100 and signal_filtering 10.0.
            this.finalsignal_filtering = (((((config[9] & 0xff) << 8) | (config[8] & 0xff))));
            this.signal_filtering = this.finalsignal_filtering / 10m;
            this.pulse_time = config[11];
            // getBit is called with indexes 1 and 2 for the flags that GetFbAttribute writes
            // through SetbitValue with indexes 2 and 3. Keep both sides in step if byte 12
            // changes.
            this.override_input = getBit(config[12], 1);
            this.conveyor_belt_signal = getBit(config[12], 2);
        }
        #region //序列化

        /// <summary>
        /// The base restores its state first, then each field is read under the key GetObjectData
        /// writes. SerializationInfo throws on an absent key, so keys must match on both sides.
        /// </summary>
        public L_shieldingAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.extra_shielding_time = info.GetInt32("extra_shielding_time");
            this.total_shielding_time = info.GetDecimal("total_shielding_time");
            this.synchronized_monitoring = info.GetDecimal("synchronized_monitoring");
            this.finalsynchronized_monitoring = info.GetInt32("finalsynchronized_monitoring");
            this.signal_filtering = info.GetDecimal("signal_filtering");
            this.finalsignal_filtering = info.GetInt32("finalsignal_filtering");
            this.override_input = info.GetInt32("override_input");
            this.conveyor_belt_signal = info.GetInt32("conveyor_belt_signal");
            this.pulse_time = info.GetInt32("pulse_time");
        }
        /// <summary>
        /// Writes the base state first, then the fields under fixed names. Any field added to one
        /// side of the serialization pair must be added to the other.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("extra_shielding_time", this.extra_shielding_time, typeof(int));
            info.AddValue("total_shielding_time", this.total_shielding_time, typeof(decimal));
            info.AddValue("synchronized_monitoring", this.synchronized_monitoring, typeof(decimal));
            info.AddValue("finalsynchronized_monitoring", this.finalsynchronized_monitoring, typeof(int));
            info.AddValue("signal_filtering", this.signal_filtering, typeof(decimal));
            info.AddValue("finalsignal_filtering", this.finalsignal_filtering, typeof(int));
            info.AddValue("override_input", this.override_input, typeof(int));
            info.AddValue("conveyor_belt_signal", this.conveyor_belt_signal, typeof(int));
            info.AddValue("pulse_time", this.pulse_time, typeof(int));
        }
        #endregion //序列化
    }
}
