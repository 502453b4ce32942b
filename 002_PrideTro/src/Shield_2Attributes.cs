/*
 * Holds the settings of a two-channel element as ints: per channel, an OFF→ON flag, an ON→OFF flag
 * and a test output flag. SetHardwareAttribute reads each channel's two flags from the start of
 * its 4-byte config group and sets each test output flag from whether its pin array entry is -1.
 * It maps the module type name to 0 or 1 and reads the safety type after the two groups.
 * GetObjectData and the deserialization constructor move the six per-channel values through a
 * stream under matching keys.
 */
namespace PrideTro
{
    /// <summary>
    /// Shield_2属性クラス
    /// </summary>
    [System.Serializable]
    public class Shield_2Attributes : HardwareAttributes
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
        #endregion

        #region プロパティ
        /// <summary>
        /// 有効フラグプロパティ
        /// </summary>
        public int Change
        {
            // change is set neither by the constructors nor by config, and is not serialized, so
            // it starts at 0.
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
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Shield_2Attributes()
            : base()
        {
            // Defaults before config is applied: both transition flags of each channel are 1 and
            // both test output flags are 0.
            this.on_off1 = 1;
            this.off_on1 = 1;
            this.test_output1 = 0;
            this.on_off2 = 1;
            this.off_on2 = 1;
            this.test_output2 = 0;
        }

        /// <summary>
        /// ハード属性データリストから各値を書き換える。
        /// </summary>
        /// <param name="config">ハード属性データリスト</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="arrTstOutPinId">テスト出力が格納された配列</param>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            // Channel 1 uses bytes 0–1 and channel 2 uses bytes 4–5; bytes 2–3 and 6–7 are not
            // read. The safety type at byte 8 means config needs at least 9 bytes. A shorter array
            // throws IndexOutOfRangeException after the earlier fields have already been
            // overwritten.
            this.On_off1 = (int)config[0];
            this.Off_on1 = (int)config[1];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[0] == -1)
            {
                // Pin array entries 0 and 1 belong to channels 1 and 2, so the array needs at
                // least 2 entries. Only exactly -1 means unused.
                this.Test_output1 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output1 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // The full pin array is passed to the base class; this class keeps only the derived
            // flags.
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

            // Enum member names are compared as strings: TYPE_MC12 or TYPE_MC20 gives 0,
            // TYPE_EX_IO gives 1, and any other member keeps the previous ModuleType.
            if (moduleType.ToString() == "TYPE_MC12" ||
                moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            // The safety type sits after two 4-byte groups, at 4 × 2 = 8.
            this.m_safetyType = (int)config[8];
        }

        /// <summary>
        /// 逆シリアライズ用のコンストラクタ
        /// </summary>
        public Shield_2Attributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the six keys that GetObjectData writes. If any is missing, GetInt32 throws
            // SerializationException, so key strings must stay in step.
            this.on_off1 = info.GetInt32("on_off1");
            this.off_on1 = info.GetInt32("off_on1");
            this.test_output1 = info.GetInt32("test_output1");
            this.on_off2 = info.GetInt32("on_off2");
            this.off_on2 = info.GetInt32("off_on2");
            this.test_output2 = info.GetInt32("test_output2");
        }

        /// <summary>
        /// シリアライズ用メソッド
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info
, System.Runtime.Serialization.StreamingContext context)
        {
            // Base data first, then the six channel values under the keys the deserialization
            // constructor reads. Callers must hold the serialization formatter permission demanded
            // above.
            base.GetObjectData(info, context);

            info.AddValue("on_off1", this.on_off1, typeof(int));
            info.AddValue("off_on1", this.off_on1, typeof(int));
            info.AddValue("test_output1", this.test_output1, typeof(int));
            info.AddValue("on_off2", this.on_off2, typeof(int));
            info.AddValue("off_on2", this.off_on2, typeof(int));
            info.AddValue("test_output2", this.test_output2, typeof(int));
        }
    }
}
