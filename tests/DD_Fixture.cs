using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORVELIX.Tests
{
    /// <summary>The icon-step window as the menu shows it, with its program built through its own handlers.</summary>
    static class Icons
    {
        public static DD Show()
        {
            DD dd = new DD();
            dd.Show();
            return dd;
        }

        /// <summary>A palette icon dropped on a slot: DragImage0_MouseDown sets Drag_No, the slot's DragDrop places it.</summary>
        public static void Drop(DD dd, int slot, int icon)
        {
            Priv.Set(dd, "Drag_No", icon.ToString());
            PictureBox target = (PictureBox)dd.Controls.Find("Back_Image" + slot, true)[0];
            DataObject data = new DataObject(DataFormats.Bitmap, new Bitmap(65, 50));
            Priv.Call(dd, "Drop_imageDragDrop", target, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
        }

        public static T Find<T>(DD dd, string name) where T : Control
        {
            Control[] found = dd.Controls.Find(name, true);
            return found.Length == 0 ? null : (T)found[0];
        }
    }
}
