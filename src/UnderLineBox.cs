/*
 * A TextBox that switches its background colour as the mouse enters and leaves, and, when
 * underlining is on and it has no border, draws a one-pixel line along its bottom edge. The line
 * is drawn directly on the window handle after the base control handles certain window messages,
 * so it is redrawn after every such repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TextUnderLine
{
    public class UnderLineBox : TextBox
    {
        private bool m_underLine = false;
        private Color onMouseEnterColor;
        private Color onMouseLevelColor;
        public Color OnMouseEnterColor
        {
            get
            {
                return onMouseEnterColor;
            }
            set
            {
                onMouseEnterColor = value;
            }
        }
        public Color OnMouseLevelColor
        {
            get
            {
                return onMouseLevelColor;
            }
            set
            {
                onMouseLevelColor = value;
            }
        }
        public bool UnderLine
        {
            get
            {
                return m_underLine;
            }
            set
            {
                // Only a real change is acted on; switching on also removes the border, because
                // the line is drawn only when BorderStyle is None.
                if(m_underLine != value)
                {
                    if(value)
                    {
                        this.BorderStyle = BorderStyle.None;
                    }
                    
                    m_underLine = value;
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.BackColor = onMouseEnterColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Sets OnMouseLevelColor, not whatever colour the box had before the mouse entered.
            this.BackColor = onMouseLevelColor;
        }

        protected override void WndProc(ref Message m)
        {
            // Base handling runs first so its painting does not cover the line afterwards.
            base.WndProc(ref m);
            if(m.Msg == 0xF || m.Msg == 0x14 || m.Msg== 0x85)
            {
                if (this.BorderStyle ==BorderStyle.None)
                {
                    if(m_underLine)
                    {
                        using (Graphics g = Graphics.FromHwnd(this.Handle))
                        {
                            // The bottom pixel row is Height - 1; for a box 20 pixels high the
                            // line runs at y = 19 from x = 0 to Width - 1.
                            g.DrawLine(SystemPens.ControlText, 0, this.Height - 1, this.Width - 1, this.Height - 1);
                        }
                    }
                }
            }
        }
    }

}
