// Stand-in for the safety controller (see Program.cs). The two checksums the controller's frames
// carry, written here from the data formats: the CRC-32 of the UDP discovery packets and of the
// function-block sections (reflected polynomial 0xEDB88320, start 0xFFFFFFFF, final inversion;
// the UDP packets carry it without the final inversion, as the program builds and checks them),
// and the Modbus CRC-16 of the serial frames (reflected polynomial 0xA001, start 0xFFFF).
namespace DeviceStandIn
{
    static class Crc
    {
        static readonly uint[] table = MakeTable();

        static uint[] MakeTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        public static uint Crc32(byte[] data, int offset, int count)
        {
            uint crc = 0xFFFFFFFFu;
            for (int i = offset; i < offset + count; i++)
                crc = table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }

        public static uint UdpCrc32(byte[] data, int offset, int count)
        {
            return ~Crc32(data, offset, count);
        }

        public static ushort Crc16(byte[] data, int offset, int count)
        {
            int crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return (ushort)crc;
        }
    }
}
