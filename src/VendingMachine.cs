/*
 * Builds the machine window and wires its parts together through events. On load it places a money
 * receiver, a keyhole, a drop area and five trays whose products come from ServiceStation.
 * Inserted money reaches the display and every tray through the receiver's BalanceChanged; a
 * purchase raises ProductBought, which first settles the receiver's change and then adds the price
 * to cash. Empty trays are queued at ServiceStation for refill. With admin access toggled by the
 * 'a' key, the keyhole opens a SecretRoom that reports back when cash is taken, and a timer blinks
 * the receiver lights.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace Vending_Machine
{
    /// <summary>
    /// V_0.3
    /// Vending Machine main form
    /// </summary>
    public class VendingMachine : System.Windows.Forms.Form
    {
        /// <summary>
        /// Running total of sold product prices plus receiver money moved in on admin access;
        /// zeroed only by MoneyExtracted or the Cash setter.
        /// </summary>
        private double cash;
        private int time;
		private bool access;

        private PictureBox keyhole, drop;
        private Image drop_on, drop_off;
		private Display display1;

		private StreamWriter log;
        private Tray[] trays;
        private MoneyReciever reciever;
        private SecretRoom sr;
        private Graphics g;
        private System.Windows.Forms.Timer Timer;
        private Label lAccess;



		private IContainer components;

		public VendingMachine()
        {
            InitializeComponent();

            BackgroundImage = Image.FromFile("res/pics/backgrounds/background.jpg");
            BackgroundImageLayout = ImageLayout.Stretch;

            ForeColor = Color.Red;

        }

        private void VendingMachine_Load(object sender, System.EventArgs e)
        {

            // Positions depend on Width, so they are computed here in Load, after
            // InitializeComponent has set ClientSize.
            reciever = new MoneyReciever(new Point(Width - 355, 200));

            Controls.Add(reciever.PbBanknot);
            Controls.Add(reciever.PbCoin);
            Controls.Add(reciever.bReturn);
            Controls.Add(reciever.PbChange);

            // display1 only exists after InitializeComponent, which the constructor runs before
            // Load.
            reciever.BalanceChanged += new BalanceChange(display1.BalanceChange);

            keyhole = new PictureBox();
            keyhole.Location = new Point(Width - 120, Height - 170);
            keyhole.Size = new Size(35, 35);
            keyhole.SizeMode = PictureBoxSizeMode.StretchImage;
            keyhole.Image = Image.FromFile("res/pics/keyhole.jpg");
            keyhole.Click += new EventHandler(AccessSecret);
            Controls.Add(keyhole);


			// Replaces the location set in InitializeComponent with one relative to the form
			// width.
			display1.Location = new Point(Width - 335, 90);

            drop = new PictureBox();
            drop_on = Image.FromFile("res/pics/drop.png");
            drop_off = Image.FromFile("res/pics/drop_off.png");
            drop.Image = drop_off;
            drop.Location = new Point(40, 300);
            drop.Size = new Size(595, 150);
            drop.SizeMode = PictureBoxSizeMode.StretchImage;
            drop.Click += new EventHandler(DropOff);
            Controls.Add(drop);


            trays = new Tray[5];
            for (int i = 0; i < trays.Length; i++)
            {
                // Trays are 0-based but catalogue ids are 1-based, so tray i gets product i+1.
                // Tray 2, for example, sits at x = 2*125+40 = 290.
                trays[i] = new Tray(new Product(ServiceStation.GetProductInfo(i+1)), i ,new Point(i * 125 + 40, 100));
                Controls.Add(trays[i].PicBox);
                Controls.Add(trays[i].InfLabel);
                Controls.Add(trays[i].bBuy);
                Controls.Add(trays[i].bulbGreen.Appearance);
                Controls.Add(trays[i].bulbRed.Appearance);
                // LeftOver is attached before RecordMoney, so the receiver subtracts the price and
                // returns change before the machine books the sale.
                trays[i].ProductBought += new Selled(reciever.LeftOver);
                trays[i].ProductBought += new Selled(RecordMoney);
                trays[i].Empty += new SolledOut(RequestRefill);
                // Each tray enables its Buy button and sets its green bulb whenever the receiver's
                // balance changes.
                reciever.BalanceChanged += new BalanceChange(trays[i].BalanceChanged);
            }
        }

        /// <summary>
        /// Timer for changing the lights in the reciever
        /// </summary>
        private void Timer_Tick(object sender, System.EventArgs e)
        {
            // With a 750 ms interval the cycle is: tick 1 lights on, tick 2 lights off, tick 3
            // resets to 0 without change, so lights are on for 750 ms and off for 1500 ms.
            time++;
            if (time == 1) reciever.LightsOn();
            if (time == 2) reciever.LightsOff();
            if (time == 3) time = 0;
        }

        /// <summary>
        /// Toggles admin access when the 'a' key is pressed
        /// and shows the current access state
        /// </summary>
        private void VendingMachine_KeyPress(object sender, KeyPressEventArgs e)
		{
            // Only lowercase 'a' toggles; KeyPreview lets the form see the key even when a child
            // control has focus.
            if (e.KeyChar == 'a')
            {
                access = !access;
            }
			if (access) lAccess.Text = "ADMIN";
			else lAccess.Text = "";
		}

        /// <summary>
        /// Adds received sum to the general balance
        /// </summary>
        /// <param name="sum"></param>
        private void RecordMoney(double sum)
        {
            cash += sum;

            DropOn();
        }

        /// <summary>
        /// Is called when the SecretRoom extracts cash
        /// </summary>
        private void MoneyExtracted()
        {
            // The log is written before cash is cleared, so it records the amount taken.
            WriteLog(string.Format("Money extracted ({0}$)", cash.ToString()));

            cash = 0;
        }

        /// <summary>
        /// Is called when the Tray is empty
        /// Passes the tray to the ServiceStation refill queue
        /// </summary>
        /// <param name="tray"></param>
        private void RequestRefill(Tray tray)
        {
            ServiceStation.Requst(tray);
        }

        /// <summary>
        /// Refills the Tray with the specified id
        /// to the given amount
        /// </summary>
        /// <param name="id"></param>
        public void RefillTray(int id, int amount)
        {
            // id is the 0-based tray index, valid from 0 to 4; other values throw from the array
            // access.
            trays[id].Refill(amount);
        }

        /// <summary>
        /// Opens secret room to extract cash
        /// Is called when clicked on the keyhole icon
        /// Only works with admin access; the money in the reciever
        /// is added to the cash before the room opens
        /// </summary>
        private void AccessSecret(Object sender, System.EventArgs arg)
        {
            if (access)
            {
                // Only one room at a time: a new one is made when none exists or the previous one
                // was closed and disposed.
                if (sr == null || sr.IsDisposed)
                {
                    // cur_sum must be read before LeftOver; passing the whole sum as the price
                    // leaves zero change, so LeftOver resets the coin picture and reports a
                    // balance of 0.
                    cash += reciever.cur_sum;
                    reciever.LeftOver(reciever.cur_sum);
                    WriteLog("Secret room accessed");
                    sr = SecretRoom.GetForm(cash);
                    sr.CashExtracted += new Extracted(MoneyExtracted);
                    sr.Show(this);
                }
            }
        }

        private void WriteLog(string message)
        {
            // Opens VM_log.txt in append mode and disposes the writer after each message.
            using (log = new StreamWriter("VM_log.txt", true))
            {
                log.Write(message + string.Format(" at {0}", DateTime.Now.ToString()) + Environment.NewLine);
            }
        }

        private void DropOff(object sender, System.EventArgs e)
        {
            // Clicking the drop area clears the lit image that RecordMoney set after a sale.
            if (drop.Image != drop_off)
            {
                drop.Image = drop_off;
            }
        }
        private void DropOn()
        {
            if (drop.Image != drop_on)
            {
                drop.Image = drop_on;
            }
        }

        public double Cash
        {
            get { return cash; }
            set { cash = value; }
        }


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.lAccess = new System.Windows.Forms.Label();
            this.display1 = new Display();
            this.SuspendLayout();
            // 
            // Timer
            // 
            this.Timer.Enabled = true;
            this.Timer.Interval = 750;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // lAccess
            // 
            this.lAccess.AutoSize = true;
            this.lAccess.BackColor = System.Drawing.Color.Transparent;
            this.lAccess.Location = new System.Drawing.Point(1008, 9);
            this.lAccess.Name = "lAccess";
            this.lAccess.Size = new System.Drawing.Size(0, 16);
            this.lAccess.TabIndex = 0;
            // 
            // display1
            // 
            this.display1.BackColor = System.Drawing.Color.RoyalBlue;
            this.display1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.display1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.display1.Location = new System.Drawing.Point(767, 64);
            this.display1.Multiline = true;
            this.display1.Name = "display1";
            this.display1.ReadOnly = true;
            this.display1.Size = new System.Drawing.Size(268, 59);
            this.display1.TabIndex = 2;
            this.display1.Text = "0$";
            this.display1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // VendingMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 532);
            this.Controls.Add(this.display1);
            this.Controls.Add(this.lAccess);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VendingMachine";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.VendingMachine_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VendingMachine_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
    }
}
