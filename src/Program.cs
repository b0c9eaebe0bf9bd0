/*
 * Starts the program: turns on visual styles, keeps GDI text rendering, and runs FormMain on an
 * STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace kurikaeshikun3
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
