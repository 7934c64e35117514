/*
 * Shows the menu centred and runs a message loop with no main form, so the loop ends only when
 * Application.Exit is called.
 */
using System;
using System.Windows.Forms;

namespace TORVELIX
{
    static class Program
    {
        /// <summary>
        /// メニューを開く。メニューを閉じるとプログラムは終わる。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Menu Menu_Form = new Menu();
            Menu_Form.StartPosition = FormStartPosition.CenterScreen;
            Menu_Form.Show();
            Application.Run();
        }
    }
}
