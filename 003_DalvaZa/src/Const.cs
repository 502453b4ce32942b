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

	public enum EventType
	{
		GetProperties,
		SetProperties,
		SetForceMode
	}
}
