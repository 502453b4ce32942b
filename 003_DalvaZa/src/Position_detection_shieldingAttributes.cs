/*
 * Holds the position-detection shielding settings of one function block and converts them between
 * editable values, a packed 15-byte device image and .NET serialization state. Each Decimal
 * setting has an int twin scaled to whole device units; GetFbAttribute packs only the scaled twins
 * and the 0/1 flags, and SetFbAttribute unpacks an image and rebuilds both the twins and the
 * Decimal values. The property setters store values and derive nothing, so whoever edits a Decimal
 * value must also set its twin before building an image. The serialization constructor and
 * GetObjectData carry every setting except change, under matching string keys.
 */
using System;
using System.Runtime.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class Position_detection_shieldingAttributes : FbAttributes
    {
		/// <summary>
		/// Kept only in memory: neither GetFbAttribute nor GetObjectData writes it, so it is lost
		/// on a device or serialization round trip.
		/// </summary>
		private int change;

		/// <summary>
		/// Decimal value with an int twin (finalsynchronization_time) equal to it times 10; both
		/// the constructor and SetFbAttribute keep the pair in step.
		/// </summary>
		private Decimal synchronization_time;

		private int finalsynchronization_time;

		private int synchronization_time_no_limit;

		private int shielding_enable_input;

		private int shield_sensor_input_on;

		private int allow_shielding;

		/// <summary>
		/// Scaled by 100 into finaltotal_shielding_time, so 3000 is stored as 300000.
		/// </summary>
		private Decimal total_shielding_time;

		private int finaltotal_shielding_time;

		private int total_time_no_limit;

		private int override_input;

		/// <summary>
		/// Scaled by 100 into finaltotal_override_time, so 600 is stored as 60000.
		/// </summary>
		private Decimal total_override_time;

		private int finaltotal_override_time;

		/// <summary>
		/// Scaled by 10 into finalsignal_filtering; the default 0 stays 0.
		/// </summary>
		private Decimal signal_filtering;

		private int finalsignal_filtering;

		private int activation_status_of_shielding;

		private int isolate_fault;

		private int supervisory_control_state;


		private int override_request;

		private int timeout_mode;
		/// <summary>
		/// Sets the defaults and derives each scaled twin from them: 300 gives 3000, 3000 gives
		/// 300000, 600 gives 60000 and 0 gives 0. All flags start at 0.
		/// </summary>
		public Position_detection_shieldingAttributes()
		{
			synchronization_time = new decimal(300);
			// Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
			// even neighbour, so 300.25 × 10 = 3002.5 becomes 3002.
			finalsynchronization_time=Convert.ToInt32(synchronization_time * new decimal(10));
			synchronization_time_no_limit = 0;
			shielding_enable_input = 0;
			shield_sensor_input_on = 0;
			allow_shielding = 0;
			total_shielding_time = new decimal(3000);
			finaltotal_shielding_time = Convert.ToInt32(total_shielding_time * new decimal(100));
			total_time_no_limit = 0;
			override_input = 0;
			total_override_time = new decimal(600);
			finaltotal_override_time = Convert.ToInt32(total_override_time * new decimal(100));
			signal_filtering = new decimal(0);
			finalsignal_filtering = Convert.ToInt32(signal_filtering * new decimal(10));
			activation_status_of_shielding = 0;
			isolate_fault = 0;
			supervisory_control_state = 0;
			override_request = 0;
			timeout_mode = 0;
		}

		public override void Destory()
		{
			base.Destory();
		}

		public int Change
		{
			get
			{
				return change;
			}
			set
			{
				change = value;
			}
		}

		/// <summary>
		/// Storing a value here leaves Finalsynchronization_time unchanged, and only that twin
		/// reaches the device image.
		/// </summary>
		public Decimal Synchronization_time
		{
			get
			{
				return synchronization_time;
			}
			set
			{
				synchronization_time = value;
			}
		}

		public int Finalsynchronization_time
		{
			get
			{
				return finalsynchronization_time;
			}
			set
			{
				finalsynchronization_time = value;
			}
		}

		public int Synchronization_time_no_limit
		{
			get
			{
				return synchronization_time_no_limit;
			}
			set
			{
				synchronization_time_no_limit = value;
			}
		}

		public int Shielding_enable_input
		{
			get
			{
				return shielding_enable_input;
			}
			set
			{
				shielding_enable_input = value;
			}
		}

		public int Shield_sensor_input_on
		{
			get
			{
				return shield_sensor_input_on;
			}
			set
			{
				shield_sensor_input_on = value;
			}
		}

		public int Allow_shielding
		{
			get
			{
				return allow_shielding;
			}
			set
			{
				allow_shielding = value;
			}
		}

		public Decimal Total_shielding_time
		{
			get
			{
				return total_shielding_time;
			}
			set
			{
				total_shielding_time = value;
			}
		}

		public int Finaltotal_shielding_time
		{
			get
			{
				return finaltotal_shielding_time;
			}
			set
			{
				finaltotal_shielding_time = value;
			}
		}

		public int Total_time_no_limit
		{
			get
			{
				return total_time_no_limit;
			}
			set
			{
				total_time_no_limit = value;
			}
		}

		public int Override_input
		{
			get
			{
				return override_input;
			}
			set
			{
				override_input = value;
			}
		}

		public Decimal Total_override_time
		{
			get
			{
				return total_override_time;
			}
			set
			{
				total_override_time = value;
			}
		}

		public int Finaltotal_override_time
		{
			get
			{
				return finaltotal_override_time;
			}
			set
			{
				finaltotal_override_time = value;
			}
		}

		public Decimal Signal_filtering
		{
			get
			{
				return signal_filtering;
			}
			set
			{
				signal_filtering = value;
			}
		}

		public int Finalsignal_filtering
		{
			get
			{
				return finalsignal_filtering;
			}
			set
			{
				finalsignal_filtering = value;
			}
		}

		public int Activation_status_of_shielding
		{
			get
			{
				return activation_status_of_shielding;
			}
			set
			{
				activation_status_of_shielding = value;
			}
		}

		public int Isolate_fault
		{
			get
			{
				return isolate_fault;
			}
			set
			{
				isolate_fault = value;
			}
		}

		public int Supervisory_control_state
		{
			get
			{
				return supervisory_control_state;
			}
			set
			{
				supervisory_control_state = value;
			}
		}

		public int Override_request
		{
			get
			{
				return override_request;
			}
			set
			{
				override_request = value;
			}
		}

		public int Timeout_mode
		{
			get
			{
				return timeout_mode;
			}
			set
			{
				timeout_mode = value;
			}
		}

		/// <summary>
		/// Builds the 15-byte image, with every number stored low byte first: bytes 0–1
		/// synchronization, 2–5 total shielding time, 6 the first flag group, 7–10 override time,
		/// 11–12 filtering and 13 the second flag group. Byte 14 is never written and stays 0.
		/// </summary>
		public byte[] GetFbAttribute()
		{
			byte[] array = new byte[15];
			// Only 16 bits are kept, so any value above 65535 loses its high bits. Example: 3000 =
			// 0x0BB8 is written as 0xB8, 0x0B.
			array[0] = (byte)finalsynchronization_time;
			array[1] = (byte)(finalsynchronization_time >> 8);
			// Four bytes, low first: 300000 = 0x000493E0 is written as E0 93 04 00.
			array[2] = (byte)finaltotal_shielding_time;
			array[3] = (byte)(finaltotal_shielding_time >> 8);
			array[4] = (byte)(finaltotal_shielding_time >> 16);
			array[5] = (byte)(finaltotal_shielding_time >> 24);

			// A flag counts as on when it is nonzero. SetbitValue is called here with positions 1
			// to 6, and SetFbAttribute reads the same flags in the same order with getBit
			// positions 0 to 5. Keep both lists in step when a flag is added.
			if (synchronization_time_no_limit == 0)
			{
				array[6] = SetbitValue(array[6], (byte)1, false);
			}
			else
			{
				array[6] = SetbitValue(array[6], (byte)1, true);
			}
			if (shielding_enable_input == 0)
			{
				array[6] = SetbitValue(array[6], (byte)2, false);
			}
			else
			{
				array[6] = SetbitValue(array[6], (byte)2, true);
			}
			if (shield_sensor_input_on == 0)
			{
				array[6] = SetbitValue(array[6], (byte)3, false);
			}
			else
			{
				array[6] = SetbitValue(array[6], (byte)3, true);
			}
			if (allow_shielding == 0)
			{
				array[6] = SetbitValue(array[6], (byte)4, false);
			}
			else
			{
				array[6] = SetbitValue(array[6], (byte)4, true);
			}
			if (total_time_no_limit == 0)
			{
				array[6] = SetbitValue(array[6], (byte)5, false);
			}
			else
			{
				array[6] = SetbitValue(array[6], (byte)5, true);
			}
			if (override_input == 0)
			{
				array[6] = SetbitValue(array[6], (byte)6, false);
			}
			else
			{
				array[6] = SetbitValue(array[6], (byte)6, true);
			}
			// Same four-byte, low-first layout as the shielding time: 60000 = 0x0000EA60 is
			// written as 60 EA 00 00.
			array[7] = (byte)finaltotal_override_time;
			array[8] = (byte)(finaltotal_override_time >> 8);
			array[9] = (byte)(finaltotal_override_time >> 16);
			array[10] = (byte)(finaltotal_override_time >> 24);
			// Only 16 bits are kept, so the decoded maximum is 65535, which reads back as 6553.5.
			array[11] = (byte)finalsignal_filtering;
			array[12] = (byte)(finalsignal_filtering >> 8);
			// Second flag group, packed the same way as byte 6. SetbitValue positions 1 to 5 match
			// getBit positions 0 to 4 in SetFbAttribute.
			if (activation_status_of_shielding == 0)
			{
				array[13] = SetbitValue(array[13], (byte)1, false);
			}
			else
			{
				array[13] = SetbitValue(array[13], (byte)1, true);
			}
			if (isolate_fault == 0)
			{
				array[13] = SetbitValue(array[13], (byte)2, false);
			}
			else
			{
				array[13] = SetbitValue(array[13], (byte)2, true);
			}
			if (supervisory_control_state == 0)
			{
				array[13] = SetbitValue(array[13], (byte)3, false);
			}
			else
			{
				array[13] = SetbitValue(array[13], (byte)3, true);
			}
			if (override_request == 0)
			{
				array[13] = SetbitValue(array[13], (byte)4, false);
			}
			else
			{
				array[13] = SetbitValue(array[13], (byte)4, true);
			}
			if (timeout_mode == 0)
			{
				array[13] = SetbitValue(array[13], (byte)5, false);
			}
			else
			{
				array[13] = SetbitValue(array[13], (byte)5, true);
			}
			return array;
		}

		/// <summary>
		/// Reads an image laid out as in GetFbAttribute. The highest index read is 13, so config
		/// needs at least 14 bytes; a shorter array throws IndexOutOfRangeException and a null one
		/// throws before any field is set. A failure partway leaves the fields already read
		/// overwritten.
		/// </summary>
		public void SetFbAttribute(byte[] config)
		{
			// Little-endian 16-bit read: 0xB8, 0x0B gives 3000, and the next line turns that into
			// 300.
			finalsynchronization_time = ((int)config[1] & 0xFF) << 8 | ((int)config[0] & 0xFF);
			// The division is done in decimal, so the fraction is kept:
			// 3005 reads back as 300.5.
			synchronization_time =finalsynchronization_time/10m;
			// The four bytes are copied into their own array so that bytesToInt can be called with
			// offset 0.
			byte[] array = new byte[4];
			Array.Copy(config, 2, array, 0, 4);
			finaltotal_shielding_time = FbAttributes.bytesToInt(array, 0);
			// Also decimal division: 300050 reads back as 3000.5.
			total_shielding_time = finaltotal_shielding_time / 100m;
			// Flag order and bit positions mirror the SetbitValue calls for byte 6 in
			// GetFbAttribute.
			synchronization_time_no_limit = getBit(config[6], 0);
			shielding_enable_input = getBit(config[6], 1);
			shield_sensor_input_on = getBit(config[6], 2);
			allow_shielding = getBit(config[6], 3);
			total_time_no_limit = getBit(config[6], 4);
			override_input = getBit(config[6], 5);
			byte[] array2 = new byte[4];
			Array.Copy(config, 7, array2, 0, 4);
			finaltotal_override_time = FbAttributes.bytesToInt(array2, 0);
			// The division is done in decimal, so the fraction is kept.
			total_override_time = (Decimal)(finaltotal_override_time/100m);
			// Little-endian 16-bit read, then divided by 10 in decimal, so 25 reads back as 2.5.
			finalsignal_filtering = (((int)config[12] & 0xFF) << 8 | ((int)config[11] & 0xFF));
			signal_filtering = finalsignal_filtering / 10m;
			activation_status_of_shielding = getBit(config[13], 0);
			isolate_fault = getBit(config[13], 1);
			supervisory_control_state = getBit(config[13], 2);
			override_request = getBit(config[13], 3);
			timeout_mode = getBit(config[13], 4);
		}

		/// <summary>
		/// Restores the object from the keys written by GetObjectData. A missing key makes
		/// SerializationInfo throw SerializationException, so the key names in both methods must
		/// stay identical.
		/// </summary>
		public Position_detection_shieldingAttributes(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			synchronization_time= info.GetDecimal("synchronization_time");
			finalsynchronization_time = info.GetInt32("finalsynchronization_time");
			synchronization_time_no_limit = info.GetInt32("synchronization_time_no_limit");
			shielding_enable_input = info.GetInt32("shielding_enable_input");
			shield_sensor_input_on = info.GetInt32("shield_sensor_input_on");
			allow_shielding = info.GetInt32("allow_shielding");
			total_shielding_time = info.GetDecimal("total_shielding_time");
			finaltotal_shielding_time = info.GetInt32("finaltotal_shielding_time");
			total_time_no_limit = info.GetInt32("total_time_no_limit");
			override_input = info.GetInt32("override_input");
			total_override_time = info.GetDecimal("total_override_time");
			finaltotal_override_time = info.GetInt32("finaltotal_override_time");
			signal_filtering = info.GetDecimal("signal_filtering");
			finalsignal_filtering = info.GetInt32("finalsignal_filtering");
			activation_status_of_shielding = info.GetInt32("activation_status_of_shielding");
			isolate_fault = info.GetInt32("isolate_fault");
			supervisory_control_state = info.GetInt32("supervisory_control_state");
			override_request = info.GetInt32("override_request");
			timeout_mode = info.GetInt32("timeout_mode");
		}

		/// <summary>
		/// Writes the base state first and then both the Decimal value and the scaled twin of each
		/// setting, so a restored object needs no recomputation.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("synchronization_time",synchronization_time);
			info.AddValue("finalsynchronization_time", finalsynchronization_time);
			info.AddValue("synchronization_time_no_limit", synchronization_time_no_limit);
			info.AddValue("shielding_enable_input", shielding_enable_input);
			info.AddValue("shield_sensor_input_on", shield_sensor_input_on);
			info.AddValue("allow_shielding", allow_shielding);
			info.AddValue("total_shielding_time", total_shielding_time);
			info.AddValue("finaltotal_shielding_time", finaltotal_shielding_time);
			info.AddValue("total_time_no_limit", total_time_no_limit);
			info.AddValue("override_input", override_input);
			info.AddValue("total_override_time", total_override_time);
			info.AddValue("finaltotal_override_time", finaltotal_override_time);
			info.AddValue("signal_filtering", signal_filtering);
			info.AddValue("finalsignal_filtering", finalsignal_filtering);
			info.AddValue("activation_status_of_shielding", activation_status_of_shielding);
			info.AddValue("isolate_fault", isolate_fault);
			info.AddValue("supervisory_control_state", supervisory_control_state);
			info.AddValue("override_request", override_request);
			info.AddValue("timeout_mode", timeout_mode);
		}
	}
}
