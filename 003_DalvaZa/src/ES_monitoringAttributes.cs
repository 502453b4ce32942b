/*
 * Holds an input selector, a difference time kept both as a decimal and as an integer count of
 * tenths, and a fault-monitoring flag. GetFbAttribute packs these into four bytes, and
 * SetFbAttribute unpacks four bytes back into the fields, rebuilding the decimal time from the
 * tenths. The serialization constructor and GetObjectData carry the same fields under matching key
 * names, with fault_monitoring read only for project config version 17 or later. The byte form
 * uses only the tenths count, so a caller changing Difference_time must also set
 * Finaldifference_time.
 */
using DORROVAN;
using System;
using System.Windows.Forms;

namespace DalvaZa
{
    [Serializable()]
    public class Es_monitoringAttributes : FbAttributes
    {
        private int change;
        private int input;
        private decimal difference_time;
        /// <summary>
        /// Tenths of difference_time, e.g. 3.0 gives 30; this count, not the decimal, goes into
        /// bytes 1 and 2.
        /// </summary>
        private int finaldifference_time;
        private int error;
        private int fault_monitoring;//故障监视


        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public int Input
        {
            get { return input; }
            set { input = value; }
        }

        public decimal Difference_time
        {
            get { return difference_time; }
            set { difference_time = value; }
        }
        public int Finaldifference_time { get => finaldifference_time; set => finaldifference_time = value; }
        public int Error { get => error; set => error = value; }

        public int Fault_monitoring { get => fault_monitoring; set => fault_monitoring = value; }

        public Es_monitoringAttributes():base()
        {
            this.input = 1;
            this.difference_time = 3.0M;
            // Convert.ToInt32 rounds to the nearest integer, half to even, so 3.0 gives 30 and
            // 3.25 would give 32.
            this.finaldifference_time = Convert.ToInt32(this.difference_time * 10);
            error = 0;
            this.fault_monitoring = 0;
        }

        public override void Destory()
        {
            base.Destory();
        }

        public byte[] GetFbAttribute()
        {
            // Layout: byte 0 input, bytes 1-2 the tenths low byte first, byte 3 fault_monitoring;
            // each cast to byte keeps only the low 8 bits.
            byte[] config = new byte[4];
            config[0] = (byte)this.Input;
            // An input of 0 sends zero time bytes whatever Finaldifference_time holds, so reading
            // them back yields a time of 0.
            if (this.Input == 0)
            {
                config[1] = (byte)0;
                config[2] = (byte)0;
            }
            else
            {
                config[1] = (byte)this.Finaldifference_time;
                config[2] = (byte)(this.Finaldifference_time >> 8);
            }
            config[3] = (byte)this.fault_monitoring;
            return config;
        }
        public void SetFbAttribute(byte[] config)
        {
            this.input = config[0];
            // Bytes 30 and 0 rebuild 30; config must hold at least four bytes or indexing throws.
            this.finaldifference_time = ((config[2] & 0xff) << 8) | ((config[1]));
            // Decimal division keeps the tenths, so 35 tenths reads back as 3.5.
            this.difference_time = finaldifference_time / 10M;
            this.fault_monitoring = config[3];
        }
#region 序列化

        public Es_monitoringAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            input = info.GetInt32("input");
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            error = 0; //error变量无法序列化
            // GetInt32 throws for a missing name, so the key is read only from version 17 on and
            // zeroed for older files.
            if (BGCommonDef.s_projectConfigVersion >= 17)
            {
                this.fault_monitoring = info.GetInt32("fault_monitoring");
            }
            else
            {
                this.fault_monitoring = 0;
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input", input, typeof(int));
            info.AddValue("difference_time", difference_time, typeof(decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(int));
            info.AddValue("fault_monitoring", fault_monitoring, typeof(int));
        }
#endregion

    }
}
