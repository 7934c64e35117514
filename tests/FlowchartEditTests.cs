/*
 * Drives the flowchart window Fro through its own private handlers to check editing, files and
 * views. The areas covered are delete, copy and paste, align, undo and redo, delete all, files,
 * memory count and send-data view, report, help, the close check and the adjust slider. Each test
 * opens a fresh window with Flow.Show, places blocks with Flow.Drop and arrows with Flow.Connect,
 * and reads block fields through Flow.Info by routine and block number. It closes the window in a
 * finally. The helpers wrap the repeated gestures: a rubber-band selection, a menu click with the
 * right sender, and reading one field across blocks or several fields of one block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HidSharp;
using Xunit;

namespace TORVELIX.Tests
{
    /// <summary>
    /// Flowchart mode: delete (F6), copy and paste (F7), align (F8), undo and redo (F9), delete all
    /// (F10), files (F11), memory and send data view (F12), report (F16), help, closing and the
    /// adjust slider (F17), through Fro's own handlers.
    /// </summary>
    public class FlowchartEditTests
    {
        /// <summary>A rubber band drawn on the canvas from (0, 0).</summary>
        static void Band(Fro fro, int x, int y)
        {
            // The press, move and release come in the order the canvas would receive them.
            // Together they draw the band whose blocks the following menu commands act on.
            PictureBox canvas = Priv.Get<PictureBox>(fro, "DropPanel");
            Flow.Mouse(fro, "DropPanel_MouseDown", canvas, 0, 0);
            Flow.Mouse(fro, "DropPanel_MouseMove", canvas, x, y);
            Flow.Mouse(fro, "DropPanel_MouseUp", canvas, x, y);
        }

        static void Menu(Fro fro, string handler, string item = null)
        {
            // Some handlers serve several menu items and tell them apart by sender:
            // 左揃えToolStripMenuItem_Click does right, vertical and horizontal alignment. So the
            // named item is passed, and null when the handler does not need one.
            Priv.Raise(fro, handler, item == null ? null : Priv.Get<ToolStripMenuItem>(fro, item));
        }

        static object[] Infos(Fro fro, int routine, string field, params int[] nos)
        {
            // This reads one field for each given block of a routine; an empty block slot reads as
            // null, as the asserts after a delete show.
            return nos.Select(no => Flow.Info(fro, routine, no, field)).ToArray();
        }

        static object[] Fields(Fro fro, int no, params string[] fields)
        {
            // This reads several fields of one block, always in the main routine 0.
            return fields.Select(field => Flow.Info(fro, 0, no, field)).ToArray();
        }

        /// <summary>start → LED red 1 s → end in the main routine.</summary>
        static void Start_Led_End(Fro fro)
        {
            Flow.Drop(fro, 0, 50, 10);
            // The callback sets the block's first parameter slider to 4 while its dialog is open.
            // The inline editor later shows this as "1", and the stored Para is "0,4,0,0,0,0".
            Flow.Drop(fro, 2, 50, 120, d => ((TrackBar)d.Controls.Find("Para_TrackBar0", true)[0]).Value = 4);
            Flow.Drop(fro, 1, 50, 230);
            Flow.Connect(fro, 0, 1);
            Flow.Connect(fro, 1, 2);
        }

        [Fact]
        public void F6_a_clicked_LED_block_loses_its_arrow_and_then_its_place()
        {
            Fro fro = Flow.Show();
            try
            {
                Start_Led_End(fro);
                Flow.Pick(fro, 1);   // its inline editor opens with its slider
                Assert.Equal("1", fro.Controls.Find("Para_Edit0", true)[0].Text);
                // Removing the arrow leaves the two ends in different states: the source's Next_No
                // becomes null, while the target's Before_No becomes an empty string.
                Menu(fro, "矢印を消すToolStripMenuItem_Click");
                Assert.Null(Flow.Info(fro, 0, 1, "Next_No"));
                Assert.Equal("", Flow.Info(fro, 0, 2, "Before_No"));

                Flow.Pick(fro, 1);
                // Deleting the picked block empties its slot, clears start's Next_No and removes
                // its Drop_Image1 control from the form.
                Menu(fro, "命令の削除ToolStripMenuItem_Click");
                Assert.Equal(new object[] { "start", null, "end" }, Infos(fro, 0, "Command_Name", 0, 1, 2));
                Assert.Null(Flow.Info(fro, 0, 0, "Next_No"));
                Assert.Empty(fro.Controls.Find("Drop_Image1", true));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F7_pasted_blocks_keep_their_arrow_and_sit_below_right()
        {
            Fro fro = Flow.Show();
            try
            {
                Flow.Drop(fro, 6, 50, 10);
                Flow.Drop(fro, 5, 50, 120);
                Flow.Connect(fro, 1, 2);
                // The band from (0, 0) to (200, 200) covers both blocks, so both are copied
                // together with the arrow between them.
                Band(fro, 200, 200);
                Menu(fro, "コピーToolStripMenuItem_Click", "コピーToolStripMenuItem1");   // 編集 menu
                Menu(fro, "貼り付けToolStripMenuItem_Click", "貼り付けToolStripMenuItem1");
                Assert.Equal(new object[] { "timer", "sound" }, Infos(fro, 0, "Command_Name", 3, 4));
                // The copy of the block dropped at (50, 10) lands 100 to the right and 50 down, at
                // (150, 60). Its Next_No of "4" shows that the arrow now links the two copies, not
                // the originals.
                Assert.Equal(new object[] { 150, 60, "4" }, Fields(fro, 3, "x", "y", "Next_No"));
                Assert.Equal("3", Flow.Info(fro, 0, 4, "Before_No"));

                // A subroutine call, which a drop places in the main routine only, is not pasted elsewhere either.
                Flow.Drop(fro, 12, 250, 10);
                Flow.Pick(fro, 5);
                // Here the copy handler is raised without a sender, after a single block was
                // picked rather than band-selected.
                Menu(fro, "コピーToolStripMenuItem_Click");
                Priv.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex = 1;
                // Pasting into routine 1 produces exactly this one message, and the routine stays
                // empty, as the next assert shows.
                Assert.Equal(new[] { "サブルーチン命令はメインルーチン以外には配置出来ません。" }, Priv.Messages(() => Menu(fro, "貼り付けToolStripMenuItem_Click")));
                Assert.Null(Flow.Info(fro, 1, 0, "Command_Name"));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F7_pasting_twice_on_program_2_puts_both_copies_there()
        {
            Fro fro = Flow.Show();
            try
            {
                // The tab is selected and its click handler raised, which together switch the
                // window to program 2's canvas.
                Priv.Get<TabControl>(fro, "Program_tab").SelectedIndex = 1;
                Priv.Raise(fro, "Program_tab_Click", null);
                Flow.Drop(fro, 3, 50, 100, canvas: "DropPanel_1");
                Flow.Pick(fro, 1, "Drop_Image_1");
                Menu(fro, "コピーToolStripMenuItem_Click");
                Menu(fro, "貼り付けToolStripMenuItem_Click");
                Menu(fro, "貼り付けToolStripMenuItem_Click");
                // Program 2's blocks are read as routine 4. Block 1 is the dropped original, and
                // two pastes add blocks 2 and 3 beside it.
                Assert.Equal(new object[] { "full_time_d", "full_time_d", "full_time_d" }, Infos(fro, 4, "Command_Name", 1, 2, 3));
                Assert.Null(Flow.Info(fro, 0, 1, "Command_Name"));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F8_selected_blocks_align_right_then_spread_evenly_down()
        {
            Fro fro = Flow.Show();
            try
            {
                Flow.Drop(fro, 5, 50, 10);
                Flow.Drop(fro, 5, 120, 150);
                Flow.Drop(fro, 5, 300, 300);
                Band(fro, 450, 400);
                // Right alignment moves the three blocks, dropped at x 50, 120 and 300, to the
                // largest of these, 300.
                Menu(fro, "左揃えToolStripMenuItem_Click", "右揃えToolStripMenuItem");
                Assert.Equal(new object[] { 300, 300, 300 }, Infos(fro, 0, "x", 1, 2, 3));
                Band(fro, 450, 400);
                Menu(fro, "左揃えToolStripMenuItem_Click", "均等揃えToolStripMenuItem");   // 垂直方向
                // The vertical spread keeps the top and bottom blocks at y 10 and 300 and moves
                // the middle one to their midpoint, 155.
                Assert.Equal(new object[] { 10, 155, 300 }, Infos(fro, 0, "y", 1, 2, 3));

                // Spread evenly left to right, the blocks keep their order: 100 goes to 140 and 140 to 240.
                Priv.Call(fro, "Delete_Program");
                int[] xs = { 100, 140, 40, 340 };
                // The drops are 90 apart in y so that the four blocks do not overlap and all fall
                // inside the band.
                for (int i = 0; i < 4; i++) Flow.Drop(fro, 5, xs[i], 10 + 90 * i);
                Band(fro, 450, 400);
                Menu(fro, "左揃えToolStripMenuItem_Click", "均等揃えToolStripMenuItem1");
                // The outer blocks stay at 40 and 340, and the 300 between them splits into three
                // steps of 100. Sorted by x, the blocks then sit at 40, 140, 240 and 340.
                Assert.Equal(new object[] { 140, 240, 40, 340 }, Infos(fro, 0, "x", 1, 2, 3, 4));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F9_redo_of_a_delete_takes_only_the_deleted_block_again()
        {
            Fro fro = Flow.Show();
            try
            {
                Start_Led_End(fro);
                Flow.Pick(fro, 1);
                Menu(fro, "命令の削除ToolStripMenuItem_Click");
                Menu(fro, "元に戻すToolStripMenuItem_Click");
                Assert.Equal(new object[] { "start", "full_time_r", "end" }, Infos(fro, 0, "Command_Name", 0, 1, 2));
                // Undo brings back both arrows, start to block 1 and block 1 to end, and not only
                // the block itself.
                Assert.Equal(new object[] { "1", "2" }, Infos(fro, 0, "Next_No", 0, 1));

                Menu(fro, "やり直すToolStripMenuItem_Click");
                Assert.Equal(new object[] { "start", null, "end" }, Infos(fro, 0, "Command_Name", 0, 1, 2));
                // After a redo, start's Next_No reads as an empty string, while after a menu
                // delete it reads as null.
                Assert.Equal("", Flow.Info(fro, 0, 0, "Next_No"));
                Assert.Equal("", Flow.Info(fro, 0, 2, "Before_No"));
                Menu(fro, "元に戻すToolStripMenuItem_Click");
                Assert.Equal("full_time_r", Flow.Info(fro, 0, 1, "Command_Name"));

                // A demo opened and then saved (ファイルへ保存 marks it "20=0") has nothing to undo.
                Priv.Call(fro, "Delete_Program");
                // The demo is loaded through its menu item as sender, so that Undo_List holds what
                // the demo load leaves there.
                Menu(fro, "デモ１ToolStripMenuItem1_Click", "デモ１ToolStripMenuItem");
                Priv.Get<List<string>>(fro, "Undo_List").Add("20=0");
                Menu(fro, "元に戻すToolStripMenuItem_Click");
                Assert.Equal("start", Flow.Info(fro, 0, 0, "Command_Name"));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F10_delete_all_empties_every_routine_and_returns_to_the_main_routine()
        {
            Fro fro = Flow.Show();
            try
            {
                Priv.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex = 1;
                Flow.Drop(fro, 0, 50, 10);
                Flow.Drop(fro, 30, 50, 10, canvas: "DropPanel_1");
                Priv.Call(fro, "Delete_Program");   // 全削除, once its question is answered Yes
                // Get_Com_Count is zero after the delete, so the blocks in routine 1 and on
                // program 2's canvas are counted as gone too.
                Assert.Equal(0, Priv.Call(fro, "Get_Com_Count"));
                // The routine selection goes back to the main routine even though routine 1 was
                // selected before the delete.
                Assert.Equal(0, Priv.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex);
                Assert.Empty(fro.Controls.Find("Drop_Image_10", true));
            }
            finally
            {
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F11_a_saved_file_dropped_on_the_form_comes_back_and_the_demos_are_complete()
        {
            string file = Path.Combine(Path.GetTempPath(), "f11(フロー).torvelix");
            Fro fro = Flow.Show();
            try
            {
                Start_Led_End(fro);
                // The file is written with the list Create_Save_List builds from the chart, and
                // the chart is then cleared. The drop below therefore has to rebuild it from the
                // file alone.
                new File_Read_Write.File().File_Save(((List<string>)Priv.Call(fro, "Create_Save_List")).ToArray(), file);
                Priv.Call(fro, "Delete_Program");
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                // The drop is delivered as a FileDrop data object, the form the handler reads the
                // path from, with Copy as the effect.
                Priv.Call(fro, "Fro_DragDrop", fro, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(new object[] { "start", "full_time_r", "end" }, Infos(fro, 0, "Command_Name", 0, 1, 2));
                Assert.Equal("0,4,0,0,0,0", Flow.Info(fro, 0, 1, "Para"));
                // After the load, the window title ends with the path of the dropped file.
                Assert.EndsWith(file, fro.Text);

                // The saved SEND section leaves out the start and end codes, not a value of 240 (タイマー 24.0 秒).
                Flow.Drop(fro, 6, 200, 10, d => ((TrackBar)d.Controls.Find("Para_TrackBar0", true)[0]).Value = 240);
                List<string> saved = (List<string>)Priv.Call(fro, "Create_Save_List");
                // Only the part after the SEND marker is compared.
                Assert.Equal(new[] { "230", "2", "130", "4", "5", "231", "170", "240", "0", "10", "251", "252" }, saved.Skip(saved.IndexOf("SEND") + 1));

                // A command file with an if in the then-branch of another: the outer else-branch goes below its own if.
                File.WriteAllLines(file, new[] { "OK", "START", "8,0,0,0,0,0,0", "8,0,0,0,0,0,0", "5,0,0,0,0,0,0", "20,0,0,0,0,0,0", "5,0,0,0,0,0,0",
                    "21,0,0,0,0,0,0", "20,0,0,0,0,0,0", "5,0,0,0,0,0,0", "21,0,0,0,0,0,0", "END", "START1", "END1" });
                // This file starts with OK and lists commands between START and END markers,
                // unlike the DATA layout used in F12.
                Priv.Call(fro, "Read_File", file);
                // The blocks are laid out 80 apart from y 90. The last block returns to 170, one
                // step below the outer if at 90, rather than continuing below the inner branches.
                Assert.Equal(new object[] { 90, 170, 250, 250, 170 }, Infos(fro, 0, "y", 1, 2, 3, 4, 5));

                // デモ１-４: each a complete chart (the transfer's own check), with a sequence, an if, a loop, a call
                string[] kinds = { "motor", "if", "loop_r", "routine" };
                for (int i = 0; i < 4; i++)
                {
                    // Each demo must exist as a file under Data/Demo/fro next to the program
                    // before its menu item is raised.
                    Assert.True(File.Exists(Application.StartupPath + "/Data/Demo/fro/demo" + (i + 1) + "(フロー).torvelix"));
                    // "１２３４"[i] picks the full-width digit of each demo's menu item name, from デモ１
                    // to デモ４.
                    Menu(fro, "デモ１ToolStripMenuItem1_Click", "デモ" + "１２３４"[i] + "ToolStripMenuItem");
                    Assert.Equal("0", Priv.Call(fro, "Get_Error_St"));
                    // The first 100 block slots of the main routine are searched for the block
                    // kind each demo must contain.
                    Assert.Contains(kinds[i], Enumerable.Range(0, 100).Select(n => Flow.Info(fro, 0, n, "Command_Name")));
                }

                // An empty file dropped on the window is refused as the menu refuses it.
                File.WriteAllText(file, "");
                // The same data object is dropped again, now pointing at an empty file, and
                // exactly one load-failure message is expected.
                Assert.Equal(new[] { "ファイルの読み込みに失敗しました。" }, Priv.Messages(() => Priv.Call(fro, "Fro_DragDrop", fro, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy))));
            }
            finally
            {
                Priv.Close(fro);
                // MyConst.SubTitle is static, so its first entry is reset here for the tests that
                // follow.
                MyConst.SubTitle[0] = "";
                File.Delete(file);
            }
        }

        [Fact]
        public void F12_memory_counts_the_program_and_the_send_data_view_shows_its_else()
        {
            Fro fro = Flow.Show();
            // The view is declared outside the try so the finally can close it even when an assert
            // fails.
            Dataview view = null;
            try
            {
                Flow.Drop(fro, 0, 50, 10);
                Flow.Drop(fro, 8, 50, 100);
                Flow.Drop(fro, 5, 50, 200);
                Flow.Drop(fro, 5, 200, 200);
                Flow.Drop(fro, 1, 50, 300);
                Flow.Connect(fro, 0, 1);
                Flow.Connect(fro, 1, 2);
                Flow.Connect(fro, 1, 3, second: true);
                Flow.Connect(fro, 2, 4);
                Flow.Connect(fro, 3, 4);
                // 消費メモリの表示 shows it as "総命令数は N / 240": start 2, if 3, sound 2 + 2, end 1
                Assert.Equal(10, Priv.Call(fro, "Get_Total_Byte_Count"));

                // 送信データの表示 shows the same view modally
                view = new Dataview { Data_List = (List<string>)Priv.Call(fro, "Create_Share_List") };
                // The view is shown modeless here, so the test can read its grid while it is open.
                view.Show();
                DataGridView grid = (DataGridView)view.Controls.Find("dataGridView1", true)[0];
                // The second column of the first five rows reads the if, its then-branch, else,
                // its else-branch and endif, in that order.
                Assert.Equal(new object[] { "左SWがONなら", "確認音１", "else", "確認音１", "endif" }, grid.Rows.Cast<DataGridViewRow>().Take(5).Select(r => r.Cells[1].Value));
                Assert.StartsWith("11001000", (string)grid.Rows[2].Cells[2].Value);   // 200

                // A file whose program 2 calls subroutine 1, which calls subroutine 2: both expand,
                // and a back flow in subroutine 2 then empties the list, as from the main routine.
                string file = Path.Combine(Path.GetTempPath(), "f12(フロー).torvelix");
                string start = "0-start-50-10--1--0,0,0,0,0,0", end = "2-end-50-190-1---0,0,0,0,0,0";
                string[][] routines =
                {
                    new[] { start, "1-sound-50-100-0-2--0,0,0,0,0,0", end },
                    new[] { start, "1-sound-50-100-0-3--0,0,0,0,0,0", end, "3-routine-50-150-1-2--0,2,0,0,0,0" },
                    new[] { start, "1-sound-50-100-0-3--0,0,0,0,0,0", end, "3-sound-50-150-1-2--0,0,0,0,0,0" },
                    new string[0],
                    new[] { start, "1-routine-50-100-0-2--0,1,0,0,0,0", end },
                };
                // The DATA layout is one header line and then 100 lines for each of 5 routines,
                // 501 lines in all. Unused slots keep the empty block line.
                string[] data = Enumerable.Repeat("0--0-0----", 501).ToArray();
                data[0] = "DATA";
                for (int r = 0; r < 5; r++)
                {
                    for (int k = 0; k < routines[r].Length; k++) data[1 + r * 100 + k] = routines[r][k];
                }
                File.WriteAllLines(file, data);
                Priv.Call(fro, "Read_File", file);
                // Program 2's one call expands into routine 1's sound and then routine 2's two
                // sounds. That gives three sounds between START1 and END1.
                Assert.Equal(new[] { "START", "5,0,0,0,0,0,0", "END", "START1", "5,0,0,0,0,0,0", "5,0,0,0,0,0,0", "5,0,0,0,0,0,0", "END1" }, (List<string>)Priv.Call(fro, "Create_Share_List"));
                data[4 + 200] = "3-sound-50-150-1-1--0,0,0,0,0,0";
                File.WriteAllLines(file, data);
                Priv.Call(fro, "Read_File", file);
                // With that back flow in routine 2, the whole share list comes back empty, not
                // just the START1 part.
                Assert.Empty((List<string>)Priv.Call(fro, "Create_Share_List"));
                File.Delete(file);
            }
            finally
            {
                view?.Close();
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F16_the_report_shows_the_main_routine_and_program_2_placed_at_the_right_edge()
        {
            Fro fro = Flow.Show();
            Report report = null;
            try
            {
                Flow.Drop(fro, 0, 50, 10);
                // Subroutine 1's only block is dragged past the canvas's right edge, out of sight.
                Priv.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex = 1;
                Flow.Drop(fro, 0, 50, 10);
                // Drop_Image holds the current routine's block pictures, so index 0 is routine 1's
                // start block just dropped.
                PictureBox hidden = Priv.Get<PictureBox[]>(fro, "Drop_Image")[0];
                Flow.Mouse(fro, "Drop_ImageMouseDown", hidden, 10, 10);
                // The drag moves 690 to the right of where it was pressed, taking the block past
                // the canvas's right edge.
                Flow.Mouse(fro, "Drop_ImageMouseMove", hidden, 700, 10);
                Flow.Mouse(fro, "Drop_ImageMouseUp", hidden, 700, 10);
                Priv.Get<TabControl>(fro, "Program_tab").SelectedIndex = 1;
                Priv.Raise(fro, "Program_tab_Click", null);
                // The block is dropped 60 inside the right edge of program 2's canvas, whatever
                // that canvas's width is.
                Flow.Drop(fro, 30, Priv.Get<PictureBox>(fro, "DropPanel_1").Width - 60, 10, canvas: "DropPanel_1");
                Menu(fro, "レポート作成ToolStripMenuItem_Click");
                report = Priv.Open<Report>();
                // Each of the three routine pictures must appear exactly once in the report.
                Assert.Equal(3, new[] { "Routine0", "Routine1", "Routine4" }.Count(n => report.Controls.Find(n, true).Length == 1));
                // After the report is made, the window is back on the first tab and its command
                // panel is showing.
                Assert.Equal(0, Priv.Get<TabControl>(fro, "Program_tab").SelectedIndex);
                Assert.True(Priv.Get<Panel>(fro, "Comm_panel").Visible);

                // The picture is drawn on screen: the canvas colour, not the window's white.
                for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                PictureBox main = (PictureBox)report.Controls.Find("Routine0", true)[0];
                Bitmap shot = new Bitmap(1, 1);
                // One screen pixel, at (3, 3) inside the Routine0 picture, is copied into a 1 by 1
                // bitmap.
                Graphics.FromImage(shot).CopyFromScreen(main.PointToScreen(new Point(3, 3)), Point.Empty, new Size(1, 1));
                Assert.NotEqual(Color.White.ToArgb(), shot.GetPixel(0, 0).ToArgb());
            }
            finally
            {
                report?.Close();
                Priv.Close(fro);
            }
        }

        [Fact]
        public void F17_help_opens_its_page_and_closing_compares_with_the_program_as_it_is_now()
        {
            Fro fro = Flow.Show();
            try
            {
                // Opened_Page returns the page the help handler opened, so its folder and
                // existence can be checked.
                string page = Priv.Opened_Page(() => Menu(fro, "ヘルプToolStripMenuItem_Click"));
                Assert.StartsWith(Application.StartupPath + "/HTML/Navi/", page);
                Assert.True(File.Exists(page));

                Flow.Drop(fro, 0, 50, 10);
                Flow.Drop(fro, 1, 50, 120);
                Flow.Connect(fro, 0, 1);
                // ファイルへ保存 also writes savefile.torvelix, which Fro_FormClosing compares with the program
                new File_Read_Write.File().File_Save(((List<string>)Priv.Call(fro, "Create_Save_List")).ToArray(), MyFunction.Base_Folder_Name() + "savefile.torvelix");
                // Check_SaveFile is true here because the list just written to savefile.torvelix
                // matches the chart.
                Assert.True((bool)Priv.Call(fro, "Check_SaveFile", Priv.Call(fro, "Create_Save_List")));

                Priv.Get<TrackBar>(fro, "AdjustTrackBar").Value = 13;
                // Moving the slider to 13 makes AdjustLabel read "3".
                Assert.Equal("3", Priv.Get<Label>(fro, "AdjustLabel").Text);
                // After the slider change, the same chart no longer matches the saved file.
                Assert.False((bool)Priv.Call(fro, "Check_SaveFile", Priv.Call(fro, "Create_Save_List")));
                Priv.Raise(fro, "SendBtn_Click", null);
                // The whole transfer is compared after the slider was moved to 13.
                Assert.Equal(new byte[] { 230, 2, 231, 250, 13, 251 }, Board.Memory);
            }
            finally
            {
                Priv.Close(fro);
            }
        }
    }
}
