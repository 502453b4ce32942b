/*
 * Holds hardware settings for several kinds of safety inputs and outputs, each class deriving from
 * HardwareAttributes and keeping integer or decimal fields behind get/set properties. A class gets
 * its values in up to three ways: the parameterless constructor fills defaults,
 * SetHardwareAttribute decodes a protocol byte array (plus the module type and test-output pin ids
 * where it takes them), and the ISerializable constructor restores what GetObjectData wrote. Where
 * a time difference is carried, it arrives little-endian and is kept twice: as a raw integer in
 * tenths and as a decimal scaled down by ten. KLMsAttributes and Light_curtainAttributes can also
 * encode their integer fields back into bytes.
 */
using System;
using System.Runtime.Serialization;

namespace PrideTro
{
    /// <summary>
    /// 单端接地属性类
    /// </summary>
    [Serializable]
    public class SingleESAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            // Change is not set by the constructors or by SetHardwareAttribute and is not
            // serialized, so it starts at 0 and reads 0 again after a serialization round trip.
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int ON_OFF
        {
            // Filled from config byte 0 by SetHardwareAttribute, so after decoding it lies in 0 to
            // 255.
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int OFF_ON
        {
            // Filled from config byte 1 by SetHardwareAttribute, also 0 to 255 after decoding.
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            // Becomes 0 or 1 in SetHardwareAttribute depending only on the first test-output pin
            // id; the setter accepts any integer.
            get { return test_output; }
            set { test_output = value; }
        }
        //用于是否开启MC20-IO一个周期的test time时，分开测试
        private int current_test_period;
        public int Current_test_period
        {
            // Starts at 1, and deserialization resets it to 1 because GetObjectData does not write
            // it; after construction only the public setter changes it.
            get { return current_test_period; }
            set { current_test_period = value; }
        }

        private int current_test_interval;
        public int Current_test_interval
        {
            // Starts at 0 and, like the period, is not persisted, so deserialization puts it back
            // to 0.
            get { return current_test_interval; }
            set { current_test_interval = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public SingleESAttributes()
        {
            // SetHardwareAttribute later overwrites the level and test-output defaults, but never
            // the period and interval set here.
            on_off = 1;
            off_on = 1;
            test_output = 0;
            current_test_period = 1;
            current_test_interval = 0;
        }
        /// <summary>
        /// Reads config bytes 0, 1 and 4, so config needs at least five entries or indexing throws
        /// IndexOutOfRangeException; bytes 2 and 3 are not read. arrTstOutPinId needs at least one
        /// element, and a null config or pin array throws NullReferenceException when indexed.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];
            // 判断是否有输出
            if (arrTstOutPinId[0] == -1)
            {
                // A first pin id of -1 turns test output off; any other value, including 0, turns
                // it on, and any further ids in the array are not looked at.
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }

            // The module type is matched by the name ToString returns, so renaming an enum member
            // changes which branch runs. MC12 and MC20 give 0, and every other type, not only
            // EX_IO, gives 1.
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else
            {
                this.ModuleType = 1;
            }
            ArrTstOutPinId = arrTstOutPinId;

            // Byte 4 of the single-input layout goes straight into the inherited m_safetyType
            // field.
            this.m_safetyType = config[4];
        }
        #region Serializable
        /// <summary>
        /// Used by the formatter to rebuild the object; the base constructor restores inherited
        /// state first. GetInt32 throws SerializationException when a key is missing, so each of
        /// the three keys read here must be in the stream. Period and interval are not stored and
        /// return to 1 and 0.
        /// </summary>
        public SingleESAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
            current_test_period = 1;
            current_test_interval = 0;
        }

        /// <summary>
        /// Writes the inherited state and then the three keys the serialization constructor reads;
        /// Change, period and interval are left out, so they do not survive a round trip.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// 双端接地属性类
    /// </summary>
    [Serializable]
    public class DoubleESAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            // Like the other Change fields, it is neither set by the constructor nor serialized,
            // so it reads 0 after deserialization.
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }
        /// <summary>
        /// 开出值
        /// </summary>
        private int test_output_value;
        /// <summary>
        /// 开出值
        /// </summary>
        public int Test_output_value
        {
            // Starts at 0; only the setter and deserialization change it.
            get { return test_output_value; }
            set { test_output_value = value; }
        }
        //用于是否开启MC20-IO一个周期的test time时，分开测试
        private int current_test_period;
        public int Current_test_period
        {
            // This class keeps two period and interval pairs; the second pair carries the suffix 1
            // and has the same defaults.
            get { return current_test_period; }
            set { current_test_period = value; }
        }

        private int current_test_interval;
        public int Current_test_interval
        {
            get { return current_test_interval; }
            set { current_test_interval = value; }
        }

        private int current_test_period1;
        public int Current_test_period1
        {
            get { return current_test_period1; }
            set { current_test_period1 = value; }
        }

        private int current_test_interval1;
        public int Current_test_interval1
        {
            get { return current_test_interval1; }
            set { current_test_interval1 = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public DoubleESAttributes()
        {
            // Test output starts at 1 here, while the single-input classes start it at 0.
            test_output = 1;
            test_output_value = 0;
            current_test_period = 1;
            current_test_interval = 0;
            current_test_period1 = 1;
            current_test_interval1 = 0;
        }
        #region Serializable
        /// <summary>
        /// Unlike the single-input classes, both period and interval pairs are read back from the
        /// stream, so all six keys must be present or GetInt32 throws SerializationException.
        /// </summary>
        public DoubleESAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            test_output = info.GetInt32("test_output");
            test_output_value = info.GetInt32("test_output_value");
            current_test_period = info.GetInt32("current_test_period");
            current_test_interval = info.GetInt32("current_test_interval");
            current_test_period1 = info.GetInt32("current_test_period1");
            current_test_interval1 = info.GetInt32("current_test_interval1");
        }

        /// <summary>
        /// Writes the same six keys the serialization constructor reads; a field added to one side
        /// must be added to the other under the same name.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("test_output", test_output, typeof(Int32));
            info.AddValue("test_output_value", test_output_value, typeof(Int32));
            info.AddValue("current_test_period", current_test_period, typeof(Int32));
            info.AddValue("current_test_interval", current_test_interval, typeof(Int32));
            info.AddValue("current_test_period1", current_test_period1, typeof(Int32));
            info.AddValue("current_test_interval1", current_test_interval1, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// 双端接地属性类
    /// </summary>
    [Serializable]
    public class ESdoubleAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 时间差
        /// </summary>
        private decimal difference_time;
        /// <summary>
        /// 时间差
        /// </summary>
        public decimal Difference_time
        {
            // Difference_time and Finaldifference_time are separate fields: setting one through
            // its property leaves the other unchanged. Only the constructor and
            // SetHardwareAttribute keep Finaldifference_time equal to Difference_time times 10.
            get { return difference_time; }
            set { difference_time = value; }
        }
        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        private int finaldifference_time;
        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        public int Finaldifference_time
        {
            // After SetHardwareAttribute this is a 16-bit count in tenths, 0 to 65535.
            get { return finaldifference_time; }
            set { finaldifference_time = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int On_off
        {
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int Off_on
        {
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }
        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public ESdoubleAttributes()
        {
            // The default 300 becomes 3000 in tenths. Convert.ToInt32 rounds a decimal to the
            // nearest integer with ties to even, so a default such as 300.25 would give 3002.
            difference_time = 300M;
            finaldifference_time = Convert.ToInt32(difference_time * 10M);
            on_off = 1;
            off_on = 1;
            test_output = 0;
        }

        /// <summary>
        /// Reads config bytes 0, 1, 6, 7 and 8, so config needs at least nine entries, and the pin
        /// array needs at least two elements because both ids are tested.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];

            // 判断是否有输出
            if (arrTstOutPinId[0] == -1 && arrTstOutPinId[1] == -1)
            {
                // Test output is off only when both pin ids are -1; a valid pin on either channel
                // turns it on.
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }


            // MC12 and MC20 give 0 and EX_IO gives 1; any other module type leaves the inherited
            // ModuleType at whatever value it already had.
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            ArrTstOutPinId = arrTstOutPinId;

            // Bytes 6 and 7 form a little-endian 16-bit count: low byte 0xB8 and high byte 0x0B
            // give 0x0BB8, which is 3000, so the result is always in 0 to 65535. Masking a byte
            // with 0xFF leaves it unchanged.
            this.finaldifference_time = ((config[7] & 0xFF) << 8) | (config[6]);
            // Decimal division keeps the tenths: 3000 gives 300, and 3005 gives 300.5.
            this.difference_time = finaldifference_time / 10M;

            // The two-channel layout keeps the safety type in byte 8, not in byte 4 as the
            // single-input classes do.
            this.m_safetyType = config[8];
        }

        #region Serializable
        /// <summary>
        /// Both time fields are read back on their own, so the tenths relation between them holds
        /// only if it held when the object was written.
        /// </summary>
        public ESdoubleAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
        }

        /// <summary>
        /// Writes the five keys the serialization constructor reads; Change is not written.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("difference_time", difference_time, typeof(Decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(Int32));
            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// 四线制属性类
    /// </summary>
    [Serializable]
    public class FourWireAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }
        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public FourWireAttributes()
        {
            // Test output defaults to 1, and SetHardwareAttribute does not change it.
            test_output = 1;
        }

        /// <summary>
        /// Reads only config byte 9, so config needs at least ten entries. The pin id array is
        /// passed on to ArrTstOutPinId but never indexed here, so its length is not checked.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {

            // MC12 and MC20 give 0 and EX_IO gives 1; other module types leave ModuleType
            // unchanged.
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }
            ArrTstOutPinId = arrTstOutPinId;

            // In the four-wire layout the safety type sits in byte 9; bytes 0 to 8 are not read.
            this.m_safetyType = config[9];
        }

        #region Serializable
        public FourWireAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Only test_output is restored beyond the inherited state.
            test_output = info.GetInt32("test_output");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// Class属性类
    /// </summary>
    [Serializable]
    public class SingleCSNCAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int ON_OFF
        {
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int OFF_ON
        {
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }
        //用于是否开启MC20-IO一个周期的test time时，分开测试
        private int current_test_period;
        public int Current_test_period
        {
            get { return current_test_period; }
            set { current_test_period = value; }
        }

        private int current_test_interval;
        public int Current_test_interval
        {
            get { return current_test_interval; }
            set { current_test_interval = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public SingleCSNCAttributes()
        {
            // Unlike SingleESAttributes, both input levels default to 0 here.
            on_off = 0;
            off_on = 0;
            test_output = 0;
            current_test_period = 1;
            current_test_interval = 0;
        }
        /// <summary>
        /// Uses the same byte layout as SingleESAttributes (bytes 0, 1 and 4, with only the first
        /// pin id tested). The difference is that module types other than MC12, MC20 and EX_IO
        /// leave ModuleType unchanged.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];
            // 判断是否有输出
            if (arrTstOutPinId[0] == -1)
            {
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }
            ArrTstOutPinId = arrTstOutPinId;

            this.m_safetyType = config[4];
        }
        #region Serializable
        public SingleCSNCAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Period and interval are not in the stream and return to 1 and 0.
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
            current_test_period = 1;
            current_test_interval = 0;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Change, period and interval are not written.
            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// Class属性类
    /// </summary>
    [Serializable]
    public class SingleCSNOAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int ON_OFF
        {
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int OFF_ON
        {
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }
        //用于是否开启MC20-IO一个周期的test time时，分开测试
        private int current_test_period;
        public int Current_test_period
        {
            get { return current_test_period; }
            set { current_test_period = value; }
        }

        private int current_test_interval;
        public int Current_test_interval
        {
            get { return current_test_interval; }
            set { current_test_interval = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public SingleCSNOAttributes()
        {
            // Both input levels default to 0, matching SingleCSNCAttributes.
            on_off = 0;
            off_on = 0;
            test_output = 0;
            current_test_period = 1;
            current_test_interval = 0;
        }
        /// <summary>
        /// Same layout and rules as SingleCSNCAttributes: config bytes 0, 1 and 4, at least one pin
        /// id, and ModuleType unchanged for types outside MC12, MC20 and EX_IO.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];
            // 判断是否有输出
            if (arrTstOutPinId[0] == -1)
            {
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }
            ArrTstOutPinId = arrTstOutPinId;

            this.m_safetyType = config[4];
        }
        #region Serializable
        public SingleCSNOAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Period and interval are not restored from the stream and go back to 1 and 0.
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
            current_test_period = 1;
            current_test_interval = 0;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// 双输入Class属性类
    /// </summary>
    [Serializable]
    public class DoubleCSNOAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int On_off
        {
            // Filled from config byte 0 by SetHardwareAttribute.
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int Off_on
        {
            // Filled from config byte 1 by SetHardwareAttribute.
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }

        /// <summary>
        /// 时间差
        /// </summary>
        private decimal difference_time;
        /// <summary>
        /// 时间差
        /// </summary>
        public decimal Difference_time
        {
            // Kept in step with Finaldifference_time only by the constructor and
            // SetHardwareAttribute; the two setters are independent.
            get { return difference_time; }
            set { difference_time = value; }
        }

        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        private int finaldifference_time;
        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        public int Finaldifference_time
        {
            get { return finaldifference_time; }
            set { finaldifference_time = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public DoubleCSNOAttributes()
        {
            // The default 300 becomes 3000 in tenths.
            difference_time = 300M;
            finaldifference_time = Convert.ToInt32(difference_time * 10M);
            on_off = 1;
            off_on = 1;
            test_output = 0;
        }

        /// <summary>
        /// Reads config bytes 0, 1, 6, 7 and 8 and both pin ids, so config needs nine entries and
        /// the pin array two. Test output is off only when both ids are -1.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];

            // 判断是否有输出
            if (arrTstOutPinId[0] == -1 && arrTstOutPinId[1] == -1)
            {
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }


            // Other module types than MC12, MC20 and EX_IO leave ModuleType unchanged.
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            ArrTstOutPinId = arrTstOutPinId;

            // Little-endian 16-bit count from bytes 6 (low) and 7 (high): 0x2C and 0x01 give 300
            // tenths, which becomes 30 after the division below.
            this.finaldifference_time = ((config[7] & 0xFF) << 8) | (config[6]);
            // Decimal division keeps the tenths, so 3005 gives 300.5.
            this.difference_time = finaldifference_time / 10M;

            // The safety type comes from byte 8, as in the other two-channel classes.
            this.m_safetyType = config[8];
        }
        #region Serializable
        public DoubleCSNOAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // GetDecimal and GetInt32 throw SerializationException if a key is missing, so streams
            // must carry all five keys.
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Writes the same five keys that the serialization constructor reads.
            info.AddValue("difference_time", difference_time, typeof(Decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(Int32));
            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// Same fields, defaults, byte layout and serialization keys as DoubleCSNOAttributes, so a
    /// change to one of these two-channel classes usually needs the same change in the others.
    /// </summary>
    [Serializable]
    public class DoubleCSNCAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int On_off
        {
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int Off_on
        {
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }

        /// <summary>
        /// 时间差
        /// </summary>
        private decimal difference_time;
        /// <summary>
        /// 时间差
        /// </summary>
        public decimal Difference_time
        {
            get { return difference_time; }
            set { difference_time = value; }
        }

        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        private int finaldifference_time;
        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        public int Finaldifference_time
        {
            get { return finaldifference_time; }
            set { finaldifference_time = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public DoubleCSNCAttributes()
        {
            difference_time = 300M;
            // The default 300 becomes 3000 in tenths.
            finaldifference_time = Convert.ToInt32(difference_time * 10M);
            on_off = 1;
            off_on = 1;
            test_output = 0;
        }
        /// <summary>
        /// Reads config bytes 0, 1, 6, 7 and 8 and the first two pin ids; test output is off only
        /// when both ids are -1.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];

            // 判断是否有输出
            if (arrTstOutPinId[0] == -1 && arrTstOutPinId[1] == -1)
            {
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }


            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            ArrTstOutPinId = arrTstOutPinId;

            // Bytes 6 and 7 give a 16-bit count in tenths, low byte first.
            this.finaldifference_time = ((config[7] & 0xFF) << 8) | (config[6]);
            // Decimal division keeps the tenths, so 3005 gives 300.5.
            this.difference_time = finaldifference_time / 10M;

            this.m_safetyType = config[8];
        }
        #region Serializable
        public DoubleCSNCAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Both time fields are restored separately from the stream.
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("difference_time", difference_time, typeof(Decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(Int32));
            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// Same fields, defaults, byte layout and serialization keys as DoubleCSNOAttributes and
    /// DoubleCSNCAttributes.
    /// </summary>
    [Serializable]
    public class DoubleCSCNAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入高低电平
        /// </summary>
        private int on_off;
        /// <summary>
        /// 输入高低电平
        /// </summary>
        public int On_off
        {
            get { return on_off; }
            set { on_off = value; }
        }
        /// <summary>
        /// 输入低高电平
        /// </summary>
        private int off_on;
        /// <summary>
        /// 输入低高电平
        /// </summary>
        public int Off_on
        {
            get { return off_on; }
            set { off_on = value; }
        }
        /// <summary>
        /// 开出控制
        /// </summary>
        private int test_output;
        /// <summary>
        /// 开出控制
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }

        /// <summary>
        /// 时间差
        /// </summary>
        private decimal difference_time;
        /// <summary>
        /// 时间差
        /// </summary>
        public decimal Difference_time
        {
            get { return difference_time; }
            set { difference_time = value; }
        }

        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        private int finaldifference_time;
        /// <summary>
        /// 时间差convert后的值
        /// </summary>
        public int Finaldifference_time
        {
            get { return finaldifference_time; }
            set { finaldifference_time = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public DoubleCSCNAttributes()
        {
            difference_time = 300M;
            // The default 300 becomes 3000 in tenths.
            finaldifference_time = Convert.ToInt32(difference_time * 10M);
            on_off = 1;
            off_on = 1;
            test_output = 0;
        }
        /// <summary>
        /// Reads config bytes 0, 1, 6, 7 and 8 and two pin ids, as the other two-channel classes
        /// do.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            on_off = config[0];
            off_on = config[1];

            // 判断是否有输出
            if (arrTstOutPinId[0] == -1 && arrTstOutPinId[1] == -1)
            {
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }


            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            ArrTstOutPinId = arrTstOutPinId;

            // Bytes 6 and 7 give a 16-bit count in tenths, low byte first, 0 to 65535.
            this.finaldifference_time = ((config[7] & 0xFF) << 8) | (config[6]);
            // Decimal division keeps the tenths, so 3005 gives 300.5.
            this.difference_time = finaldifference_time / 10M;

            this.m_safetyType = config[8];
        }
        #region Serializable
        public DoubleCSCNAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Both time fields are restored separately, so they keep whatever relation they had
            // when written.
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("difference_time", difference_time, typeof(Decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(Int32));
            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));
            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// Holds pulse settings: a pulse time and an effective duration, each a 16-bit little-endian
    /// value at the front of config, followed by the two input levels.
    /// </summary>
    [Serializable]
    public class SingleRNOAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// After SetHardwareAttribute this holds 0 to 65535.
        /// </summary>
        private int pulse_time;
        /// <summary>
        /// 脉冲时间
        /// </summary>
        public int Pulse_time
        {
            get { return pulse_time; }
            set { pulse_time = value; }
        }

        /// <summary>
        /// After SetHardwareAttribute this also holds 0 to 65535.
        /// </summary>
        private int effective_duration;
        /// <summary>
        /// 脉冲有效时间
        /// </summary>
        public int Effective_duration
        {
            get { return effective_duration; }
            set { effective_duration = value; }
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

        /// <summary>
        /// 打开 ，关闭开出测试
        /// </summary>
        private int test_output;
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }

        private int current_test_period;
        public int Current_test_period
        {
            get { return current_test_period; }
            set { current_test_period = value; }
        }

        private int current_test_interval;
        /// <summary>
        /// 当前测试间隔
        /// </summary>
        public int Current_test_interval
        {
            get { return current_test_interval; }
            set { current_test_interval = value; }
        }

        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public SingleRNOAttributes()
        {
            // SetHardwareAttribute replaces pulse time, duration, levels and test output, but not
            // period and interval.
            pulse_time = 350;       //500 -150         
            effective_duration = 500;

            on_off = 1;
            off_on = 1;
            test_output = 0;

            current_test_period = 1;
            current_test_interval = 0;
        }
        /// <summary>
        /// Layout: bytes 0 and 1 give the pulse time, 2 and 3 the effective duration, 4 on_off and
        /// 5 off_on, so config needs at least six entries. No safety type byte is read, so
        /// m_safetyType keeps its value.
        /// </summary>
        public void SetHardwareAttribute(Byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {

            // Low byte first: 0x5E in byte 0 and 0x01 in byte 1 give 0x015E, which is 350.
            this.pulse_time = ((config[1] & 0xFF) << 8) | (config[0]);
            this.effective_duration = ((config[3] & 0xFF) << 8) | (config[2]);

            on_off = config[4];
            off_on = config[5];
            // 判断是否有输出
            if (arrTstOutPinId[0] == -1)
            {
                // Only the first pin id is tested; -1 turns test output off and any other value
                // turns it on.
                test_output = 0;
            }
            else
            {
                test_output = 1;
            }


            // Other module types than MC12, MC20 and EX_IO leave ModuleType unchanged.
            if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            ArrTstOutPinId = arrTstOutPinId;
        }
        #region Serializable
        public SingleRNOAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Restores the two times, both levels and test output; period and interval are not
            // stored and go back to 1 and 0.
            pulse_time = info.GetInt32("pulse_time");
            effective_duration = info.GetInt32("effective_duration");
            on_off = info.GetInt32("on_off");
            off_on = info.GetInt32("off_on");
            test_output = info.GetInt32("test_output");
            current_test_period = 1;
            current_test_interval = 0;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Writes five keys matching the serialization constructor; Change, period and interval
            // are left out.
            info.AddValue("pulse_time", pulse_time, typeof(Int32));
            info.AddValue("effective_duration", effective_duration, typeof(Int32));

            info.AddValue("on_off", on_off, typeof(Int32));
            info.AddValue("off_on", off_on, typeof(Int32));

            info.AddValue("test_output", test_output, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// Holds one configuration byte for a group of four I/Os, which it can encode into and decode
    /// from a one-byte protocol array.
    /// </summary>
    [Serializable]
    public class KLMsAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 变化属性
        /// </summary>
        private int four_IOs_configure;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Four_IOs_configure
        {
            get { return four_IOs_configure; }
            set { four_IOs_configure = value; }
        }
        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public KLMsAttributes()
        {
            // Starts at 0, the value the comment in SetHardwareAttribute lists first.
            four_IOs_configure = 0;
        }
        /// <summary>
        /// 转换成控制协议的属性字节数组
        /// </summary>
        /// <returns>控制协议的属性字节数组</returns>
        public Byte[] GetHardwareAttribute()
        {
            // The byte cast keeps only the low 8 bits, so values above 255 wrap (256 becomes 0).
            // SetHardwareAttribute reads that same byte back, so Get followed by Set restores any
            // value from 0 to 255.
            Byte[] config = new byte[] { (byte)this.Four_IOs_configure };
            return config;
        }
        /// <summary>
        /// 根据控制协议的属性字节数组设置属性值
        /// </summary>
        /// <param name="config">控制协议的属性字节数组</param>
        public void SetHardwareAttribute(Byte[] config)
        {
            //4combined galvanic separation               0
            //4isolated galvanic separation               1
            this.four_IOs_configure = config[0];
        }
        #region Serializable
        public KLMsAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Only the configuration value is restored beyond the inherited state; Change reads 0
            // afterwards.
            four_IOs_configure = info.GetInt32("four_IOs_configure");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("four_IOs_configure", four_IOs_configure, typeof(Int32));
        }
        #endregion
    }

    /// <summary>
    /// 光幕属性类
    /// </summary>
    [Serializable]
    public class Light_curtainAttributes
        : HardwareAttributes
    {
        // 变化
        private int change;
        /// <summary>
        /// 变化属性
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// 时间差
        /// </summary>
        private decimal difference_time;
        /// <summary>
        /// 时间差
        /// </summary>
        public decimal Difference_time
        {
            // Kept in step with Finaldifference_time only by the constructor and
            // SetHardwareAttribute.
            get { return difference_time; }
            set { difference_time = value; }
        }
        /// <summary>
        /// 断光时间mST
        /// </summary>
        private decimal off_time;
        /// <summary>
        /// 断光时间mST
        /// </summary>
        public decimal Off_time
        {
            // Off_time and Finaloff_time are set by the constructor and deserialization;
            // SetHardwareAttribute touches neither, so after decoding they keep their earlier
            // values.
            get { return off_time; }
            set { off_time = value; }
        }

        /// <summary>
        /// 时间差
        /// </summary>
        private int finaldifference_time;
        /// <summary>
        /// 时间差
        /// </summary>
        public int Finaldifference_time
        {
            get { return finaldifference_time; }
            set { finaldifference_time = value; }
        }

        /// <summary>
        /// 断光时间mST
        /// </summary>
        private int finaloff_time;
        /// <summary>
        /// 断光时间mST
        /// </summary>
        public int Finaloff_time
        {
            get { return finaloff_time; }
            set { finaloff_time = value; }
        }
        /// <summary>
        /// 设置属性默认值
        /// </summary>
        public Light_curtainAttributes()
        {
            difference_time = 300M;
            off_time = 100M;

            // The defaults 300 and 100 become 3000 and 1000 in tenths. Convert.ToInt32 rounds to
            // the nearest integer with ties to even.
            finaldifference_time = Convert.ToInt32(difference_time * 10M);
            finaloff_time = Convert.ToInt32(off_time * 10M);
        }
        /// <summary>
        /// 转换成控制协议的属性字节数组
        /// </summary>
        /// <returns>控制协议的属性字节数组</returns>
        public Byte[] GetHardwareAttribute()
        {
            // Packs four bytes from the integer fields only, low byte first: 3000 and 1000 give
            // 0xB8, 0x0B, 0xE8, 0x03. Values above 65535 lose their upper bits, and changing
            // Difference_time or Off_time without the integer fields does not alter the output.
            Byte[] config = new byte[] {
                (byte)this.Finaldifference_time, (byte)(this.Finaldifference_time>>8),
                 (byte)this.Finaloff_time, (byte)(this.Finaloff_time>>8) };
            return config;
        }
        /// <summary>
        /// 根据控制协议的属性字节数组设置属性值
        /// </summary>
        /// <param name="config">控制协议的属性字节数组</param>
        public void SetHardwareAttribute(Byte[] config)
        {
            // Reads config bytes 0 and 1 as the difference in tenths and byte 2 as the safety
            // type, so config needs at least three entries; Finaloff_time and Off_time are not
            // updated.
            this.finaldifference_time = ((config[1] & 0xFF) << 8) | (config[0]);
            // Decimal division keeps the tenths, so 3005 gives 300.5.
            difference_time = finaldifference_time / 10M;
            this.m_safetyType = config[2];
        }
        #region Serializable
        public Light_curtainAttributes(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context)
        {
            // Restores all four time fields separately, so each decimal and its tenths value come
            // back exactly as written.
            difference_time = info.GetDecimal("difference_time");
            off_time = info.GetDecimal("off_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            finaloff_time = info.GetInt32("finaloff_time");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Writes the four keys that the serialization constructor reads; Change is not
            // written.
            info.AddValue("difference_time", difference_time, typeof(Decimal));
            info.AddValue("off_time", off_time, typeof(Decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(Int32));
            info.AddValue("finaloff_time", finaloff_time, typeof(Int32));
        }
        #endregion
    }
}
