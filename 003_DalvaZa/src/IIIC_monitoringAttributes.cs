/*
 * Holds two differential times, each kept as a decimal and as an integer count of tenths, plus a
 * fault-monitoring flag. GetFbAttribute writes the two tenths counts as little-endian 16-bit
 * values followed by the flag, five bytes in all, and SetFbAttribute reverses that and derives the
 * decimals by dividing by 10. Serialization stores decimals and tenths under separate keys and
 * reads fault_monitoring only for project config version 17 or later, while error1 and error2 are
 * reset to 0. The decimal properties do not update the tenths, so the byte form reflects only
 * Finaldifferential_time_pair1 and Finaldifferential_time_pair2.
 */
using DORROVAN;
using System;

namespace DalvaZa
{
    [Serializable()]
    public class IIIC_monitoringAttributes : FbAttributes
    {
        private int change;
        private decimal differential_time_pair1;
        private decimal differential_time_pair2;
        private int finaldifferential_time_pair1;
        private int finaldifferential_time_pair2;

        private int error1;
        private int error2;
        private int fault_monitoring;//故障监视
        #region property

        public IIIC_monitoringAttributes():base()
        {
            this.differential_time_pair1 = 10.0M;
            this.differential_time_pair2 = 10.0M;
            // Default 10.0 becomes 100 tenths; Convert.ToInt32 rounds to nearest, half to even.
            this.finaldifferential_time_pair1 = Convert.ToInt32(this.differential_time_pair1 * 10);
            this.finaldifferential_time_pair2 = Convert.ToInt32(this.differential_time_pair2 * 10);

            this.error1 = 0;
            this.error2 = 0;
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

        public decimal Differential_time_pair1
        {
            get { return differential_time_pair1; }
            set { differential_time_pair1 = value; }
        }

        public decimal Differential_time_pair2
        {
            get { return differential_time_pair2; }
            set { differential_time_pair2 = value; }
        }
        public int Finaldifferential_time_pair1 { get => finaldifferential_time_pair1; set => finaldifferential_time_pair1 = value; }
        public int Finaldifferential_time_pair2 { get => finaldifferential_time_pair2; set => finaldifferential_time_pair2 = value; }

        public int Error1 { get => error1; set => error1 = value; }
        public int Error2 { get => error2; set => error2 = value; }

        public int Fault_monitoring { get => fault_monitoring; set => fault_monitoring = value; }
        #endregion

        public byte[] GetFbAttribute()
        {
            // Bytes 0-1 hold pair 1 tenths, bytes 2-3 pair 2 tenths, each low byte first, and byte
            // 4 the flag.
            byte[] config = new byte[5];

            // 100 tenths gives bytes 100 and 0; 1000 would give 232 and 3, since 3*256+232 = 1000.
            // Values above 65535 lose their high bits.
            config[0] = (byte)this.Finaldifferential_time_pair1;
            config[1] = (byte)(this.Finaldifferential_time_pair1 >> 8);

            config[2] = (byte)this.Finaldifferential_time_pair2;
            config[3] = (byte)(this.Finaldifferential_time_pair2 >> 8);

            config[4] = (byte)this.fault_monitoring;


            return config;
        }
        public void SetFbAttribute(byte[] config)
        {
            // Needs at least five bytes; each rebuilt count lies between 0 and 65535.
            this.finaldifferential_time_pair1 = ((config[1] & 0xff) << 8) | ((config[0]));
            // Stored in tenths: 105 tenths reads back as 10.5.
            this.differential_time_pair1 = finaldifferential_time_pair1 / 10M;

            this.finaldifferential_time_pair2 = ((config[3] & 0xff) << 8) | ((config[2]));
            this.differential_time_pair2 = finaldifferential_time_pair2 / 10M;

            this.fault_monitoring = config[4];

        }

        #region 序列化

        public IIIC_monitoringAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            differential_time_pair1 = info.GetDecimal("differential_time_pair1");
            differential_time_pair2 = info.GetDecimal("differential_time_pair2");
            finaldifferential_time_pair1 = info.GetInt32("finaldifferential_time_pair1");
            finaldifferential_time_pair2 = info.GetInt32("finaldifferential_time_pair2");
            // error1 and error2 are not among the serialized keys, so a loaded object starts them
            // at 0.
            this.error1 = 0;
            this.error2 = 0;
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
            info.AddValue("differential_time_pair1", differential_time_pair1, typeof(decimal));
            info.AddValue("differential_time_pair2", differential_time_pair2, typeof(decimal));
            info.AddValue("finaldifferential_time_pair1", finaldifferential_time_pair1, typeof(int));
            info.AddValue("finaldifferential_time_pair2", finaldifferential_time_pair2, typeof(int));
            info.AddValue("fault_monitoring", fault_monitoring, typeof(int));
        }
        #endregion

    }


}
