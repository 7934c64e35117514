/*
 * Shows a small fixed-size window with two buttons, each of which creates a mode form (DD or Fro),
 * shows it and closes the menu. Mode_Open links the click path to the close path: Open_Mode sets
 * it before closing, and the FormClosed handler calls Application.Exit only when it is still
 * false. Program runs its message loop with no main form, so closing the menu directly ends the
 * program, while closing it to open a mode leaves the loop running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORVELIX
{
    /// <summary>
    /// メインメニュー。モードを選んで開く。モードの画面を閉じると新しいメニューが開く。
    /// </summary>
    public class Menu : Form
    {
        bool Mode_Open = false;  //モードを開いて閉じる場合はプログラムを終了しない

        public Menu()
        {
            this.Text = "メニュー";
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 110);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            Button DD_Button = new Button();
            DD_Button.Name = "DD_Button";
            DD_Button.Text = "アイコンステップ";
            DD_Button.Location = new Point(20, 20);
            DD_Button.Size = new Size(150, 70);
            DD_Button.Click += new EventHandler(DD_Button_Click);
            this.Controls.Add(DD_Button);
            Button Fro_Button = new Button();
            Fro_Button.Name = "Fro_Button";
            Fro_Button.Text = "フローチャート";
            Fro_Button.Location = new Point(190, 20);
            Fro_Button.Size = new Size(150, 70);
            Fro_Button.Click += new EventHandler(Fro_Button_Click);
            this.Controls.Add(Fro_Button);
            this.FormClosed += new FormClosedEventHandler(Menu_FormClosed);
        }

        /// <summary>
        /// The flag must be set before Close, because Close raises FormClosed and Menu_FormClosed
        /// reads the flag then. Setting it afterwards would exit the program as soon as the mode
        /// form opened.
        /// </summary>
        private void Open_Mode(Form Mode_Form)
        {
            Mode_Open = true;
            Mode_Form.Show();
            this.Close();
        }

        private void DD_Button_Click(object sender, EventArgs e)
        {
            Open_Mode(new DD());
        }

        private void Fro_Button_Click(object sender, EventArgs e)
        {
            Open_Mode(new Fro());
        }

        /// <summary>
        /// Reached when the user closes the menu and also when Open_Mode closes it. Only the first
        /// case ends the message loop.
        /// </summary>
        private void Menu_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!Mode_Open)
            {
                Application.Exit();
            }
        }
    }
}
