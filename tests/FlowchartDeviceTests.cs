using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HidSharp;
using Xunit;

namespace TORVELIX.Tests
{
    /// <summary>Flowchart mode with the board: transfer and run (F13), read back (F14), status (F15).</summary>
    public class FlowchartDeviceTests
    {
        static void Answer(Fro_Para p, int kind, int value)
        {
            ((ComboBox)p.Controls.Find("Command_Kind_Combo", true)[0]).SelectedIndex = kind;
            if (value > 0) ((TrackBar)p.Controls.Find("Para_TrackBar0", true)[0]).Value = value;
        }

        /// <summary>start → sound → timer 15.0 s (a 150 in the transfer that is no motor) → end, placed and connected.</summary>
        static void Build_Sequence(Fro fro)
        {
            Flow.Drop(fro, 0, 50, 10);
            Flow.Drop(fro, 5, 50, 100);
            Flow.Drop(fro, 6, 50, 190, p => Answer(p, 0, 150));
            Flow.Drop(fro, 1, 50, 280);
            Flow.Connect(fro, 0, 1);
            Flow.Connect(fro, 1, 2);
            Flow.Connect(fro, 2, 3);
        }

        static string[] Chart(Fro fro, int routine)
        {
            return Enumerable.Range(0, 11).Select(i => string.Join("|", new[] { "Command_Name", "Para", "Before_No", "Next_No", "Next_No2" }
                .Select(f => (string)Flow.Info(fro, routine, i, f)))).ToArray();
        }

        [Fact]
        public void F13_transfer_and_run_frame_each_reported_block_until_the_end()
        {
            Fro fro = Flow.Show();
            try
            {
                Build_Sequence(fro);
                Priv.Raise(fro, "SendBtn_Click", null);
                Assert.Equal(new byte[] { 230, 2, 160, 4, 170, 150, 7, 231, 250, 10, 251 }, Board.Memory);

                Environment.SetEnvironmentVariable("TORVELIX_BOARD_STEP_MS", "400");
                Assert.Empty(Priv.Messages(() => Priv.Raise(fro, "Playbtn_Click", null)));
                Assert.True(Priv.Get<Panel>(fro, "Playpanel").Visible);

                // The board reports each block it starts: the sound block is framed in red, then not after the end.
                int x = (int)Flow.Info(fro, 0, 1, "x") - 2, y = (int)Flow.Info(fro, 0, 1, "y") - 2;
                Func<bool> framed = () => ((Bitmap)Priv.Get<PictureBox>(fro, "DropPanel").Image).GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                Priv.Pump(framed);
                Priv.Pump(() => !Priv.Get<bool>(fro, "Jikko_Flag"));
                Assert.False(Priv.Get<Panel>(fro, "Playpanel").Visible);
                Assert.True(Priv.Get<PictureBox>(fro, "Playbtn").Enabled);
                Assert.False(framed());

                // A program with a motor block is run from the robot, not over USB.
                Flow.Drop(fro, 4, 250, 10);
                Assert.StartsWith("モーター命令が含まれます。", Assert.Single(Priv.Messages(() => Priv.Raise(fro, "Playbtn_Click", null))));

                // A transfer that fails on the way (the board's stream closed) is reported, and the window is given back.
                Priv.Get<AuroraDevice>(fro, "device").Disconnect();
                Assert.Equal(new[] { "本体との接続が確認出来ません。" }, Priv.Messages(() => Priv.Raise(fro, "SendBtn_Click", null)));
                Assert.False(Priv.Get<Panel>(fro, "SendPanel").Visible);
                Assert.True(Priv.Get<PictureBox>(fro, "SendBtn").Enabled && Priv.Get<Timer>(fro, "timer1").Enabled);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TORVELIX_BOARD_STEP_MS", null);
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F14_read_back_after_a_restart_rebuilds_a_chart_with_a_loop_an_if_and_a_subroutine_call()
        {
            string[][] sent;
            Fro fro = Flow.Show();
            try
            {
                // The read back walks first branches first: the loop rejoins 確認音１, and the
                // last path of the main routine ends at an end of its own.
                Flow.Drop(fro, 0, 50, 10);                                  // 0 start
                Flow.Drop(fro, 8, 50, 80);                                  // 1 左SWがON？
                Flow.Drop(fro, 5, 50, 150);                                 // 2 確認音１
                Flow.Drop(fro, 8, 50, 220, p => Answer(p, 2, 0));           // 3 右SWがON？
                Flow.Drop(fro, 1, 50, 290);                                 // 4 end
                Flow.Drop(fro, 9, 250, 80, p => Answer(p, 0, 2));           // 5 繰り返し開始 2回
                Flow.Drop(fro, 5, 250, 150, p => Answer(p, 1, 0));          // 6 確認音２
                Flow.Drop(fro, 9, 250, 220, p => Answer(p, 1, 0));          // 7 繰り返し終了
                Flow.Drop(fro, 12, 250, 290, p => Answer(p, 0, 1));         // 8 サブルーチン１
                Flow.Drop(fro, 1, 250, 360);                                // 9 end
                foreach (int[] arrow in new[] { new[] { 0, 1 }, new[] { 1, 2 }, new[] { 2, 3 }, new[] { 3, 4 }, new[] { 5, 6 }, new[] { 6, 7 }, new[] { 7, 2 }, new[] { 8, 9 } })
                {
                    Flow.Connect(fro, arrow[0], arrow[1]);
                }
                Flow.Connect(fro, 1, 5, second: true);
                Flow.Connect(fro, 3, 8, second: true);
                Priv.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex = 1;
                Flow.Drop(fro, 0, 50, 10);
                Flow.Drop(fro, 6, 50, 100, p => Answer(p, 0, 3));
                Flow.Drop(fro, 1, 50, 190);
                Flow.Connect(fro, 0, 1, routine: 1);
                Flow.Connect(fro, 1, 2, routine: 1);
                sent = new[] { Chart(fro, 0), Chart(fro, 1) };
                Priv.Raise(fro, "プログラム転送ToolStripMenuItem_Click", null);
            }
            finally
            {
                Priv.Close(fro);
            }

            // The program is started again; the board has kept what it was sent.
            typeof(Board).TypeInitializer.Invoke(null, null);
            fro = Flow.Show();
            try
            {
                Read_Back(fro);
                Assert.Equal(sent[0], Chart(fro, 0));
                Assert.Equal(sent[1], Chart(fro, 1));

                // Main calls a subroutine that calls another: that one is routine 2, and the calls expand in turn.
                Board.Memory = new byte[] { 230, 2, 215, 6, 5, 231, 230, 8, 215, 12, 11, 216, 230, 14, 160, 16, 216, 250, 10, 251 };
                Read_Back(fro);
                Assert.Equal("0,2,0,0,0,0", Flow.Info(fro, 1, 1, "Para"));
                Assert.Equal(new[] { "START", "5,0,0,0,0,0,0", "END", "START1", "END1" }, (List<string>)Priv.Call(fro, "Create_Share_List"));

                // With nothing on the board the window comes back, empty, its status display running, and says so.
                Board.Memory = new byte[0];
                Assert.Equal(new[] { "本体との接続が確認出来ません。" }, Priv.Messages(() => Read_Back(fro)));
                Assert.Null(Flow.Info(fro, 0, 0, "Command_Name"));
                Assert.True(Priv.Get<Timer>(fro, "timer1").Enabled);
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        static void Read_Back(Fro fro)
        {
            Priv.Call(fro, "Delete_Program");
            Priv.Raise(fro, "送信済みデータの読み込みToolStripMenuItem_Click", null);
            Priv.Pump(() => !Priv.Get<Panel>(fro, "GetDataPanel").Visible, 15000);
        }

        [Fact]
        public void F15_board_present_at_start_shows_connected_and_its_brightness()
        {
            Environment.SetEnvironmentVariable("TORVELIX_BOARD_BRIGHTNESS", "42");
            Fro fro = Flow.Show();
            try
            {
                Assert.Equal("接続中", Priv.Get<Label>(fro, "label1").Text);
                Priv.Pump(() => Priv.Get<Label>(fro, "label2").Text == "42");
            }
            finally
            {
                Environment.SetEnvironmentVariable("TORVELIX_BOARD_BRIGHTNESS", null);
                Priv.Close(fro);
            }
        }
    }
}
