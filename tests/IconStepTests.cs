/*
 * Drives the icon-step window DD through its private handlers and fields to check what a user
 * would see. Each test opens a fresh window with Icons.Show, acts on numbered slots, and reads
 * back the slot array Command_No, where "-1" marks an empty slot, together with the parameter
 * controls found by name and slot number. Small helpers fetch those controls and build the form's
 * own save list. The menu helpers send the window message that a right click sends, so a menu
 * handler knows which slot it acts on. Each test ends in finally with Priv.Close, which clears the
 * program so closing asks nothing, and resets any static MyConst field it changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HidSharp;
using Xunit;

namespace TORVELIX.Tests
{
    /// <summary>
    /// Icon-step mode: building and editing (D1-D5), files (D6, D7), memory (D8), report (D12),
    /// help (D13), closing and the adjust slider (D14), through DD's own handlers.
    /// </summary>
    public class IconStepTests
    {
        /// <summary>
        /// Only the first count slots are compared, because Command_No holds a value for every
        /// slot, empty ones included.
        /// </summary>
        static string[] Slots(DD dd, int count) { return Priv.Get<string[]>(dd, "Command_No").Take(count).ToArray(); }
        /// <summary>
        /// Gives null when the slot shows no slider, which the tests use to check that a control
        /// was taken away.
        /// </summary>
        static TrackBar Slider(DD dd, int slot) { return Icons.Find<TrackBar>(dd, "Para_TrackBar" + slot); }
        static ComboBox Combo(DD dd, int slot) { return Icons.Find<ComboBox>(dd, "Para_Combo" + slot); }
        static string Shown(DD dd, int slot) { return Icons.Find<Label>(dd, "Para_Label" + slot).Text; }
        /// <summary>
        /// These are the lines a saved file holds; D6 and D14 compare this list or write it to
        /// disk.
        /// </summary>
        static List<string> Save_List(DD dd) { return (List<string>)Priv.Call(dd, "Create_Save_List"); }

        /// <summary>A right click on a slot's control: the WM_CONTEXTMENU it sends opens the control's menu there.</summary>
        static ContextMenuStrip Open_Menu(DD dd, string on)
        {
            Control control = Icons.Find<Control>(dd, on);
            // 0x007B is WM_CONTEXTMENU, and an lParam of -1 is the Win32 form of a menu raised
            // from the keyboard, so no screen position is given and the control places the menu
            // itself. WndProc is protected, so it is reached through Priv.Call.
            Priv.Call(control, "WndProc", Message.Create(control.Handle, 0x007B, control.Handle, (IntPtr)(-1)));
            return control.ContextMenuStrip;
        }

        static void Use(DD dd, string on, string item)
        {
            ContextMenuStrip menu = Open_Menu(dd, on);
            // The item is clicked while the menu is still open on that control, so its handler can
            // tell which slot it belongs to; the menu is then closed as a click elsewhere would
            // close it.
            Priv.Get<ToolStripMenuItem>(dd, item).PerformClick();
            menu.Close();
        }

        [Fact]
        public void D1_dropped_icons_show_their_parameter_controls()
        {
            DD dd = Icons.Show();
            try
            {
                // Each Drop puts the icon number given as the third argument into the slot given
                // as the second; the trailing names are the icons' captions.
                Icons.Drop(dd, 0, 0);    // 前進
                Icons.Drop(dd, 1, 17);   // LED消灯
                Icons.Drop(dd, 2, 26);   // 確認音
                Icons.Drop(dd, 3, 18);   // 音入力待ち
                // Four icons fill slots 0 to 3, so slot 4 is still "-1".
                Assert.Equal(new[] { "0", "17", "26", "18", "-1" }, Slots(dd, 5));
                Assert.Equal("秒数： 0.1秒", Shown(dd, 0));
                Assert.Equal(new object[] { "LED消灯" }, Combo(dd, 1).Items.Cast<object>());
                Assert.Equal("秒数： 0.25秒", Shown(dd, 1));
                Assert.Equal(3, Combo(dd, 2).Items.Count);
                Assert.NotNull(Icons.Find<PictureBox>(dd, "Drop_Image3"));
                // The sound-wait icon gets its picture but no slider.
                Assert.Null(Slider(dd, 3));
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D2_insert_and_delete_move_the_later_slots_with_their_settings_and_colour_menu()
        {
            DD dd = Icons.Show();
            try
            {
                ContextMenuStrip colours = Priv.Get<ContextMenuStrip>(dd, "contextMenuStrip1");
                Icons.Drop(dd, 0, 0);
                Icons.Drop(dd, 1, 12);
                Slider(dd, 1).Value = 8;

                // Icon 31 inserts an empty slot at 0, so {"0","12"} becomes {"-1","0","12"}, and
                // slot 1's slider value 8 and its colour menu move with it to slot 2.
                Icons.Drop(dd, 0, 31);
                Assert.Equal(new[] { "-1", "0", "12", "-1" }, Slots(dd, 4));
                Assert.Equal(8, Slider(dd, 2).Value);
                Assert.Same(colours, Icons.Find<PictureBox>(dd, "Drop_Image2").ContextMenuStrip);

                // Icon 30 deletes slot 0, shifting every later slot back one place and restoring
                // the earlier layout.
                Icons.Drop(dd, 0, 30);
                Assert.Equal(new[] { "0", "12", "-1" }, Slots(dd, 3));
                Assert.Equal(8, Slider(dd, 1).Value);
                Assert.Same(colours, Icons.Find<PictureBox>(dd, "Drop_Image1").ContextMenuStrip);
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D3_the_LED_mode_combo_takes_the_slider_away_and_back_in_LED_steps()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 10);
                // With fade in chosen there is no time to set, so the slider is removed; choosing
                // the on mode again builds a new one.
                Combo(dd, 0).SelectedIndex = 1;   // フェードイン
                Assert.Null(Slider(dd, 0));
                Combo(dd, 0).SelectedIndex = 0;   // LED点灯
                Slider(dd, 0).Value = 4;
                // Setting Value raises ValueChanged but not Scroll, so OnScroll is raised as a
                // drag would raise it; value 4 in 0.25-second steps reads 1 second.
                Priv.Call(Slider(dd, 0), "OnScroll", EventArgs.Empty);
                Assert.Equal("秒数： 1秒", Shown(dd, 0));
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D4_context_menus_act_on_the_slot_they_were_opened_on()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 10);
                Icons.Drop(dd, 2, 12);
                // The green item recolours the LED icon on slot 2, changing its command from 12 to
                // 11 while slot 1 stays empty.
                Use(dd, "Drop_Image2", "緑色ToolStripMenuItem");
                Assert.Equal(new[] { "10", "-1", "11" }, Slots(dd, 3));

                Use(dd, "Drop_Image2", "コピーToolStripMenuItem");
                // Pasting on the empty background of slot 4 places the copied command there, and
                // the new picture gets the same colour menu as a dropped one.
                Use(dd, "Back_Image4", "toolStripMenuItem3");   // 貼り付け
                Assert.Equal("11", Slots(dd, 5)[4]);
                Assert.Same(Priv.Get<ContextMenuStrip>(dd, "contextMenuStrip1"), Icons.Find<PictureBox>(dd, "Drop_Image4").ContextMenuStrip);

                ContextMenuStrip menu = Open_Menu(dd, "Back_Image5");
                Assert.False(Priv.Get<ToolStripMenuItem>(dd, "toolStripMenuItem2").Enabled);   // nothing to copy
                menu.Close();
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D5_delete_all_empties_every_slot_and_leaves_nothing_to_paste()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 10);
                Icons.Drop(dd, 1, 25);
                Use(dd, "Drop_Image0", "コピーToolStripMenuItem");
                Priv.Call(dd, "Delete_Program");   // プログラム全削除, once its question is answered Yes
                Assert.All(Priv.Get<string[]>(dd, "Command_No"), c => Assert.Equal("-1", c));
                Assert.Null(Icons.Find<PictureBox>(dd, "Drop_Image0"));
                Assert.Null(Slider(dd, 1));

                // A paste after deleting everything leaves slot 3 empty, so the copied command was
                // cleared along with the program.
                Use(dd, "Back_Image3", "toolStripMenuItem3");
                Assert.Equal("-1", Slots(dd, 4)[3]);
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D6_a_saved_file_dropped_on_the_form_brings_the_program_back_and_the_demos_open()
        {
            string file = Path.Combine(Path.GetTempPath(), "d6(アイコン).torvelix");
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 23);
                Slider(dd, 0).Value = 4;
                Icons.Drop(dd, 1, 13);
                Combo(dd, 1).SelectedIndex = 2;   // フェードアウト
                Icons.Drop(dd, 2, 14);
                Slider(dd, 2).Value = 6;
                Icons.Drop(dd, 3, 26);
                Combo(dd, 3).SelectedIndex = 1;
                Icons.Drop(dd, 4, 24);
                // ProDataArray gives the shared block's lines of a save, joined by '-' (LED fade out: item 9).
                Assert.Equal(string.Join("-", Save_List(dd).Skip(2).TakeWhile(l => l != "END")), dd.ProDataArray);
                new File_Read_Write.File().File_Save(Save_List(dd).ToArray(), file);
                // A file that cannot be written fails, for the save handler to say so.
                Assert.ThrowsAny<IOException>(() => new File_Read_Write.File().File_Save(Save_List(dd).ToArray(), Path.Combine(file, "x")));
                Priv.Call(dd, "Delete_Program");

                DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                // The file path reaches the form as a FileDrop, as it would from a file manager.
                // Each slot's setting comes back with it: slider 4 on icon 23 reads 4 times,
                // slider 6 on icon 14 reads 1.5 seconds (6 × 0.25), and fade out again leaves slot
                // 1 without a slider.
                Priv.Call(dd, "DD_DragDrop", dd, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(new[] { "23", "13", "14", "26", "24", "-1" }, Slots(dd, 6));
                Assert.Equal("回数： 4回", Shown(dd, 0));
                Assert.Equal(2, Combo(dd, 1).SelectedIndex);
                Assert.Null(Slider(dd, 1));
                Assert.Equal("秒数： 1.5秒", Shown(dd, 2));
                Assert.Equal(1, Combo(dd, 3).SelectedIndex);
                // The title bar names the file that was loaded.
                Assert.EndsWith(file, dd.Text);

                // Both demos exist beside the .exe (a missing one would stop the test at a message box).
                Assert.True(File.Exists(Application.StartupPath + "/Data/Demo/dd/demo1(アイコン).torvelix"));
                Assert.True(File.Exists(Application.StartupPath + "/Data/Demo/dd/demo2(アイコン).torvelix"));
                // Both demo items share this handler, which goes by its sender; the デモ３ item
                // passed next loads a different program.
                Priv.Raise(dd, "デモ１ToolStripMenuItem_Click", Priv.Get<ToolStripMenuItem>(dd, "デモ１ToolStripMenuItem"));
                Assert.Equal(new[] { "0", "11", "8", "26", "1", "2", "-1" }, Slots(dd, 7));
                Priv.Raise(dd, "デモ１ToolStripMenuItem_Click", Priv.Get<ToolStripMenuItem>(dd, "デモ３ToolStripMenuItem"));
                Assert.Equal(new[] { "23", "0", "10", "7", "24", "26", "-1" }, Slots(dd, 7));
            }
            finally
            {
                Priv.Close(dd);
                File.Delete(file);
            }
        }

        [Fact]
        public void D7_a_flowchart_file_comes_in_as_icons()
        {
            string file = Path.Combine(Path.GetTempPath(), "d7(フロー).torvelix");
            // Flowchart mode saves its demo 1: LED, motor at full speed ahead, sound, timer, full speed back.
            Fro fro = Flow.Show();
            try
            {
                // The flowchart demo is built and saved with the same writer, and the flowchart
                // window is closed before the icon window opens.
                Priv.Raise(fro, "デモ１ToolStripMenuItem1_Click", Priv.Get<ToolStripMenuItem>(fro, "デモ１ToolStripMenuItem"));
                new File_Read_Write.File().File_Save(((List<string>)Priv.Call(fro, "Create_Save_List")).ToArray(), file);
            }
            finally
            {
                Priv.Close(fro);
            }
            DD dd = Icons.Show();
            try
            {
                // Read_File turns the flowchart blocks into icons without showing a message box,
                // and the full-speed motor block becomes slider value 10 on slot 1.
                Assert.Empty(Priv.Messages(() => Priv.Call(dd, "Read_File", file)));
                Assert.Equal(new[] { "11", "0", "26", "25", "1", "-1" }, Slots(dd, 6));
                Assert.Equal(10, Slider(dd, 1).Value);
            }
            finally
            {
                Priv.Close(dd);
                File.Delete(file);
            }
        }

        [Fact]
        public void D8_memory_used_counts_each_command_as_the_transfer_sends_it()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 0);
                Icons.Drop(dd, 1, 17);
                Icons.Drop(dd, 2, 25);
                Icons.Drop(dd, 3, 26);
                Icons.Drop(dd, 4, 18);
                // Create_Data_List fills Send_Data as a transfer would; five commands give 15
                // entries, so some commands take more than one.
                Priv.Call(dd, "Create_Data_List");
                // 消費メモリの表示 shows it in a message box as "総命令数は N / 240"
                Assert.Equal(15, Priv.Call(dd, "Get_Total_Byte"));
                Assert.Equal(15, Priv.Get<List<string>>(dd, "Send_Data").Count - 3);   // less 230, 2 and 231
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D12_the_report_lists_the_program_and_edits_the_fields_a_saved_file_keeps()
        {
            DD dd = Icons.Show();
            Report report = null;
            try
            {
                // reponame is static and read by the report, so finally clears it for the tests
                // that follow.
                MyConst.reponame = "Taro";
                Icons.Drop(dd, 0, 0);
                Slider(dd, 0).Value = 10;
                Icons.Drop(dd, 1, 10);
                Combo(dd, 1).SelectedIndex = 1;
                Icons.Drop(dd, 2, 17);
                // The handler returns while the report is still open, which lets Priv.Open find it
                // among the visible forms.
                Priv.Raise(dd, "レポート作成ToolStripMenuItem_Click", null);
                report = Priv.Open<Report>();

                string[] lines = ((TextBox)report.Controls.Find("Program_Text", true)[0]).Lines;
                // Slider value 10 on the forward icon reads as 1 second.
                Assert.Equal(new[] { "1. 前進1秒", "2. フルカラーLED赤色フェードイン" }, lines.Take(2));
                Assert.StartsWith("3. フルカラーLED消灯", lines[2]);
                Assert.Equal("Taro", report.Controls.Find("Item_Text3", true)[0].Text);
                report.Controls.Find("Item_Text4", true)[0].Text = "Line trace";
                // Text typed in the report's title box shows up at once in the save list as
                // repotitle, which is why finally resets repotitle too.
                Assert.Contains("repotitle=Line trace", Save_List(dd));
            }
            finally
            {
                report?.Close();
                MyConst.reponame = MyConst.repotitle = "";
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D13_help_hands_its_page_to_xdg_open()
        {
            DD dd = Icons.Show();
            try
            {
                // Opened_Page catches the path that help passes to xdg-open; it must be the
                // navigation page shipped beside the executable.
                string page = Priv.Opened_Page(() => Priv.Raise(dd, "ヘルプToolStripMenuItem_Click", null));
                Assert.Equal(Application.StartupPath + "/HTML/Navi/SF-19navi.html", page);
                Assert.True(File.Exists(page));
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D14_closing_asks_only_after_unsaved_changes_and_the_adjust_slider_goes_into_the_transfer()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 25);
                // ファイルへ保存 also writes savefile.torvelix, which DD_FormClosing compares with the program
                new File_Read_Write.File().File_Save(Save_List(dd).ToArray(), MyFunction.Base_Folder_Name() + "savefile.torvelix");
                // True means the program matches the saved file, so closing would not ask.
                Assert.True((bool)Priv.Call(dd, "Check_SaveFile", Save_List(dd)));

                // The adjust slider is part of what is compared: moving it to 13 makes the program
                // differ from the saved file, so closing would ask.
                Priv.Get<TrackBar>(dd, "AdjustTrackBar").Value = 13;
                Assert.Equal("3", Priv.Get<Label>(dd, "AdjustLabel").Text);
                Assert.False((bool)Priv.Call(dd, "Check_SaveFile", Save_List(dd)));

                // Sending writes the adjust value 13 into the last four bytes the board holds,
                // between 250 and 251, after 231.
                Priv.Raise(dd, "SendBtn_Click", null);
                Assert.Equal(new byte[] { 231, 250, 13, 251 }, Board.Memory.Skip(Board.Memory.Length - 4));
            }
            finally
            {
                Priv.Close(dd);
            }
        }
    }
}
