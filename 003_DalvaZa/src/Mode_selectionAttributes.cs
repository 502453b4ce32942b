/*
 * Holds an input signal number, a reset setting, a differential time in decimal and tenths form,
 * and an error value. GetFbAttribute packs them into five bytes that SetFbAttribute reads back
 * field for field, the time as a little-endian 16-bit tenths count. The error value is part of
 * both the byte form and the serialized data, though it is read back from a stream only for
 * project config version 18 or later.
 */
using DORROVAN;
using System;

namespace DalvaZa
{
    [Serializable()]
    public class Mode_selectionAttributes : FbAttributes
    {
        private int change;
        private int reset;
        private int input_signal_number1;
        private decimal differential_time;
        private int finaldifferential_time;
        private int error;
        #region property

        public Mode_selectionAttributes():base()
        {
            this.reset = 0;
            this.input_signal_number1 = 2;
            this.differential_time = 200.0M;
            // 200.0 times 10 gives 2000 tenths, which needs two bytes.
            this.finaldifferential_time = Convert.ToInt32(this.differential_time * 10);
            this.error = 0;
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

        public int Reset
        {
            get { return reset; }
            set { reset = value; }
        }

        public int Input_signal_number1
        {
            get { return input_signal_number1; }
            set { input_signal_number1 = value; }
        }

		public decimal Differential_time
        {
            get { return differential_time; }
            set { differential_time = value; }
        }

        public int Finaldifferential_time
        {
            get { return finaldifferential_time; }
            set { finaldifferential_time = value; }
        }
        public int Error { get => error; set => error = value; }
        #endregion

        public byte[] GetFbAttribute()
        {
            byte[] config = new byte[5];

            // Byte order: input signal number, reset, tenths low byte, tenths high byte, error.
            config[0] = (byte)this.Input_signal_number1;
            config[1] = (byte)this.Reset;
            // 2000 splits into 208 and 7 because 7*256+208 = 2000; the value written is
            // Finaldifferential_time, not the decimal Differential_time.
            config[2] = (byte)this.Finaldifferential_time;
            config[3] = (byte)(this.Finaldifferential_time >> 8);
            config[4] = (byte)this.error;


            return config;
        }
        public void SetFbAttribute(byte[] config)
        {
            this.input_signal_number1 = config[0];
            this.reset = config[1];
            // Bytes 208 and 7 rebuild 2000; config must have at least five entries.
            this.finaldifferential_time = ((config[3] & 0xff) << 8) | ((config[2]));
            // Decimal division keeps tenths: 2005 reads back as 200.5.
            this.differential_time = finaldifferential_time / 10M;
            this.error = config[4];

        }
        #region 序列化

        public Mode_selectionAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.reset = info.GetInt32("reset");
            this.input_signal_number1 = info.GetInt32("input_signal_number1");
            this.differential_time = info.GetDecimal("differential_time");
            this.finaldifferential_time = info.GetInt32("finaldifferential_time");
            // Files below version 18 have no error key and GetInt32 throws on a missing name, so
            // error starts at 0 for them.
            if (BGCommonDef.s_projectConfigVersion >= 18)
            {
                this.error = info.GetInt32("error");
            }
            else
            {
                this.error = 0;
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("reset", this.reset, typeof(int));
            info.AddValue("input_signal_number1", this.input_signal_number1, typeof(int));
            info.AddValue("differential_time", this.differential_time, typeof(decimal));
            info.AddValue("finaldifferential_time", this.finaldifferential_time, typeof(int));
            info.AddValue("error", this.error, typeof(int));
        }
        #endregion

    }



}
