namespace GarroLix
{
    /// <summary>
    /// 帧与配置数据的校验
    /// </summary>
    public static class CRC
    {
        /// <summary>
        /// 串口帧的 Modbus CRC16(初值 0xFFFF，多项式 0xA001)。每个元素存放一个字节。
        /// 返回值的高字节是 CRC 的低字节，SetCheckSum 先发高字节，所以帧中按 Modbus 规定先低后高。
        /// </summary>
        public static ushort Common_CRC16(ushort[] data, ushort len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= (byte)data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 0x0001) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return (ushort)((crc << 8) | (crc >> 8));
        }

        /// <summary>
        /// 对 len 个字节计算 CRC32，从 0xFFFFFFFF 开始，与 Common_SegmentCRC32 连续计算的结果一致。
        /// </summary>
        public static uint Common_CRC32(byte[] data, ushort len)
        {
            return Common_SegmentCRC32(0xFFFFFFFF, data, len);
        }

        /// <summary>
        /// 分段 CRC32(多项式 0xEDB88320，不做结果取反)：把 crc 作为上一段的结果继续计算 len 个字节。
        /// </summary>
        public static uint Common_SegmentCRC32(uint crc, byte[] data, uint len)
        {
            for (uint i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
