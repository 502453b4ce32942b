/*
 * Holds the configuration parameters of a set of logic function blocks and moves them between
 * three forms: the object fields the editor works on, a compact byte array for the block's
 * extended parameters, and .NET binary serialization. Where present, GetFbAttribute packs fields
 * into bytes and SetFbAttribute unpacks them, often taking the block's total input count so it can
 * tell how many bits belong to flagged inputs and how many to other terminals. Several classes
 * keep per-input flags in a List<int> and pack them into one bitmask byte through SetbitValue.
 * Each serialization constructor reads back the keys its GetObjectData writes.
 */
using DORROVAN;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalvaZa
{
    /// <summary>
    /// 八路径单选
    /// </summary>
    [Serializable]
    public class SingleRouteAttributes : FbAttributes
    {
        /// <summary>
        /// Starts with two outputs.
        /// </summary>
        public SingleRouteAttributes()
        {
            output_number = 2;
        }
        public override void Destory()
        {
        }
        /// <summary>
        /// 功能选择(0:当前选中路径功能, 1:跟随input_dil功能)
        /// </summary>
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        private decimal output_number;
        public decimal Output_number
        {
            get { return output_number; }
            set { output_number = value; }
        }

        /// <summary>
        /// There are no parameter bytes to decode for this block; the count it is given is stored
        /// directly as output_number.
        /// </summary>
        public void SetFbAttribute(int inputParsCount)
        {
            output_number = inputParsCount;
        }

        public SingleRouteAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            output_number = info.GetDecimal("output_number");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("output_number", output_number);
        }
    }

    /// <summary>
    /// 八路多径马赫单选
    /// </summary>
    [Serializable]
    public class MoreRouteAttributes : FbAttributes
    {
        /// <summary>
        /// Two inputs, each flag starting at 0, matching input_number.
        /// </summary>
        public MoreRouteAttributes()
        {
            input_number = 2;
            input.Add(0);
            input.Add(0);
        }
        /// <summary>
        /// The list is cleared and dropped only when non-empty; an empty list is kept. After a drop
        /// input is null, so the members that walk it cannot be used on this instance afterwards.
        /// </summary>
        public override void Destory()
        {
            if (input != null && input.Count > 0)
            {
                input.Clear();
                input = null;
            }

            base.Destory();
        }
        /// <summary>
        /// 功能选择(0:当前选中路径功能, 1:跟随input_dil功能)
        /// </summary>
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private decimal input_number;
        public decimal Input_number
        {
            get { return input_number; }
            set { input_number = value; }
        }
        /// <summary>
        /// 七个输入
        /// </summary>
        public List<int> input = new List<int>();

        private decimal output_number;
        public decimal Output_number
        {
            get { return output_number; }
            set { output_number = value; }
        }

        /// <summary>
        /// Replaces the flags in place and returns the field itself, not a copy, so a caller
        /// holding the result sees later changes; input_number is not updated here.
        /// </summary>
        public List<int> SetMoreRouteAttributes(int[] Attributes)
        {
            input.Clear();

            for (int i = 0; i < Attributes.Length; i++)
            {
                input.Add(Attributes[i]);
            }
            return input;
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // A single byte carries all flags, so it has room for eight bits.
            byte[] Attributes = new byte[1];
            for (int i = 1; i <= input.Count; i++)
            {
                // Input k, counting from 1, is passed to SetbitValue as position k; SetFbAttribute
                // reads the same input from bit k-1 of config[0], counting from the least
                // significant bit.
                if (input[i - 1] == 1)
                {
                    Attributes[0] = SetbitValue(Attributes[0], i, true);
                }
            }
            return Attributes;
        }
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            input.Clear();

            // Input i is bit i of config[0]: 0x05 with three inputs gives [1, 0, 1]. The byte is
            // promoted to int, so any i beyond 7 yields 0.
            for (int i = 0; i < inputParsCount; i++)
            {
                input.Add((config[0] >> i) & 1);
            }
            // input_number follows the count that was decoded.
            input_number = inputParsCount;
        }

        public MoreRouteAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            input_number = info.GetDecimal("input_number");
            // The deserialized list replaces the one created by the field initializer.
            input = (List<int>)info.GetValue("input", this.input.GetType());
            output_number = info.GetDecimal("output_number");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input_number", input_number);
            info.AddValue("input", input);
            info.AddValue("output_number", output_number);
        }
    }

    /// <summary>
    /// 带输入使能的多输入与门
    /// </summary>
    [Serializable]
    public class MultiReleaseAttributes : FbAttributes
    {
        /// <summary>
        /// Seven inputs, each flag at 0, with release off.
        /// </summary>
        public MultiReleaseAttributes()
        {
            input_number = 7;

            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
        }
        public override void Destory()
        {
            if (input != null && input.Count > 0)
            {
                input.Clear();
                input = null;
            }

            // The release flag is reset to 0 along with dropping the list.
            release = 0;
            base.Destory();
        }
        /// <summary>
        /// 功能选择(0:当前选中路径功能, 1:跟随input_dil功能)
        /// </summary>
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private decimal input_number;
        public decimal Input_number
        {
            get { return input_number; }
            set { input_number = value; }
        }
        /// <summary>
        /// 七个输入
        /// </summary>
        public List<int> input = new List<int>();

        private decimal release;
        public decimal Release
        {
            get { return release; }
            set { release = value; }
        }

        private decimal output_number;
        public decimal Output_number
        {
            get { return output_number; }
            set { output_number = value; }
        }

        /// <summary>
        /// Replaces the flags in place and sets the release flag; the returned list is the field
        /// itself.
        /// </summary>
        public List<int> SetMultiReleaseAttributes(int[] Attributes, int release)
        {
            input.Clear();

            for (int i = 0; i < Attributes.Length; i++)
            {
                input.Add(Attributes[i]);
            }
            this.Release = release;
            return input;
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            byte[] Attributes = new byte[1];
            for (int i = 1; i <= input.Count; i++)
            {
                if (input[i - 1] == 1)
                {
                    Attributes[0] = SetbitValue(Attributes[0], i, true);
                }
            }

            // The release flag is given position input.Count + 1, one past the last input; on
            // decoding SetFbAttribute takes it from bit inputParsCount - 1.
            if (Release == 1)
            {
                Attributes[0] = SetbitValue(Attributes[0], input.Count + 1, true);
            }
            
            return Attributes;
        }
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            input.Clear();

            // inputParsCount counts the release terminal too, so only the first count - 1 bits are
            // inputs. Example: count 8 and config[0] = 0x83 give inputs [1, 1, 0, 0, 0, 0, 0] and
            // release 1 from bit 7.
            for (int i = 0; i < inputParsCount - 1; i++)
            {
                input.Add((config[0] >> i) & 1);
            }

            this.Release = ((config[0] >> (inputParsCount - 1)) & 1);

            // The stored input count leaves out the release terminal: 8 becomes 7.
            input_number = (decimal)(inputParsCount - 1);
        }

        public MultiReleaseAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            input_number = info.GetDecimal("input_number");
            input = (List<int>)info.GetValue("input", this.input.GetType());
            output_number = info.GetDecimal("output_number");
            release = info.GetDecimal("release");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input_number", input_number);
            info.AddValue("input", input);
            info.AddValue("output_number", output_number);
            info.AddValue("release", release);
        }
    }

    /// <summary>
    /// 带记忆的多输入与门
    /// </summary>
    [Serializable]
    public class MultiMemoryAttributes : FbAttributes
    {
        /// <summary>
        /// Seven inputs, each flag at 0, with save off.
        /// </summary>
        public MultiMemoryAttributes()
        {
            input_number = 7;

            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
        }
        public override void Destory()
        {
            if (input != null && input.Count > 0)
            {
                input.Clear();
                input = null;
            }

            // The save flag is reset to 0 along with dropping the list.
            save = 0;
            base.Destory();
        }
        /// <summary>
        /// 功能选择(0:当前选中路径功能, 1:跟随input_dil功能)
        /// </summary>
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private decimal input_number;
        public decimal Input_number
        {
            get { return input_number; }
            set { input_number = value; }
        }
        /// <summary>
        /// 七个输入
        /// </summary>
        public List<int> input = new List<int>();

        private decimal save;
        public decimal Save
        {
            get { return save; }
            set { save = value; }
        }

        private decimal output_number;
        public decimal Output_number
        {
            get { return output_number; }
            set { output_number = value; }
        }

        /// <summary>
        /// Replaces the flags in place and sets the save flag; the returned list is the field
        /// itself.
        /// </summary>
        public List<int> SetMultiMemoryAttributes(int[] Attributes, int save)
        {
            input.Clear();

            for (int i = 0; i < Attributes.Length; i++)
            {
                input.Add(Attributes[i]);
            }
            this.Save = save;
            return input;
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            byte[] Attributes = new byte[1];
            for (int i = 1; i <= input.Count; i++)
            {
                if (input[i - 1] == 1)
                {
                    Attributes[0] = SetbitValue(Attributes[0], i, true);
                }
            }
            // The save flag is given position input.Count + 1, one past the last input, the same
            // place the release flag takes in the block above.
            if (Save == 1)
            {
                Attributes[0] = SetbitValue(Attributes[0], input.Count + 1, true);
            }
            return Attributes;
        }
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            input.Clear();

            // inputParsCount includes the save terminal: count 4 and config[0] = 0x09 give inputs
            // [1, 0, 0], and save comes from bit 3, here 1.
            for (int i = 0; i < inputParsCount - 1; i++)
            {
                input.Add((config[0] >> i) & 1);
            }
            this.Save = ((config[0] >> (inputParsCount - 1)) & 1);

            // The stored input count leaves out the save terminal: 4 becomes 3.
            input_number = (decimal)(inputParsCount - 1);
        }

        public MultiMemoryAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            input_number = info.GetDecimal("input_number");
            input = (List<int>)info.GetValue("input", this.input.GetType());
            output_number = info.GetDecimal("output_number");
            save = info.GetDecimal("save");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input_number", input_number);
            info.AddValue("input", input);
            info.AddValue("output_number", output_number);
            info.AddValue("save", save);
        }
    }

    /// <summary>
    /// 开关量冗余同步
    /// </summary>
    [Serializable]
    public class SwitchSynchronizationAttributes : FbAttributes
    {
        /// <summary>
        /// Defaults: cascade flag 0, inequality check 1, six inputs at 0, and a retention time of
        /// 10 whose tenfold final value is 100.
        /// </summary>
        public SwitchSynchronizationAttributes()
        {
            cascadeInput = 0;//级联
            nonequivalentInspection = 1;//同步输出
            inputNumber = 6;//输入参数

            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            outRetentionTime = 10;//输出保持时间
            // Convert.ToInt32 on a decimal rounds to the nearest even integer instead of
            // truncating, so a retention of 0.25 would give 2.5 and then 2.
            finaloutRetentionTime = Convert.ToInt32(outRetentionTime * 10);
        }
        public override void Destory()
        {
            if (input != null && input.Count > 0)
            {
                input.Clear();
                input = null;
            }
            base.Destory();
        }


        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 初始级联输入端
        /// 初始级联输入置为1，表示FB本身是组态上的第一个同步模块，初始级联输入端内部信号为1
        /// 初始级联输入置为0，表示FB本身不是前面没有其他同步模块，此初始级联输入信号无效，级联输入参数的输入路数-1
        /// </summary>
        int cascadeInput;
        public int CascadeInput
        {
            get { return cascadeInput; }
            set { cascadeInput = value; }
        }
        /// <summary>
        /// 不等式检查选择变量
        /// </summary>
        int nonequivalentInspection;
        public int NonequivalentInspection
        {
            get { return nonequivalentInspection; }
            set { nonequivalentInspection = value; }
        }
        /// <summary>
        /// 保持时间
        /// </summary>
        private decimal outRetentionTime;
        public decimal OutRetentionTime
        {
            get { return outRetentionTime; }
            set { outRetentionTime = value; }
        }
        /// <summary>
        /// 保持时间延长10被
        /// </summary>
        private int finaloutRetentionTime;
        /// <summary>
        /// This tenfold value is the one that travels in the parameter bytes; OutRetentionTime is
        /// kept as its tenth.
        /// </summary>
        public int FinalOutRetentionTime
        {
            get { return finaloutRetentionTime; }
            set { finaloutRetentionTime = value; }
        }
        private int inputNumber;
        /// <summary>
        /// 输入参数
        /// </summary>
        public int InputNumber
        {
            get { return inputNumber; }
            set { inputNumber = value; }
        }
        /// <summary>
        /// 六个输入
        /// </summary>
        public List<int> input = new List<int>();

        /// <summary>
        /// Replaces the flags in place and returns the field itself; InputNumber is not updated
        /// here.
        /// </summary>
        public List<int> SetSwitchSynchronizationAttributes(int[] Attributes)
        {
            input.Clear();

            for (int i = 0; i < Attributes.Length; i++)
            {
                input.Add(Attributes[i]);
            }
            return input;
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // Layout: byte 0 cascade flag, byte 1 inequality check, bytes 2-3 final retention time
            // low byte first, byte 4 the input bitmask.
            byte[] Attributes = new byte[5];

            Attributes[0] = (byte)cascadeInput;
            Attributes[1] = (byte)nonequivalentInspection;
            // Only the low 16 bits of the final retention time are kept: 100 is written as 0x64,
            // 0x00.
            Attributes[2] = (byte)finaloutRetentionTime;
            Attributes[3] = (byte)(finaloutRetentionTime >> 8);

            // Input k is passed as position k; SetFbAttribute reads it back from bit k-1 of byte
            // 4.
            for (int i = 1; i <= input.Count; i++)
            {
                if (input[i - 1] == 1)
                {
                    Attributes[4] = SetbitValue(Attributes[4], i, true);
                }
            }
            return Attributes;
        }
        /// <summary>
        /// 输入参数
        /// 由逻辑编辑器保证下发时该参数不能设置为0
        /// 初始级联输入端
        ///     初始级联输入置为1，表示FB本身是组态上的第一个同步模块，初始级联输入端内部信号为1
        ///     初始级联输入置为0，表示FB本身不是前面没有其他同步模块，此初始级联输入信号无效，级联输入参数的输入路数-1
        /// </summary>
        /// <param name="config"></param>
        /// <param name="inputParsCount"></param>
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            // config needs at least five bytes, in the order GetFbAttribute writes them.
            cascadeInput = config[0];
            nonequivalentInspection = config[1];
            // Rebuilds the final retention time in tenths: 0x64, 0x00 give 100, and so a retention
            // time of 10 below.
            finaloutRetentionTime = ((config[3] & 0xFF) << 8) | config[2];
            // The cast runs before the division, so 105 gives 10.5 and the fraction is kept.
            outRetentionTime = (decimal)finaloutRetentionTime / 10;
            input.Clear();

            // When the cascade flag is 1, one fewer input bit is read than the block reports:
            // count 4 reads three bits from config[4].
            if (cascadeInput == 1)
            {
                inputParsCount--;
            }

            for (int i = 0; i < inputParsCount; i++)
            {
                input.Add((config[4] >> i) & 1);
            }
            // InputNumber stores the reduced count, so it can be one less than the count passed
            // in.
            inputNumber = inputParsCount;

        }

        public SwitchSynchronizationAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            inputNumber = info.GetInt32("inputNumber");
            input = (List<int>)info.GetValue("input", this.input.GetType());
            outRetentionTime = info.GetDecimal("outRetentionTime");
            finaloutRetentionTime = info.GetInt32("finaloutRetentionTime");
            cascadeInput = info.GetInt32("cascadeInput");
            nonequivalentInspection = info.GetInt32("nonequivalentInspection");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("outRetentionTime", outRetentionTime);
            info.AddValue("finaloutRetentionTime", finaloutRetentionTime);
            info.AddValue("cascadeInput", cascadeInput);
            info.AddValue("nonequivalentInspection", nonequivalentInspection);
            info.AddValue("inputNumber", inputNumber);
            info.AddValue("input", input);
        }
    }

    /// <summary>
    /// 差值报警
    /// </summary>
    [Serializable]
    public class ErrorOutputAttributes : FbAttributes
    {
        /// <summary>
        /// No errin terminals and six inputs, each flag at 0.
        /// </summary>
        public ErrorOutputAttributes()
        {
            errinNumber = 0;
            inputNumber = 6;//输入参数
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
            input.Add(0);
        }
        public override void Destory()
        {
            if (input != null && input.Count > 0)
            {
                input.Clear();
                input = null;
            }
            base.Destory();
        }
        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// errin端数量(0:零， 1：1个，2：2个)
        /// </summary>
        private int errinNumber;
        public int ErrInNumber
        {
            get { return errinNumber; }
            set { errinNumber = value; }
        }
        private int inputNumber;
        /// <summary>
        /// 输入参数
        /// </summary>
        public int InputNumber
        {
            get { return inputNumber; }
            set { inputNumber = value; }
        }
        /// <summary>
        /// 六个输入
        /// </summary>
        public List<int> input = new List<int>();

        /// <summary>
        /// Replaces the flags in place and returns the field itself; InputNumber is not updated
        /// here.
        /// </summary>
        public List<int> SetErrorOutputAttributes(int[] Attributes)
        {
            input.Clear();

            for (int i = 0; i < Attributes.Length; i++)
            {
                input.Add(Attributes[i]);
            }
            return input;
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // Layout: byte 0 the errin count, byte 1 the input bitmask, with input k passed as
            // position k.
            byte[] Attributes = new byte[2];
            Attributes[0] = (byte)errinNumber;
            for (int i = 1; i <= input.Count; i++)
            {
                if (input[i - 1] == 1)
                {
                    Attributes[1] = SetbitValue(Attributes[1], i, true);
                }
            }
            return Attributes;
        }
        /// <summary>
        /// 输入参数
        /// 由逻辑编辑器保证下发时该参数不能设置为0
        /// </summary>
        /// <param name="config"></param>
        /// <param name="inputParsCount"></param>
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            // config needs at least two bytes.
            errinNumber = config[0];
            input.Clear();

            // How many bits are read depends on errin: 0 subtracts one from inputParsCount, 1
            // subtracts two, and any other value, such as 2, leaves it unchanged. Example: count 5
            // with errin 1 reads three bits from config[1].
            if (errinNumber == 0)
            {
                inputParsCount--;
            }
            else if (errinNumber == 1)
            {
                inputParsCount -= 2;
            }

            for (int i = 0; i < inputParsCount; i++)
            {
                input.Add((config[1] >> i) & 1);
            }
            // InputNumber stores the adjusted count, not the one passed in.
            inputNumber = inputParsCount;

        }

        public ErrorOutputAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            inputNumber = info.GetInt32("inputNumber");
            input = (List<int>)info.GetValue("input", this.input.GetType());
            errinNumber = info.GetInt32("errinNumber");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("errinNumber", errinNumber);
            info.AddValue("inputNumber", inputNumber);
            info.AddValue("input", input);
        }
    }

    /// <summary>
    /// 通道分析及输出表决
    /// </summary>
    [Serializable]
    public class ChannelAnalysisAttributes : FbAttributes
    {
        /// <summary>
        /// Defaults in editor units, with tenfold final values: 3 becomes 30 and 30 becomes 300;
        /// one output and error 0.
        /// </summary>
        public ChannelAnalysisAttributes()
        {
            inputType = 1;//输入类型
            functionTest = 0;//功能测试
            discreTime1 = 3;//不一致时间
            finaldiscreTime1 = Convert.ToInt32(discreTime1 * 10);
            discreTime2 = 3;//不一致时间2
            finaldiscreTime2 = Convert.ToInt32(discreTime2 * 10);
            syncTime = 30;//同步时间
            finalsyncTime = Convert.ToInt32(syncTime * 10);
            outNumber = 1;//输入个数
            error = 0;

        }
        public override void Destory()
        {
            base.Destory();
        }

        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        /// <summary>
        /// 输入类型
        /// </summary>
        private int inputType;
        public int InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }
        /// <summary>
        /// 功能测试
        /// 该参数在逻辑编辑器软件中不可设置
        /// </summary>
        private int functionTest;
        public int FunctionTest
        {
            get { return functionTest; }
            set { functionTest = value; }
        }
        /// <summary>
        /// 不一致状态时间
        /// </summary>
        private decimal discreTime1;
        public decimal DiscreTime1
        {
            get { return discreTime1; }
            set { discreTime1 = value; }
        }

        private int finaldiscreTime1;
        public int FinaldiscreTime1
        {
            get { return finaldiscreTime1; }
            set { finaldiscreTime1 = value; }
        }
        /// <summary>
        /// 不一致功能生效态时间
        /// </summary>
        private decimal discreTime2;
        public decimal DiscreTime2
        {
            get { return discreTime2; }
            set { discreTime2 = value; }
        }

        private int finaldiscreTime2;
        public int FinaldiscreTime2
        {
            get { return finaldiscreTime2; }
            set { finaldiscreTime2 = value; }
        }
        /// <summary>
        /// 同步时间
        /// </summary>
        private decimal syncTime;
        public decimal SyncTime
        {
            get { return syncTime; }
            set { syncTime = value; }
        }

        private int finalsyncTime;
        public int FinalsyncTime
        {
            get { return finalsyncTime; }
            set { finalsyncTime = value; }
        }
        /// <summary>
        /// 输出数
        /// </summary>
        private int outNumber;
        public int OutNumber
        {
            get { return outNumber; }
            set { outNumber = value; }
        }
        /// <summary>
        /// 无效表决时输出的常量值
        /// </summary>
        private int error;
        public int Error
        {
            get { return error; }
            set { error = value; }
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // Ten-byte layout: input type, function test, then finaldiscreTime1, finaldiscreTime2
            // and finalsyncTime, each two bytes low byte first, then output count and error value.
            return new byte[] {
                (byte)inputType,
                (byte)functionTest,
                (byte)(finaldiscreTime1),
                (byte)(finaldiscreTime1 >> 8),
                (byte)(finaldiscreTime2),
                (byte)(finaldiscreTime2 >> 8),
                (byte)(finalsyncTime),
                (byte)(finalsyncTime >> 8),
                (byte)(outNumber),
                (byte)(error),
            };
        }
        public void SetFbAttribute(byte[] config)
        {
            // config needs at least ten bytes, read in the same order GetFbAttribute writes them.
            inputType = config[0];
            functionTest = config[1];
            // Each time keeps the raw tenths value in its final field and the divided value in its
            // decimal field, so the two agree after decoding.
            finaldiscreTime1 = ((config[3] & 0xFF) << 8) | config[2];
            // Cast before the division, so 35 becomes 3.5, not 3.
            discreTime1 = (decimal)finaldiscreTime1 / 10;
            finaldiscreTime2 = ((config[5] & 0xFF) << 8) | config[4];
            discreTime2 = (decimal)finaldiscreTime2 / 10;
            // Bytes 0x2C, 0x01 give a final sync time of 300 and a sync time of 30.
            finalsyncTime = ((config[7] & 0xFF) << 8) | config[6];
            syncTime = (decimal)finalsyncTime / 10;
            // Output count and error are single bytes; on encoding the cast to byte keeps only
            // their low 8 bits.
            outNumber = config[8];
            error = config[9];

        }

        public ChannelAnalysisAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            // SerializationInfo looks values up by name, so the order of these reads need not
            // follow GetObjectData.
            inputType = info.GetInt32("inputType");
            functionTest = info.GetInt32("functionTest");
            discreTime1 = info.GetDecimal("discreTime1");
            finaldiscreTime1 = info.GetInt32("finaldiscreTime1");
            discreTime2 = info.GetDecimal("discreTime2");
            finaldiscreTime2 = info.GetInt32("finaldiscreTime2");
            syncTime = info.GetDecimal("syncTime");
            finalsyncTime = info.GetInt32("finalsyncTime");
            outNumber = info.GetInt32("outNumber");
            error = info.GetInt32("error");

        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("inputType", inputType);
            info.AddValue("functionTest", functionTest);
            info.AddValue("discreTime1", discreTime1);
            info.AddValue("finaldiscreTime1", finaldiscreTime1);
            info.AddValue("discreTime2", discreTime2);
            info.AddValue("finaldiscreTime2", finaldiscreTime2);
            info.AddValue("syncTime", syncTime);
            info.AddValue("finalsyncTime", finalsyncTime);
            info.AddValue("outNumber", outNumber);
            info.AddValue("error", error);
        }
    }
    /// <summary>
    /// 二进制解码
    /// </summary>
    [Serializable]
    public class BinaryDecoderAttributes : FbAttributes
    {
        /// <summary>
        /// Defaults: one input, no negation, value range 0, standard decoding mode.
        /// </summary>
        public BinaryDecoderAttributes()
        {
            inputNumber = 1;
            negation = 0;
            valueRange = 0;
            encodeMode = 0;
        }
        public override void Destory()
        {
            base.Destory();
        }

        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private byte inputNumber;
        /// <summary>
        /// 输入数
        /// </summary>
        public byte InputNumber
        {
            get { return inputNumber; }
            set { inputNumber = value; }
        }
        private byte negation;
        /// <summary>
        /// 解码非 0：不非 1：非
        /// </summary>
        public byte Negation
        {
            get { return negation; }
            set { negation = value; }
        }
        private byte encodeMode;
        /// <summary>
        /// 解码方式 0：标准解码  1：带故障侦测
        /// </summary>
        public byte EncodeMode
        {
            get { return encodeMode; }
            set { encodeMode = value; }
        }
        private byte valueRange;
        /// <summary>
        /// 解码值域 0：0至2^N-1 （N:输入路数） 1：1至2^N
        /// </summary>
        public byte ValueRange
        {
            get { return valueRange; }
            set { valueRange = value; }
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // Three bytes in the order mode, negation, value range; the input count is not part of
            // the block and comes from inputParsCount on decoding.
            return new byte[] {
                (byte)encodeMode,
                (byte)negation,
                (byte)valueRange, 
            };
        }
        /// <summary>
        /// 输入参数
        /// 由逻辑编辑器保证下发时该参数不能设置为0
        /// </summary>
        /// <param name="config"></param>
        /// <param name="inputParsCount"></param>
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            // config needs at least three bytes; the cast to byte keeps only the low 8 bits of the
            // count, so 256 would become 0.
            inputNumber = (byte)inputParsCount;
            encodeMode = config[0];
            negation = config[1];
            valueRange = config[2];
        }

        public BinaryDecoderAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            // Read with GetByte to match the byte fields that GetObjectData stores.
            inputNumber = info.GetByte("inputNumber");
            negation = info.GetByte("negation");
            encodeMode = info.GetByte("encodeMode");
            valueRange = info.GetByte("valueRange");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("inputNumber", inputNumber);
            info.AddValue("negation", negation);
            info.AddValue("encodeMode", encodeMode);
            info.AddValue("valueRange", valueRange);
        }
    }
    /// <summary>
    /// 二进制编码
    /// </summary>
    [Serializable]
    public class BinaryEncoderAttributes : FbAttributes
    {
        /// <summary>
        /// Defaults: two inputs, fault monitoring 0, mode 0.
        /// </summary>
        public BinaryEncoderAttributes()
        {
            inputNumber = 2;
            faultMonitoring = 0;
            encodeMode = 0;
        }
        public override void Destory()
        {
            base.Destory();
        }

        //功能选择(0:无影响, 1:级联)
        int change;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }
        private byte inputNumber;
        /// <summary>
        /// 输入数
        /// </summary>
        public byte InputNumber
        {
            get { return inputNumber; }
            set { inputNumber = value; }
        }
        private byte faultMonitoring;
        /// <summary>
        /// 故障监测
        /// </summary>
        public byte FaultMonitoring
        {
            get { return faultMonitoring; }
            set { faultMonitoring = value; }
        }
        private byte encodeMode;
        /// <summary>
        /// 编码方式
        /// </summary>
        public byte EncodeMode
        {
            get { return encodeMode; }
            set { encodeMode = value; }
        }
        /// <summary>
        /// 逻辑编辑器软件上传FB扩展参数存储数据格式
        /// </summary>
        /// <returns></returns>
        public byte[] GetFbAttribute()
        {
            // Two bytes, mode first, then fault monitoring; the input count travels separately as
            // inputParsCount.
            return new byte[] {
                (byte)encodeMode,
                (byte)faultMonitoring, 
            };
        }
        /// <summary>
        /// 输入参数
        /// 由逻辑编辑器保证下发时该参数不能设置为0
        /// </summary>
        /// <param name="config"></param>
        /// <param name="inputParsCount"></param>
        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            // config needs at least two bytes; the count is cast to byte, keeping only its low 8
            // bits.
            inputNumber = (byte)inputParsCount;
            encodeMode = config[0];
            faultMonitoring = config[1];
        }

        public BinaryEncoderAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            inputNumber = info.GetByte("inputNumber");
            encodeMode = info.GetByte("encodeMode");
            faultMonitoring = info.GetByte("faultMonitoring");
        }
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("inputNumber", inputNumber);
            info.AddValue("encodeMode", encodeMode);
            info.AddValue("faultMonitoring", faultMonitoring);
        }
    }
}
