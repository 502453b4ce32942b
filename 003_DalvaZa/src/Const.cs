using System;

namespace DalvaZa
{
	public enum ViewUpdateType
	{
		UPDATE_WINDOW,
		UPDATE_RECT,
		UPDATE_GRAPH,
		UPDATE_GRAPHLIST
	}

	public enum CursorType
	{
		/// <summary>
		/// TYPE_DEFAULT is zero, the value any unset CursorType field holds.
		/// </summary>
		TYPE_DEFAULT,
		TYPE_ADD,
		TYPE_FORBID
	}


	/// <summary>
	/// Serialized enums are stored by numeric value, so new members go at the end; reordering
	/// changes what saved data means.
	/// </summary>
	[Serializable]
	public enum FBNodesUnfixed
	{
		FB_AND,
		FB_OR
	}

	public enum FBNodesFixed
	{
		FB_NOT,
		FB_NAND,
		FB_NOR,
		FB_XOR,
		FB_RSFF,
		FB_DELAY,
		FB_ESTOP,
		FB_RESET,
		FB_LIDARMONITOR,
		FB_SWITCHMONITOR,
		FB_LIGHTSCREENMONITOR,
		FB_IIIA,
		FB_IIIC,
		FB_LINEARSPEEDDETECTION,
		FB_UNSAFESPEEDCORRECTION,
		FB_SAFESPEEDCOMPARISON,
		FB_SPEEDMONITOR,
		FB_ANGULARSPEEDDETECTION,
		FB_SAFESTOP
	}

	// 连线方向
	internal enum FirstDirectionLinkLineWalk
	{
		GODOWN,
		GOUP,
		GORIGHT,
		GOLEFT
	}

	/// <summary>
	/// Link operation the panel is in.
	/// </summary>
	public enum ACTION_TYPE
	{
		LINK_NONE
	}

	public enum EventType
	{
		GetProperties,
		SetProperties,
		SetForceMode
	}

	/// <summary>
	/// Tolerance of the angle monitor: the attribute's byte 0.
	/// </summary>
	public enum AngleTolerSelection
	{
		isAbsoluteTolerance,
		isRelativeTolerance
	}

	/// <summary>
	/// Logic of the binary decoder's inputs; negative logic inverts the input pins.
	/// </summary>
	public enum NegationMode
	{
		isPositive,
		isNegative
	}

	/// <summary>
	/// Value range of the binary decoder, in the order of its combo.
	/// </summary>
	public enum Radix
	{
		isDeci_0,
		isDeci_8,
		isDeci_16,
		isDeci_24
	}

	/// <summary>
	/// Encoding of the binary decoder and encoder: absolute or incremental, in the order of
	/// their combo.
	/// </summary>
	public enum encodeMode
	{
		isARV,
		isIRV
	}
}
