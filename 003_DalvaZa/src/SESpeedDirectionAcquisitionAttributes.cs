/*
 * Holds the speed and direction acquisition settings of one function block and converts them
 * between properties, a 5-byte device image and .NET serialization state. GetFbAttribute and
 * SetFbAttribute are inverses for the fields they carry. encoder_status_monitoring travels only
 * through serialization, and change travels through neither.
 */
using System;
using System.Runtime.Serialization;

namespace DalvaZa
{
	[Serializable]
	public class SESpeedDirectionAcquisitionAttributes : FbAttributes
	{
		private int change;

		private int type_of_shaft_connection;

		private int velocity_resolution;

		private int velocity_resolution_unit;

		private int count_direction;

		private int forward_and_backward_monitoring;

		private int encoder_status_monitoring;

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

		public int Type_of_shaft_connection
		{
			get
			{
				return type_of_shaft_connection;
			}
			set
			{
				type_of_shaft_connection = value;
			}
		}

		public int Velocity_resolution
		{
			get
			{
				return velocity_resolution;
			}
			set
			{
				velocity_resolution = value;
			}
		}

		public int Velocity_resolution_unit
		{
			get
			{
				return velocity_resolution_unit;
			}
			set
			{
				velocity_resolution_unit = value;
			}
		}

		public int Count_direction
		{
			get
			{
				return count_direction;
			}
			set
			{
				count_direction = value;
			}
		}

		public int Forward_and_backward_monitoring
		{
			get
			{
				return forward_and_backward_monitoring;
			}
			set
			{
				forward_and_backward_monitoring = value;
			}
		}

		public int Encoder_status_monitoring
		{
			get
			{
				return encoder_status_monitoring;
			}
			set
			{
				encoder_status_monitoring = value;
			}
		}

		/// <summary>
		/// Defaults: shaft connection type 1, velocity resolution 1, unit 0, and forward/backward
		/// monitoring on. These encode to the image 01 01 00 00 01.
		/// </summary>
		public SESpeedDirectionAcquisitionAttributes()
		{
			type_of_shaft_connection = 1;
			velocity_resolution = 1;
			velocity_resolution_unit = 0;
			count_direction = 0;
			forward_and_backward_monitoring = 1;
			encoder_status_monitoring = 0;
		}

		public override void Destory()
		{
			base.Destory();
		}

		/// <summary>
		/// Byte 0 packs the unit into its high nibble and the shaft connection type into its low
		/// nibble, so each must fit in 4 bits; a type above 15 would spill into the unit bits.
		/// Bytes 1–2 hold the resolution low byte first, and bytes 3–4 hold single-byte fields
		/// truncated to 8 bits.
		/// </summary>
		public byte[] GetFbAttribute()
		{
			return new byte[5]
			{
				(byte)(Velocity_resolution_unit<<4|Type_of_shaft_connection),
				(byte)Velocity_resolution,
				(byte)(Velocity_resolution>>8),
				(byte)Count_direction,
				(byte)Forward_and_backward_monitoring
			};
		}

		/// <summary>
		/// Needs at least 5 bytes, otherwise indexing throws. encoder_status_monitoring and change
		/// keep their current values.
		/// </summary>
		public void SetFbAttribute(byte[] config)
		{
		    // Splits byte 0 into nibbles: 0x21 gives unit 2 and type 1.
		    velocity_resolution_unit = config[0] >> 4 & 0xF;
			type_of_shaft_connection = config[0] & 0xF;
			// Little-endian 16-bit read: 0x10, 0x27 gives 10000.
			velocity_resolution=((int)config[2]&0xFF)<<8|((int)config[1]&0xFF);
			count_direction = config[3];
			forward_and_backward_monitoring=config[4];
		}

		/// <summary>
		/// Reads the same keys that GetObjectData writes. A missing key throws
		/// SerializationException.
		/// </summary>
		public SESpeedDirectionAcquisitionAttributes(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			type_of_shaft_connection = info.GetInt32("type_of_shaft_connection");
			velocity_resolution = info.GetInt32("velocity_resolution");
			velocity_resolution_unit = info.GetInt32("velocity_resolution_unit");
			count_direction = info.GetInt32("count_direction");
			forward_and_backward_monitoring = info.GetInt32("forward_and_backward_monitoring");
			encoder_status_monitoring = info.GetInt32("encoder_status_monitoring");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("type_of_shaft_connection", type_of_shaft_connection);
			info.AddValue("velocity_resolution", velocity_resolution);
			info.AddValue("velocity_resolution_unit", velocity_resolution_unit);
			info.AddValue("count_direction", count_direction);
			info.AddValue("forward_and_backward_monitoring", forward_and_backward_monitoring);
			info.AddValue("encoder_status_monitoring", encoder_status_monitoring);
		}
	}
}
