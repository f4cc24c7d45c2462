/*
 * Starts the program on an SC40B form, passing it the first command-line argument when there is
 * one.
 */
using System;
using System.Windows.Forms;

namespace Obdalin.Forms
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(args.Length > 0 ? new SC40B(args[0]) : new SC40B());
        }
    }
}
