/*
 * Carries a graphic size, a client window size and a click point in public fields.
 */
using System;
using System.Drawing;
namespace PrideTro
{
	public class GraphicSizeDecreaseEventArgs : EventArgs
	{
		public int graphicSize;//缩放前后图形大小
		public int clientSize;//client窗口大小
		public Point ClientPoint;//界面点击位置
		public GraphicSizeDecreaseEventArgs()
		{
		}
	}
}
