/*
 * Starts the menu form with nine command-line arguments when the fourth parses as an integer
 * module, otherwise with no arguments.
 */
using System;
using System.Windows.Forms;

namespace VsEPEAlchemex
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            int module;

            if (args.Length == 9 && int.TryParse(args[3], out module))
                Application.Run(new FMain(args[0], args[1], args[2], module, args[4], args[5], args[6], args[7], args[8]));
            else
                Application.Run(new FMain());
        }
    }
}
