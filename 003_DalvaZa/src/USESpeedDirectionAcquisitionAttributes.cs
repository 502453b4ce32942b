/*
 * Extends the speed and direction acquisition settings with tolerance and comparison options, and
 * converts them between properties, an 11-byte device image and .NET serialization state. The
 * first five bytes use the same layout as the plain variant. A selector byte decides which one
 * tolerance value is carried in bytes 6–7, so the image holds only one of absolute_tolerance and
 * relative_tolerance. mode_of_comparison, compensating_delay and encoder_status_monitoring travel
 * only through serialization.
 */
using System;
using System.Runtime.Serialization;

namespace DalvaZa
{
	[Serializable]
	public class USESpeedDirectionAcquisitionAttributes : FbAttributes
	{
		private int change;

		private int type_of_shaft_connection;

		private int velocity_resolution;

		private int velocity_resolution_unit;

		private int count_direction;

		private int forward_and_backward_monitoring;

		private int encoder_status_monitoring;

		/// <summary>
		/// Selector: 0 puts absolute_tolerance in the image and 1 puts relative_tolerance there.
		/// Any other value writes no tolerance, and reading it changes neither tolerance field.
		/// </summary>
		private int tolerance_selection;

		private int absolute_tolerance;

		private int relative_tolerance;

		private int tolerance_time;

		private int mode_of_comparison;

		private Decimal compensating_delay;

		private int output_correction_parameter;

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

		public int Tolerance_selection
		{
			get
			{
				return tolerance_selection;
			}
			set
			{
				tolerance_selection = value;
			}
		}

		public int Absolute_tolerance
		{
			get
			{
				return absolute_tolerance;
			}
			set
			{
				absolute_tolerance = value;
			}
		}

		public int Relative_tolerance
		{
			get
			{
				return relative_tolerance;
			}
			set
			{
				relative_tolerance = value;
			}
		}

		public int Tolerance_time
		{
			get
			{
				return tolerance_time;
			}
			set
			{
				tolerance_time = value;
			}
		}

		public int Mode_of_comparison
		{
			get
			{
				return mode_of_comparison;
			}
			set
			{
				mode_of_comparison = value;
			}
		}

		public Decimal Compensating_delay
		{
			get
			{
				return compensating_delay;
			}
			set
			{
				compensating_delay = value;
			}
		}

		public int Output_correction_parameter
		{
			get
			{
				return output_correction_parameter;
			}
			set
			{
				output_correction_parameter = value;
			}
		}

		/// <summary>
		/// Defaults select the relative tolerance (5) with a tolerance time of 1000 and an output
		/// correction parameter of 2. The absolute tolerance is preset to 1 but is not encoded
		/// while the selector is 1.
		/// </summary>
		public USESpeedDirectionAcquisitionAttributes()
		{
			type_of_shaft_connection = 1;
			velocity_resolution = 1;
			velocity_resolution_unit = 0;
			count_direction = 0;
			forward_and_backward_monitoring = 1;
			encoder_status_monitoring = 0;
			tolerance_selection = 1;
			absolute_tolerance = 1;
			relative_tolerance = 5;
			tolerance_time = 1000;
			mode_of_comparison = 0;
			compensating_delay = 0m;
			output_correction_parameter = 2;
		}

		public override void Destory()
		{
			base.Destory();
		}

		/// <summary>
		/// Layout: bytes 0–4 as in the plain variant, byte 5 the selector, bytes 6–7 the chosen
		/// tolerance, bytes 8–9 the tolerance time and byte 10 the output correction. All
		/// multi-byte values are stored low byte first and truncated to 16 bits.
		/// </summary>
		public byte[] GetFbAttribute()
		{
			byte[] array = new byte[11];
			array[0] = (byte)(Velocity_resolution_unit<<4|Type_of_shaft_connection);
			array[1] = (byte)Velocity_resolution;
			array[2] = (byte)(Velocity_resolution >> 8);
			array[3] = (byte)Count_direction;
			array[4] = (byte)Forward_and_backward_monitoring;
			array[5] = (byte)Tolerance_selection;
			// With any selector other than 0 or 1, bytes 6–7 stay 0.
			if (Tolerance_selection == 0)
			{
				array[6] = (byte)Absolute_tolerance;
				array[7] = (byte)(Absolute_tolerance >> 8);
			}
			else if (Tolerance_selection == 1)
			{
				array[6] = (byte)Relative_tolerance;
				array[7] = (byte)(Relative_tolerance >> 8);
			}
			// Example: 1000 = 0x03E8 is written as E8 03.
			array[8] = (byte)Tolerance_time;
			array[9] = (byte)(Tolerance_time >> 8);
			array[10] = (byte)Output_correction_parameter;
			return array;
		}

		/// <summary>
		/// Needs at least 11 bytes, otherwise indexing throws. The tolerance not named by the
		/// selector is replaced with a fixed value instead of being kept.
		/// </summary>
		public void SetFbAttribute(byte[] config)
		{
			velocity_resolution_unit = (config[0] >> 4 & 0xF);
			type_of_shaft_connection = (config[0] & 0xF);
			velocity_resolution=((int)config[2]&0xFF)<<8|((int)config[1]&0xFF);
			count_direction = config[3];
			forward_and_backward_monitoring=config[4];
			tolerance_selection = config[5];
			// Selector 0 reads the absolute tolerance and sets the relative one to 100. Selector 1
			// reads the relative tolerance and sets the absolute one to 32767. Example: selector 1
			// with bytes 05 00 gives relative 5 and absolute 32767.
			if (tolerance_selection == 0)
			{
				absolute_tolerance = ((int)config[7] & 0xFF) << 8 | ((int)config[6] & 0xFF);
				relative_tolerance = 100;
			}
			else if (tolerance_selection == 1)
			{
				relative_tolerance = (((int)config[7] & 0xFF) << 8 | ((int)config[6] & 0xFF));
				absolute_tolerance = 32767;
			}
			tolerance_time = ((int)config[9] & 0xFF) << 8 | ((int)config[8] & 0xFF);
			output_correction_parameter = config[10];
		}

		/// <summary>
		/// Reads the same keys that GetObjectData writes, including the settings the byte image
		/// leaves out. A missing key throws SerializationException.
		/// </summary>
		public USESpeedDirectionAcquisitionAttributes(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			type_of_shaft_connection = info.GetInt32("type_of_shaft_connection");
			velocity_resolution = info.GetInt32("velocity_resolution");
			velocity_resolution_unit = info.GetInt32("velocity_resolution_unit");
			count_direction = info.GetInt32("count_direction");
			forward_and_backward_monitoring = info.GetInt32("forward_and_backward_monitoring");
			encoder_status_monitoring = info.GetInt32("encoder_status_monitoring");
			tolerance_selection = info.GetInt32("tolerance_selection");
			absolute_tolerance = info.GetInt32("absolute_tolerance");
			relative_tolerance = info.GetInt32("relative_tolerance");
			tolerance_time = info.GetInt32("tolerance_time");
			mode_of_comparison = info.GetInt32("mode_of_comparison");
			compensating_delay = info.GetDecimal("compensating_delay");
			output_correction_parameter = info.GetInt32("output_correction_parameter");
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
			info.AddValue("tolerance_selection", tolerance_selection);
			info.AddValue("absolute_tolerance", absolute_tolerance);
			info.AddValue("relative_tolerance", relative_tolerance);
			info.AddValue("tolerance_time", tolerance_time);
			info.AddValue("mode_of_comparison", mode_of_comparison);
			info.AddValue("compensating_delay", compensating_delay);
			info.AddValue("output_correction_parameter", output_correction_parameter);
		}
	}
}
