using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Vending_Machine
{
    static partial class ServiceStation
    {
        private static Queue<Tray> trays = new Queue<Tray>();



        public static int[] GetInventoryInfo(int id)
        {
            var allLines = File.ReadLines("inventory.txt");
            // The id is 1-based. Each line is expected to be colon-separated, with the amount in
            // field 1 and the price in field 2; field 0 is not read.
            var line = allLines.ElementAt(id-1);
            var lineItems = line.Split(':');
            return new int[2] {
                Int32.Parse(lineItems[1]),
                Int32.Parse(lineItems[2])
            };
        }

        /// <summary>
        /// Automaticly refills the tray with its necessary product
        /// </summary>
        public static void Refill()
        {
            if (trays.Count > 0)
            {
                var tray = trays.Dequeue();
                // A tray id is 0-based while inventory ids are 1-based, hence the +1. The tray is
                // refilled with the amount in the file.
                tray.Refill(ServiceStation.GetInventoryInfo(tray.ID + 1)[0]);
            }
        }
    }
}
