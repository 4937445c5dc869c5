/*
 * Enables visual styles and default text rendering, then runs the message loop until the
 * WelcomePage main form closes.
 */
using System;
using System.Windows.Forms;

namespace Hangman_Game
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WelcomePage());
        }
    }
}
