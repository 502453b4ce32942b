/*
 * Holds the settings of a single-channel element as ints: an OFF→ON flag, an ON→OFF flag and a
 * test output flag. SetHardwareAttribute reads the two flags from config bytes 0–1 and sets the
 * test output flag from whether pin array entry 0 is -1. It also maps the module type name to 0 or
 * 1 and reads the safety type from byte 4. GetObjectData and the deserialization constructor carry
 * the three flag values.
 */
namespace PrideTro
{
    /// <summary>
    /// Shield_1属性クラス
    /// </summary>
    [System.Serializable]
    public class Shield_1Attributes : HardwareAttributes
    {
        #region メンバ
        /// <summary>
        /// 変更有無
        /// </summary>
        int change;
        /// <summary>
        /// OFF→ON出力有効化フラグ
        /// </summary>
        int on_off;
        /// <summary>
        /// ON→OFF出力有効化フラグ
        /// </summary>
        int off_on;
        /// <summary>
        /// テスト出力有無
        /// </summary>
        int test_output;
        #endregion

        #region プロパティ
        /// <summary>
        /// 有効フラグプロパティ
        /// </summary>
        public int Change
        {
            // change is not set by the constructors, not read from config and not serialized, so
            // it starts at 0.
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// OFF→ON出力有効化フラグプロパティ
        /// </summary>
        public int On_off
        {
            get { return on_off; }
            set { on_off = value; }
        }

        /// <summary>
        /// ON→OFF出力有効化フラグプロパティ
        /// </summary>
        public int Off_on
        {
            get { return off_on; }
            set { off_on = value; }
        }

        /// <summary>
        /// テスト出力有無
        /// </summary>
        public int Test_output
        {
            get { return test_output; }
            set { test_output = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Shield_1Attributes()
            : base()
        {
            // Goes through the properties, which only assign the fields, so the effect equals
            // setting the fields directly: both flags 1 and test output unused.
            this.On_off = 1;
            this.Off_on = 1;
            this.Test_output = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
        }

        /// <summary>
        /// ハード属性データリストから各値を書き換える。
        /// </summary>
        /// <param name="config">ハード属性データリスト</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="arrTstOutPinId">テスト出力が格納された配列</param>
        public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
        {
            // config needs at least 5 bytes: flags at 0–1 and safety type at 4, with bytes 2–3
            // skipped. arrTstOutPinId needs at least 1 entry. If config is too short,
            // IndexOutOfRangeException is thrown only at byte 4, after the flags and ModuleType
            // are already updated.
            this.On_off = (int)config[0];
            this.Off_on = (int)config[1];

            //テスト出力は安全入力が格納された配列ありの時は「1：使用」なしの時は「0：未使用」とする
            if (arrTstOutPinId[0] == -1)
            {
                // Only exactly -1 in entry 0 means no test output; any other value marks it used.
                this.Test_output = (int)TEST_OUTPUT.TEST_OUTPUT_NOT_USE;
            }
            else
            {
                this.Test_output = (int)TEST_OUTPUT.TEST_OUTPUT_USE;
            }

            this.ArrTstOutPinId = arrTstOutPinId;

            // Matches enum member names as strings: TYPE_MC12 or TYPE_MC20 gives 0, TYPE_EX_IO
            // gives 1, and any other member leaves ModuleType unchanged.
            if (moduleType.ToString() == "TYPE_MC12" ||
                moduleType.ToString() == "TYPE_MC20")
            {
                this.ModuleType = 0;
            }
            else if (moduleType.ToString() == "TYPE_EX_IO")
            {
                this.ModuleType = 1;
            }

            this.m_safetyType = (int)config[4];
        }

        /// <summary>
        /// 逆シリアライズ用のコンストラクタ
        /// </summary>
        public Shield_1Attributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The three keys must match GetObjectData exactly, or GetInt32 throws
            // SerializationException.
            this.on_off = info.GetInt32("on_off");
            this.off_on = info.GetInt32("off_on");
            this.test_output = info.GetInt32("test_output");
        }

        /// <summary>
        /// シリアライズ用メソッド
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info
, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("on_off", this.on_off, typeof(int));
            info.AddValue("off_on", this.off_on, typeof(int));
            info.AddValue("test_output", this.test_output, typeof(int));
        }
    }
}
