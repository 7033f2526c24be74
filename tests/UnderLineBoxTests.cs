/*
 * Tests UnderLineBox with xUnit in three ways. One test paints real boxes on screen and reads back
 * their bottom pixel row. One checks the border style after the underline is switched off. One
 * raises the mouse enter and leave handlers through a subclass to check the hover background
 * colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
namespace TextUnderLine
{
    public class UnderLineBoxTests
    {
        // Shows the box on a form, lets it paint and counts ControlText pixels on its bottom row.
        private static int LinePixels(UnderLineBox box)
        {
            using (Form form = new Form())
            {
                // Unfocused, so that no caret, also ControlText, stands on the row.
                box.TabStop = false;
                form.Controls.Add(box);
                form.Show();
                // Handles messages for about half a second (20 times 25 ms) so the box has painted
                // before the screen is read.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Bitmap row = new Bitmap(box.Width, 1);
                // Reads from the screen, so the box must be visible and uncovered at this moment.
                Graphics.FromImage(row).CopyFromScreen(box.PointToScreen(new Point(0, box.Height - 1)), Point.Empty, row.Size);
                int count = 0;
                for (int x = 0; x < row.Width; x++)
                {
                    // Compares ARGB values because Color equality also compares names, and a pixel
                    // read back is never a named system colour.
                    if (row.GetPixel(x, 0).ToArgb() == SystemColors.ControlText.ToArgb())
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        [Fact]
        public void DrawsLineAlongBottomRowOnlyWhenUnderLineIsOn()
        {
            UnderLineBox underlined = new UnderLineBox();
            underlined.UnderLine = true;
            // For example, a box 100 pixels wide needs at least 51 line pixels.
            Assert.True(LinePixels(underlined) > underlined.Width / 2);
            UnderLineBox plain = new UnderLineBox();
            // Removes the default border so that a zero count shows only that no line was drawn.
            plain.BorderStyle = BorderStyle.None;
            Assert.Equal(0, LinePixels(plain));
        }

        [Fact]
        public void TurningUnderLineOffLeavesBorderStyle()
        {
            UnderLineBox box = new UnderLineBox();
            box.UnderLine = true;
            box.UnderLine = false;
            Assert.Equal(BorderStyle.None, box.BorderStyle);
        }

        // Calls the handlers that Windows Forms calls when the pointer crosses the box.
        private class PointerBox : UnderLineBox
        {
            public void PointerEnters()
            {
                // These handlers are protected, so the subclass exposes them and no real pointer
                // is needed.
                OnMouseEnter(EventArgs.Empty);
            }

            public void PointerLeaves()
            {
                OnMouseLeave(EventArgs.Empty);
            }
        }

        [Fact]
        public void PointerSetsHoverColours()
        {
            PointerBox box = new PointerBox();
            box.OnMouseEnterColor = Color.Yellow;
            box.OnMouseLevelColor = Color.Blue;
            box.PointerEnters();
            Assert.Equal(Color.Yellow, box.BackColor);
            box.PointerLeaves();
            Assert.Equal(Color.Blue, box.BackColor);
        }
    }
}
