/*
 * Holds a differential time kept as a string and a fault-monitoring flag; only the flag travels in
 * the one-byte form that GetFbAttribute builds and SetFbAttribute reads. Both fields are carried
 * by the serialization pair, with fault_monitoring read only from project config version 17 on.
 */
using DORROVAN;
using System;
using System.Text;

namespace DalvaZa
{
    [Serializable()]
    public class IIIA_monitoringAttributes : FbAttributes
    {
        private int change;
        private string differential_time;
        private int fault_monitoring;//故障监视


        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public string Differential_time
        {
            get { return differential_time; }
            set { differential_time = value; }
        }
        public int Fault_monitoring { get => fault_monitoring; set => fault_monitoring = value; }

        public IIIA_monitoringAttributes():base()
        {
            // The default time is stored as the text "500", not as a number.
            this.differential_time = Convert.ToString(500);
            this.fault_monitoring = 0;
        }

        public override void Destory()
        {
            base.Destory();
        }

        public byte[] GetFbAttribute()
        {
            // A single byte: the low 8 bits of fault_monitoring.
            byte[] config = new byte[1];

            config[0] = (byte)this.fault_monitoring;


            return config;
        }
        public void SetFbAttribute(byte[] config)
        {

            // Only byte 0 is read, so an empty array throws IndexOutOfRangeException and extra
            // bytes are ignored.
            this.fault_monitoring = config[0];

        }

        #region 序列化

        public IIIA_monitoringAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // SerializationInfo looks up values by name, so reading this key before
            // differential_time does not depend on the order GetObjectData added them.
            if (BGCommonDef.s_projectConfigVersion >= 17)
            {
                this.fault_monitoring = info.GetInt32("fault_monitoring");
            }
            else
            {
                this.fault_monitoring = 0;
            }
            differential_time = info.GetString("differential_time");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("fault_monitoring", fault_monitoring, typeof(int));
            info.AddValue("differential_time", differential_time, typeof(string));
        }
        #endregion

    }


}
