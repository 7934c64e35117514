/*
 * Checks the icon-step window DD against the board. Each test opens the window with Icons.Show,
 * fills slots with Icons.Drop and raises private handlers through Priv. It then reads labels,
 * panels, buttons and Board.Memory, and closes the window in a finally. TORVELIX_BOARD and
 * TORVELIX_BOARD_BRIGHTNESS set what the board reports, so each test that sets one clears it again
 * before closing. Plugging is simulated with device-change messages sent to the hidden window of
 * the window's AuroraDevice.
 */
using System;
using System.Windows.Forms;
using HidSharp;
using Xunit;

namespace TORVELIX.Tests
{
    /// <summary>Icon-step mode with the board: status (D11), transfer (D9), run (D10), plugging (H1).</summary>
    public class DeviceTests
    {
        [Fact]
        public void D11_board_present_at_start_shows_connected_and_its_brightness()
        {
            // This is set before Show, so the value is in place when the window first reads the
            // board. label1 is asserted at once, while label2 is awaited with Pump until it reads
            // 37.
            Environment.SetEnvironmentVariable("TORVELIX_BOARD_BRIGHTNESS", "37");
            DD dd = Icons.Show();
            try
            {
                Assert.Equal("接続中", Priv.Get<Label>(dd, "label1").Text);
                Priv.Pump(() => Priv.Get<Label>(dd, "label2").Text == "37");
            }
            finally
            {
                // This is cleared in the finally, so a failed assertion cannot leave the
                // brightness set for later tests.
                Environment.SetEnvironmentVariable("TORVELIX_BOARD_BRIGHTNESS", null);
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D9_transfer_sends_the_program_in_the_slots_to_the_board()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 0);    // 前進
                Icons.Drop(dd, 1, 25);   // タイマー
                Priv.Raise(dd, "SendBtn_Click", null);
                // The whole of Board.Memory is compared, so one byte too many or too few in the
                // transfer fails the test.
                Assert.Equal(new byte[] { 230, 2, 150, 1, 200, 200, 7, 170, 1, 10, 231, 250, 10, 251 }, Board.Memory);
                Assert.True(Priv.Get<PictureBox>(dd, "SendBtn").Enabled);
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void D10_run_shows_the_running_panel_until_the_board_reports_the_end()
        {
            DD dd = Icons.Show();
            try
            {
                Icons.Drop(dd, 0, 10);   // 赤
                Icons.Drop(dd, 1, 25);   // タイマー 15.0秒: a 150 in the transfer that is no motor
                ((TrackBar)dd.Controls.Find("Para_TrackBar1", true)[0]).Value = 150;
                Priv.Raise(dd, "プログラム転送ToolStripMenuItem_Click", null);
                // Messages collects every message box the handler shows; none is expected, because
                // no slot holds a motor block yet.
                Assert.Empty(Priv.Messages(() => Priv.Raise(dd, "Playbtn_Click", null)));
                Assert.True(Priv.Get<Panel>(dd, "Playpanel").Visible);
                Assert.False(Priv.Get<PictureBox>(dd, "SendBtn").Enabled);

                // This waits until Jikko_Flag turns false, which ends the run, before the panel
                // and buttons are checked.
                Priv.Pump(() => !Priv.Get<bool>(dd, "Jikko_Flag"));
                Assert.False(Priv.Get<Panel>(dd, "Playpanel").Visible);
                Assert.True(Priv.Get<PictureBox>(dd, "Playbtn").Enabled);
                Assert.True(Priv.Get<ToolStripMenuItem>(dd, "プログラム転送ToolStripMenuItem").Enabled);

                // A program with a motor block is run from the robot, not over USB.
                Icons.Drop(dd, 2, 0);    // 前進
                // Exactly one message is expected, and its text must begin with the motor warning.
                Assert.StartsWith("モーター命令が含まれます。", Assert.Single(Priv.Messages(() => Priv.Raise(dd, "Playbtn_Click", null))));
            }
            finally
            {
                Priv.Close(dd);
            }
        }

        [Fact]
        public void H1_plugging_the_board_in_and_out_connects_and_disconnects()
        {
            Environment.SetEnvironmentVariable("TORVELIX_BOARD", "absent");
            DD dd = Icons.Show();
            try
            {
                Label label1 = Priv.Get<Label>(dd, "label1");
                Assert.Equal("接続されていません", label1.Text);
                // The hidden window is read from AuroraDevice's private window field, because the
                // device-change messages below go to it.
                NativeWindow window = Priv.Get<NativeWindow>(Priv.Get<AuroraDevice>(dd, "device"), "window");

                // The variable is cleared before the arrival message, so the device finds the
                // board when it looks again.
                Environment.SetEnvironmentVariable("TORVELIX_BOARD", null);
                Device_Change(window, Win32Usb.DBT_DEVICEARRIVAL);
                Assert.Equal("接続中", label1.Text);
                Assert.True(Priv.Get<AuroraDevice>(dd, "device").IsOpen);

                // This is set to absent again before the removal message, so the board is gone
                // when the device checks.
                Environment.SetEnvironmentVariable("TORVELIX_BOARD", "absent");
                Device_Change(window, Win32Usb.DBT_DEVICEREMOVECOMPLETE);
                Assert.Equal("接続されていません", label1.Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TORVELIX_BOARD", null);
                Priv.Close(dd);
            }
        }

        /// <summary>What Windows sends the hidden window when a HID device comes or goes.</summary>
        static void Device_Change(NativeWindow window, int change)
        {
            // The kind of change travels in WParam and LParam is zero; WndProc is then called
            // directly through Priv.
            Message m = Message.Create(window.Handle, Win32Usb.WM_DEVICECHANGE, (IntPtr)change, IntPtr.Zero);
            Priv.Call(window, "WndProc", m);
        }
    }
}
