/*
 * Shows the event filter dialog by itself with three entrances, three messages and nothing
 * selected, and after OK prints the filter it built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Test_APE_API
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs its UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            EventFilterDialog dialog = new EventFilterDialog();
            dialog.AvailableEntranceList = new List<APE_Entrance> {
                new APE_Entrance { No = 1, Name = "Main entrance" },
                new APE_Entrance { No = 2, Name = "Garage" },
                new APE_Entrance { No = 3, Name = "Server room" } };
            dialog.MessageList = new List<APE_Message> {
                new APE_Message { No = 1, Name = "Access granted" },
                new APE_Message { No = 2, Name = "Unknown card" },
                new APE_Message { No = 3, Name = "Door forced open" } };
            // Both selected lists are set too, even when empty, as the tests do before showing the
            // dialog.
            dialog.SelectedEntrancesList = new List<APE_Entrance>();
            dialog.SelectedMessagesList = new List<APE_Message>();

            // With any result but OK nothing is printed.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Console.WriteLine("FromDate: " + dialog.FromDate);
                Console.WriteLine("ToDate: " + dialog.ToDate);
                Console.WriteLine("LastName: " + dialog.LastName);
                Console.WriteLine("Company: " + dialog.Company);
                Console.WriteLine("CardNo: " + dialog.CardNo);
                // Entrances and messages come back each as one string, not as lists.
                Console.WriteLine("SelectedEntrances: " + dialog.SelectedEntrances);
                Console.WriteLine("SelectedMessages: " + dialog.SelectedMessages);
            }
        }
    }
}
