/*
 * Gives one shared service window that reports cash extraction through CashExtracted and refills a
 * tray on its owning VendingMachine form.
 */
using System;
using System.Windows.Forms;

namespace Vending_Machine
{
    public partial class SecretRoom : Form
    {
        /// <summary>
        /// The cash argument is used only when a new window is built; a live instance is returned
        /// unchanged.
        /// </summary>
        public static SecretRoom GetForm(double cash)
        {
            if (inst == null || inst.IsDisposed) inst = new SecretRoom(cash);
            return inst;
        }

        static SecretRoom inst = null;

        public event Extracted CashExtracted;

        private void bExtr_Click(object sender, EventArgs e)
        {
            if (CashExtracted != null) CashExtracted();
            lMoney.Text = "Money hold: 0.00$";
        }

        /// <summary>
        /// Owner must be the VendingMachine form, or the cast fails.
        /// </summary>
        private void bRefill_Click(object sender, EventArgs e)
        {
            ((VendingMachine)Owner).RefillTray(Convert.ToInt32(udId.Value), Convert.ToInt32(udAmount.Value));
        }

        private void SecretRoom_Load(object sender, EventArgs e)
        {

        }
    }
}
