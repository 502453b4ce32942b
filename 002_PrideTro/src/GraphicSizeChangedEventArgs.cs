using System;
namespace PrideTro
{
	/// <summary>
	/// Every field defaults to 0, so unless mode is set, graphicSize and left are ignored.
	/// </summary>
	public class GraphicSizeChangedEventArgs : EventArgs
	{
		//缩放模式，0按比例缩放，1 左侧停靠，2 整体大小
		public int mode = 0;
		public int graphicSize;//缩放前后图形大小，如果缩放模式为0，此数值无效，如果缩放模式为1，表示缩放前后左侧应保持的距离，如果为2， 为缩放后的机柜逻辑宽度
		public int clientSize;//client窗口大小
		public int left;//0按比例缩放，则该数据无效，如果此数值大于0，则将elements 左侧 left 偏移该距离
		public int width;//缩放后插件总宽度
		public GraphicSizeChangedEventArgs()
		{
		}
	}
}
