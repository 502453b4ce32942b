/*
 * Keeps the settings of a two-mode selection element as plain ints and moves them between a
 * fixed-layout configuration byte array, the public properties and .NET runtime serialization.
 * SetHardwareAttribute fills each mode's OFF→ON and ON→OFF flags from config. It derives each
 * mode's test output flag from whether that mode's pin array entry is -1, maps the module type
 * name to 0 or 1, and stores the safety type in the base class. GetObjectData and the
 * deserialization constructor carry only the six flag values through a stream. The test period and
 * interval are never read from config or stream and start at 1 and 0.
 */
namespace PrideTro
{
    /// <summary>
    /// Mode_select_2属性クラス
    /// </summary>
    [System.Serializable]
    public class Mode_select_2Attributes : HardwareAttributes
    {
        #region メンバ
        /// <summary>
        /// 変更有無
        /// </summary>
        int change;
        /// <summary>
        /// モード1：OFF→ON出力有効化フラグ
        /// </summary>
        int ON_OFF_mode1;
        /// <summary>
        /// モード1：ON→OFF出力有効化フラグ
        /// </summary>
        int OFF_ON_mode1;
        /// <summary>
        /// モード1：テスト出力有無
        /// </summary>
        int test_output_mode1;
        /// <summary>
        /// モード1：現在のテスト周期
        /// </summary>
        int current_test_period_mode1;
        /// <summary>
        /// モード1：現在のテストのインターバル時間
        /// </summary>
        int current_test_interval_mode1;
        /// <summary>
        /// モード2：OFF→ON出力有効化フラグ
        /// </summary>
        int ON_OFF_mode2;
        /// <summary>
        /// モード2：ON→OFF出力有効化フラグ
        /// </summary>
        int OFF_ON_mode2;
        /// <summary>
        /// モード2：テスト出力有無
        /// </summary>
        int test_output_mode2;
        /// <summary>
        /// モード2：現在のテスト周期
        /// </summary>
        int current_test_period_mode2;
        /// <summary>
        /// モード2：現在のテストのインターバル時間
        /// </summary>
        int current_test_interval_mode2;
        #endregion

        #region プロパティ
        /// <summary>
        /// 有効フラグプロパティ
        /// </summary>
        public int Change
        {
            // change is not assigned by either constructor, not read from config and not written
            // by GetObjectData, so it starts at 0 and comes back as 0 after a serialize and
            // deserialize round trip.
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// モード1：OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int ON_OFF_Mode1
        {
            get { return ON_OFF_mode1; }
            set { ON_OFF_mode1 = value; }
        }

        /// <summary>
        /// モード1：ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int OFF_ON_Mode1
        {
            get { return OFF_ON_mode1; }
            set { OFF_ON_mode1 = value; }
        }

        /// <summary>
        /// モード1：テスト出力有無
        /// </summary>
        public int Test_output_mode1
        {
            get { return test_output_mode1; }
            set { test_output_mode1 = value; }
        }

        /// <summary>
        /// モード1：現在のテスト周期
        /// </summary>
        public int Current_test_period_mode1
        {
            get { return current_test_period_mode1; }
            set { current_test_period_mode1 = value; }
        }

        /// <summary>
        /// モード1：現在のテストのインターバル時間
        /// </summary>
        public int Current_test_interval_mode1
        {
            get { return current_test_interval_mode1; }
            set { current_test_interval_mode1 = value; }
        }

        /// <summary>
        /// モード2：OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int ON_OFF_Mode2
        {
            get { return ON_OFF_mode2; }
            set { ON_OFF_mode2 = value; }
        }

        /// <summary>
        /// モード2：ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int OFF_ON_Mode2
        {
            get { return OFF_ON_mode2; }
            set { OFF_ON_mode2 = value; }
        }

        /// <summary>
        /// モード2：テスト出力有無
        /// </summary>
        public int Test_output_mode2
        {
            get { return test_output_mode2; }
            set { test_output_mode2 = value; }
        }

        /// <summary>
        /// モード2：現在のテスト周期
        /// </summary>
        public int Current_test_period_mode2
        {
            get { return current_test_period_mode2; }
            set { current_test_period_mode2 = value; }
        }

        /// <summary>
        /// モード2：現在のテストのインターバル時間
        /// </summary>
        public int Current_test_interval_mode2
        {
            get { return current_test_interval_mode2; }
            set { current_test_interval_mode2 = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Mode_select_2Attributes()
            : base()
        {
            // Defaults before any config is applied: both transition flags of each mode are
            // enabled as 1, test output is marked unused, the test period is 1 and the interval 0.
            this.ON_OFF_mode1 = 1;
            this.OFF_ON_mode1 = 1;
            this.test_output_mode1 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            this.current_test_period_mode1 = 1;
            this.current_test_interval_mode1 = 0;
            this.ON_OFF_mode2 = 1;
            this.OFF_ON_mode2 = 1;
            this.test_output_mode2 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            this.current_test_period_mode2 = 1;
            this.current_test_interval_mode2 = 0;
        }

        /// <summary>
        /// ハード属性データリストから各値を書き換える。
        /// </summary>
        /// <param name="config">ハード属性データリスト</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="arrTstOutPinId">テスト出力が格納された配列</param>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            // config holds one 4-byte group per mode, and only the first two bytes of each group
            // are read: mode 1 at 0–1, mode 2 at 4–5, then the safety type at 8. It therefore
            // needs at least 9 bytes. A shorter array throws IndexOutOfRangeException after the
            // earlier fields have already been overwritten; a 6-byte array, for example, fails
            // only at the safety type. Each byte widens to an int in 0–255 with no range check.
            this.ON_OFF_Mode1 = (int)config[0];
            this.OFF_ON_Mode1 = (int)config[1];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[0] == -1)
            {
                // Entry 0 of the pin array belongs to mode 1 and entry 1 to mode 2. Only exactly
                // -1 means no test output, so any other value, even another negative one, turns
                // the flag on. The array must hold at least 2 entries.
                this.Test_output_mode1 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output_mode1 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // The pin array itself goes to the base class; this class keeps only the use or
            // not-use flags derived from it.
            this.ArrTstOutPinId = arrTstOutPinId;

            this.ON_OFF_Mode2 = (int)config[4];
            this.OFF_ON_Mode2 = (int)config[5];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[1] == -1)
            {
                this.Test_output_mode2 = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output_mode2 = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            // Module type is matched by its enum member name as a string. TYPE_MC12 or TYPE_MC20
            // gives 0, TYPE_EX_IO gives 1, and any other member leaves ModuleType as it was.
            // Renaming those enum members would change this mapping without any compile error.
            if (moduleType.ToString() == "TYPE_MC12" ||
                moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            // The safety type follows the two mode groups, so its offset is 4 × 2 = 8; it is
            // written to the base-class field directly.
            this.m_safetyType = (int)config[8];
        }

        /// <summary>
        /// 逆シリアライズ用のコンストラクタ
        /// </summary>
        public Mode_select_2Attributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the same six keys GetObjectData writes. If one is missing, GetInt32 throws
            // SerializationException, so the key strings in both places must stay identical.
            this.ON_OFF_mode1 = info.GetInt32("ON_OFF_mode1");
            this.OFF_ON_mode1 = info.GetInt32("OFF_ON_mode1");
            this.test_output_mode1 = info.GetInt32("test_output_mode1");
            // Period and interval are not in the stream, so they are reset to the default
            // constructor's 1 and 0.
            this.current_test_period_mode1 = 1;
            this.current_test_interval_mode1 = 0;
            this.ON_OFF_mode2 = info.GetInt32("ON_OFF_mode2");
            this.OFF_ON_mode2 = info.GetInt32("OFF_ON_mode2");
            this.test_output_mode2 = info.GetInt32("test_output_mode2");
            this.current_test_period_mode2 = 1;
            this.current_test_interval_mode2 = 0;
        }

        /// <summary>
        /// シリアライズ用メソッド
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info
, System.Runtime.Serialization.StreamingContext context)
        {
            // Base data goes first, then the six mode values under the keys the deserialization
            // constructor looks up. The SecurityPermission demand limits callers to code granted
            // the serialization formatter permission.
            base.GetObjectData(info, context);

            info.AddValue("ON_OFF_mode1", this.ON_OFF_mode1, typeof(int));
            info.AddValue("OFF_ON_mode1", this.OFF_ON_mode1, typeof(int));
            info.AddValue("test_output_mode1", this.test_output_mode1, typeof(int));
            info.AddValue("ON_OFF_mode2", this.ON_OFF_mode2, typeof(int));
            info.AddValue("OFF_ON_mode2", this.OFF_ON_mode2, typeof(int));
            info.AddValue("test_output_mode2", this.test_output_mode2, typeof(int));
        }
    }
}
