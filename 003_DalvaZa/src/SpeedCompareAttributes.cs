/*
 * Holds a tolerance mode, two tolerance values and a tolerance time, and converts them to and from
 * an eleven-byte array and .NET binary serialization. Bytes 0–4 use the same layout as
 * AngleReadAndMonitorAttributes; this type has no correction parameter, and bytes 5–10 are written
 * as zero. GetFbAttribute and SetFbAttribute must stay in step on that layout, and the
 * serialization constructor and GetObjectData must stay in step on key names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;


namespace DalvaZa
{
    [Serializable]
    public class SpeedCompareAttributes : FbAttributes
    {

        /// <summary>
        /// Neither encoded in the byte array nor serialized; only the Change property touches it.
        /// </summary>
        private int change;
        private int tolerance_selection;
        private int absolute_tolerance;
        private int relative_tolerance;
        private int tolerance_time;
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public int Tolerance_selection { get => tolerance_selection; set => tolerance_selection = value; }
        public int Absolute_tolerance { get => absolute_tolerance; set => absolute_tolerance = value; }
        public int Relative_tolerance { get => relative_tolerance; set => relative_tolerance = value; }
        public int Tolerance_time { get => tolerance_time; set => tolerance_time = value; }

        /// <summary>
        /// The defaults choose mode 1, so Relative_tolerance is the value packed into bytes 1–2.
        /// </summary>
        public SpeedCompareAttributes()
        {
            tolerance_selection = 1;
            absolute_tolerance = 1;
            relative_tolerance = 1;
            tolerance_time = 1000;
        }
        /// <summary>
        /// The override is empty, so the base class's Destory is not run for this type.
        /// </summary>
        public override void Destory()
        {
        }
        /// <summary>
        /// Byte 0 holds the mode and bytes 1–2 the selected tolerance, low byte first; for a mode
        /// other than 0 or 1 they stay zero. Bytes 3–4 hold Tolerance_time. Values above 65535 are
        /// truncated. Example: Relative_tolerance 5 in mode 1 gives bytes 1, 5, 0.
        /// </summary>
        public byte[] GetFbAttribute()
        {

            byte[] outattri = new byte[11];

            outattri[0] = (byte)Tolerance_selection;
            if (Tolerance_selection == 0)
            {
                outattri[1] = (byte)Absolute_tolerance;
                outattri[2] = (byte)(Absolute_tolerance >> 8);
            }
            else if (Tolerance_selection == 1)
            {
                outattri[1] = (byte)Relative_tolerance;
                outattri[2] = (byte)(Relative_tolerance >> 8);
            }

            outattri[3] = (byte)Tolerance_time;
            outattri[4] = (byte)(Tolerance_time >> 8);
            // Bytes 5–10 carry no settings and are always sent as zero.
            for(int i=5; i< outattri.Length; i++)
            {
                outattri[i] = 0;
            }
            return outattri;
        }

        /// <summary>
        /// Reads only bytes 0–4, so the trailing padding is ignored, but an array shorter than five
        /// bytes throws IndexOutOfRangeException. The tolerance not selected is reset to a fixed
        /// value (100 or 360). For a mode other than 0 or 1, both tolerances keep their previous
        /// values.
        /// </summary>
        public void SetFbAttribute(byte[] config)
        {
            tolerance_selection = config[0];
            if (tolerance_selection == 0)
            {
                absolute_tolerance = ((config[2] & 0xFF) << 8) | (config[1]);
                relative_tolerance = 100;
            }
            else if (tolerance_selection == 1)
            {
                relative_tolerance = ((config[2] & 0xFF) << 8) | (config[1]);
                absolute_tolerance = 360;
            }
            tolerance_time = ((config[4] & 0xFF) << 8) | (config[3]);

        }

        /// <summary>
        /// These keys must match the ones GetObjectData writes, or GetInt32 throws
        /// SerializationException.
        /// </summary>
        public SpeedCompareAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            tolerance_selection = info.GetInt32("toleranceSelection");
            absolute_tolerance = info.GetInt32("absoluteTolerance");
            relative_tolerance = info.GetInt32("relativeTolerance");
            tolerance_time = info.GetInt32("toleranceTime");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("toleranceSelection", tolerance_selection, typeof(int));
            info.AddValue("absoluteTolerance", absolute_tolerance, typeof(int));
            info.AddValue("relativeTolerance", relative_tolerance, typeof(int));
            info.AddValue("toleranceTime", tolerance_time, typeof(int));
        }
    }
}
