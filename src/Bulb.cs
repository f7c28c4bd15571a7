/*
 * Shows a 30x30 indicator light as a PictureBox that swaps between an off image and an on image
 * loaded from disk for a red or green colour; callers place Appearance on a form and switch it
 * with the three methods.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine
{
    class Bulb
    {
        public PictureBox Appearance;
        Image Im_off;
        Image Im_on;
        /// <summary>
        /// Both images are loaded here and the light starts off; Image.FromFile throws if a file
        /// under res/pics/blub is missing, so these relative paths depend on the working directory.
        /// </summary>
        public Bulb(Point location, BulbColor color)
        {
            Appearance = new PictureBox();
            switch (color)
            {
                case BulbColor.Red :
                    Im_off = Image.FromFile("res/pics/blub/blub_red_off.png");
                    Im_on = Image.FromFile("res/pics/blub/blub_red.png");
                    break;
                case BulbColor.Green :
                    Im_off = Image.FromFile("res/pics/blub/blub_green_off.png");
                    Im_on = Image.FromFile("res/pics/blub/blub_green.png");
                    break;
            }
            Appearance.Image = Im_off;
            Appearance.Size = new Size(30, 30);
            Appearance.SizeMode = PictureBoxSizeMode.Zoom;
            Appearance.Location = location;
        }
        public void Enable()
        {
            Appearance.Image = Im_on;
        }
        public void Disable()
        {
            Appearance.Image = Im_off;
        }
        public void ChangeState()
        {
            // Compares image references, so it relies on Appearance.Image having been set only
            // through this class.
            if (Appearance.Image == Im_off)
                Appearance.Image = Im_on;
            else
                Appearance.Image = Im_off;
        }
    }
}
