/*
 * Holds the settings of a three-channel element as ints: per channel, an OFF→ON flag, an ON→OFF
 * flag and a test output flag. SetHardwareAttribute takes each channel's two flags from the first
 * two bytes of its 4-byte config group and sets each test output flag from whether its pin array
 * entry is -1. It also maps the module type name to 0 or 1 and reads the safety type after the
 * three groups. GetObjectData and the deserialization constructor carry the nine channel values
 * through a stream. Nested enums give names to the 0 and 1 values these fields hold.
 */
namespace PrideTro
{
    /// <summary>
    /// Shield_3属性クラス
    /// </summary>
    [System.Serializable]
    public class Shield_3Attributes : HardwareAttributes
    {
        #region 列挙
        /// <summary>
        /// OFF→ON出力有効化フラグの値
        /// </summary>
        public enum ON_OFF
        {
            /// <summary>
            /// With no explicit values, eDisable is 0 and eEable is 1, the same numbers the flag
            /// fields use for off and for the constructor's enabled default.
            /// </summary>
            eDisable,
            eEable
        }
        /// <summary>
        /// ON→OFF出力有効化フラグの値
        /// </summary>
        public enum OFF_ON
        {
            eDisable,
            eEable
        }
        /// <summary>
        /// テスト出力有無の値
        /// </summary>
        public enum TEST
        {
            eDisable,
            eEable
        }
        /// <summary>
        /// 安全タイプの値
        /// </summary>
        public enum SAFETY
        {
            eDisable,
            eEable
        }
        /// <summary>
        /// モジュールタイプの値：主モジュール、IO拡張モジュール
        /// </summary>
        public enum MODULE
        {
            /// <summary>
            /// eRoot is 0 and eNonRoot is 1, the same numbers SetHardwareAttribute writes to
            /// ModuleType for TYPE_MC12 or TYPE_MC20 and for TYPE_EX_IO.
            /// </summary>
            eRoot,
            eNonRoot
        }
        #endregion

        #region メンバ
        /// <summary>
        /// 変更有無
        /// </summary>
        int change;
        /// <summary>
        /// 安全系①OFF→ON出力有効化フラグ
        /// </summary>
        int on_off1;
        /// <summary>
        /// 安全系①ON→OFF出力有効化フラグ
        /// </summary>
        int off_on1;
        /// <summary>
        /// 安全系①テスト出力有無
        /// </summary>
        int test_output1;
        /// <summary>
        /// 安全系②OFF→ON出力有効化フラグ
        /// </summary>
        int on_off2;
        /// <summary>
        /// 安全系②ON→OFF出力有効化フラグ
        /// </summary>
        int off_on2;
        /// <summary>
        /// 安全系②テスト出力有無
        /// </summary>
        int test_output2;
        /// <summary>
        /// 安全系③OFF→ON出力有効化フラグ
        /// </summary>
        int on_off3;
        /// <summary>
        /// 安全系③ON→OFF出力有効化フラグ
        /// </summary>
        int off_on3;
        /// <summary>
        /// 安全系③テスト出力有無
        /// </summary>
        int test_output3;
        #endregion

        #region プロパティ
        /// <summary>
        /// 有効フラグプロパティ
        /// </summary>
        public int Change
        {
            // change is not initialised, not read from config and not serialized, so it starts at
            // 0.
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// 安全系①OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int On_off1
        {
            get { return on_off1; }
            set { on_off1 = value; }
        }

        /// <summary>
        /// 安全系①ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int Off_on1
        {
            get { return off_on1; }
            set { off_on1 = value; }
        }

        /// <summary>
        /// 安全系①テスト出力有無
        /// </summary>
        public int Test_output1
        {
            get { return test_output1; }
            set { test_output1 = value; }
        }

        /// <summary>
        /// 安全系②OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int On_off2
        {
            get { return on_off2; }
            set { on_off2 = value; }
        }

        /// <summary>
        /// 安全系②ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int Off_on2
        {
            get { return off_on2; }
            set { off_on2 = value; }
        }

        /// <summary>
        /// 安全系②テスト出力有無
        /// </summary>
        public int Test_output2
        {
            get { return test_output2; }
            set { test_output2 = value; }
        }

        /// <summary>
        /// 安全系③OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int On_off3
        {
            get { return on_off3; }
            set { on_off3 = value; }
        }

        /// <summary>
        /// 安全系③ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int Off_on3
        {
            get { return off_on3; }
            set { off_on3 = value; }
        }

        /// <summary>
        /// 安全系③テスト出力有無
        /// </summary>
        public int Test_output3
        {
            get { return test_output3; }
            set { test_output3 = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Shield_3Attributes()
            : base()
        {
            // Defaults for all three channels: both transition flags 1 and test output 0.
            this.on_off1 = 1;
            this.off_on1 = 1;
            this.test_output1 = 0;
            this.on_off2 = 1;
            this.off_on2 = 1;
            this.test_output2 = 0;
            this.on_off3 = 1;
            this.off_on3 = 1;
            this.test_output3 = 0;
        }

        /// <summary>
        /// ハード属性データリストから各値を書き換える。
        /// </summary>
        /// <param name="config">ハード属性データリスト</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="arrTstOutPinId">テスト出力が格納された配列</param>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            // Channel n reads bytes 4(n−1) and 4(n−1)+1: 0–1, 4–5 and 8–9, with the two bytes
            // after each pair skipped. The safety type at 12 means config needs at least 13 bytes.
            // A shorter array throws IndexOutOfRangeException after the earlier fields have
            // already been changed.
            this.On_off1 = (int)config[0];
            this.Off_on1 = (int)config[1];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[0] == -1)
            {
                // Entries 0, 1 and 2 of the pin array belong to channels 1, 2 and 3, so the array
                // needs at least 3 entries. Only exactly -1 marks the test output unused; any
                // other value, negative or not, marks it used.
                this.Test_output1 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output1 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            this.On_off2 = (int)config[4];
            this.Off_on2 = (int)config[5];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[1] == -1)
            {
                this.Test_output2 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output2 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // The pin array goes to the base class between channels 2 and 3. The channel 3 check
            // below still reads the parameter, so this placement does not change the result. With
            // a 2-entry array it is stored before the exception at entry 2.
            this.ArrTstOutPinId = arrTstOutPinId;

            // Channel 3's group starts at 4 × 2 = 8.
            this.On_off3 = (int)config[8];
            this.Off_on3 = (int)config[9];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[2] == -1)
            {
                this.Test_output3 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output3 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // Matches enum member names as strings: TYPE_MC12 or TYPE_MC20 gives 0 (eRoot),
            // TYPE_EX_IO gives 1 (eNonRoot), and any other member leaves ModuleType unchanged.
            // Renaming those members breaks the match without a compile error.
            if (moduleType.ToString() == "TYPE_MC12" ||
                moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            // The safety type follows three 4-byte groups, at 4 × 3 = 12, and is written to the
            // base-class field directly.
            this.m_safetyType = (int)config[12];
        }

        /// <summary>
        /// 逆シリアライズ用のコンストラクタ
        /// </summary>
        public Shield_3Attributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the nine keys GetObjectData writes. A missing key makes GetInt32 throw
            // SerializationException, so both lists of strings must stay identical. change keeps
            // its default 0.
            this.on_off1 = info.GetInt32("on_off1");
            this.off_on1 = info.GetInt32("off_on1");
            this.test_output1 = info.GetInt32("test_output1");
            this.on_off2 = info.GetInt32("on_off2");
            this.off_on2 = info.GetInt32("off_on2");
            this.test_output2 = info.GetInt32("test_output2");
            this.on_off3 = info.GetInt32("on_off3");
            this.off_on3 = info.GetInt32("off_on3");
            this.test_output3 = info.GetInt32("test_output3");
        }

        /// <summary>
        /// シリアライズ用メソッド
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info
, System.Runtime.Serialization.StreamingContext context)
        {
            // Writes base data first, then the three values of each channel under the keys read by
            // the deserialization constructor. Callers need the serialization formatter permission
            // demanded above.
            base.GetObjectData(info, context);

            info.AddValue("on_off1", this.on_off1, typeof(int));
            info.AddValue("off_on1", this.off_on1, typeof(int));
            info.AddValue("test_output1", this.test_output1, typeof(int));
            info.AddValue("on_off2", this.on_off2, typeof(int));
            info.AddValue("off_on2", this.off_on2, typeof(int));
            info.AddValue("test_output2", this.test_output2, typeof(int));
            info.AddValue("on_off3", this.on_off3, typeof(int));
            info.AddValue("off_on3", this.off_on3, typeof(int));
            info.AddValue("test_output3", this.test_output3, typeof(int));
        }
    }
}
