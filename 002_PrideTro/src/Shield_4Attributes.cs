/*
 * Holds the settings of a four-channel element as ints: per channel, an OFF→ON flag, an ON→OFF
 * flag and a test output flag. SetHardwareAttribute reads each channel's two flags from the first
 * two bytes of its 4-byte config group and sets each test output flag from whether its pin array
 * entry is -1. It maps the module type name to 0 or 1 and reads the safety type after the four
 * groups. GetObjectData and the deserialization constructor move the twelve channel values through
 * a stream under matching keys.
 */
namespace PrideTro
{
    /// <summary>
    /// Shield_4属性クラス
    /// </summary>
    [System.Serializable]
    public class Shield_4Attributes : HardwareAttributes
    {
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
        /// <summary>
        /// 安全系④OFF→ON出力有効化フラグ
        /// </summary>
        int on_off4;
        /// <summary>
        /// 安全系④ON→OFF出力有効化フラグ
        /// </summary>
        int off_on4;
        /// <summary>
        /// 安全系④テスト出力有無
        /// </summary>
        int test_output4;
        #endregion

        #region プロパティ
        /// <summary>
        /// 有効フラグプロパティ
        /// </summary>
        public int Change
        {
            // change is never initialised, read from config or serialized, so it begins at 0 and
            // is 0 again after deserialization.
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

        /// <summary>
        /// 安全系④OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int On_off4
        {
            get { return on_off4; }
            set { on_off4 = value; }
        }

        /// <summary>
        /// 安全系④ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int Off_on4
        {
            get { return off_on4; }
            set { off_on4 = value; }
        }

        /// <summary>
        /// 安全系④テスト出力有無
        /// </summary>
        public int Test_output4
        {
            get { return test_output4; }
            set { test_output4 = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Shield_4Attributes()
            : base()
        {
            // Defaults for all four channels before any config: both transition flags 1 and test
            // output 0.
            this.on_off1 = 1;
            this.off_on1 = 1;
            this.test_output1 = 0;
            this.on_off2 = 1;
            this.off_on2 = 1;
            this.test_output2 = 0;
            this.on_off3 = 1;
            this.off_on3 = 1;
            this.test_output3 = 0;
            this.on_off4 = 1;
            this.off_on4 = 1;
            this.test_output4 = 0;
        }

        /// <summary>
        /// ハード属性データリストから各値を書き換える。
        /// </summary>
        /// <param name="config">ハード属性データリスト</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="arrTstOutPinId">テスト出力が格納された配列</param>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            // Channel n reads bytes 4(n−1) and 4(n−1)+1, giving 0–1, 4–5, 8–9 and 12–13, while
            // bytes 2–3, 6–7, 10–11 and 14–15 are skipped. The safety type at 16 means config
            // needs at least 17 bytes. A shorter array throws IndexOutOfRangeException after the
            // earlier fields have already been overwritten.
            this.On_off1 = (int)config[0];
            this.Off_on1 = (int)config[1];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[0] == -1)
            {
                // Pin array entries 0 to 3 belong to channels 1 to 4, so the array needs at least
                // 4 entries. Only exactly -1 marks a channel's test output unused.
                this.Test_output1 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output1 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // The pin array goes to the base class; this class keeps only the four derived flags.
            this.ArrTstOutPinId = arrTstOutPinId;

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

            // Channel 4's group starts at 4 × 3 = 12.
            this.On_off4 = (int)config[12];
            this.Off_on4 = (int)config[13];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[3] == -1)
            {
                // A 3-entry pin array throws here, after channels 1 to 3, ArrTstOutPinId and
                // config bytes 12–13 have already been applied.
                this.Test_output4 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output4 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // Matches enum member names as strings: TYPE_MC12 or TYPE_MC20 gives 0, TYPE_EX_IO
            // gives 1, and any other member keeps the previous ModuleType.
            if (moduleType.ToString() == "TYPE_MC12" ||
                moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            // The safety type follows four 4-byte groups, at 4 × 4 = 16, and goes directly into
            // the base-class field.
            this.m_safetyType = (int)config[16];
        }

        /// <summary>
        /// 逆シリアライズ用のコンストラクタ
        /// </summary>
        public Shield_4Attributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the twelve keys GetObjectData writes. A missing key makes GetInt32 throw
            // SerializationException, so the key strings here and below must match.
            this.on_off1 = info.GetInt32("on_off1");
            this.off_on1 = info.GetInt32("off_on1");
            this.test_output1 = info.GetInt32("test_output1");
            this.on_off2 = info.GetInt32("on_off2");
            this.off_on2 = info.GetInt32("off_on2");
            this.test_output2 = info.GetInt32("test_output2");
            this.on_off3 = info.GetInt32("on_off3");
            this.off_on3 = info.GetInt32("off_on3");
            this.test_output3 = info.GetInt32("test_output3");
            this.on_off4 = info.GetInt32("on_off4");
            this.off_on4 = info.GetInt32("off_on4");
            this.test_output4 = info.GetInt32("test_output4");
        }

        /// <summary>
        /// シリアライズ用メソッド
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info
, System.Runtime.Serialization.StreamingContext context)
        {
            // Base data first, then three values for each of the four channels, under the keys the
            // deserialization constructor reads. Callers need the serialization formatter
            // permission demanded above.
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
            info.AddValue("on_off4", this.on_off4, typeof(int));
            info.AddValue("off_on4", this.off_on4, typeof(int));
            info.AddValue("test_output4", this.test_output4, typeof(int));
        }
    }
}
