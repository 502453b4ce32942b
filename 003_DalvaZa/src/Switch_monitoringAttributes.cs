/*
 * Holds an input value and a difference time kept both as a decimal and as an integer count of
 * tenths. The default constructor sets input 2 and 10.0, which gives 100 tenths through
 * Convert.ToInt32, and the serialization constructor and GetObjectData exchange the three fields
 * under matching keys. Setting Difference_time does not change Finaldifference_time, so callers
 * keep the two in step themselves.
 */
using System;

namespace DalvaZa
{
    [Serializable()]
    public class Switch_monitoringAttributes : FbAttributes
    {
        private int change;
        private int input;
        private decimal difference_time;
        private int finaldifference_time;
        #region property

        public override void Destory()
        {
            base.Destory();
        }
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
        #endregion
        public Switch_monitoringAttributes():base()
        {
            this.input = 2;
            this.difference_time = 10.0M;
            this.finaldifference_time = Convert.ToInt32(this.difference_time * 10);
        }
        #region 序列化

        public Switch_monitoringAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // All three keys are read without a version check, so a stream missing any of them
            // makes SerializationInfo throw.
            input = info.GetInt32("input");
            difference_time = info.GetDecimal("difference_time");
            finaldifference_time = info.GetInt32("finaldifference_time");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input", input, typeof(int));
            info.AddValue("difference_time", difference_time, typeof(decimal));
            info.AddValue("finaldifference_time", finaldifference_time, typeof(int));
        }
        #endregion

    }


}
