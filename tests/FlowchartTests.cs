using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TORVELIX.Tests
{
    /// <summary>Flowchart mode: placing (F1), connecting (F2), selecting and moving (F3), inline editing (F4), routines (F5).</summary>
    public class FlowchartTests
    {
        [Fact]
        public void F1_F2_placed_start_and_timer_blocks_are_connected_by_an_arrow()
        {
            Fro fro = Flow.Show();
            try
            {
                Flow.Drop(fro, 0, 50, 10);
                Flow.Drop(fro, 6, 50, 120);
                Assert.Equal("start", Flow.Info(fro, 0, 0, "Command_Name"));
                Assert.Equal("timer", Flow.Info(fro, 0, 1, "Command_Name"));
                Assert.Equal("0,1,0,0,0,0", Flow.Info(fro, 0, 1, "Para"));

                Flow.Connect(fro, 0, 1);
                Assert.Equal("1", Flow.Info(fro, 0, 0, "Next_No"));
                Assert.Equal("0", Flow.Info(fro, 0, 1, "Before_No"));

                // A block dropped on a placed LED block replaces it, drawn white.
                Flow.Drop(fro, 2, 200, 10);
                PictureBox led = Priv.Get<PictureBox[]>(fro, "Drop_Image")[2];
                Assert.NotEqual(Color.White.ToArgb(), led.BackColor.ToArgb());
                Flow.Drop(fro, 5, 0, 0, on: led);
                Assert.Equal("sound", Flow.Info(fro, 0, 2, "Command_Name"));
                Assert.Equal(Color.White.ToArgb(), led.BackColor.ToArgb());
                // An LED block dropped on it whose dialog is closed without OK leaves it as it was,
                // and a click opens its own editor.
                object sound = Flow.Info(fro, 0, 2, "Para");
                Flow.Drop(fro, 2, 0, 0, d => d.Close(), on: led);
                Assert.Equal(new[] { "sound", sound }, new[] { Flow.Info(fro, 0, 2, "Command_Name"), Flow.Info(fro, 0, 2, "Para") });
                Assert.Equal(Color.White.ToArgb(), led.BackColor.ToArgb());
                Flow.Pick(fro, 2);

                // An LED block whose dialog is closed without OK is not placed, and the next drop takes its slot.
                Assert.Empty(Priv.Messages(() => Flow.Drop(fro, 2, 200, 200, d => d.Close())));
                Assert.Null(Flow.Info(fro, 0, 3, "Command_Name"));
                Assert.Empty(fro.Controls.Find("Drop_Image3", true));
                Flow.Drop(fro, 5, 200, 200);
                Assert.Equal("sound", Flow.Info(fro, 0, 3, "Command_Name"));

                // Values typed in the dialog: a motor time of 2.3 s is taken; a light time that is
                // no quarter second gives way to the slider's; a subroutine number brings its name.
                Flow.Drop(fro, 4, 350, 10, d => Type(d, "ParaEdit_Leave_Kankaku", "2.3"));
                Assert.Equal("0,23,100,100,0,0", Flow.Info(fro, 0, 4, "Para"));
                string shown = null;
                Flow.Drop(fro, 2, 350, 120, d => shown = Type(d, "ParaEdit_Leave_TIME", "1.3"));
                Assert.Equal("0.25", shown);
                MyConst.SubTitle[0] = "A";
                MyConst.SubTitle[1] = "B";
                Flow.Drop(fro, 12, 350, 230, d => Type(d, "ParaEdit_Leave_ETC", "2"));
                Assert.Equal(new[] { "A", "B" }, new[] { MyConst.SubTitle[0], MyConst.SubTitle[1] });
            }
            finally
            {
                Priv.Close(fro);
                MyConst.SubTitle[0] = MyConst.SubTitle[1] = "";
            }
        }

        /// <summary>Text typed in the first box of the dialog or of the inline editor, which the focus then leaves; returns what the box shows.</summary>
        static string Type(Form form, string leave, string text)
        {
            TextBox box = (TextBox)form.Controls.Find("Para_Edit0", true)[0];
            box.Text = text;
            Priv.Raise(form, leave, box);
            return box.Text;
        }

        [Fact]
        public void F2_an_if_blocks_second_branch_starts_from_its_right_side()
        {
            Fro fro = Flow.Show();
            try
            {
                Flow.Drop(fro, 8, 50, 10);
                Flow.Drop(fro, 5, 50, 120);
                Flow.Drop(fro, 5, 200, 120);
                Flow.Connect(fro, 1, 2);
                Flow.Connect(fro, 1, 3, second: true);
                Assert.Equal("2", Flow.Info(fro, 0, 1, "Next_No"));
                Assert.Equal("3", Flow.Info(fro, 0, 1, "Next_No2"));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F3_a_rubber_band_selects_blocks_that_then_move_together()
        {
            Fro fro = Flow.Show();
            try
            {
                Flow.Drop(fro, 0, 50, 10);
                Flow.Drop(fro, 1, 50, 120);
                Flow.Drop(fro, 1, 300, 300);
                PictureBox canvas = Priv.Get<PictureBox>(fro, "DropPanel");
                Flow.Mouse(fro, "DropPanel_MouseDown", canvas, 0, 0);
                Flow.Mouse(fro, "DropPanel_MouseMove", canvas, 200, 200);
                Flow.Mouse(fro, "DropPanel_MouseUp", canvas, 200, 200);
                Assert.Equal(new[] { "0", "1" }, Priv.Get<System.Collections.Generic.List<string>>(fro, "Click_No"));

                PictureBox start = Priv.Get<PictureBox[]>(fro, "Drop_Image")[0];
                Flow.Mouse(fro, "Drop_ImageMouseDown", start, 10, 10);
                Flow.Mouse(fro, "Drop_ImageMouseMove", start, 40, 50);
                Flow.Mouse(fro, "Drop_ImageMouseUp", start, 40, 50);
                Assert.Equal(new object[] { 80, 50, 80, 160, 300, 300 }, new[] {
                    Flow.Info(fro, 0, 0, "x"), Flow.Info(fro, 0, 0, "y"), Flow.Info(fro, 0, 1, "x"),
                    Flow.Info(fro, 0, 1, "y"), Flow.Info(fro, 0, 2, "x"), Flow.Info(fro, 0, 2, "y") });
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F4_clicking_a_block_edits_its_kind_and_values_inline()
        {
            Fro fro = Flow.Show();
            try
            {
                Flow.Drop(fro, 6, 50, 10);
                Flow.Drop(fro, 9, 50, 100, p => ((TrackBar)p.Controls.Find("Para_TrackBar0", true)[0]).Value = 4);
                Flow.Drop(fro, 12, 50, 190);
                // The loop's and the subroutine call's editors open with the block's values.
                Flow.Pick(fro, 2);
                Assert.Equal("4", fro.Controls.Find("Para_Edit0", true)[0].Text);
                MyConst.SubTitle[0] = "A";
                MyConst.SubTitle[1] = "B";
                Flow.Pick(fro, 3);
                Assert.Equal("1", fro.Controls.Find("Para_Edit0", true)[0].Text);
                // A subroutine number typed in the box brings that subroutine's name, which OK keeps.
                Type(fro, "ParaEdit_Leave_ETC", "2");
                ((Button)fro.Controls.Find("OK_Button", true)[0]).PerformClick();
                Assert.Equal(new[] { "A", "B" }, new[] { MyConst.SubTitle[0], MyConst.SubTitle[1] });

                Flow.Pick(fro, 1);
                ((ComboBox)fro.Controls.Find("Command_Kind_Combo", true)[0]).SelectedIndex = 3;
                ((TrackBar)fro.Controls.Find("Para_TrackBar0", true)[0]).Value = 9;
                ((Button)fro.Controls.Find("OK_Button", true)[0]).PerformClick();
                Assert.Equal("3,9,50,0,0,0", Flow.Info(fro, 0, 1, "Para"));
                Assert.Empty(fro.Controls.Find("OK_Button", true));
                // Enter with the editor closed presses no button.
                Assert.False((bool)Priv.Call(fro, "ProcessDialogKey", Keys.Enter));
            }
            finally
            {
                Priv.Close(fro);
                MyConst.SubTitle[0] = MyConst.SubTitle[1] = "";
            }
        }

        [Fact]
        public void F5_subroutines_and_program_2_keep_their_own_blocks()
        {
            Fro fro = Flow.Show();
            try
            {
                Priv.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex = 2;
                Flow.Drop(fro, 0, 50, 10);
                Assert.Equal("start", Flow.Info(fro, 2, 0, "Command_Name"));
                Assert.Null(Flow.Info(fro, 0, 0, "Command_Name"));

                Priv.Get<TabControl>(fro, "Program_tab").SelectedIndex = 1;
                Priv.Raise(fro, "Program_tab_Click", null);
                Flow.Drop(fro, 30, 50, 10, canvas: "DropPanel_1");
                Assert.Equal("start", Flow.Info(fro, 4, 0, "Command_Name"));
                Assert.True(Priv.Get<Panel>(fro, "Comm_panel_1").Visible);
            }
            finally
            {
                Priv.Close(fro);
            }
        }
    }
}
