/*
 * Holds a dual-channel input block's settings and moves them between typed properties, a 13-byte
 * block and named serialization entries. The settings are input and evaluation modes, an AND-mode
 * time, on/off discrepancy monitoring switches, a discrepancy time, an input off-delay with its
 * time, an I/O mapping and an error enable. The two times are kept twice: deltaMonitTime and
 * offDelayTime as entered, plus final forms at ten times those values, which are what the byte
 * block carries. SetFbAttribute derives the entered forms back from the final ones, while the
 * property setters leave each pair untouched.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using DORROVAN;
namespace DalvaZa
{
    [Serializable]
    public class TolerantDualChannelAttributes : FbAttributes
    {
        private int change;
        private byte inputMode;
        private byte evaluationMode;
        private int andModeTime;
        private byte onDiscrepancyMonit;
        private byte offDiscrepancyMonit;
        private int deltaMonitTime;
        /// <summary>
        /// Kept at ten times deltaMonitTime. The setters do not enforce this, so code that changes
        /// DeltaMonitTime must also set FinalDeltaMonitTime before GetFbAttribute; the same holds
        /// for the off-delay pair.
        /// </summary>
        private int finalDeltaMonitTime;
        private byte inputOffDelay;
        private int offDelayTime;
        private int finalOffDelayTime;
        private byte ioMap;
        private byte enableErr;

        public TolerantDualChannelAttributes()
        {
            inputMode = 0;
            evaluationMode = 1;
            andModeTime = 3600;
            onDiscrepancyMonit = 1;
            offDiscrepancyMonit = 1;
            deltaMonitTime = 300;
            // The default 300 gives 3000 = 0x0BB8, sent as 0xB8, 0x0B; offDelayTime 0 gives a
            // final value of 0.
            finalDeltaMonitTime = Convert.ToInt32(deltaMonitTime * 10);
            inputOffDelay = 0;
            offDelayTime = 0;
            finalOffDelayTime = Convert.ToInt32(offDelayTime * 10);
            ioMap = 1;
            enableErr = 0;
        }

        public override void Destory()
        {
	        base.Destory();
        }

        public int Change
        {
		get {return change;}
		set {this.change = value;}
	}

        public byte InputMode
        {
		get {return inputMode;}
		set {this.inputMode = value;}
	}
        public byte EvaluationMode
        {
		get {return evaluationMode;}
		set {this.evaluationMode = value;}
	}
        public int AndModeTime
        {
		get {return andModeTime;}
		set {this.andModeTime = value;}
	}
        public byte OnDiscrepancyMonit
        {
		get {return onDiscrepancyMonit;}
		set {this.onDiscrepancyMonit = value;}
	}
        public byte OffDiscrepancyMonit
        {
		get {return offDiscrepancyMonit;}
		set {this.offDiscrepancyMonit = value;}
	}
        public int DeltaMonitTime
        {
		get {return deltaMonitTime;}
		set {this.deltaMonitTime = value;}
	}
        public int FinalDeltaMonitTime
        {
		get {return finalDeltaMonitTime;}
		set {this.finalDeltaMonitTime = value;}
	}
        public byte InputOffDelay
        {
		get {return inputOffDelay;}
		set {this.inputOffDelay = value;}
	}
        public int OffDelayTime
        {
		get {return offDelayTime;}
		set {this.offDelayTime = value;}
	}
        public int FinalOffDelayTime
        {
		get {return finalOffDelayTime;}
		set {this.finalOffDelayTime = value;}
	}
        public byte IoMap
        {
		get {return ioMap;}
		set {this.ioMap = value;}
	}
        public byte EnableErr
        {
		get {return enableErr;}
		set {this.enableErr = value;}
	}


        public byte[] GetFbAttribute()
        {
            // Layout: byte 0 is input mode, byte 1 evaluation mode, bytes 2–3 andModeTime low byte
            // first, byte 4 the on-discrepancy switch and byte 5 the off-discrepancy switch. Bytes
            // 6–7 hold finalDeltaMonitTime, byte 8 the input off-delay, bytes 9–10
            // finalOffDelayTime, byte 11 ioMap and byte 12 enableErr. The int values are masked
            // before Convert.ToByte, so it never throws and only their low 16 bits are sent; the
            // default andModeTime 3600 goes out as 0x10, 0x0E.
            byte[] config ={
                Convert.ToByte(this.inputMode),
            Convert.ToByte(this.evaluationMode),
            Convert.ToByte(this.andModeTime&0xFF),
            Convert.ToByte((this.andModeTime>>8)& 0xFF),
            Convert.ToByte(this.onDiscrepancyMonit),
            Convert.ToByte(this.offDiscrepancyMonit),

            Convert.ToByte(this.finalDeltaMonitTime&0xFF),
            Convert.ToByte((this.finalDeltaMonitTime>>8)&0xFF),
            Convert.ToByte(this.inputOffDelay),
            Convert.ToByte(this.finalOffDelayTime&0xFF),
            Convert.ToByte((this.finalOffDelayTime>>8)&0xFF),
            Convert.ToByte(this.ioMap),
            Convert.ToByte(this.enableErr)
            };
          
            return config;
        }

        public void SetFbAttribute(byte[] config)
        {
            // Needs at least 13 bytes, read at the positions GetFbAttribute writes.
            inputMode = config[0];
            evaluationMode = config[1];
            andModeTime = ((config[3] & 0xFF) << 8) | (config[2] & 0xFF);
            onDiscrepancyMonit = config[4];
            offDiscrepancyMonit = config[5];
            finalDeltaMonitTime = ((config[7] & 0xFF) << 8) | (config[6] & 0xFF);
            inputOffDelay = config[8];
            finalOffDelayTime = ((config[10] & 0xFF) << 8) | (config[9] & 0xFF);
            ioMap = config[11];
            enableErr = config[12];
           
            // Integer division recovers the entered times and truncates: 3000 gives 300, and 3005
            // also gives 300. These lines must follow the reads of the final values above.
            deltaMonitTime = finalDeltaMonitTime / 10;
            offDelayTime = finalOffDelayTime / 10;
        }

        // 反序列化, 反序列化时用
        public TolerantDualChannelAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Byte fields are read with GetByte to match the byte type GetObjectData stores them
            // as. Both the scaled and unscaled times are restored as stored, not recomputed from
            // each other.
            inputMode = info.GetByte("inputMode");
            evaluationMode = info.GetByte("evaluationMode");
            onDiscrepancyMonit = info.GetByte("onDiscrepancyMonit");
            offDiscrepancyMonit = info.GetByte("offDiscrepancyMonit");
            inputOffDelay = info.GetByte("inputOffDelay");
            ioMap = info.GetByte("ioMap");
            
            enableErr = info.GetByte("enableErr");
            
            andModeTime = info.GetInt32("andModeTime");
            deltaMonitTime = info.GetInt32("deltaMonitTime");
            finalDeltaMonitTime = info.GetInt32("finalDeltaMonitTime");
            offDelayTime = info.GetInt32("offDelayTime");
            finalOffDelayTime = info.GetInt32("finalOffDelayTime");
        }

        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The keys here must match the names read in the serialization constructor; their
            // order does not matter because lookup is by name.
            base.GetObjectData(info, context);
            info.AddValue("inputMode", inputMode, typeof(byte));
            info.AddValue("evaluationMode", evaluationMode, typeof(byte));
            info.AddValue("onDiscrepancyMonit", onDiscrepancyMonit, typeof(byte));
            info.AddValue("offDiscrepancyMonit", offDiscrepancyMonit, typeof(byte));
            info.AddValue("inputOffDelay", inputOffDelay, typeof(byte));
            info.AddValue("ioMap", ioMap , typeof(byte));
            info.AddValue("enableErr", enableErr, typeof(byte));
            info.AddValue("andModeTime", andModeTime, typeof(int));
            info.AddValue("deltaMonitTime", deltaMonitTime, typeof(int));
            info.AddValue("finalDeltaMonitTime", finalDeltaMonitTime, typeof(int));
            info.AddValue("offDelayTime", offDelayTime, typeof(int));
            info.AddValue("finalOffDelayTime", finalOffDelayTime, typeof(int));

        }
    }
}
