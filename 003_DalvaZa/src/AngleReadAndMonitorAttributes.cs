/*
 * Holds integer settings for a tolerance mode, two tolerance values, a tolerance time and an
 * output correction parameter, and converts them to and from a six-byte array and .NET binary
 * serialization. GetFbAttribute packs the fields into the array and SetFbAttribute unpacks it back
 * into the same fields, so both must agree on one byte layout. The serialization constructor and
 * GetObjectData must likewise read and write the same key names.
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
    public class AngleReadAndMonitorAttributes : FbAttributes
    {

        /// <summary>
        /// Not part of the byte layout or the serialized data; only the Change property reads and
        /// writes it.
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
        private int output_correction_parameter;
        public int Output_correction_parameter { get => output_correction_parameter; set => output_correction_parameter = value; }
        /// <summary>
        /// The defaults select tolerance mode 1, so a fresh object packs Relative_tolerance into
        /// bytes 1–2.
        /// </summary>
        public AngleReadAndMonitorAttributes()
        {
            tolerance_selection = 1;
            absolute_tolerance = 1;
            relative_tolerance = 1;
            tolerance_time = 1000;

            output_correction_parameter = 2;
        }
        public override void Destory()
        {
            base.Destory();
        }
        /// <summary>
        /// Layout: byte 0 is the mode, bytes 1–2 the selected tolerance low byte first, bytes 3–4
        /// Tolerance_time low byte first, and byte 5 the correction parameter. The casts keep only
        /// the low bits, so values above 65535 (or above 255 for bytes 0 and 5) are truncated. For
        /// a mode other than 0 or 1, bytes 1–2 stay zero. Example: Tolerance_time 1000 (0x03E8)
        /// gives byte 3 = 0xE8 and byte 4 = 0x03.
        /// </summary>
        public byte[] GetFbAttribute()
        {

            byte[] outattri = new byte[6];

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
            outattri[5] = (byte)Output_correction_parameter;
            return outattri;
        }

        /// <summary>
        /// Reverses GetFbAttribute and needs at least six bytes; a shorter array throws
        /// IndexOutOfRangeException. The tolerance not chosen by byte 0 is reset to a fixed value
        /// (100 or 360). For a mode other than 0 or 1, both tolerances keep their previous values.
        /// Example: bytes 1–2 = 0x2C, 0x01 give 0x012C = 300.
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
            output_correction_parameter = config[5];


        }

        /// <summary>
        /// These keys must match the ones GetObjectData writes; if a key is missing, GetInt32
        /// throws SerializationException.
        /// </summary>
        public AngleReadAndMonitorAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            tolerance_selection = info.GetInt32("toleranceSelection");
            absolute_tolerance = info.GetInt32("absoluteTolerance");
            relative_tolerance = info.GetInt32("relativeTolerance");
            tolerance_time = info.GetInt32("toleranceTime");
            output_correction_parameter = info.GetInt32("outputCorrectionParameter");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("toleranceSelection", tolerance_selection, typeof(int));
            info.AddValue("absoluteTolerance", absolute_tolerance, typeof(int));
            info.AddValue("relativeTolerance", relative_tolerance, typeof(int));
            info.AddValue("toleranceTime", tolerance_time, typeof(int));
            info.AddValue("outputCorrectionParameter", output_correction_parameter, typeof(int));
        }
    }
}
