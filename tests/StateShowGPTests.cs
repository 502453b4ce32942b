/*
 * Draws a StateShowGP panel offscreen after giving module 0 three set inputs among twelve and
 * eight cleared outputs, then counts exact-color pixels to check that GreenYellow and Red both
 * appear as expected.
 */
using System.Collections.Generic;
using System.Drawing;
using StateShowGP;
using Xunit;

namespace Tests
{
    public class StateShowGPTests
    {
        /// <summary>
        /// Compares packed ARGB values, so only exact color matches count and blended edge pixels
        /// are ignored.
        /// </summary>
        private static int CountPixels(Bitmap bmp, Color color)
        {
            int count = 0;
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void MainModuleShowsTheInputAndOutputBitsItIsGiven()
        {
            using (StateShowGP.StateShowGP panel = new StateShowGP.StateShowGP { Width = 900, Height = 400 })
            {
                panel.InitialGraphic(0, 0, "", "");
                _ModuleData data = new _ModuleData();
                data.InitialModuleData(0);
                data.DataState = 0;
                for (int i = 0; i < 12; i++)
                {
                    // Only inputs 0, 1 and 2 are set; the other 9 inputs plus 8 outputs give 17
                    // cleared bits.
                    data.DataInList.Add(i < 3 ? 1 : 0);
                }
                for (int i = 0; i < 8; i++)
                {
                    data.DataOutList.Add(0);
                }
                panel.ChangeModuleState(0, data);

                using (Bitmap bmp = new Bitmap(900, 400))
                {
                    // Renders the control without showing it, so its colors can be sampled.
                    panel.DrawToBitmap(bmp, new Rectangle(0, 0, 900, 400));
                    int green = CountPixels(bmp, Color.GreenYellow);
                    int red = CountPixels(bmp, Color.Red);
                    Assert.True(green > 0, "set inputs and the module state are drawn green");
                    // Compares pixel areas, not bit counts, so it assumes each bit is drawn with
                    // similar size.
                    Assert.True(red > green, "17 cleared bits outnumber 3 set ones and the state");
                }
            }
        }
    }
}
