/*
 * Defines serializable attribute holders for logic function blocks, and the bit helpers that turn
 * those settings into one configuration byte and back. FbAttributes holds a validity flag, a
 * reflection-based deep copy and bit utilities. AndAttributes and OrAttributes keep one 0/1 entry
 * per input, and RStriggerAttributes keeps two inversion flags. In each subclass, GetFbAttribute
 * packs the state into a one-byte array and SetFbAttribute unpacks such a byte. Custom
 * serialization chains through the base class: the base writes the validity entry first, then each
 * subclass adds its own named values.
 */
using System;
using System.Collections.Generic;
using DORROVAN;
using System.Runtime.Serialization; 


namespace DalvaZa
{
    [Serializable]
   public class FbAttributes:ISerializable
    {
         public bool Validity
         {
             get
             {
                 return validity;
             }
             set
             {
                 validity = value;
             }
         }
         /// <summary>
         /// Starts true, so an instance counts as valid until something clears it. It is saved and
         /// restored only when the file purpose is not Project.
         /// </summary>
         private bool validity = true;

         public FbAttributes() { }

         /*@brief deep copy with reflection
         */
         public static T DeepCopyWithReflection<T>(T obj)
         {
             // obj must be non-null because its runtime type is read first. The copy is built from
             // that runtime type, not from T.
             Type type = obj.GetType();

             // Strings and value types are returned as they are; returning a value type already
             // yields a copy.
             if (obj is string || type.IsValueType)
             {
                 return obj;
             }

             // An array gets a new array with the same element type and length, and each element
             // is copied recursively.
             if (type.IsArray)
             {
                 Type elementType = type.GetElementType();
                 var array = obj as Array;
                 Array copied = Array.CreateInstance(elementType, array.Length);
                 for (int i = 0; i < array.Length; i++)
                 {
                     copied.SetValue(
                         DeepCopyWithReflection(array.GetValue(i)), i);
                 }
                 return (T)Convert.ChangeType(copied, obj.GetType());
             }

             // Any other object needs a public parameterless constructor. Only state reachable
             // through properties is carried over, including static and non-public properties. A
             // property whose source value is null keeps whatever the new instance's constructor
             // gave it.
             object resultat = Activator.CreateInstance(obj.GetType());
             foreach (var propInfo in obj.GetType().GetProperties(
                 System.Reflection.BindingFlags.Instance |
                 System.Reflection.BindingFlags.Public |
                 System.Reflection.BindingFlags.NonPublic |
                 System.Reflection.BindingFlags.Static))
             {
                 var value = propInfo.GetValue(obj, null);
                 if (value == null)
                 {
                     continue;
                 }
                 propInfo.SetValue(resultat, DeepCopyWithReflection(value), null);
             }
             return (T)resultat;
         }

        public virtual void Duplicate(FbAttributes fbAttribute) { }

        /// <summary>
        /// The base releases nothing. Subclasses override this to clear their own state and call
        /// it.
        /// </summary>
        public virtual void Destory() { }

        //
        // Summary:
        //     get bit value at index i (0-based).
        public int getBit(byte b, int i)
        {
            // The index is 0-based: bit i is shifted down to position 0 and masked, so b = 0b0110
            // with i = 2 gives 1.
            return ((b >> i) & 0x1);
        }
        // 
        // Summary: 
        //     Set the specified data with index to the specified flag.
        // 
        // Parameters: 
        //   data: 
        //     Needed to be set data. 
        // 
        //   index: 
        //     bit index, 1 --> 8. 
        // 
        //   flag: 
        //     value be set. 
        public static byte SetbitValue(Byte data, int index, bool flag)
        {
            if (index > 8 || index < 1)
                throw new ArgumentOutOfRangeException();

            // Get the bit's value, bit index: 1 --> 8.
            var bitValue = index < 2 ? index : 2 << (index - 2);

            // If flag equal true, then Or, else And Not.
            return flag
                        ? (Byte)(data | bitValue)
                        : (Byte)(data & ~bitValue);
        }

        // 
        // Summary: 
        //     Check whether the specific bit is 1. e.g. bit 3 equal 1 --> 4
        // 
        // Parameters: 
        //   value:   8bit 
        //  
        //   bit:      value:10010101, bit:4 --> true  
        //             value:11100101, bit:4 --> false 
        public bool GetBitValue(byte value, byte bit)
        {
            // Unlike SetbitValue, bit is 0-based here, so bit 4 tests the mask 16.
            if ((value & (byte)Math.Pow(2, bit)) > 0)
                return true;
            return false;
        }

        //
        // Summary: 
        //     conver the specified bytes with the specified offset to the int value. 
        //
        // Parameters: 
        //   src: 
        //     Hex data. 
        // 
        //   offset: 
        //     the specific data move value. 
        // 
        public static int bytesToInt(byte[] src, int offset)
        {
            // Little-endian: src[offset] is the lowest byte, so {0x01,0x02,0x00,0x00} at offset 0
            // gives 0x0201 = 513. src must hold four bytes starting at offset.
            return (src[offset] & 0xFF)
                    | ((src[offset + 1] & 0xFF) << 8)
                    | ((src[offset + 2] & 0xFF) << 16)
                    | ((src[offset + 3] & 0xFF) << 24);
        }

        #region 序列化接口
        //序列化构造
        public FbAttributes(SerializationInfo info, StreamingContext context)
        {
            // GetObjectData uses the same file-purpose check, so saving and loading must see the
            // same purpose. Otherwise the Validity entry is missing when read, or is left unread.
            // When the read is skipped, validity keeps its initial true.
            if (BGCommonDef.s_filePurpose != DORROVAN.FilePurpose.Project)
            {
                this.validity = info.GetBoolean("Validity");
            }
        }
        //序列化方法：序列化保存数据到流中
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (BGCommonDef.s_filePurpose != DORROVAN.FilePurpose.Project)
            {
                info.AddValue("Validity", this.validity);
            }
        }
        #endregion
    }
    
    [Serializable]
    public class AndAttributes : FbAttributes
    {
        /// <summary>
        /// Exposed through Change but never written by GetObjectData, so it does not survive
        /// serialization.
        /// </summary>
        private int change;     
        private decimal input_number;
        /// <summary>
        /// Holds one entry per input, expected to be 0 or 1. Only entries equal to 1 set a bit in
        /// GetFbAttribute.
        /// </summary>
        public List<int> input = new List<int>();

        /// <summary>
        /// Starts with two inputs, both 0, matching input_number 2.
        /// </summary>
        public AndAttributes()
        {
            input_number = 2;
            input.Add(0);
            input.Add(0);
        }

        /// <summary>
        /// When the list has entries it is cleared and set to null. After that, the list-based
        /// methods below must not be called on this instance.
        /// </summary>
        public override void Destory()
        {
            if (null != input && input.Count > 0)
            {
                input.Clear();
                input = null;
            }
            base.Destory();
        }

        public int Change
        {
            set { this.change = value; }
            get { return this.change; }
        }
        public decimal Input_number
        {
            set { this.input_number = value; }
            get { return this.input_number; }
        }

        /// <summary>
        /// Replaces the list content with the array values and returns the live list, not a copy.
        /// input_number is left unchanged.
        /// </summary>
        public List<int> SetAndAttributes(int[] input)
        {
            this.input.Clear();
            for (int i = 0; i < input.Length; i++)
            {
                this.input.Add(input[i]);
            }
            return this.input;
        }

        #region 相关的config工具条部分
        public byte[] GetFbAttribute()
        {

            byte[] config = new byte[1];
            // Input n (1-based) goes to bit n-1, so inputs [1,0,1] give 0b101 = 5. SetbitValue
            // accepts only indexes 1 to 8, so a 1 in the ninth or a later input raises
            // ArgumentOutOfRangeException.
            for (int i = 1; i <= this.input.Count; i++)  
            {
                if (1 == input[i-1])
                {
                    config[0] = SetbitValue(config[0], i, true);
                }
            }
            return config;
        }

        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            this.input.Clear();
            for (int i = 0; i < inputParsCount; i++)
            {
                // Reverses GetFbAttribute by reading bit i for each of the first inputParsCount
                // inputs: config {5} with count 3 gives [1,0,1]. input_number then takes the
                // count.
                this.input.Add((config[0] >> i) & 0x1);
            }
            this.input_number = inputParsCount;
        }
       
        #endregion

        #region 序列化接口
        //序列化构造
        public AndAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.input_number = info.GetDecimal("input_number");
            // The field initializer has already created an empty list before this body runs.
            // input.GetType() therefore supplies List<int> as the requested type, and the stored
            // list replaces the empty one.
            this.input = (List<int> )info.GetValue("input", input.GetType());
        }
        //序列化方法：序列化保存数据到流中
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base is called first so Validity is written next to the subclass values,
            // matching the base-first order of the deserializing constructor.
            base.GetObjectData(info, context);
            info.AddValue("input_number", this.input_number);
            info.AddValue("input", this.input);
        }
        #endregion
    }

      /// <summary>
      /// Same layout, byte packing and serialization as AndAttributes; only the name of the list
      /// setter differs.
      /// </summary>
      [Serializable]
    public class OrAttributes : FbAttributes
    {
        private int change;
        private decimal input_number;
        public List<int> input = new List<int>();

        public OrAttributes()
        {
            input_number = 2;
            input.Add(0);
            input.Add(0);
        }

        public override void Destory()
        {
            if (null != input && input.Count > 0)
            {
                input.Clear();
                input = null;
            }
            base.Destory();
        }

        public int Change
        {
            set { this.change = value; }
            get { return this.change; }
        }
        public decimal Input_number
        {
            set { this.input_number = value; }
            get { return this.input_number; }
        }

        public List<int> SetOrAttributes(int[] input)
        {
            this.input.Clear();
            for (int i = 0; i < input.Length; i++)
            {
                this.input.Add(input[i]);
            }
            return this.input;
        }

        #region 相关的config工具条部分
        public byte[] GetFbAttribute()
        {

            byte[] config = new byte[1];
            // Input n maps to bit n-1, and only eight inputs with value 1 fit in the byte.
            for (int i = 1; i <= this.input.Count; i++)
            {
                if (1 == input[i-1])
                {
                    config[0] = SetbitValue(config[0], i, true);
                }
            }
            return config;
        }


        public void SetFbAttribute(byte[] config, int inputParsCount)
        {
            this.input.Clear();
            for (int i = 0; i < inputParsCount; i++)
            {
                // Bit i of config[0] becomes input i, for the first inputParsCount inputs.
                this.input.Add((config[0] >> i) & 0x1);
            }
            this.input_number = inputParsCount;
        }
     
        #endregion

        #region 序列化接口
        //序列化构造
        public OrAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.input_number = info.GetDecimal("input_number");
            this.input = (List<int>)info.GetValue("input", input.GetType());
        }
        //序列化方法：序列化保存数据到流中
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input_number", this.input_number);
            info.AddValue("input", this.input);
        }
        #endregion
    }

    /// <summary>
    /// Keeps two inversion flags, each 0 or 1, and each flag owns one half of the configuration
    /// byte.
    /// </summary>
    [Serializable]
    public class RStriggerAttributes : FbAttributes
    {
        private int change;
        private int R_inverse;
        private int S_inverse;

        public RStriggerAttributes()
        {
            R_inverse = 0;
            S_inverse = 0;
        }

        public override void Destory()
        {
            base.Destory();
            change = 0;
            R_inverse = 0;
            S_inverse = 0;
        }

        public int Change
        {
            set { this.change = value; }
            get { return this.change; }
        }
        public int R_Inverse
        {
            set { this.R_inverse = value; }
            get { return this.R_inverse; }
        }
        public int S_Inverse
        {
            set { this.S_inverse = value; }
            get { return this.S_inverse; }
        }

        #region 相关的config工具条部分
        public byte[] GetFbAttribute()
        {
            byte[] config = new byte[1];
            // R alone sets bits 1-4 (byte 15), S alone sets bits 5-8 (240), and both set all eight
            // (255). Any other combination, including values other than 0 and 1, leaves the byte
            // at 0.
            if (1 == R_Inverse && 0 == S_Inverse)
            {
                for (int i = 1; i <= 4; i++)
                {
                    config[0] = SetbitValue(config[0], i, true);
                }
            }
            else if (0 == R_Inverse && 1 == S_Inverse)
            {
                for (int i = 5; i <= 8; i++)
                {
                    config[0] = SetbitValue(config[0], i, true);
                }
            }
            else if(1 == R_Inverse && 1 == S_Inverse)
            {
                for (int i =1; i <= 8; i++)
                {
                    config[0] = SetbitValue(config[0], i, true);
                }
            }
            return config;
        }

        //memory value with a mask
        public void SetFbAttribute(byte[] config)
        {
            // Only the four bytes that GetFbAttribute produces are recognized. Any other value
            // leaves both flags as they were.
            switch (config[0])
            {
                case 0: R_Inverse = 0;//0000:0;
                    S_Inverse = 0;
                    break;
                case 15: R_Inverse = 1;//1111:15
                    S_Inverse = 0;
                    break;
                case 240: R_Inverse = 0;//F0:240
                    S_Inverse = 1;
                    break;
                case 255: R_Inverse = 1;//FF:255
                    S_Inverse = 1;
                    break;
                default: break;
            }
        }
        #endregion

        #region 序列化接口
        //序列化构造
        public RStriggerAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Change is neither written nor read, so it is 0 after deserialization.
            R_inverse = info.GetInt32("R_inverse");
            S_inverse = info.GetInt32("S_inverse");
        }
        //序列化方法：序列化保存数据到流中
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("R_inverse", this.R_inverse);
            info.AddValue("S_inverse", this.S_inverse);
        }
        #endregion
    }
}
