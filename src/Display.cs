using System;
using System.Windows.Forms;
using System.Drawing;

namespace Vending_Machine
{
	/// <summary>
	/// V_0.1
	/// </summary>
	public class Display : System.Windows.Forms.TextBox
	{
		#region Constructor
		public Display()
		{
            Multiline = true;
            TextAlign = HorizontalAlignment.Center;
            ReadOnly = true;
            BackColor = Color.RoyalBlue;
            ForeColor = Color.FromArgb(255, 255, 128);
            Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            Text = "0$";
		}
		#endregion

        /// <summary>
        /// Prints the balance with the current culture's number format, so 2.5 may show as "2,5$".
        /// </summary>
        public void BalanceChange(double balance)
        {
            // Receives the receiver's balance after every change, so the display always shows the
            // live amount.
            Text = balance.ToString() + "$";

        }

        /// <summary>
        /// Displays the top lable with "Not enough funds"
        /// and later the reason, its name and price
        /// </summary>
        internal void Warn(Product prod, double sum)
        {
            // The figure shown is the shortfall, not the full price. With a price of 3 and 1.25
            // inserted, it shows "Required 1.75$".
            Text = "Insufficient funds!" + Environment.NewLine
                + prod.Name.ToUpper() + Environment.NewLine
                + "Required " + (prod.Price - sum + "$");
        }

        /// <summary>
        /// Displays the top lable with "This product is sold out!"
        /// </summary>
        internal void Warn(Tray tray)
        {
            Text = "This product is sold out!";
        }

        public void Warn()
        {
            Text = "Vend the product" + Environment.NewLine
                + "from the drop off port ->";
        }

	}
}
