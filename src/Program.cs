using System;
using System.Windows.Forms;

namespace WMPokusy
{
    static class Program
    {
        /// <summary>
        /// The start: the start screen with the sport buttons.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new SportInfo());
        }
    }
}
