using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORVELIX.Tests
{
    /// <summary>The flowchart window as the menu shows it, driven through its own handlers.</summary>
    static class Flow
    {
        public static Fro Show()
        {
            Fro fro = new Fro();
            fro.Show();
            return fro;
        }

        /// <summary>
        /// A palette block dropped on a canvas at (x, y): DragImage0_MouseDown sets Drag_No, the
        /// canvas's DragDrop places it (or a placed block's, on, replaces that block). The
        /// Fro_Para dialog it opens is answered with OK, after answer has set it, unless answer closed it.
        /// </summary>
        public static void Drop(Fro fro, int block, int x, int y, Action<Fro_Para> answer = null, string canvas = "DropPanel", PictureBox on = null)
        {
            Priv.Set(fro, "Drag_No", block.ToString());
            PictureBox target = Priv.Get<PictureBox>(fro, canvas);
            Point screen = target.PointToScreen(new Point(x, y));
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Fro_Para dialog = Application.OpenForms.OfType<Fro_Para>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                if (answer != null) answer(dialog);
                if (dialog.DialogResult == DialogResult.None) ((Button)dialog.Controls.Find("OK_Button", true)[0]).PerformClick();
            };
            timer.Start();
            DataObject data = new DataObject(DataFormats.Bitmap, new Bitmap(65, 50));
            Priv.Call(fro, on == null ? "DropPanel_DragDrop" : "Drop_ImageDragDrop", on ?? target, new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy));
            timer.Dispose();
        }

        /// <summary>An arrow drawn from a block's bottom hot zone (or an if's right side) onto another block.</summary>
        public static void Connect(Fro fro, int from, int to, bool second = false, int routine = 0)
        {
            PictureBox[] images = Priv.Get<PictureBox[]>(fro, routine == 4 ? "Drop_Image_1" : "Drop_Image");
            int dx = (int)Info(fro, routine, to, "x") + 50 - (int)Info(fro, routine, from, "x");
            int dy = (int)Info(fro, routine, to, "y") + 25 - (int)Info(fro, routine, from, "y");
            Mouse(fro, "Drop_ImageMouseDown", images[from], second ? 90 : 50, second ? 25 : 45);
            Mouse(fro, "Drop_ImageMouseMove", images[from], dx, dy);
            Mouse(fro, "Drop_ImageMouseUp", images[from], dx, dy);
        }

        /// <summary>A click on a placed block, as the mouse gives it (a right click too, before its menu opens).</summary>
        public static void Pick(Fro fro, int no, string images = "Drop_Image")
        {
            PictureBox block = Priv.Get<PictureBox[]>(fro, images)[no];
            Mouse(fro, "Drop_ImageMouseDown", block, 10, 10);
            Mouse(fro, "Drop_ImageMouseUp", block, 10, 10);
            Priv.Raise(fro, "Drop_Image_Click", block);
        }

        public static void Mouse(Fro fro, string handler, Control sender, int x, int y)
        {
            Priv.Call(fro, handler, sender, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>A field of Com_Info[routine, no].</summary>
        public static object Info(Fro fro, int routine, int no, string field)
        {
            object info = Priv.Get<Array>(fro, "Com_Info").GetValue(routine, no);
            return info.GetType().GetField(field).GetValue(info);
        }
    }
}
