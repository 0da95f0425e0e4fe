/*
 * Starts the application by running the main form's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace I_7565_FD_Utility
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new mainForm());
        }
    }
}
