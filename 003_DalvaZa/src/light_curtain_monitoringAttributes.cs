/*
 * Holds a difference time and an off time, each as a decimal and as an integer count of tenths,
 * along with an error value and a fault-monitoring flag. GetFbAttribute writes the two tenths
 * counts low byte first and then the flag, five bytes in all; SetFbAttribute rebuilds the counts
 * and divides them by 10 for the decimals. Serialization stores both forms of each time, reads
 * fault_monitoring only for project config version 17 or later, and never stores error.
 */
using DORROVAN;
using System;

namespace DalvaZa
{
    [Serializable()]
    public class light_curtain_monitoringAttributes : FbAttributes
    {
        private int change;
        private decimal difference_time;
        private decimal off_time;
        private int finaldifference_time;
        private int finaloff_time;

        private int error;
        private int fault_monitoring;//故障监视
        #region property

        public light_curtain_monitoringAttributes():base()
        {
            this.difference_time = 3.0M;
            this.off_time = 10.0M;
            this.finaldifference_time = Convert.ToInt32(this.difference_time * 10);
            // 3.0 and 10.0 become 30 and 100 tenths.
            this.finaloff_time = Convert.ToInt32(this.off_time * 10);
            this.error = 0;
            this.fault_monitoring = 0;
        }

        public override void Destory()
        {
            base.Destory();
        }
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public decimal Difference_time
        {
            get { return difference_time; }
            set { difference_time = value; }
        }
        public decimal Off_time
        {
            get { return off_time; }
            set { off_time = value; }
        }
        public int Finaldifference_time { get => finaldifference_time; set => finaldifference_time = value; }
        public int Finaloff_time { get => finaloff_time; set => finaloff_time = value; }

        public int Error { get => error; set => error = value; }

        public int Fault_monitoring { get => fault_monitoring; set => fault_monitoring = value; }
        #endregion

        public byte[] GetFbAttribute()
        {
            // Bytes 0-1 hold difference tenths, 2-3 off tenths, 4 fault_monitoring; error is not
            // part of the array.
            byte[] config = new byte[5];

            // 30 gives bytes 30 and 0; a count of 300 would give 44 and 1, since 256+44 = 300.
            config[0] = (byte)this.Finaldifference_time;
            config[1] = (byte)(this.Finaldifference_time >> 8);

            config[2] = (byte)this.Finaloff_time;
            config[3] = (byte)(this.Finaloff_time >> 8);

            config[4] = (byte)this.fault_monitoring;


            return config;
        }
        public void SetFbAttribute(byte[] config)
        {
            // config needs at least five entries; each count comes out between 0 and 65535.
            this.finaldifference_time = ((config[1] & 0xff) << 8) | ((config[0]));
            // Decimal division keeps the fraction: 25 tenths becomes 2.5.
            this.difference_time = finaldifference_time / 10M;

            // Off time bytes 100 and 0 give 100 tenths, so off_time becomes 10.0.
            this.finaloff_time = ((config[3] & 0xff) << 8) | ((config[2]));
            this.off_time = finaloff_time / 10M;

            this.fault_monitoring = config[4];

        }
        #region 序列化

        public light_curtain_monitoringAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
            off_time = info.GetDecimal("off_time");
            finaloff_time = info.GetInt32("finaloff_time");
            // error has no key in GetObjectData, so every loaded object starts it at 0.
            this.error = 0;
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
            info.AddValue("difference_time", difference_time, typeof(decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(int));
            info.AddValue("off_time", off_time, typeof(decimal));
            info.AddValue("finaloff_time", finaloff_time, typeof(int));
            info.AddValue("fault_monitoring", fault_monitoring, typeof(int));
        }
        #endregion

    }


}
