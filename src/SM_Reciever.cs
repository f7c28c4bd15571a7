using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine
{
   

    class SM_Reciever
    {
        private double sum;
        private PictureBox coins;
        private TextBox box;

        /// <summary>
        /// Constructor
        /// Creates picture boxes that represent coin outlet and 
        /// the inner content of it
        /// Also a textbox with a fixed sum inside
        /// </summary>
        public SM_Reciever(int x, int y, double cash)
        {
            // A copy of the takings at the moment the room was opened, used only for the label
            // below.
            sum = cash;

            coins = new PictureBox();
            coins.Image = Image.FromFile("res/coins.jpg");
            coins.Location = new Point(x, y - 5);
            coins.Size = new Size(150, 100);
            coins.SizeMode = PictureBoxSizeMode.StretchImage;
            coins.Update();


            box = new TextBox();
            // This gives text such as "CONTENT: 12.5$".
            box.Text = "CONTENT: " + sum + "$";
            box.Width = 120;
            box.BackColor = Color.RoyalBlue;
            box.Location = new Point(x, y-40);
            box.Update();


        }

        public PictureBox PbCoins { get { return coins; } }
        public TextBox TbBox { get { return box; } }

    }

}
