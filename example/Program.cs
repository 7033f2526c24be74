/*
 * Shows a form with two UnderLineBox controls. The upper one draws its underline and changes
 * background colour as the pointer enters and leaves. The lower one keeps its defaults for
 * contrast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TextUnderLine
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Form form = new Form();
            UnderLineBox underlined = new UnderLineBox();
            underlined.Location = new Point(20, 20);
            underlined.UnderLine = true;
            underlined.OnMouseEnterColor = Color.LightYellow;
            underlined.OnMouseLevelColor = Color.White;
            UnderLineBox plain = new UnderLineBox();
            plain.Location = new Point(20, 60);
            form.Controls.Add(underlined);
            form.Controls.Add(plain);
            // Shows the form and blocks, handling its messages until the form is closed.
            Application.Run(form);
        }
    }
}
