/*
 * Holds six on/off flags for a three-channel area and moves them between properties, configuration
 * bytes and .NET runtime serialization. GetHardwareAttribute builds a 12-byte array in which each
 * channel's two flags open a 4-byte group followed by two zero bytes. SetHardwareAttribute reads
 * the six flags from consecutive bytes 0–5 and the safety type from byte 6. Only the six flags
 * pass through the stream.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace PrideTro
{
    /// <summary>
    /// 三重化エリアのハードウェア属性のクラス
    /// </summary>
    [System.Serializable]
    public class Three_defense_areaAttributes : HardwareAttributes
    {
        #region メンバ
        /// <summary>
        /// change is not set by the constructors, not read from config and not serialized, so it
        /// stays 0 unless assigned through Change.
        /// </summary>
        int change;
        int on_off1;
        int off_on1;
        int on_off2;
        int off_on2;
        int on_off3;
        int off_on3;
        #endregion

        /// <summary>
        /// 有効フラグプロパティ
        /// </summary>
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public int On_off1
        {
            get { return on_off1; }
            set { on_off1 = value; }

        }

        public int Off_on1
        {
            get { return off_on1; }
            set { off_on1 = value; }
        }

        public int On_off2
        {
            get { return on_off2; }
            set { on_off2 = value; }
        }

        public int Off_on2
        {
            get { return off_on2; }
            set { off_on2 = value; }
        }

        public int On_off3
        {
            get { return on_off3; }
            set { on_off3 = value; }
        }

        public int Off_on3
        {
            get { return off_on3; }
            set { off_on3 = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Three_defense_areaAttributes()
        {
            this.on_off1 = 1;
            this.off_on1 = 1;
            this.on_off2 = 1;
            this.off_on2 = 1;
            this.on_off3 = 1;
            this.off_on3 = 1;
        }

        public byte[] GetHardwareAttribute()
        {
            // Convert.ToByte throws OverflowException for any flag outside 0–255. With all flags
            // at 1 the result is {1,1,0,0,1,1,0,0,1,1,0,0}.
            return new byte[] { System.Convert.ToByte(On_off1),
                                      System.Convert.ToByte(Off_on1),
                                      System.Convert.ToByte(0),     //予備
                                      System.Convert.ToByte(0),     //予備
                                      System.Convert.ToByte(On_off2),
                                      System.Convert.ToByte(Off_on2),
                                      System.Convert.ToByte(0),     //予備
                                      System.Convert.ToByte(0),     //予備
                                      System.Convert.ToByte(On_off3),
                                      System.Convert.ToByte(Off_on3),
                                      System.Convert.ToByte(0),     //予備
                                      System.Convert.ToByte(0) };   //予備
        }

        /// <summary>
        /// config needs at least 7 bytes, or IndexOutOfRangeException is thrown after the earlier
        /// fields have already been assigned. Bytes widen to ints in 0–255 with no range check.
        /// </summary>
        public void SetHardwareAttribute(byte[] config)
        {
            this.on_off1 = (int)config[0];
            this.off_on1 = (int)config[1];
            this.on_off2 = (int)config[2];
            this.off_on2 = (int)config[3];
            this.on_off3 = (int)config[4];
            this.off_on3 = (int)config[5];
            this.m_safetyType = (int)config[6];
        }

        /// <summary>
        /// 逆シリアライズ用のコンストラクタ
        /// </summary>
        public Three_defense_areaAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Only the six flags are read back, under the keys GetObjectData writes; a missing key
            // makes GetInt32 throw SerializationException.
            this.on_off1 = info.GetInt32("on_off1");
            this.off_on1 = info.GetInt32("off_on1");
            this.on_off2 = info.GetInt32("on_off2");
            this.off_on2 = info.GetInt32("off_on2");
            this.on_off3 = info.GetInt32("on_off3");
            this.off_on3 = info.GetInt32("off_on3");
        }

        /// <summary>
        /// シリアライズ用メソッド
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info
            , StreamingContext context)
        {
            // Base data first, then the six flags under the keys the deserialization constructor
            // reads; change is not written.
            base.GetObjectData(info, context);

            info.AddValue("on_off1", this.on_off1, typeof(int));
            info.AddValue("off_on1", this.off_on1, typeof(int));
            info.AddValue("on_off2", this.on_off2, typeof(int));
            info.AddValue("off_on2", this.off_on2, typeof(int));
            info.AddValue("on_off3", this.on_off3, typeof(int));
            info.AddValue("off_on3", this.off_on3, typeof(int));
        }
    }
}
