using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine
{
    /// <summary>
    /// V_0.1
    /// Timer listener to the vending machine reciever to tell the amount of money inserted
    /// Also, VendMach class is used to access general money data
    /// </summary>
    public delegate void Extracted();
    public partial class SecretRoom : Form
    {
        private double cash;

        private Image hand_full, hand_empty;
        private PictureBox picFull, picEmpty;
        private bool took;


        public double Cash
        {
            set { cash = value; }
        }

        /// <summary>
        /// PRIVATE constructor
        /// Create a form that represents the inner 
        /// side of the machine 
        /// Active only when admin wants to empty balance
        /// </summary>
        private SecretRoom(double sum)
        {
            InitializeComponent();
            lMoney.Text = string.Format("Money hold: {0}$", sum);
            Size = new Size(500, 550);

            Text = "Secret Room";
            ForeColor = Color.Red;
            // The amount is fixed when the room is built and is only shown in the SM_Reciever text
            // box; it is not refreshed later.
            cash = sum;
            SM_Reciever reciever = new SM_Reciever(this.Width - 170, 150, cash);


            hand_empty = Image.FromFile("res/hand_empty.png");
            hand_full = Image.FromFile("res/hand_full.png");

            picFull = new PictureBox();
            picFull.Image = hand_full;
            picFull.Location = new Point(50, 100);
            picFull.Size = new Size(150, 350);
            picFull.SizeMode = PictureBoxSizeMode.StretchImage;
            picFull.Click += new EventHandler(Absorb);


            picEmpty = new PictureBox();
            picEmpty.Image = hand_empty;
            picEmpty.Location = new Point(50, 100);
            picEmpty.Size = new Size(150, 350);
            picEmpty.SizeMode = PictureBoxSizeMode.StretchImage;


            Controls.Add(reciever.TbBox);
            Controls.Add(reciever.PbCoins);
            Controls.Add(picFull);
            Controls.Add(picEmpty);


        }

        /// <summary>
        /// Is called when clicked on the hand picture
        /// Switches pciture boxes and raises one event
        /// </summary>
        private void Absorb(object sender, System.EventArgs arg)
        {
            if (picFull.Image != hand_empty)
            {
                picFull.Image = hand_empty;
            }
            // Odd-numbered clicks raise CashExtracted and even-numbered clicks only flip the flag
            // back, so every second click clears the machine's takings again.
            took = !took;
            // This call assumes a subscriber is attached. VendingMachine attaches one straight
            // after GetForm returns.
            if (took) CashExtracted();

        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (took)
            {
                picEmpty.Image = hand_empty;
            }
            else picFull.Image = picEmpty.Image;
        }
    }
}
