using System.Windows.Forms;

namespace Vending_Machine
{
    class Display : TextBox
    {
        public Display()
        {
            Text = "0$";
        }
        /// <summary>
        /// Prints the balance with the current culture's number format, so 2.5 may show as "2,5$".
        /// </summary>
        public void BalanceChange(double sum)
        {
            Text = sum.ToString() + "$";
        }
    }
}
