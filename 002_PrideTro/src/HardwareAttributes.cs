using System;
using System.Runtime.Serialization;

namespace PrideTro
{
    /// <summary>
    /// 测试输出使用与否
    /// </summary>
    public enum TEST_OUTPUT
    {
        TEST_OUTPUT_NOT_USE,
        TEST_OUTPUT_USE
    }

    /// <summary>
    /// 元件所在模块：主模块或IO扩展模块
    /// </summary>
    public enum AnalogSafetyCriteria
    {
        MC,
        EXIO
    }

    /// <summary>
    /// Base for per-device settings that are serialized through ISerializable. Each subclass needs
    /// the (SerializationInfo, StreamingContext) constructor and must call base GetObjectData.
    /// </summary>
    [Serializable]
    public class HardwareAttributes : ISerializable
    {
        /// <summary>
        /// 元件安全类型 0 非安全 1 安全
        /// </summary>
        protected int m_safetyType = 1;
        /// <summary>
        /// 0 主模块 1 IO扩展模块
        /// </summary>
        private int m_moduleType;
        /// <summary>
        /// 绑定的测试输出ID，-1 未绑定
        /// </summary>
        private int[] m_arrTstOutPinId;

        public int SafetyType
        {
            get { return m_safetyType; }
            set { m_safetyType = value; }
        }

        public int ModuleType
        {
            get { return m_moduleType; }
            set { m_moduleType = value; }
        }

        public int[] ArrTstOutPinId
        {
            get { return m_arrTstOutPinId; }
            set { m_arrTstOutPinId = value; }
        }

        public HardwareAttributes() { }

        /*@brief deep copy with reflection
        */
        public static T DeepCopyWithReflection<T>(T obj)
        {
            Type type = obj.GetType();

            if (obj is string || type.IsValueType)
            {
                return obj;
            }

            if (type.IsArray)
            {
                Type elementType = Type.GetType(
                    type.FullName.Replace("[]", string.Empty));
                var array = obj as Array;
                Array copied = Array.CreateInstance(elementType, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copied.SetValue(
                        DeepCopyWithReflection(array.GetValue(i)), i);
                }
                return (T)Convert.ChangeType(copied, obj.GetType());
            }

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
        //     conver the specified bytes with the specified offset to the int value (little-endian). 
        //
        public static int bytesToInt(byte[] src, int offset)
        {
            return (src[offset] & 0xFF)
                    | ((src[offset + 1] & 0xFF) << 8)
                    | ((src[offset + 2] & 0xFF) << 16)
                    | ((src[offset + 3] & 0xFF) << 24);
        }

        #region 序列化接口
        //序列化构造
        public HardwareAttributes(SerializationInfo info, StreamingContext context)
        {
            m_safetyType = info.GetInt32("HardwareAttributes.safetyType");
            m_moduleType = info.GetInt32("HardwareAttributes.moduleType");
            m_arrTstOutPinId = (int[])info.GetValue("HardwareAttributes.arrTstOutPinId", typeof(int[]));
        }
        //序列化方法：序列化保存数据到流中
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("HardwareAttributes.safetyType", m_safetyType);
            info.AddValue("HardwareAttributes.moduleType", m_moduleType);
            info.AddValue("HardwareAttributes.arrTstOutPinId", m_arrTstOutPinId);
        }
        #endregion
    }
}
