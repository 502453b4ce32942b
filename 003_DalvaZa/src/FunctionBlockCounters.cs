/*
 * Defines plain data carriers: three event-argument classes that each hold a property, a parameter
 * and a value string, two small id pairs, and several sets of integer counters named per
 * function-block kind. The MPUCounters and EPUCountersNew structs are serialized field by field
 * and are only ever zeroed by their ResetValues methods. MPUCountersNew and EPUCounters implement
 * ISerializable with their own key strings. Their loading constructors use the static
 * BGCommonDef.s_projectConfigVersion to decide which keys to read, so that value must already
 * match the file being loaded before deserialization starts. Keys skipped for an older version
 * leave the counter at zero, while writing emits every key whatever the version.
 */
using DORROVAN;
using System;
using System.Runtime.Serialization;

namespace DalvaZa
{
	/// <summary>
	/// Carries three strings for a get-properties notification; the empty-string initializers are
	/// always overwritten by the constructor, so passing null leaves that field null.
	/// </summary>
	public class GetPropertiesEventArgs : EventArgs
	{
		public string m_strProperty = "";
		public string m_strPara = "";
		public string m_strValue = "";

		public GetPropertiesEventArgs(string sProperty, string sPara, string sValue)
		{
			m_strProperty = sProperty;
			m_strPara = sPara;
			m_strValue = sValue;
		}
	}

	/// <summary>
	/// Holds the same three public strings as GetPropertiesEventArgs but is a separate type, so one
	/// cannot be passed where the other is expected.
	/// </summary>
	public class SetPropertiesEventArgs : EventArgs
	{
		public string m_strProperty = "";
		public string m_strPara = "";
		public string m_strValue = "";

		public SetPropertiesEventArgs(string sProperty, string sPara, string sValue)
		{
			m_strProperty = sProperty;
			m_strPara = sPara;
			m_strValue = sValue;
		}
	}

	/// <summary>
	/// Same three-field shape again; the fields are public and mutable, so any handler receiving
	/// the instance can change them after it is raised.
	/// </summary>
	public class SetForceEventArgs : EventArgs
	{
		public string m_strProperty = "";
		public string m_strPara = "";
		public string m_strValue = "";

		public SetForceEventArgs(string sProperty, string sPara, string sValue)
		{
			m_strProperty = sProperty;
			m_strPara = sPara;
			m_strValue = sValue;
		}
	}

	/// <summary>
	/// Pairs two ids as a value type; unlike NodeInLLStorageInfo it is not marked Serializable, so
	/// a formatter that needs that attribute will not write it.
	/// </summary>
	public struct JumpGraphBaseInfo
	{
		public long _jmpGraphId;

		public long _lGraphicId;

		public JumpGraphBaseInfo(long graphItemId, long gpid)
		{
			_jmpGraphId = graphItemId;
			_lGraphicId = gpid;
		}
	}

	/// <summary>
	/// Pairs a node id with its owner id; with only default serialization the field names are what
	/// gets stored, so renaming a field breaks reading data saved under the old name.
	/// </summary>
	[Serializable]
	public struct NodeInLLStorageInfo
	{
		public long _nodeId;

		public long _nodeOwnerId;

		public NodeInLLStorageInfo(long lNodeId, long lNodeOwnerId)
		{
			_nodeId = lNodeId;
			_nodeOwnerId = lNodeOwnerId;
		}
	}

	/// <summary>
	/// Field-serialized counter set whose default instance is already all zero. Because it is a
	/// struct, calling ResetValues on a copy, such as one returned by a property or a List indexer,
	/// clears only that copy.
	/// </summary>
	[Serializable]
	public struct MPUCounters
	{
		public long _lLayerId;

		public long _lGraphId;

		public int _lFBCounter;

		public int _lFBCounter_And;

		public int _lFBCounter_Or;

		public int _lFBCounter_Not;

		public int _lFBCounter_Xor;

		public int _lFBCounter_Xnor;

		public int _lFBCounter_RsTrigger;

		public int _lFBCounter_Delayer;

		public int _lFBCounter_Reset;

		public int _lFBCounter_SFOutput;

		public int _lFBCounter_ESMonitor;

		public int _lFBCounter_LCMonitor;

		public int _lFBCounter_IIIAMonitor;

		public int _lFBCounter_IIICMonitor;

		public int _lFBCounter_ModeSelect;

		public int _lFBCounter_SDOutput;

		public int _lFBCounter_Shield;

		/// <summary>
		/// Zeroes the layer and graph ids as well as every counter, so afterwards the set refers to
		/// no layer or graph; any field added to the struct must be added here too.
		/// </summary>
		public void ResetValues()
		{
			_lLayerId = 0L;
			_lGraphId = 0L;
			_lFBCounter = 0;
			_lFBCounter_And = 0;
			_lFBCounter_Or = 0;
			_lFBCounter_Not = 0;
			_lFBCounter_Xor = 0;
			_lFBCounter_Xnor = 0;
			_lFBCounter_RsTrigger = 0;
			_lFBCounter_Delayer = 0;
			_lFBCounter_Reset = 0;
			_lFBCounter_SFOutput = 0;
			_lFBCounter_ESMonitor = 0;
			_lFBCounter_LCMonitor = 0;
			_lFBCounter_IIIAMonitor = 0;
			_lFBCounter_IIICMonitor = 0;
			_lFBCounter_ModeSelect = 0;
			_lFBCounter_SDOutput = 0;
			_lFBCounter_Shield = 0;
		}
	}

	/// <summary>
	/// Serializable struct with layer and graph ids plus fifteen EPU counters; under default
	/// serialization the field names are the stored keys, so renaming one breaks loading of older
	/// data.
	/// </summary>
	[Serializable]
	public struct EPUCountersNew
	{
		public long _lLayerId_EPU;

		public long _lGraphId_EPU;

		public int _lFBCounter_EPU;

		public int _lFBCounter_And_EPU;

		public int _lFBCounter_Or_EPU;

		public int _lFBCounter_Not_EPU;

		public int _lFBCounter_SpdAndDrctAcq1;

		public int _lFBCounter_SpdAndDrctAcq2;

		public int _lFBCounter_DrctAcqSpdDiff;

		public int _lFBCounter_DrctAcqSpdDiff2;

		public int _lFBCounter_SpdMonitor;

		public int _lFBCounter_SteeringMsmSwAndps;

		public int _lFBCounter_SfStop;

		public int _lFBCounter_LDOutputCheck;

		public int _lFBCounter_LDDefenseZoneSwitch;

		public int _lFBCounter_LDDefenseZoneSwitch2;

		public int _lFBCounter_AglReadMntr;

		/// <summary>
		/// Clears both ids and all fifteen counters in place, acting only on the variable it is
		/// called on and not on other copies of the struct.
		/// </summary>
		public void ResetValues()
		{
			_lLayerId_EPU = 0L;
			_lGraphId_EPU = 0L;
			_lFBCounter_EPU = 0;
			_lFBCounter_And_EPU = 0;
			_lFBCounter_Or_EPU = 0;
			_lFBCounter_Not_EPU = 0;
			_lFBCounter_SpdAndDrctAcq1 = 0;
			_lFBCounter_SpdAndDrctAcq2 = 0;
			_lFBCounter_DrctAcqSpdDiff = 0;
			_lFBCounter_DrctAcqSpdDiff2 = 0;
			_lFBCounter_SpdMonitor = 0;
			_lFBCounter_SteeringMsmSwAndps = 0;
			_lFBCounter_SfStop = 0;
			_lFBCounter_LDOutputCheck = 0;
			_lFBCounter_LDDefenseZoneSwitch = 0;
			_lFBCounter_LDDefenseZoneSwitch2 = 0;
			_lFBCounter_AglReadMntr = 0;
		}
	}

	/// <summary>
	/// Class counter set with custom serialization; the key strings in GetObjectData and the
	/// loading constructor must match exactly, including the mixed styles where some keys keep a
	/// leading underscore and others drop it.
	/// </summary>
	[Serializable]
	public class MPUCountersNew : ISerializable
	{
		public int _nFBCounter_EdgeDetect;

		public int _nFBCounter_eventCounterUp;

		public int _nFBCounter_eventCounterDown;

		public int _nFBCounter_eventCounterUpDown;

		public int _nFBCounter_clockGenerator;

		public int _nFBCounter_LMuting;

		public int _nFBCounter_PdtMuting;

		public int _nFBCounter_SingleRoute;

		public int _nFBCounter_MoreRoute;

		public int _nFBCounter_MultiRelease;

		public int _nFBCounter_MultiMemory;

		public int _nFBCounter_SinglePaluseGenerator;

		public int _nFBCounter_BinaryDecoder;

		public int _nFBCounter_BinaryEncoder;

		public int _nFBCounter_SwitchSynchronization;

		public int _nFBCounter_ErrorOutput;

		public int _nFBCounter_ChannelAnalysis;

		public int _nFBCounter_TolerantDualChannel;

		/// <summary>
		/// Zeroes all eighteen counters; it repeats the parameterless constructor's assignments, so
		/// a new counter needs adding here, there, in GetObjectData and in the loading constructor.
		/// </summary>
		public void ResetValues()
		{
			_nFBCounter_EdgeDetect = 0;
			_nFBCounter_eventCounterUp = 0;
			_nFBCounter_eventCounterDown = 0;
			_nFBCounter_eventCounterUpDown = 0;
			_nFBCounter_clockGenerator = 0;
			_nFBCounter_LMuting = 0;
			_nFBCounter_PdtMuting = 0;
			_nFBCounter_SingleRoute = 0;
			_nFBCounter_MoreRoute = 0;
			_nFBCounter_MultiRelease = 0;
			_nFBCounter_MultiMemory = 0;
			_nFBCounter_SinglePaluseGenerator = 0;
			_nFBCounter_BinaryDecoder = 0;
			_nFBCounter_BinaryEncoder = 0;
			_nFBCounter_SwitchSynchronization = 0;
			_nFBCounter_ErrorOutput = 0;
			_nFBCounter_ChannelAnalysis = 0;
			_nFBCounter_TolerantDualChannel = 0;
		}

		/// <summary>
		/// These assignments repeat the zero that int fields already hold on a new object, so a
		/// fresh instance starts with every counter at zero.
		/// </summary>
		public MPUCountersNew()
		{
			_nFBCounter_EdgeDetect = 0;
			_nFBCounter_eventCounterUp = 0;
			_nFBCounter_eventCounterDown = 0;
			_nFBCounter_eventCounterUpDown = 0;
			_nFBCounter_clockGenerator = 0;
			_nFBCounter_LMuting = 0;
			_nFBCounter_PdtMuting = 0;
			_nFBCounter_SingleRoute = 0;
			_nFBCounter_MoreRoute = 0;
			_nFBCounter_MultiRelease = 0;
			_nFBCounter_MultiMemory = 0;
			_nFBCounter_SinglePaluseGenerator = 0;
			_nFBCounter_BinaryDecoder = 0;
			_nFBCounter_BinaryEncoder = 0;
			_nFBCounter_SwitchSynchronization = 0;
			_nFBCounter_ErrorOutput = 0;
			_nFBCounter_ChannelAnalysis = 0;
			_nFBCounter_TolerantDualChannel = 0;
		}

		/// <summary>
		/// The first five counters are read unconditionally, and each later group is read only when
		/// BGCommonDef.s_projectConfigVersion reaches its threshold, otherwise set to zero.
		/// GetInt32 throws a SerializationException when a key is absent, so a version value newer
		/// than the file being read makes loading fail. For example, at version 30 the route,
		/// release, memory, LMuting and PdtMuting counters are read, while the pulse generator,
		/// decoder, encoder, synchronization, error output and channel counters stay zero.
		/// </summary>
		public MPUCountersNew(SerializationInfo info, StreamingContext context)
		{
			_nFBCounter_EdgeDetect = info.GetInt32("nFBCounterEdgeDetect");
			_nFBCounter_eventCounterUp = info.GetInt32("nFBCountereventCounterUp");
			_nFBCounter_eventCounterDown = info.GetInt32("nFBCountereventCounterDown");
			_nFBCounter_eventCounterUpDown = info.GetInt32("nFBCountereventCounterUpDown");
			_nFBCounter_clockGenerator = info.GetInt32("nFBCounterclockGenerator");
			// Read order here differs from write order, which does not matter because
			// SerializationInfo looks entries up by name.
			if (BGCommonDef.s_projectConfigVersion >= 19)
			{
				_nFBCounter_MultiRelease = info.GetInt32("_nFBCounter_MultiRelease");
				_nFBCounter_MultiMemory = info.GetInt32("_nFBCounter_MultiMemory");
				_nFBCounter_SingleRoute = info.GetInt32("_nFBCounter_SingleRoute");
				_nFBCounter_MoreRoute = info.GetInt32("_nFBCounter_MoreRoute");
			}
			else
			{
				_nFBCounter_SingleRoute = 0;
				_nFBCounter_MoreRoute = 0;
				_nFBCounter_MultiRelease = 0;
				_nFBCounter_MultiMemory = 0;
			}
			// Each version check stands alone, so threshold 18 being tested after 19 has no effect
			// on the result.
			if (BGCommonDef.s_projectConfigVersion >= 18)
			{
				_nFBCounter_LMuting = info.GetInt32("nFBCounterLMuting");
			}
			else
			{
				_nFBCounter_LMuting = 0;
			}
			// At exactly 30 this key is required; at 29 or below the counter is zero whatever the
			// file holds.
			if (BGCommonDef.s_projectConfigVersion >= 30)
			{
				_nFBCounter_PdtMuting = info.GetInt32("nFBCounter_PdtMuting");
			}
			else
			{
				_nFBCounter_PdtMuting = 0;
			}
			if (BGCommonDef.s_projectConfigVersion >= 32)
			{
				_nFBCounter_SinglePaluseGenerator = info.GetInt32("_nFBCounter_SinglePaluseGenerator");
			}
			else
			{
				_nFBCounter_SinglePaluseGenerator = 0;
			}
			// Four keys share threshold 36, so a file at that version must carry all of them or
			// the first missing one throws.
			if (BGCommonDef.s_projectConfigVersion >= 36)
			{
				_nFBCounter_BinaryDecoder = info.GetInt32("_nFBCounter_BinaryDecoder");
				_nFBCounter_BinaryEncoder = info.GetInt32("_nFBCounter_BinaryEncoder");
				_nFBCounter_SwitchSynchronization = info.GetInt32("_nFBCounter_SwitchSynchronization");
				_nFBCounter_ErrorOutput = info.GetInt32("_nFBCounter_ErrorOutput");
			}
			else
			{
				_nFBCounter_BinaryDecoder = 0;
				_nFBCounter_BinaryEncoder = 0;
				_nFBCounter_SwitchSynchronization = 0;
				_nFBCounter_ErrorOutput = 0;
			}
			// Highest threshold in this constructor; below 38 both channel counters load as zero.
			if (BGCommonDef.s_projectConfigVersion >= 38)
			{
				_nFBCounter_ChannelAnalysis = info.GetInt32("_nFBCounter_ChannelAnalysis");
				_nFBCounter_TolerantDualChannel = info.GetInt32("_nFBCounter_TolerantDualChannel");
			}
			else
			{
				_nFBCounter_ChannelAnalysis = 0;
				_nFBCounter_TolerantDualChannel = 0;
			}
		}

		/// <summary>
		/// Writes all eighteen counters on every save regardless of
		/// BGCommonDef.s_projectConfigVersion, so a newly saved file holds every key the loading
		/// constructor can ask for.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("nFBCounterEdgeDetect", _nFBCounter_EdgeDetect, typeof(int));
			info.AddValue("nFBCountereventCounterUp", _nFBCounter_eventCounterUp, typeof(int));
			info.AddValue("nFBCountereventCounterDown", _nFBCounter_eventCounterDown, typeof(int));
			info.AddValue("nFBCountereventCounterUpDown", _nFBCounter_eventCounterUpDown, typeof(int));
			info.AddValue("nFBCounterclockGenerator", _nFBCounter_clockGenerator, typeof(int));
			info.AddValue("nFBCounterLMuting", _nFBCounter_LMuting, typeof(int));
			info.AddValue("nFBCounter_PdtMuting", _nFBCounter_PdtMuting, typeof(int));
			info.AddValue("_nFBCounter_SingleRoute", _nFBCounter_SingleRoute, typeof(int));
			info.AddValue("_nFBCounter_MoreRoute", _nFBCounter_MoreRoute, typeof(int));
			info.AddValue("_nFBCounter_MultiRelease", _nFBCounter_MultiRelease, typeof(int));
			info.AddValue("_nFBCounter_MultiMemory", _nFBCounter_MultiMemory, typeof(int));
			info.AddValue("_nFBCounter_SinglePaluseGenerator", _nFBCounter_SinglePaluseGenerator, typeof(int));
			info.AddValue("_nFBCounter_BinaryDecoder", _nFBCounter_BinaryDecoder, typeof(int));
			info.AddValue("_nFBCounter_BinaryEncoder", _nFBCounter_BinaryEncoder, typeof(int));
			info.AddValue("_nFBCounter_SwitchSynchronization", _nFBCounter_SwitchSynchronization, typeof(int));
			info.AddValue("_nFBCounter_ErrorOutput", _nFBCounter_ErrorOutput, typeof(int));
			info.AddValue("_nFBCounter_ChannelAnalysis", _nFBCounter_ChannelAnalysis, typeof(int));
			info.AddValue("_nFBCounter_TolerantDualChannel", _nFBCounter_TolerantDualChannel, typeof(int));
		}
	}

	/// <summary>
	/// Holds layer and graph ids plus eighteen counters with custom keys; newer fields are handled
	/// two ways, by version threshold for SpeedCompare and by key presence for the two conversion
	/// counters.
	/// </summary>
	[Serializable]
	public class EPUCounters : ISerializable
	{
		public long _lLayerId_EPU;

		public long _lGraphId_EPU;

		public int _lFBCounter_EPU;

		public int _lFBCounter_And_EPU;

		public int _lFBCounter_Or_EPU;

		public int _lFBCounter_Not_EPU;

		public int _lFBCounter_SpdAndDrctAcq1;

		public int _lFBCounter_SpdAndDrctAcq2;

		public int _lFBCounter_DrctAcqSpdDiff;

		public int _lFBCounter_DrctAcqSpdDiff2;

		public int _lFBCounter_SpdMonitor;

		public int _lFBCounter_SteeringMsmSwAndps;

		public int _lFBCounter_SfStop;

		public int _lFBCounter_SpeedCompare;

		public int _lFBCounter_LDOutputCheck;

		public int _lFBCounter_LDDefenseZoneSwitch;

		public int _lFBCounter_LDDefenseZoneSwitch2;

		public int _lFBCounter_AglReadMntr;

		public int _lFBCounter_Ui8ToBool;

		public int _lFBCounter_BoolToUi8;

		/// <summary>
		/// Clears both ids and all eighteen counters; the same list appears in the parameterless
		/// constructor, GetObjectData and the loading constructor, and a new field must go into
		/// each.
		/// </summary>
		public void ResetValues()
		{
			_lLayerId_EPU = 0L;
			_lGraphId_EPU = 0L;
			_lFBCounter_EPU = 0;
			_lFBCounter_And_EPU = 0;
			_lFBCounter_Or_EPU = 0;
			_lFBCounter_Not_EPU = 0;
			_lFBCounter_SpdAndDrctAcq1 = 0;
			_lFBCounter_SpdAndDrctAcq2 = 0;
			_lFBCounter_DrctAcqSpdDiff = 0;
			_lFBCounter_DrctAcqSpdDiff2 = 0;
			_lFBCounter_SpdMonitor = 0;
			_lFBCounter_SteeringMsmSwAndps = 0;
			_lFBCounter_SfStop = 0;
			_lFBCounter_SpeedCompare = 0;
			_lFBCounter_LDOutputCheck = 0;
			_lFBCounter_LDDefenseZoneSwitch = 0;
			_lFBCounter_LDDefenseZoneSwitch2 = 0;
			_lFBCounter_AglReadMntr = 0;
			_lFBCounter_Ui8ToBool = 0;
			_lFBCounter_BoolToUi8 = 0;
		}

		public EPUCounters()
		{
			_lLayerId_EPU = 0L;
			_lGraphId_EPU = 0L;
			_lFBCounter_EPU = 0;
			_lFBCounter_And_EPU = 0;
			_lFBCounter_Or_EPU = 0;
			_lFBCounter_Not_EPU = 0;
			_lFBCounter_SpdAndDrctAcq1 = 0;
			_lFBCounter_SpdAndDrctAcq2 = 0;
			_lFBCounter_DrctAcqSpdDiff = 0;
			_lFBCounter_DrctAcqSpdDiff2 = 0;
			_lFBCounter_SpdMonitor = 0;
			_lFBCounter_SteeringMsmSwAndps = 0;
			_lFBCounter_SfStop = 0;
			_lFBCounter_SpeedCompare = 0;
			_lFBCounter_LDOutputCheck = 0;
			_lFBCounter_LDDefenseZoneSwitch = 0;
			_lFBCounter_LDDefenseZoneSwitch2 = 0;
			_lFBCounter_AglReadMntr = 0;
			_lFBCounter_Ui8ToBool = 0;
			_lFBCounter_BoolToUi8 = 0;
		}

		/// <summary>
		/// All keys except SpeedCompare, Ui8ToBool and BoolToUi8 are read without a check, so this
		/// constructor assumes every loaded project already carries them.
		/// </summary>
		public EPUCounters(SerializationInfo info, StreamingContext context)
		{
			// Ids are read with GetInt64, matching the long type they are written with.
			_lLayerId_EPU = info.GetInt64("lLayerIdEPU");
			_lGraphId_EPU = info.GetInt64("lGraphIdEPU");
			// These counters are written with a declared type of long but read with GetInt32;
			// SerializationInfo converts a stored value to the requested type when the two differ.
			_lFBCounter_EPU = info.GetInt32("lFBCounterEPU");
			_lFBCounter_And_EPU = info.GetInt32("lFBCounterAndEPU");
			_lFBCounter_Or_EPU = info.GetInt32("lFBCounterOrEPU");
			_lFBCounter_Not_EPU = info.GetInt32("lFBCounterNotEPU");
			_lFBCounter_SpdAndDrctAcq1 = info.GetInt32("lFBCounterSpdAndDrctAcq1");
			_lFBCounter_SpdAndDrctAcq2 = info.GetInt32("lFBCounterSpdAndDrctAcq2");
			_lFBCounter_DrctAcqSpdDiff = info.GetInt32("lFBCounterDrctAcqSpdDiff");
			_lFBCounter_DrctAcqSpdDiff2 = info.GetInt32("lFBCounterDrctAcqSpdDiff2");
			_lFBCounter_SpdMonitor = info.GetInt32("lFBCounterSpdMonitor");
			_lFBCounter_SteeringMsmSwAndps = info.GetInt32("lFBCounterSteeringMsmSwAndps");
			_lFBCounter_SfStop = info.GetInt32("lFBCounterSfStop");
			_lFBCounter_LDOutputCheck = info.GetInt32("lFBCounterLDOutputCheck");
			_lFBCounter_LDDefenseZoneSwitch = info.GetInt32("lFBCounterLDDefenseZoneSwitch");
			_lFBCounter_LDDefenseZoneSwitch2 = info.GetInt32("lFBCounterLDDefenseZoneSwitch2");
			_lFBCounter_AglReadMntr = info.GetInt32("lFBCounterAglReadMntr");
			// The conversion counters are absent from files saved before they existed.
			_lFBCounter_Ui8ToBool = HasEntry(info, "_lFBCounter_Ui8ToBool") ? info.GetInt32("_lFBCounter_Ui8ToBool") : 0;
			// Reading by presence rather than by version means these two counters load correctly
			// whatever BGCommonDef.s_projectConfigVersion is set to.
			_lFBCounter_BoolToUi8 = HasEntry(info, "_lFBCounter_BoolToUi8") ? info.GetInt32("_lFBCounter_BoolToUi8") : 0;
			// SpeedCompare instead depends on the global version: at 24 or above its key must be
			// present, and below 24 it is zero even if the file holds the key.
			if (BGCommonDef.s_projectConfigVersion >= 24)
			{
				_lFBCounter_SpeedCompare = info.GetInt32("_lFBCounter_SpeedCompare");
			}
			else
			{
				_lFBCounter_SpeedCompare = 0;
			}
		}

		/// <summary>
		/// Returns whether the stored data contains an entry with the given name.
		/// </summary>
		private static bool HasEntry(SerializationInfo info, string name)
		{
			// Walks the entries in order and compares names with case-sensitive ordinal equality,
			// so each call rescans from the start and its cost grows with the entry count; with no
			// match it falls through to false.
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == name)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Writes twenty entries on every save: both ids and the original counters with a declared
		/// type of long, then the two conversion counters and SpeedCompare with a declared type of
		/// int.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("lLayerIdEPU", _lLayerId_EPU, typeof(long));
			info.AddValue("lGraphIdEPU", _lGraphId_EPU, typeof(long));
			info.AddValue("lFBCounterEPU", _lFBCounter_EPU, typeof(long));
			info.AddValue("lFBCounterAndEPU", _lFBCounter_And_EPU, typeof(long));
			info.AddValue("lFBCounterOrEPU", _lFBCounter_Or_EPU, typeof(long));
			info.AddValue("lFBCounterNotEPU", _lFBCounter_Not_EPU, typeof(long));
			info.AddValue("lFBCounterSpdAndDrctAcq1", _lFBCounter_SpdAndDrctAcq1, typeof(long));
			info.AddValue("lFBCounterSpdAndDrctAcq2", _lFBCounter_SpdAndDrctAcq2, typeof(long));
			info.AddValue("lFBCounterDrctAcqSpdDiff", _lFBCounter_DrctAcqSpdDiff, typeof(long));
			info.AddValue("lFBCounterDrctAcqSpdDiff2", _lFBCounter_DrctAcqSpdDiff2, typeof(long));
			info.AddValue("lFBCounterSpdMonitor", _lFBCounter_SpdMonitor, typeof(long));
			info.AddValue("lFBCounterSteeringMsmSwAndps", _lFBCounter_SteeringMsmSwAndps, typeof(long));
			info.AddValue("lFBCounterSfStop", _lFBCounter_SfStop, typeof(long));
			info.AddValue("lFBCounterLDOutputCheck", _lFBCounter_LDOutputCheck, typeof(long));
			info.AddValue("lFBCounterLDDefenseZoneSwitch", _lFBCounter_LDDefenseZoneSwitch, typeof(long));
			info.AddValue("lFBCounterLDDefenseZoneSwitch2", _lFBCounter_LDDefenseZoneSwitch2, typeof(long));
			info.AddValue("lFBCounterAglReadMntr", _lFBCounter_AglReadMntr, typeof(long));
			// These two key strings are the ones the loading constructor checks with HasEntry, so
			// they must stay identical in both places.
			info.AddValue("_lFBCounter_Ui8ToBool", _lFBCounter_Ui8ToBool, typeof(int));
			info.AddValue("_lFBCounter_BoolToUi8", _lFBCounter_BoolToUi8, typeof(int));
			// Written unconditionally, so files saved now carry SpeedCompare even if later read
			// with a version value below 24, in which case it is ignored.
			info.AddValue("_lFBCounter_SpeedCompare", _lFBCounter_SpeedCompare, typeof(int));
		}
	}
}
