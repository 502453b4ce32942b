/*
 * Holds hardware settings for four module kinds: a four-mode selection block and three encoder
 * variants. Each class keeps its settings as int fields with plain get/set properties. Each class
 * also converts between those fields and a raw byte configuration: SetHardwareAttribute decodes
 * bytes into fields, and the encoder classes' GetHardwareAttribute encodes fields back into bytes.
 * Every class takes part in ISerializable persistence through HardwareAttributes. Its
 * serialization constructor must read back the same keys that its GetObjectData writes, after the
 * base class handles its own part.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PrideTro
{
  /// <summary>
  /// Keeps five int settings for each of four modes. Only the ON_OFF, OFF_ON and test-output values
  /// are loaded from the byte configuration and persisted. The period and interval values exist
  /// only in memory and reset to 1 and 0 on deserialization.
  /// </summary>
  [Serializable]
  public class Mode_select_4Attributes : HardwareAttributes
  {
    /// <summary>
    /// Not set by SetHardwareAttribute and not serialized, so a deserialized instance starts with 0
    /// here.
    /// </summary>
    private int change;
    private int ON_OFF_mode1;
    private int OFF_ON_mode1;
    private int test_output_mode1;
    private int current_test_period_mode1;
    private int current_test_interval_mode1;
    private int ON_OFF_mode2;
    private int OFF_ON_mode2;
    private int test_output_mode2;
    private int current_test_period_mode2;
    private int current_test_interval_mode2;
    private int ON_OFF_mode3;
    private int OFF_ON_mode3;
    private int test_output_mode3;
    private int current_test_period_mode3;
    private int current_test_interval_mode3;
    private int ON_OFF_mode4;
    private int OFF_ON_mode4;
    private int test_output_mode4;
    private int current_test_period_mode4;
    private int current_test_interval_mode4;

    public int Change
    {
      get
      {
        return this.change;
      }
      set
      {
        this.change = value;
      }
    }

    public int ON_OFF_Mode1
    {
      get
      {
        return this.ON_OFF_mode1;
      }
      set
      {
        this.ON_OFF_mode1 = value;
      }
    }

    public int OFF_ON_Mode1
    {
      get
      {
        return this.OFF_ON_mode1;
      }
      set
      {
        this.OFF_ON_mode1 = value;
      }
    }

    public int Test_output_mode1
    {
      get
      {
        return this.test_output_mode1;
      }
      set
      {
        this.test_output_mode1 = value;
      }
    }

    public int Current_test_period_mode1
    {
      get
      {
        return this.current_test_period_mode1;
      }
      set
      {
        this.current_test_period_mode1 = value;
      }
    }

    public int Current_test_interval_mode1
    {
      get
      {
        return this.current_test_interval_mode1;
      }
      set
      {
        this.current_test_interval_mode1 = value;
      }
    }

    public int ON_OFF_Mode2
    {
      get
      {
        return this.ON_OFF_mode2;
      }
      set
      {
        this.ON_OFF_mode2 = value;
      }
    }

    public int OFF_ON_Mode2
    {
      get
      {
        return this.OFF_ON_mode2;
      }
      set
      {
        this.OFF_ON_mode2 = value;
      }
    }

    public int Test_output_mode2
    {
      get
      {
        return this.test_output_mode2;
      }
      set
      {
        this.test_output_mode2 = value;
      }
    }

    public int Current_test_period_mode2
    {
      get
      {
        return this.current_test_period_mode2;
      }
      set
      {
        this.current_test_period_mode2 = value;
      }
    }

    public int Current_test_interval_mode2
    {
      get
      {
        return this.current_test_interval_mode2;
      }
      set
      {
        this.current_test_interval_mode2 = value;
      }
    }

    public int ON_OFF_Mode3
    {
      get
      {
        return this.ON_OFF_mode3;
      }
      set
      {
        this.ON_OFF_mode3 = value;
      }
    }

    public int OFF_ON_Mode3
    {
      get
      {
        return this.OFF_ON_mode3;
      }
      set
      {
        this.OFF_ON_mode3 = value;
      }
    }

    public int Test_output_mode3
    {
      get
      {
        return this.test_output_mode3;
      }
      set
      {
        this.test_output_mode3 = value;
      }
    }

    public int Current_test_period_mode3
    {
      get
      {
        return this.current_test_period_mode3;
      }
      set
      {
        this.current_test_period_mode3 = value;
      }
    }

    public int Current_test_interval_mode3
    {
      get
      {
        return this.current_test_interval_mode3;
      }
      set
      {
        this.current_test_interval_mode3 = value;
      }
    }

    public int ON_OFF_Mode4
    {
      get
      {
        return this.ON_OFF_mode4;
      }
      set
      {
        this.ON_OFF_mode4 = value;
      }
    }

    public int OFF_ON_Mode4
    {
      get
      {
        return this.OFF_ON_mode4;
      }
      set
      {
        this.OFF_ON_mode4 = value;
      }
    }

    public int Test_output_mode4
    {
      get
      {
        return this.test_output_mode4;
      }
      set
      {
        this.test_output_mode4 = value;
      }
    }

    public int Current_test_period_mode4
    {
      get
      {
        return this.current_test_period_mode4;
      }
      set
      {
        this.current_test_period_mode4 = value;
      }
    }

    public int Current_test_interval_mode4
    {
      get
      {
        return this.current_test_interval_mode4;
      }
      set
      {
        this.current_test_interval_mode4 = value;
      }
    }

    /// <summary>
    /// Every mode starts with ON_OFF and OFF_ON at 1, test output off, period 1 and interval 0.
    /// </summary>
    public Mode_select_4Attributes()
    {
      this.ON_OFF_mode1 = 1;
      this.OFF_ON_mode1 = 1;
      this.test_output_mode1 = 0;
      this.current_test_period_mode1 = 1;
      this.current_test_interval_mode1 = 0;
      this.ON_OFF_mode2 = 1;
      this.OFF_ON_mode2 = 1;
      this.test_output_mode2 = 0;
      this.current_test_period_mode2 = 1;
      this.current_test_interval_mode2 = 0;
      this.ON_OFF_mode3 = 1;
      this.OFF_ON_mode3 = 1;
      this.test_output_mode3 = 0;
      this.current_test_period_mode3 = 1;
      this.current_test_interval_mode3 = 0;
      this.ON_OFF_mode4 = 1;
      this.OFF_ON_mode4 = 1;
      this.test_output_mode4 = 0;
      this.current_test_period_mode4 = 1;
      this.current_test_interval_mode4 = 0;
    }

    /// <summary>
    /// Modes sit on a four-byte stride in config: mode n uses bytes 4(n-1) and 4(n-1)+1, so mode 3
    /// reads config[8] and config[9]. Bytes 2, 3, 6, 7, 10, 11, 14 and 15 are not read. config
    /// needs at least 17 bytes and arrTstOutPinId at least four entries, or the indexers throw.
    /// </summary>
    public void SetHardwareAttribute(byte[] config, ModuleType moduleType, int[] arrTstOutPinId)
    {
      this.ON_OFF_Mode1 = (int) config[0];
      this.OFF_ON_Mode1 = (int) config[1];
      // A pin id of -1 marks the mode as having no test output (0). Any other id, including 0,
      // turns it on (1).
      if (arrTstOutPinId[0] == -1)
        this.test_output_mode1 = 0;
      else
        this.test_output_mode1 = 1;
      // The whole pin array is kept on the base object, not only the four entries checked here.
      this.ArrTstOutPinId = arrTstOutPinId;
      this.ON_OFF_Mode2 = (int) config[4];
      this.OFF_ON_Mode2 = (int) config[5];
      if (arrTstOutPinId[1] == -1)
        this.test_output_mode2 = 0;
      else
        this.test_output_mode2 = 1;
      this.ON_OFF_Mode3 = (int) config[8];
      this.OFF_ON_Mode3 = (int) config[9];
      if (arrTstOutPinId[2] == -1)
        this.test_output_mode3 = 0;
      else
        this.test_output_mode3 = 1;
      this.ON_OFF_Mode4 = (int) config[12];
      this.OFF_ON_Mode4 = (int) config[13];
      if (arrTstOutPinId[3] == -1)
        this.test_output_mode4 = 0;
      else
        this.test_output_mode4 = 1;
      // Matching is done on the enum member's name. MC12 and MC20 both map to 0 and EX_IO maps to
      // 1. Any other module type leaves the inherited ModuleType value as it was.
      if (moduleType.ToString() == "TYPE_MC12" || moduleType.ToString() == "TYPE_MC20")
        this.ModuleType = 0;
      else if (moduleType.ToString() == "TYPE_EX_IO")
        this.ModuleType = 1;
      // The last byte read, config[16], becomes the base class's safety type.
      this.m_safetyType = (ushort) config[16];
    }

    /// <summary>
    /// Period and interval are not in the serialized data, so they are reset to their constructor
    /// defaults instead of being read.
    /// </summary>
    public Mode_select_4Attributes(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      this.ON_OFF_mode1 = info.GetInt32("ON_OFF_mode1");
      this.OFF_ON_mode1 = info.GetInt32("OFF_ON_mode1");
      this.test_output_mode1 = info.GetInt32("test_output_mode1");
      this.current_test_period_mode1 = 1;
      this.current_test_interval_mode1 = 0;
      this.ON_OFF_mode2 = info.GetInt32("ON_OFF_mode2");
      this.OFF_ON_mode2 = info.GetInt32("OFF_ON_mode2");
      this.test_output_mode2 = info.GetInt32("test_output_mode2");
      this.current_test_period_mode2 = 1;
      this.current_test_interval_mode2 = 0;
      this.ON_OFF_mode3 = info.GetInt32("ON_OFF_mode3");
      this.OFF_ON_mode3 = info.GetInt32("OFF_ON_mode3");
      this.test_output_mode3 = info.GetInt32("test_output_mode3");
      this.current_test_period_mode3 = 1;
      this.current_test_interval_mode3 = 0;
      this.ON_OFF_mode4 = info.GetInt32("ON_OFF_mode4");
      this.OFF_ON_mode4 = info.GetInt32("OFF_ON_mode4");
      this.test_output_mode4 = info.GetInt32("test_output_mode4");
      this.current_test_period_mode4 = 1;
      this.current_test_interval_mode4 = 0;
    }

    /// <summary>
    /// The keys written here must match those read in the serialization constructor, or
    /// deserialization fails on a missing entry.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("ON_OFF_mode1", this.ON_OFF_mode1);
      info.AddValue("OFF_ON_mode1", this.OFF_ON_mode1);
      info.AddValue("test_output_mode1", this.test_output_mode1);
      info.AddValue("ON_OFF_mode2", this.ON_OFF_mode2);
      info.AddValue("OFF_ON_mode2", this.OFF_ON_mode2);
      info.AddValue("test_output_mode2", this.test_output_mode2);
      info.AddValue("ON_OFF_mode3", this.ON_OFF_mode3);
      info.AddValue("OFF_ON_mode3", this.OFF_ON_mode3);
      info.AddValue("test_output_mode3", this.test_output_mode3);
      info.AddValue("ON_OFF_mode4", this.ON_OFF_mode4);
      info.AddValue("OFF_ON_mode4", this.OFF_ON_mode4);
      info.AddValue("test_output_mode4", this.test_output_mode4);
    }
  }

  /// <summary>
  /// Encoder settings made of a resolution extension and a service voltage. The voltage is kept as
  /// an option index: 0, 1 or 2.
  /// </summary>
  [Serializable]
  public class ABIEncdrAttributes : HardwareAttributes
  {
    private int change;
    private int resolution_extension;
    private int service_voltage;

    public int Change
    {
      get
      {
        return this.change;
      }
      set
      {
        this.change = value;
      }
    }

    public int Resolution_extension
    {
      get
      {
        return this.resolution_extension;
      }
      set
      {
        this.resolution_extension = value;
      }
    }

    public int Service_voltage
    {
      get
      {
        return this.service_voltage;
      }
      set
      {
        this.service_voltage = value;
      }
    }

    /// <summary>
    /// Default resolution extension is 2, and voltage index 0 encodes as byte 0.
    /// </summary>
    public ABIEncdrAttributes()
    {
      this.resolution_extension = 2;
      this.service_voltage = 0;
    }

    /// <summary>
    /// Produces a two-byte config. Byte 0 maps the voltage index to a literal byte: 1 gives 5, 2
    /// gives 24, and anything else gives 0. Byte 1 is the resolution extension cast to byte, so
    /// values above 255 keep only their low eight bits; 258 becomes 2.
    /// </summary>
    public byte[] GetHardwareAttribute()
    {
      byte[] numArray = new byte[2];
      switch (this.Service_voltage)
      {
        case 1:
          numArray[0] = (byte) 5;
          break;
        case 2:
          numArray[0] = (byte) 24;
          break;
        default:
          numArray[0] = (byte) 0;
          break;
      }
      numArray[1] = (byte) this.Resolution_extension;
      return numArray;
    }

    /// <summary>
    /// Reverses GetHardwareAttribute. Byte 5 gives index 1, byte 24 gives index 2, and any other
    /// byte gives 0. So Service_voltage 2 survives a round trip (2 → 24 → 2), while an out-of-range
    /// index such as 7 comes back as 0. config needs at least two bytes.
    /// </summary>
    public void SetHardwareAttribute(byte[] config)
    {
      switch (config[0])
      {
        case 5:
          this.service_voltage = 1;
          break;
        case 24:
          this.service_voltage = 2;
          break;
        default:
          this.service_voltage = 0;
          break;
      }
      this.resolution_extension = (int) config[1];
    }

    /// <summary>
    /// Restores the two values written by GetObjectData. change is not persisted and stays 0.
    /// </summary>
    public ABIEncdrAttributes(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      this.resolution_extension = info.GetInt32("resolution_extension");
      this.service_voltage = info.GetInt32("service_voltage");
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("resolution_extension", this.resolution_extension);
      info.AddValue("service_voltage", this.service_voltage);
    }
  }

  /// <summary>
  /// Same byte layout as the ABI encoder, plus an analog voltage monitoring setting. That setting
  /// is persisted but never appears in the byte config.
  /// </summary>
  [Serializable]
  public class SCEncdrAttributes : HardwareAttributes
  {
    private int change;
    private int resolution_extension;
    private int analog_voltage_monitoring;
    private int service_voltage;

    public int Change
    {
      get
      {
        return this.change;
      }
      set
      {
        this.change = value;
      }
    }

    public int Resolution_extension
    {
      get
      {
        return this.resolution_extension;
      }
      set
      {
        this.resolution_extension = value;
      }
    }

    public int Analog_voltage_monitoring
    {
      get
      {
        return this.analog_voltage_monitoring;
      }
      set
      {
        this.analog_voltage_monitoring = value;
      }
    }

    public int Service_voltage
    {
      get
      {
        return this.service_voltage;
      }
      set
      {
        this.service_voltage = value;
      }
    }

    public SCEncdrAttributes()
    {
      this.resolution_extension = 2;
      this.analog_voltage_monitoring = 0;
      this.service_voltage = 0;
    }

    /// <summary>
    /// The two-byte layout matches ABIEncdrAttributes: a voltage code byte (5, 24 or 0), then the
    /// resolution extension truncated to a byte.
    /// </summary>
    public byte[] GetHardwareAttribute()
    {
      byte[] numArray = new byte[2];
      switch (this.Service_voltage)
      {
        case 1:
          numArray[0] = (byte) 5;
          break;
        case 2:
          numArray[0] = (byte) 24;
          break;
        default:
          numArray[0] = (byte) 0;
          break;
      }
      numArray[1] = (byte) this.Resolution_extension;
      return numArray;
    }

    /// <summary>
    /// Maps 5 and 24 back to indices 1 and 2, and everything else to 0. analog_voltage_monitoring
    /// is left untouched because the bytes do not carry it.
    /// </summary>
    public void SetHardwareAttribute(byte[] config)
    {
      switch (config[0])
      {
        case 5:
          this.service_voltage = 1;
          break;
        case 24:
          this.service_voltage = 2;
          break;
        default:
          this.service_voltage = 0;
          break;
      }
      this.resolution_extension = (int) config[1];
    }

    /// <summary>
    /// All three settings are read under the same keys GetObjectData writes.
    /// </summary>
    public SCEncdrAttributes(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      this.resolution_extension = info.GetInt32("resolution_extension");
      this.analog_voltage_monitoring = info.GetInt32("analog_voltage_monitoring");
      this.service_voltage = info.GetInt32("service_voltage");
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("resolution_extension", this.resolution_extension);
      info.AddValue("analog_voltage_monitoring", this.analog_voltage_monitoring);
      info.AddValue("service_voltage", this.service_voltage);
    }
  }

  /// <summary>
  /// Settings for a serial encoder frame, packed into a 27-byte config. The frame is described by
  /// bit counts, baud and transmission options. Two parallel lists mark, for each spare bit
  /// position, which value counts as an error.
  /// </summary>
  [Serializable]
  public class SSIEncdrAttributes : HardwareAttributes
  {
    private int change;
    private int encoder_mode;
    private int total_bit;
    private int initial_bit;
    private int location_data_bit;
    private int baud;
    private int location_data_transmission_mode;
    private int maximum_data_receiving_interval;
    private int encoding_method;
    private int service_voltage;
    private int between_data_bits;
    /// <summary>
    /// Parallel per-position lists: zero_error[i] and one_error[i]. The decoder only ever produces
    /// the pairs (0,0), (0,1) and (1,0).
    /// </summary>
    public List<int> zero_error = new List<int>();
    public List<int> one_error = new List<int>();
    /// <summary>
    /// Scratch lists rebuilt on every setenable and setenable01 call. They are not serialized.
    /// </summary>
    public List<int> enable = new List<int>();
    public List<int> enable01 = new List<int>();

    /// <summary>
    /// Builds a 56-position mask. A position gets 1 when either of its error flags is nonzero, else
    /// 0. The mask is packed into seven bytes, eight positions per byte. The parameters shadow the
    /// fields of the same name, but the result is also left in this.enable.
    /// </summary>
    public byte[] setenable(List<int> zero_error, List<int> one_error)
    {
      byte[] data = new byte[7];
      this.enable.Clear();
      for (int index = 0; index < zero_error.Count; ++index)
      {
        // Walks zero_error's length, so one_error must have at least that many entries or the
        // indexer throws.
        if (zero_error[index] == 0 && one_error[index] == 0)
          this.enable.Add(0);
        else
          this.enable.Add(1);
      }
      // Pads to 56 so the packing loop below can always read seven full groups. Entries beyond 56
      // are kept in the list but never packed.
      if (this.enable.Count < 56)
      {
        for (int count = this.enable.Count; count < 56; ++count)
          this.enable.Add(0);
      }
      List<int> intList = new List<int>();
      // Group k holds positions 8k..8k+7. Entry 8k+(bit-1) is set into data[k] at SetbitValue's
      // position bit, with bit running 1 to 8. Zero entries leave the byte's bit clear because
      // data starts zeroed.
      for (int index1 = 0; index1 < 7; ++index1)
      {
        intList.Clear();
        for (int index2 = 0; index2 < 8; ++index2)
          intList.Add(this.enable[index2 + index1 * 8]);
        for (int bit = 1; bit <= 8; ++bit)
        {
          if (intList[bit - 1] == 1)
            data[index1] = HardwareAttributes.SetbitValue(data[index1], bit, true);
        }
      }
      return data;
    }

    /// <summary>
    /// Same packing as setenable, but a position is 1 only when its one_error flag is exactly 1. A
    /// (1,0) pair therefore sets enable but not enable01, which is how the decoder tells the two
    /// error kinds apart.
    /// </summary>
    public byte[] setenable01(List<int> zero_error, List<int> one_error)
    {
      byte[] data = new byte[7];
      this.enable01.Clear();
      for (int index = 0; index < zero_error.Count; ++index)
      {
        if (one_error[index] == 1)
          this.enable01.Add(1);
        else
          this.enable01.Add(0);
      }
      if (this.enable01.Count < 56)
      {
        for (int count = this.enable01.Count; count < 56; ++count)
          this.enable01.Add(0);
      }
      List<int> intList = new List<int>();
      for (int index1 = 0; index1 < 7; ++index1)
      {
        intList.Clear();
        for (int index2 = 0; index2 < 8; ++index2)
          intList.Add(this.enable01[index2 + index1 * 8]);
        for (int bit = 1; bit <= 8; ++bit)
        {
          if (intList[bit - 1] == 1)
            data[index1] = HardwareAttributes.SetbitValue(data[index1], bit, true);
        }
      }
      return data;
    }

    public int Change
    {
      get
      {
        return this.change;
      }
      set
      {
        this.change = value;
      }
    }

    public int Encoder_mode
    {
      get
      {
        return this.encoder_mode;
      }
      set
      {
        this.encoder_mode = value;
      }
    }

    public int Total_bit
    {
      get
      {
        return this.total_bit;
      }
      set
      {
        this.total_bit = value;
      }
    }

    public int Initial_bit
    {
      get
      {
        return this.initial_bit;
      }
      set
      {
        this.initial_bit = value;
      }
    }

    public int Location_data_bit
    {
      get
      {
        return this.location_data_bit;
      }
      set
      {
        this.location_data_bit = value;
      }
    }

    public int Baud
    {
      get
      {
        return this.baud;
      }
      set
      {
        this.baud = value;
      }
    }

    public int Location_data_transmission_mode
    {
      get
      {
        return this.location_data_transmission_mode;
      }
      set
      {
        this.location_data_transmission_mode = value;
      }
    }

    public int Maximum_data_receiving_interval
    {
      get
      {
        return this.maximum_data_receiving_interval;
      }
      set
      {
        this.maximum_data_receiving_interval = value;
      }
    }

    public int Encoding_method
    {
      get
      {
        return this.encoding_method;
      }
      set
      {
        this.encoding_method = value;
      }
    }

    public int Service_voltage
    {
      get
      {
        return this.service_voltage;
      }
      set
      {
        this.service_voltage = value;
      }
    }

    public int Between_data_bits
    {
      get
      {
        return this.between_data_bits;
      }
      set
      {
        this.between_data_bits = value;
      }
    }

    /// <summary>
    /// With total_bit and location_data_bit both 8, SetHardwareAttribute derives zero spare
    /// positions, so the error lists come back empty.
    /// </summary>
    public SSIEncdrAttributes()
    {
      this.encoder_mode = 0;
      this.total_bit = 8;
      this.initial_bit = 0;
      this.location_data_bit = 8;
      this.baud = 100;
      this.location_data_transmission_mode = 0;
      this.maximum_data_receiving_interval = 100;
      this.encoding_method = 0;
      this.service_voltage = 0;
      this.between_data_bits = 0;
    }

    /// <summary>
    /// Replaces both error lists with copies of the arrays. The arrays may differ in length, but
    /// setenable needs one_error to be at least as long as zero_error.
    /// </summary>
    public void SetSSIEncdrAttributes(int[] a, int[] b)
    {
      this.zero_error.Clear();
      this.one_error.Clear();
      for (int index = 0; index < a.Length; ++index)
        this.zero_error.Add(a[index]);
      for (int index = 0; index < b.Length; ++index)
        this.one_error.Add(b[index]);
    }

    /// <summary>
    /// Layout: [0] voltage code, [1] encoder mode, [2] total bits, [3] initial bit, [4] location
    /// data bits, [5..8] baud, [9] transmission mode, [10] bits between data, [11] encoding method,
    /// [12] maximum receiving interval, [13..19] enable mask, [20..26] enable01 mask.
    /// </summary>
    public byte[] GetHardwareAttribute()
    {
      byte[] data = new byte[27];
      switch (this.Service_voltage)
      {
        case 1:
          data[0] = (byte) 5;
          break;
        case 2:
          data[0] = (byte) 24;
          break;
        default:
          data[0] = (byte) 0;
          break;
      }
      data[1] = (byte) this.Encoder_mode;
      data[2] = (byte) this.Total_bit;
      data[3] = (byte) this.Initial_bit;
      data[4] = (byte) this.Location_data_bit;
      // Baud is written low byte first. The default of 100 gives bytes 100, 0, 0, 0.
      data[5] = (byte) this.Baud;
      data[6] = (byte) (this.Baud >> 8);
      data[7] = (byte) (this.Baud >> 16);
      data[8] = (byte) (this.Baud >> 24);
      data[9] = (byte) this.Location_data_transmission_mode;
      // The gap between data words is only meaningful in transmission mode 1. Otherwise 0 is
      // written whatever the property holds.
      if (this.Location_data_transmission_mode == 1)
        data[10] = (byte) this.Between_data_bits;
      else
        data[10] = (byte) 0;
      data[11] = (byte) this.Encoding_method;
      // Only the low byte is kept, so an interval of 300 is sent as 44.
      data[12] = (byte) this.Maximum_data_receiving_interval;
      // Each mask call also rebuilds its matching scratch list. Both calls read the current error
      // lists.
      Array.Copy((Array) this.setenable(this.zero_error, this.one_error), 0, (Array) data, 13, 7);
      Array.Copy((Array) this.setenable01(this.zero_error, this.one_error), 0, (Array) data, 20, 7);
      return data;
    }

    /// <summary>
    /// Decodes the 27-byte layout produced by GetHardwareAttribute, so config must be at least 27
    /// bytes long. The voltage code is mapped back to its index and the remaining fields are copied
    /// out as single bytes. Only the first num1 error positions are restored, where num1 is the
    /// count of frame bits not used by location data.
    /// </summary>
    public void SetHardwareAttribute(byte[] config)
    {
      switch (config[0])
      {
        case 5:
          this.service_voltage = 1;
          break;
        case 24:
          this.service_voltage = 2;
          break;
        default:
          this.service_voltage = 0;
          break;
      }
      this.encoder_mode = (int) config[1];
      this.total_bit = (int) config[2];
      this.initial_bit = (int) config[3];
      this.location_data_bit = (int) config[4];
      // Bytes 5..8 are handed to the base helper as a four-byte block to rebuild baud.
      byte[] numArray1 = new byte[4];
      Array.Copy((Array) config, 5, (Array) numArray1, 0, 4);
      this.baud = HardwareAttributes.bytesToInt(numArray1, 0);
      this.location_data_transmission_mode = (int) config[9];
      this.between_data_bits = (int) config[10];
      this.encoding_method = (int) config[11];
      this.maximum_data_receiving_interval = (int) config[12];
      byte[] numArray3 = new byte[7];
      Array.Copy((Array) config, 13, (Array) numArray3, 0, 7);
      byte[] numArray4 = new byte[7];
      Array.Copy((Array) config, 20, (Array) numArray4, 0, 7);
      // Mode 0 uses one location field and mode 1 uses two. If location data already fills the
      // frame, num1 stays 0. Example: total 25, location 16, mode 0 gives num1 = 9. The same
      // values in mode 1 give 0, because 32 is not below 25. Both masks hold 56 positions, so num1
      // must not exceed 56.
      int num1 = 0;
      if (this.location_data_transmission_mode == 0 && this.total_bit > this.location_data_bit)
        num1 = this.total_bit - this.location_data_bit;
      if (this.location_data_transmission_mode == 1 && this.total_bit > 2 * this.location_data_bit)
        num1 = this.total_bit - 2 * this.location_data_bit;
      List<int> intList1 = new List<int>();
      List<int> intList2 = new List<int>();
      // Bits are read least significant first. When num1 is a multiple of 8, only whole bytes are
      // taken. Otherwise the last byte contributes num1 % 8 bits. For num1 = 9, byte 0 gives 8
      // bits and byte 1 gives 1 bit, for 9 entries in each list.
      if (num1 % 8 == 0)
      {
        for (int index3 = 0; index3 < num1 / 8; ++index3)
        {
          for (int index4 = 0; index4 < 8; ++index4)
          {
            intList1.Add((int) numArray3[index3] >> index4 & 1);
            intList2.Add((int) numArray4[index3] >> index4 & 1);
          }
        }
      }
      else
      {
        for (int index5 = 0; index5 <= num1 / 8; ++index5)
        {
          if (index5 == num1 / 8)
          {
            for (int index6 = 0; index6 < num1 % 8; ++index6)
            {
              intList1.Add((int) numArray3[index5] >> index6 & 1);
              intList2.Add((int) numArray4[index5] >> index6 & 1);
            }
          }
          else
          {
            for (int index7 = 0; index7 < 8; ++index7)
            {
              intList1.Add((int) numArray3[index5] >> index7 & 1);
              intList2.Add((int) numArray4[index5] >> index7 & 1);
            }
          }
        }
      }
      // A clear enable bit decodes as (0,0). A set enable bit decodes as (0,1) when enable01 is
      // also set, else (1,0). So a (1,1) pair that was encoded comes back as (0,1).
      this.zero_error.Clear();
      this.one_error.Clear();
      for (int index1 = 0; index1 < num1; ++index1)
      {
        if (intList1[index1] == 0)
        {
          this.zero_error.Add(0);
          this.one_error.Add(0);
        }
        else if (intList2[index1] == 1)
        {
          this.zero_error.Add(0);
          this.one_error.Add(1);
        }
        else
        {
          this.zero_error.Add(1);
          this.one_error.Add(0);
        }
      }
    }

    /// <summary>
    /// Tests a zero-based bit, counting from the least significant end. Positions outside 0..7
    /// return false instead of shifting. Example: data 5 (binary 101) gives true for bit 2 and
    /// false for bit 1.
    /// </summary>
    public bool ValueByBit(byte data, int bit)
    {
      return bit <= 7 && bit >= 0 && ((int) data >> bit & 1) == 1;
    }

    /// <summary>
    /// between_data_bits is not in the serialized data and stays 0 after deserialization. enable
    /// and enable01 are not restored either; they are rebuilt the next time GetHardwareAttribute
    /// runs.
    /// </summary>
    public SSIEncdrAttributes(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      if (this.enable == null)
        this.enable = new List<int>();
      if (this.enable01 == null)
        this.enable01 = new List<int>();
      this.encoder_mode = info.GetInt32("encoder_mode");
      this.total_bit = info.GetInt32("total_bit");
      this.initial_bit = info.GetInt32("initial_bit");
      this.location_data_bit = info.GetInt32("location_data_bit");
      this.baud = info.GetInt32("baud");
      this.location_data_transmission_mode = info.GetInt32("location_data_transmission_mode");
      this.maximum_data_receiving_interval = info.GetInt32("maximum_data_receiving_interval");
      this.encoding_method = info.GetInt32("encoding_method");
      this.service_voltage = info.GetInt32("service_voltage");
      // The serialized lists replace the empty ones created by the field initializers. The
      // existing list's runtime type supplies the type argument for GetValue.
      this.zero_error = (List<int>) info.GetValue("zero_error", this.zero_error.GetType());
      this.one_error = (List<int>) info.GetValue("one_error", this.one_error.GetType());
    }

    /// <summary>
    /// Writes nine scalar settings and both error lists. between_data_bits, change and the enable
    /// scratch lists are left out.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("encoder_mode", this.encoder_mode);
      info.AddValue("total_bit", this.total_bit);
      info.AddValue("initial_bit", this.initial_bit);
      info.AddValue("location_data_bit", this.location_data_bit);
      info.AddValue("baud", this.baud);
      info.AddValue("location_data_transmission_mode", this.location_data_transmission_mode);
      info.AddValue("maximum_data_receiving_interval", this.maximum_data_receiving_interval);
      info.AddValue("encoding_method", this.encoding_method);
      info.AddValue("service_voltage", this.service_voltage);
      info.AddValue("zero_error", this.zero_error);
      info.AddValue("one_error", this.one_error);
    }
  }
}
