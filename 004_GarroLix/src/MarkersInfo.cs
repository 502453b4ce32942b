namespace GarroLix
{
    /// <summary>
    /// Marker settings: a two-byte count, stored low byte first, and a marker buffer of that many
    /// bytes.
    /// </summary>
    public struct MarkersInfo
    {
        byte[] modbusAddr;
        byte[] count;
        byte[] marker;
        public MarkersInfo(MarkersInfo markersInfo)
        {
            this.modbusAddr = new byte[2];
            System.Array.Copy(markersInfo.modbusAddr, this.modbusAddr, 2);
            this.count = new byte[2];
            System.Array.Copy(markersInfo.count, this.count, 2);
            // The count is read little-endian, unlike modbusAddr. The copy allocates a buffer of
            // that size holding the original marker bytes, and it is null when the count is zero.
            if (this.count[0] + this.count[1] * 256 > 0)
            {
                this.marker = new byte[this.count[0] + this.count[1] * 256];
                if (markersInfo.marker != null)
                    System.Array.Copy(markersInfo.marker, this.marker, System.Math.Min(markersInfo.marker.Length, this.marker.Length));
            }
            else
                this.marker = null;
        }
        public MarkersInfo(int addr)
        {
            this.modbusAddr = new byte[2];
            this.modbusAddr[0] = (byte)(addr >> 8);
            this.modbusAddr[1] = (byte)addr;
            this.count = new byte[2];
            this.marker = null;
        }
        public void Initialize()
        {
            this.modbusAddr = new byte[] { 0x19, 0x00 };
            this.count = new byte[2];
            this.marker = null;
        }
    }
}
