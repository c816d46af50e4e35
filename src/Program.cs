/*
 * Starts the game by running its main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace GuessThatSong
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new GuessThatSong());
        }
    }
}
