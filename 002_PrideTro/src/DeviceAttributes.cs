/*
 * Defines serializable settings holders for several kinds of safety input device. Each derives
 * from HardwareAttributes and writes into the inherited m_safetyType. Every class follows one
 * cycle. The parameterless constructor sets defaults, and SetHardwareAttribute unpacks a device
 * byte block into the fields. GetHardwareAttribute, where present, packs them back, while the
 * deserializing constructor and GetObjectData exchange them with a SerializationInfo by name. Byte
 * offsets, serialized names and the check of BGCommonDef.s_projectConfigVersion must stay in step
 * across these paired methods, or saved data will load into different values.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

using DORROVAN;

namespace PrideTro
{
    #region 安全光幕 単一解像度エミッタ
    /// <summary>
    /// Settings for the single-resolution light curtain: a safety-type flag, static and dynamic
    /// detection flags and a 16-bit dynamic detection pulse time, all exchanged with the device as
    /// a 4-byte block.
    /// </summary>
    [Serializable]
    public class SingleMCAttributes : HardwareAttributes
    {
        /// <summary>
        /// Exposed through Change, but neither packed into the byte block nor written by
        /// GetObjectData.
        /// </summary>
        private int change = 0;
        /// <summary>
        /// Set to 1 when the block's first byte is 1 and to 0 otherwise; GetHardwareAttribute emits
        /// a non-zero block only while this is 1.
        /// </summary>
        private int security_type = 0;
        private int dynamic_detection = 0;
        private int static_detection = 0;
        /// <summary>
        /// Only the low 16 bits survive GetHardwareAttribute, so a value above 65535 loses its
        /// upper bits on the way to the device.
        /// </summary>
        private int dynamic_detection_pulse_time = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Security_type
        {
            set { security_type = value; }
            get { return security_type; }
        }
        public int Dynamic_detection
        {
            set { dynamic_detection = value; }
            get { return dynamic_detection; }
        }

        public int Static_detection
        {
            set { static_detection = value; }
            get { return static_detection; }
        }
        public int Dynamic_detection_pulse_time
        {
            set { dynamic_detection_pulse_time = value; }
            get { return dynamic_detection_pulse_time; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults for a newly created object: safety type and both detection flags on, pulse time
        /// zero. The deserializing constructor does not chain to this one, so loaded objects start
        /// from the all-zero field initializers instead.
        /// </summary>
        public SingleMCAttributes()
            : base()
        {
            security_type = 1;
            static_detection = 1;
            dynamic_detection = 1;
            dynamic_detection_pulse_time = 0;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// Packs the settings into the 4-byte block. When Security_type is anything but 1 the block
        /// stays all zero and the pulse time is not sent. With Security_type 1 and a pulse time of
        /// 300 (0x012C) the result is {1, 1, 0x2C, 0x01}: low byte first, then high byte.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4];

            if (this.Security_type == 1)
            {
                // Bytes 0 and 1 are fixed at 1 here; Static_detection and Dynamic_detection are
                // not consulted.
                config[0] = (byte)1;    // ON-OFF(10ms)
                config[1] = (byte)1;    // 1プロセスタイム
                config[2] = (byte)this.Dynamic_detection_pulse_time;
                config[3] = (byte)(this.Dynamic_detection_pulse_time >> 8);
            }
            return config;
        }

        /// <summary>
        /// Unpacks a block of at least 4 bytes; a shorter array throws IndexOutOfRangeException at
        /// the first missing index. Byte 0 drives both the safety type and the static detection
        /// value, so a block from GetHardwareAttribute with Security_type 1 comes back as 1/1/1
        /// with the same pulse time, and an all-zero block resets every field to zero.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            // Only exactly 1 selects safety type 1; any other value, such as 2 or 255, gives 0.
            // The inherited m_safetyType is kept equal to security_type.
            if (config[0] == 1)
            {
                this.security_type = 1;
                this.m_safetyType = 1;
            }
            else
            {
                this.security_type = 0;
                this.m_safetyType = 0;
            }

            this.static_detection = (int)config[0];
            this.dynamic_detection = (int)config[1];

            // Reassembles the little-endian pulse time: bytes 0x2C and 0x01 give (0x01 << 8) |
            // 0x2C = 300. The result always lies in 0 to 65535.
            this.dynamic_detection_pulse_time = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
        }

        // deserialize constructor
        public SingleMCAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Runs after the base class has restored its own data. security_type is read only for
            // project configurations below version 10; from version 10 on it stays 0 from the
            // field initializer, and m_safetyType is not touched here.
            if (BGCommonDef.s_projectConfigVersion < 10)
            {
                this.security_type = info.GetInt32("security_type");
                this.m_safetyType = this.security_type;
            }

            // GetInt32 throws SerializationException when a name is absent, so GetObjectData has
            // to write all three of these names.
            this.static_detection = info.GetInt32("static_detection");
            this.dynamic_detection = info.GetInt32("dynamic_detection");
            this.dynamic_detection_pulse_time = info.GetInt32("dynamic_detection_pulse_time");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written through the base class first; the three names below must match
            // those read by the deserializing constructor character for character.
            base.GetObjectData(info, context);
            info.AddValue("static_detection", static_detection, typeof(int));
            info.AddValue("dynamic_detection", dynamic_detection, typeof(int));
            info.AddValue("dynamic_detection_pulse_time", dynamic_detection_pulse_time, typeof(int));
        }
        #endregion

    }

    #endregion
    #region 安全光幕 2重解像度エミッタ
    /// <summary>
    /// Settings for the double-resolution light curtain; fields, defaults, 4-byte layout and
    /// version gate work as in SingleMCAttributes.
    /// </summary>
    [Serializable]
    public class DoubleMCAttributes : HardwareAttributes
    {
        private int change = 0;
        private int security_type = 0;
        private int dynamic_detection = 0;
        private int static_detection = 0;
        private int dynamic_detection_pulse_time = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Security_type
        {
            set { security_type = value; }
            get { return security_type; }
        }
        public int Dynamic_detection
        {
            set { dynamic_detection = value; }
            get { return dynamic_detection; }
        }

        public int Static_detection
        {
            set { static_detection = value; }
            get { return static_detection; }
        }
        public int Dynamic_detection_pulse_time
        {
            set { dynamic_detection_pulse_time = value; }
            get { return dynamic_detection_pulse_time; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Same defaults as the single-resolution class: safety type and detection flags 1, pulse
        /// time 0.
        /// </summary>
        public DoubleMCAttributes()
            : base()
        {
            security_type = 1;
            static_detection = 1;
            dynamic_detection = 1;
            dynamic_detection_pulse_time = 0;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// All-zero block unless Security_type is 1; then the fixed values 1 and 1 are followed by
        /// the pulse time's low and high byte.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4];

            if (this.Security_type == 1)
            {
                config[0] = (byte)1;    // ON-OFF(10ms)
                config[1] = (byte)1;    // 1プロセスタイム
                config[2] = (byte)this.Dynamic_detection_pulse_time;
                config[3] = (byte)(this.Dynamic_detection_pulse_time >> 8);
            }
            return config;
        }

        /// <summary>
        /// Needs at least 4 bytes. A first byte of exactly 1 selects safety type 1 and is also
        /// stored as static detection; byte 1 becomes dynamic detection and bytes 2 and 3 the pulse
        /// time.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            if (config[0] == 1)
            {
                this.security_type = 1;
                this.m_safetyType = 1;
            }
            else
            {
                this.security_type = 0;
                this.m_safetyType = 0;
            }

            this.static_detection = (int)config[0];
            this.dynamic_detection = (int)config[1];

            // Example: bytes {1, 1, 0xE8, 0x03} give a pulse time of 0x03E8 = 1000.
            this.dynamic_detection_pulse_time = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);

        }

        // deserialize constructor
        public DoubleMCAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Version gate as in SingleMCAttributes: security_type comes from the stream only
            // below project configuration version 10.
            if (BGCommonDef.s_projectConfigVersion < 10)
            {
                this.security_type = info.GetInt32("security_type");
                this.m_safetyType = this.security_type;
            }

            this.static_detection = info.GetInt32("static_detection");
            this.dynamic_detection = info.GetInt32("dynamic_detection");
            this.dynamic_detection_pulse_time = info.GetInt32("dynamic_detection_pulse_time");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // security_type is written here too, so data saved by this class carries that name
            // whichever branch the constructor takes on load.
            info.AddValue("security_type", security_type, typeof(int));
            info.AddValue("static_detection", static_detection, typeof(int));
            info.AddValue("dynamic_detection", dynamic_detection, typeof(int));
            info.AddValue("dynamic_detection_pulse_time", dynamic_detection_pulse_time, typeof(int));
        }
        #endregion
    }

    #endregion
    #region 安全光電スイッチ 単一軸
    /// <summary>
    /// Settings for the single-axis safety photoelectric switch; same 4-byte block, defaults and
    /// serialized names as the light curtain classes.
    /// </summary>
    [Serializable]
    public class SingleBCAttributes : HardwareAttributes
    {
        private int change = 0;
        private int security_type = 0;
        private int dynamic_detection = 0;
        private int static_detection = 0;
        private int dynamic_detection_pulse_time = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Security_type
        {
            set { security_type = value; }
            get { return security_type; }
        }
        public int Dynamic_detection
        {
            set { dynamic_detection = value; }
            get { return dynamic_detection; }
        }

        public int Static_detection
        {
            set { static_detection = value; }
            get { return static_detection; }
        }
        public int Dynamic_detection_pulse_time
        {
            set { dynamic_detection_pulse_time = value; }
            get { return dynamic_detection_pulse_time; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults: safety type and both detection flags 1, pulse time 0.
        /// </summary>
        public SingleBCAttributes()
            : base()
        {
            security_type = 1;
            static_detection = 1;
            dynamic_detection = 1;
            dynamic_detection_pulse_time = 0;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// Zero block unless Security_type is 1; a pulse time of 50 with safety type 1 gives {1, 1,
        /// 50, 0}.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4];

            if (this.Security_type == 1)
            {
                config[0] = (byte)1;    // ON-OFF(10ms)
                config[1] = (byte)1;    // 1プロセスタイム
                config[2] = (byte)this.Dynamic_detection_pulse_time;
                config[3] = (byte)(this.Dynamic_detection_pulse_time >> 8);
            }
            return config;
        }

        /// <summary>
        /// Byte 0 both chooses the safety type and is stored as static detection, so a first byte
        /// of 2 gives security_type 0 but static_detection 2.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            if (config[0] == 1)
            {
                this.security_type = 1;
                this.m_safetyType = 1;
            }
            else
            {
                this.security_type = 0;
                this.m_safetyType = 0;
            }

            this.static_detection = (int)config[0];
            this.dynamic_detection = (int)config[1];

            // The high byte is shifted left by 8 and joined with the low byte; only 16 bits are
            // ever restored.
            this.dynamic_detection_pulse_time = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
        }

        // deserialize constructor
        public SingleBCAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // security_type and m_safetyType are restored from the stream only below project
            // configuration version 10.
            if (BGCommonDef.s_projectConfigVersion < 10)
            {
                this.security_type = info.GetInt32("security_type");
                this.m_safetyType = this.security_type;
            }

            this.static_detection = info.GetInt32("static_detection");
            this.dynamic_detection = info.GetInt32("dynamic_detection");
            this.dynamic_detection_pulse_time = info.GetInt32("dynamic_detection_pulse_time");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Names must match those read in the deserializing constructor; security_type is not
            // among them.
            base.GetObjectData(info, context);
            info.AddValue("static_detection", static_detection, typeof(int));
            info.AddValue("dynamic_detection", dynamic_detection, typeof(int));
            info.AddValue("dynamic_detection_pulse_time", dynamic_detection_pulse_time, typeof(int));
        }
        #endregion

    }

    #endregion
    #region 安全光電スイッチ 2重軸
    /// <summary>
    /// Settings for the double-axis safety photoelectric switch, identical in layout and behavior
    /// to SingleBCAttributes.
    /// </summary>
    [Serializable]
    public class DoubleBCAttributes : HardwareAttributes
    {
        private int change = 0;
        private int security_type = 0;
        private int dynamic_detection = 0;
        private int static_detection = 0;
        private int dynamic_detection_pulse_time = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Security_type
        {
            set { security_type = value; }
            get { return security_type; }
        }
        public int Dynamic_detection
        {
            set { dynamic_detection = value; }
            get { return dynamic_detection; }
        }

        public int Static_detection
        {
            set { static_detection = value; }
            get { return static_detection; }
        }
        public int Dynamic_detection_pulse_time
        {
            set { dynamic_detection_pulse_time = value; }
            get { return dynamic_detection_pulse_time; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults: safety type and detection flags 1, pulse time 0.
        /// </summary>
        public DoubleBCAttributes()
            : base()
        {
            security_type = 1;
            static_detection = 1;
            dynamic_detection = 1;
            dynamic_detection_pulse_time = 0;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// Four bytes: zero unless Security_type is 1, then 1, 1, pulse low byte, pulse high byte.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4];

            if (this.Security_type == 1)
            {
                config[0] = (byte)1;    // ON-OFF(10ms)
                config[1] = (byte)1;    // 1プロセスタイム
                config[2] = (byte)this.Dynamic_detection_pulse_time;
                config[3] = (byte)(this.Dynamic_detection_pulse_time >> 8);
            }
            return config;
        }

        /// <summary>
        /// Needs at least 4 bytes; byte 0 selects the safety type (1, else 0) and is also kept as
        /// static detection.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            if (config[0] == 1)
            {
                this.security_type = 1;
                this.m_safetyType = 1;
            }
            else
            {
                this.security_type = 0;
                this.m_safetyType = 0;
            }

            this.static_detection = (int)config[0];
            this.dynamic_detection = (int)config[1];

            // Pulse time from high byte (index 3) and low byte (index 2), range 0 to 65535.
            this.dynamic_detection_pulse_time = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
        }

        // deserialize constructor
        public DoubleBCAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Older configurations, below version 10, also carry security_type, which is copied
            // into m_safetyType.
            if (BGCommonDef.s_projectConfigVersion < 10)
            {
                this.security_type = info.GetInt32("security_type");
                this.m_safetyType = this.security_type;
            }

            this.static_detection = info.GetInt32("static_detection");
            this.dynamic_detection = info.GetInt32("dynamic_detection");
            this.dynamic_detection_pulse_time = info.GetInt32("dynamic_detection_pulse_time");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the detection values and pulse time under the same names the constructor
            // reads.
            base.GetObjectData(info, context);
            info.AddValue("static_detection", static_detection, typeof(int));
            info.AddValue("dynamic_detection", dynamic_detection, typeof(int));
            info.AddValue("dynamic_detection_pulse_time", dynamic_detection_pulse_time, typeof(int));
        }
        #endregion

    }
    #endregion

    #region 安全光電スイッチ 単一軸透明体異常検出
    /// <summary>
    /// Settings for the single-axis switch variant in the transparent-object detection group; same
    /// 4-byte block and serialized names as the other switch classes.
    /// </summary>
    [Serializable]
    public class SinglePNPAttributes : HardwareAttributes
    {
        private int change = 0;
        private int security_type = 0;
        private int dynamic_detection = 0;
        private int static_detection = 0;
        private int dynamic_detection_pulse_time = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Security_type
        {
            set { security_type = value; }
            get { return security_type; }
        }
        public int Dynamic_detection
        {
            set { dynamic_detection = value; }
            get { return dynamic_detection; }
        }

        public int Static_detection
        {
            set { static_detection = value; }
            get { return static_detection; }
        }
        public int Dynamic_detection_pulse_time
        {
            set { dynamic_detection_pulse_time = value; }
            get { return dynamic_detection_pulse_time; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults: safety type and detection flags 1, pulse time 0.
        /// </summary>
        public SinglePNPAttributes()
            : base()
        {
            security_type = 1;
            static_detection = 1;
            dynamic_detection = 1;
            dynamic_detection_pulse_time = 0;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// Zero block unless Security_type is 1; a pulse time of 258 (0x0102) gives {1, 1, 2, 1}.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4];
            if (this.Security_type == 1)
            {
                config[0] = (byte)1;    // ON-OFF(10ms)
                config[1] = (byte)1;    // 1プロセスタイム
                config[2] = (byte)this.Dynamic_detection_pulse_time;
                config[3] = (byte)(this.Dynamic_detection_pulse_time >> 8) ;
            }
            return config;
        }

        /// <summary>
        /// Needs at least 4 bytes; only a first byte of exactly 1 gives safety type 1, and that
        /// byte is also stored as static detection.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            if( config[0] == 1 ) {
                this.security_type = 1;
                this.m_safetyType = 1;
            }
            else {
                this.security_type = 0;
                this.m_safetyType = 0;
            }

            this.static_detection = (int)config[0];
            this.dynamic_detection = (int)config[1];

            // Bytes {…, 2, 1} rebuild to (1 << 8) | 2 = 258, matching the example in
            // GetHardwareAttribute.
            this.dynamic_detection_pulse_time =  ((  config[3] & 0xFF) << 8) |( config[2] & 0xFF);
        }

        // deserialize constructor
        public SinglePNPAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // security_type is read from the stream only below project configuration version 10.
            if (BGCommonDef.s_projectConfigVersion < 10)
            {
                this.security_type = info.GetInt32("security_type");
                this.m_safetyType = this.security_type;
            }

            this.static_detection = info.GetInt32("static_detection");
            this.dynamic_detection = info.GetInt32("dynamic_detection");
            this.dynamic_detection_pulse_time = info.GetInt32("dynamic_detection_pulse_time");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The three names here are exactly those read back by the deserializing constructor.
            base.GetObjectData(info, context);
            info.AddValue("static_detection", static_detection, typeof(int));
            info.AddValue("dynamic_detection", dynamic_detection, typeof(int));
            info.AddValue("dynamic_detection_pulse_time", dynamic_detection_pulse_time, typeof(int));
        }
        #endregion

    }

    #endregion
    #region 安全光電スイッチ 2重軸透明体異常検出
    /// <summary>
    /// Settings for the double-axis switch variant in the transparent-object detection group, with
    /// the same behavior as SinglePNPAttributes.
    /// </summary>
    [Serializable]
    public class DoublePNPAttributes : HardwareAttributes
    {
        private int change = 0;
        private int security_type = 0;
        private int dynamic_detection = 0;
        private int static_detection = 0;
        private int dynamic_detection_pulse_time = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int Security_type
        {
            set { security_type = value; }
            get { return security_type; }
        }
        public int Dynamic_detection
        {
            set { dynamic_detection = value; }
            get { return dynamic_detection; }
        }

        public int Static_detection
        {
            set { static_detection = value; }
            get { return static_detection; }
        }
        public int Dynamic_detection_pulse_time
        {
            set { dynamic_detection_pulse_time = value; }
            get { return dynamic_detection_pulse_time; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults: safety type and detection flags 1, pulse time 0.
        /// </summary>
        public DoublePNPAttributes()
            : base()
        {
            security_type = 1;
            static_detection = 1;
            dynamic_detection = 1;
            dynamic_detection_pulse_time = 0;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// Zero block unless Security_type is 1, then 1, 1 and the pulse time in little-endian
        /// order.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4];

            if (this.Security_type == 1)
            {
                config[0] = (byte)1;    // ON-OFF(10ms)
                config[1] = (byte)1;    // 1プロセスタイム
                config[2] = (byte)this.Dynamic_detection_pulse_time;
                config[3] = (byte)(this.Dynamic_detection_pulse_time >> 8) ;
            }
            return config;
        }

        /// <summary>
        /// Needs at least 4 bytes; byte 0 sets safety type (1 or else 0) and static detection, and
        /// byte 1 sets dynamic detection.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            if( config[0] == 1 ) {
                this.security_type = 1;
                this.m_safetyType = 1;
            }
            else {
                this.security_type = 0;
                this.m_safetyType = 0;
            }

            this.static_detection = (int)config[0];
            this.dynamic_detection = (int)config[1];

            // Joins the high byte at index 3 and the low byte at index 2 into a 16-bit value.
            this.dynamic_detection_pulse_time = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
        }

        // deserialize constructor
        public DoublePNPAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Below project configuration version 10 the stream also supplies security_type,
            // mirrored into m_safetyType.
            if (BGCommonDef.s_projectConfigVersion < 10)
            {
                this.security_type = info.GetInt32("security_type");
                this.m_safetyType = this.security_type;
            }

            this.static_detection = info.GetInt32("static_detection");
            this.dynamic_detection = info.GetInt32("dynamic_detection");
            this.dynamic_detection_pulse_time = info.GetInt32("dynamic_detection_pulse_time");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Names must match those read by the deserializing constructor.
            base.GetObjectData(info, context);
            info.AddValue("static_detection", static_detection, typeof(int));
            info.AddValue("dynamic_detection", dynamic_detection, typeof(int));
            info.AddValue("dynamic_detection_pulse_time", dynamic_detection_pulse_time, typeof(int));
        }
        #endregion
    }

    #endregion
    #region アナログ検出 I
    /// <summary>
    /// Settings for a two-channel analog input. Each side, left and right, has an ON-to-OFF value,
    /// an OFF-to-ON value, a test-output flag and two current-test values. There is no
    /// GetHardwareAttribute here; the object is filled from a device block together with the module
    /// type and the test-output pin IDs.
    /// </summary>
    [Serializable]
    public class IIIAAttributes : HardwareAttributes
    {
        private int change = 0;
        private int ON_OFF_left = 0;
        private int OFF_ON_left = 0;
        private int test_output_left = 0;
        /// <summary>
        /// The current-test period and interval are neither read from the block nor serialized;
        /// loading always resets them to 1 and 0.
        /// </summary>
        private int current_test_period_left = 0;
        private int current_test_interval_left = 0;

        private int ON_OFF_right = 0;
        private int OFF_ON_right = 0;
        private int test_output_right = 0;
        private int current_test_period_right = 0;
        private int current_test_interval_right = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int ON_OFF_Left
        {
            set { ON_OFF_left = value; }
            get { return ON_OFF_left; }
        }
        public int OFF_ON_Left
        {
            set { OFF_ON_left = value; }
            get { return OFF_ON_left; }
        }
        public int Test_output_left
        {
            set { test_output_left = value; }
            get { return test_output_left; }
        }
        public int Current_test_period_left
        {
            set { current_test_period_left = value; }
            get { return current_test_period_left; }
        }
        public int Current_test_interval_left
        {
            set { current_test_interval_left = value; }
            get { return current_test_interval_left; }
        }

        public int ON_OFF_Right
        {
            set { ON_OFF_right = value; }
            get { return ON_OFF_right; }
        }
        public int OFF_ON_Right
        {
            set { OFF_ON_right = value; }
            get { return OFF_ON_right; }
        }
        public int Test_output_right
        {
            set { test_output_right = value; }
            get { return test_output_right; }
        }
        public int Current_test_period_right
        {
            set { current_test_period_right = value; }
            get { return current_test_period_right; }
        }
        public int Current_test_interval_right
        {
            set { current_test_interval_right = value; }
            get { return current_test_interval_right; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults per side: both transition values 1, no test output, current-test period 1,
        /// interval 0.
        /// </summary>
        public IIIAAttributes()
            : base()
        {
            ON_OFF_left = 1;
            OFF_ON_left = 1;
            test_output_left = 0;
            current_test_period_left = 1;
            current_test_interval_left = 0;

            ON_OFF_right = 1;
            OFF_ON_right = 1;
            test_output_right = 0;
            current_test_period_right = 1;
            current_test_interval_right = 0;
        }
        #endregion

        #region ハードウェア属性

        /// <summary>
        /// Reads a block of at least 9 bytes and a pin ID array of at least 2 entries. Left values
        /// sit at bytes 0 and 1, right values at bytes 4 and 5 (written as 3 + 1 and 3 + 2), and
        /// the safety type at byte 8. Bytes 2, 3, 6 and 7 are not read.
        /// </summary>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            this.ON_OFF_left = config[0];
            this.OFF_ON_left = config[1];
            // A pin ID of -1 means no test output is assigned; any other value, including 0, turns
            // the flag on. Entry 0 belongs to the left side, entry 1 to the right.
            if( arrTstOutPinId[0] == -1 ) {
                this.test_output_left = 0;
            }
            else {
                this.test_output_left = 1;
            }
            // The same array is handed to the inherited ArrTstOutPinId.
            this.ArrTstOutPinId = arrTstOutPinId;

            this.ON_OFF_Right = config[3 + 1];
            this.OFF_ON_Right = config[3 + 2];
            if( arrTstOutPinId[1] == -1 ) {
                this.test_output_right = 0;
            }
            else {
                this.test_output_right = 1;
            }

            // The module type is matched by enum name. TYPE_MC12 and TYPE_MC20 map to the MC
            // criteria and TYPE_EX_IO to EXIO. Any other module type leaves ModuleType as it was.
            if(moduleType.ToString() == "TYPE_MC12" ||
               moduleType.ToString() == "TYPE_MC20"){
                   this.ModuleType = (int)AnalogSafetyCriteria.MC;
            }
            else if(moduleType.ToString() == "TYPE_EX_IO") {
                this.ModuleType = (int)AnalogSafetyCriteria.EXIO;
            }
            // Byte 8 holds the safety type for this two-channel layout.
            this.m_safetyType = (int)config[8];
        }

        // deserialize constructor
        public IIIAAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Current-test values are forced to 1 and 0 on load, since GetObjectData does not
            // store them.
            this.ON_OFF_left = info.GetInt32("ON_OFF_left");
            this.OFF_ON_left = info.GetInt32("OFF_ON_left");
            this.test_output_left = info.GetInt32("test_output_left");
            this.current_test_period_left = 1;
            this.current_test_interval_left = 0;

            this.ON_OFF_right = info.GetInt32("ON_OFF_right");
            this.OFF_ON_right = info.GetInt32("OFF_ON_right");
            this.test_output_right = info.GetInt32("test_output_right");
            this.current_test_period_right = 1;
            this.current_test_interval_right = 0;
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the six transition and test-output values; each name must match the
            // deserializing constructor.
            base.GetObjectData(info, context);
            info.AddValue("ON_OFF_left", ON_OFF_left, typeof(int));
            info.AddValue("OFF_ON_left", OFF_ON_left, typeof(int));
            info.AddValue("test_output_left", test_output_left, typeof(int));

            info.AddValue("ON_OFF_right", ON_OFF_right, typeof(int));
            info.AddValue("OFF_ON_right", OFF_ON_right, typeof(int));
            info.AddValue("test_output_right", test_output_right, typeof(int));
        }
        #endregion
    }

    #endregion
    #region アナログ検出 III
    /// <summary>
    /// Settings for a four-channel analog input arranged as two pairs, left1/left2 and
    /// right1/right2. Each channel has the same values as in IIIAAttributes. Each side also has a
    /// decimal difference time and an integer derived from it.
    /// </summary>
    [Serializable]
    public class IIICAttributes : HardwareAttributes
    {
        private int change = 0;
        private int ON_OFF_left1 = 0;
        private int OFF_ON_left1 = 0;
        private int test_output_left1 = 0;
        private int current_test_period_left1 = 0;
        private int current_test_interval_left1 = 0;
        private int ON_OFF_left2 = 0;
        private int OFF_ON_left2 = 0;
        private int test_output_left2 = 0;
        private int current_test_period_left2 = 0;
        private int current_test_interval_left2 = 0;
        private decimal difference_time_left = 0;
        /// <summary>
        /// Holds ten times the difference time as an integer, set from the decimal in the
        /// constructor and cleared together with it in SetHardwareAttribute.
        /// </summary>
        private int finaldifference_time_left = 0;
        private decimal difference_time_right = 0;
        private int finaldifference_time_right = 0;

        private int ON_OFF_right1 = 0;
        private int OFF_ON_right1 = 0;
        private int test_output_right1 = 0;
        private int current_test_period_right1 = 0;
        private int current_test_interval_right1 = 0;
        private int ON_OFF_right2 = 0;
        private int OFF_ON_right2 = 0;
        private int test_output_right2 = 0;
        private int current_test_period_right2 = 0;
        private int current_test_interval_right2 = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int ON_OFF_Left1
        {
            set { ON_OFF_left1 = value; }
            get { return ON_OFF_left1; }
        }
        public int OFF_ON_Left1
        {
            set { OFF_ON_left1 = value; }
            get { return OFF_ON_left1; }
        }
        public int Test_output_left1
        {
            set { test_output_left1 = value; }
            get { return test_output_left1; }
        }
        public int Current_test_period_left1
        {
            set { current_test_period_left1 = value; }
            get { return current_test_period_left1; }
        }
        public int Current_test_interval_left1
        {
            set { current_test_interval_left1 = value; }
            get { return current_test_interval_left1; }
        }
        public int ON_OFF_Left2
        {
            set { ON_OFF_left2 = value; }
            get { return ON_OFF_left2; }
        }
        public int OFF_ON_Left2
        {
            set { OFF_ON_left2 = value; }
            get { return OFF_ON_left2; }
        }
        public int Test_output_left2
        {
            set { test_output_left2 = value; }
            get { return test_output_left2; }
        }
        public int Current_test_period_left2
        {
            set { current_test_period_left2 = value; }
            get { return current_test_period_left2; }
        }
        public int Current_test_interval_left2
        {
            set { current_test_interval_left2 = value; }
            get { return current_test_interval_left2; }
        }
        public decimal Difference_time_left
        {
            set { difference_time_left = value; }
            get { return difference_time_left; }
        }
        public int Finaldifference_time_left
        {
            set { finaldifference_time_left = value; }
            get { return finaldifference_time_left; }
        }
        public decimal Difference_time_right
        {
            set { difference_time_right = value; }
            get { return difference_time_right; }
        }
        public int Finaldifference_time_right
        {
            set { finaldifference_time_right = value; }
            get { return finaldifference_time_right; }
        }

        public int ON_OFF_Right1
        {
            set { ON_OFF_right1 = value; }
            get { return ON_OFF_right1; }
        }
        public int OFF_ON_Right1
        {
            set { OFF_ON_right1 = value; }
            get { return OFF_ON_right1; }
        }
        public int Test_output_right1
        {
            set { test_output_right1 = value; }
            get { return test_output_right1; }
        }
        public int Current_test_period_right1
        {
            set { current_test_period_right1 = value; }
            get { return current_test_period_right1; }
        }
        public int Current_test_interval_right1
        {
            set { current_test_interval_right1 = value; }
            get { return current_test_interval_right1; }
        }

        public int ON_OFF_Right2
        {
            set { ON_OFF_right2 = value; }
            get { return ON_OFF_right2; }
        }
        public int OFF_ON_Right2
        {
            set { OFF_ON_right2 = value; }
            get { return OFF_ON_right2; }
        }
        public int Test_output_right2
        {
            set { test_output_right2 = value; }
            get { return test_output_right2; }
        }
        public int Current_test_period_right2
        {
            set { current_test_period_right2 = value; }
            get { return current_test_period_right2; }
        }
        public int Current_test_interval_right2
        {
            set { current_test_interval_right2 = value; }
            get { return current_test_interval_right2; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Every channel defaults to transitions 1, no test output, period 1 and interval 0; both
        /// difference times default to 300.
        /// </summary>
        public IIICAttributes()
            : base()
        {
            ON_OFF_left1 = 1;
            OFF_ON_left1 = 1;
            test_output_left1 = 0;
            current_test_period_left1 = 1;
            current_test_interval_left1 = 0;

            ON_OFF_left2 = 1;
            OFF_ON_left2 = 1;
            test_output_left2 = 0;
            current_test_period_left2 = 1;
            current_test_interval_left2 = 0;

            // The stored integer is ten times the decimal: Convert.ToInt32(300 * 10) = 3000.
            // Convert.ToInt32 rounds a decimal to the nearest integer with ties to even, so 30.05
            // would give 300.5 and then 300.
            this.difference_time_left = 300;
            this.finaldifference_time_left = (Convert.ToInt32(this.difference_time_left * 10));

            this.difference_time_right = 300;
            this.finaldifference_time_right = (Convert.ToInt32(this.difference_time_right * 10));

            ON_OFF_right1 = 1;
            OFF_ON_right1 = 1;
            test_output_right1 = 0;
            current_test_period_right1 = 1;
            current_test_interval_right1 = 0;

            ON_OFF_right2 = 1;
            OFF_ON_right2 = 1;
            test_output_right2 = 0;
            current_test_period_right2 = 1;
            current_test_interval_right2 = 0;
        }
        #endregion

        #region ハードウェア属性

        /// <summary>
        /// Needs a block of at least 21 bytes and 4 pin IDs. Offsets: left1 at 0 and 1, left2 at 4
        /// and 5, right1 at 10 and 11, right2 at 14 and 15, and the safety type at 20, all written
        /// as 4 + n. Pin ID entries 0 to 3 follow the same channel order.
        /// </summary>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            this.ON_OFF_left1 = (int)config[0];
            this.OFF_ON_left1 = (int)config[1];
            // -1 means no test output for left1; any other ID turns the flag on.
            if( arrTstOutPinId[0] == -1 ) {
                this.test_output_left1 = 0;
            }
            else {
                this.test_output_left1 = 1;
            }
            this.ArrTstOutPinId = arrTstOutPinId;

            this.ON_OFF_left2 = (int)config[4 + 0];
            this.OFF_ON_left2 = (int)config[4 + 1];
            if( arrTstOutPinId[1] == -1 ) {
                this.test_output_left2 = 0;
            }
            else {
                this.test_output_left2 = 1;
            }

            // The block is not consulted for the difference times; reading a block clears both
            // values for each side to 0.
            this.finaldifference_time_left = 0;
            this.difference_time_left = 0;

            this.ON_OFF_right1 = (int)config[4 + 6];
            this.OFF_ON_right1 = (int)config[4 + 7];
            if( arrTstOutPinId[2] == -1 ) {
                this.test_output_right1 = 0;
            }
            else {
                this.test_output_right1 = 1;
            }

            this.ON_OFF_right2 = (int)config[4 + 10];
            this.OFF_ON_right2 = (int)config[4 + 11];
            if( arrTstOutPinId[3] == -1 ) {
                this.test_output_right2 = 0;
            }
            else {
                this.test_output_right2 = 1;
            }

            this.finaldifference_time_right = 0;
            this.difference_time_right = 0;
            // Same name-based mapping as IIIAAttributes: MC12 or MC20 give MC, EX_IO gives EXIO,
            // and other types leave ModuleType unchanged.
            if(moduleType.ToString() == "TYPE_MC12" ||
                moduleType.ToString() == "TYPE_MC20") {
                   this.ModuleType = (int)AnalogSafetyCriteria.MC;
            }else if(moduleType.ToString() == "TYPE_EX_IO") {
                this.ModuleType = (int)AnalogSafetyCriteria.EXIO;
            }

            // 4 + 16 is byte 20, the safety type for this four-channel layout.
            this.m_safetyType = (int)config[4 + 16];
        }

        // deserialize constructor
        public IIICAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Current-test values are not stored and are reset to 1 and 0 on every load.
            this.ON_OFF_left1 = info.GetInt32("ON_OFF_left1");
            this.OFF_ON_left1 = info.GetInt32("OFF_ON_left1");
            this.test_output_left1 = info.GetInt32("test_output_left1");
            this.current_test_period_left1 = 1;
            this.current_test_interval_left1 = 0;

            this.ON_OFF_left2 = info.GetInt32("ON_OFF_left2");
            this.OFF_ON_left2 = info.GetInt32("OFF_ON_left2");
            this.test_output_left2 = info.GetInt32("test_output_left2");
            this.current_test_period_left2 = 1;
            this.current_test_interval_left2 = 0;

            // Difference times are read as decimals, and the derived integers are read separately.
            // The integer is not recomputed from the decimal, so the pair loads exactly as it was
            // written.
            this.difference_time_left = info.GetDecimal("difference_time_left");
            this.finaldifference_time_left = info.GetInt32("finaldifference_time_left");
            this.difference_time_right = info.GetDecimal("difference_time_right");
            this.finaldifference_time_right = info.GetInt32("finaldifference_time_right");

            this.ON_OFF_right1 = info.GetInt32("ON_OFF_right1");
            this.OFF_ON_right1 = info.GetInt32("OFF_ON_right1");
            this.test_output_right1 = info.GetInt32("test_output_right1");
            this.current_test_period_right1 = 1;
            this.current_test_interval_right1 = 0;

            this.ON_OFF_right2 = info.GetInt32("ON_OFF_right2");
            this.OFF_ON_right2 = info.GetInt32("OFF_ON_right2");
            this.test_output_right2 = info.GetInt32("test_output_right2");
            this.current_test_period_right2 = 1;
            this.current_test_interval_right2 = 0;
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes all transition, test-output and difference values; GetDecimal on load needs
            // the decimal type given here.
            base.GetObjectData(info, context);
            info.AddValue("ON_OFF_left1", ON_OFF_left1, typeof(int));
            info.AddValue("OFF_ON_left1", OFF_ON_left1, typeof(int));
            info.AddValue("test_output_left1", test_output_left1, typeof(int));
            info.AddValue("ON_OFF_left2", ON_OFF_left2, typeof(int));
            info.AddValue("OFF_ON_left2", OFF_ON_left2, typeof(int));
            info.AddValue("test_output_left2", test_output_left2, typeof(int));
            info.AddValue("difference_time_left", difference_time_left, typeof(decimal));
            info.AddValue("finaldifference_time_left", finaldifference_time_left, typeof(int));
            info.AddValue("difference_time_right", difference_time_right, typeof(decimal));
            info.AddValue("finaldifference_time_right", finaldifference_time_right, typeof(int));

            info.AddValue("ON_OFF_right1", ON_OFF_right1, typeof(int));
            info.AddValue("OFF_ON_right1", OFF_ON_right1, typeof(int));
            info.AddValue("test_output_right1", test_output_right1, typeof(int));
            info.AddValue("ON_OFF_right2", ON_OFF_right2, typeof(int));
            info.AddValue("OFF_ON_right2", OFF_ON_right2, typeof(int));
            info.AddValue("test_output_right2", test_output_right2, typeof(int));
        }
        #endregion
    }

    #endregion

    #region 安全防御区域システム
    /// <summary>
    /// Settings for the defense-area system: just an ON-to-OFF and an OFF-to-ON value, exchanged in
    /// a 4-byte block.
    /// </summary>
    [Serializable]
    public class Single_defense_areaAttributes : HardwareAttributes
    {
        private int change = 0;

        private int on_off = 0;
        private int off_on = 0;

        #region データベースアクセス用プロパティ
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        public int On_off
        {
            set { on_off = value; }
            get { return on_off; }
        }
        public int Off_on
        {
            set { off_on = value; }
            get { return off_on; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Both values default to 1.
        /// </summary>
        public Single_defense_areaAttributes()
            : base()
        {
            on_off = 1;
            off_on = 1;
        }
        #endregion

        #region ハードウェア属性
        /// <summary>
        /// Convert.ToByte throws OverflowException for values outside 0 to 255, so an out-of-range
        /// On_off or Off_on makes this fail rather than wrap. Bytes 2 and 3 are always 0.
        /// </summary>
        public byte[] GetHardwareAttribute()
        {
            byte[] config = new byte[4] { Convert.ToByte(On_off), Convert.ToByte(Off_on), 0, 0 };

            return config;
        }

        /// <summary>
        /// Needs at least 3 bytes, and byte 2 goes to m_safetyType. Because GetHardwareAttribute
        /// always writes 0 there, feeding its output back in sets m_safetyType to 0.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            this.on_off = (int)config[0];
            this.off_on = (int)config[1];

            this.m_safetyType = config[2];
        }

        // deserialize constructor
        public Single_defense_areaAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

            // Only the two transition values are stored by this class; no version check applies.
            this.on_off = info.GetInt32("on_off");
            this.off_on = info.GetInt32("off_on");
        }

        // serialize method
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Names match the two read in the deserializing constructor.
            info.AddValue("on_off", on_off, typeof(int));
            info.AddValue("off_on", off_on, typeof(int));
        }
        #endregion
    }
    #endregion
}
