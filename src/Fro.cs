/*
 * Runs a Windows Forms program-editor window that exchanges data with an AuroraDevice through
 * events wired in the constructor. When the device arrives, the handler connects, starts reading
 * and turns on timer1. Each received packet becomes a hex string and the flags decide where it
 * goes: during execution it highlights the running command on the canvas or, on the end code,
 * restores the controls; during program retrieval it goes to textBox5; otherwise it lands in
 * textBox3, which keisoku parses on each timer tick. Fro_Load must create the grfx and grfx_1
 * canvases before anything draws, and Fro_Shown sizes the window and probes for the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.IO.Ports;
using System.Media;
using System.Net.Sockets;


namespace TORVELIX
{
    public partial class Fro : Form
    {

        /// <summary>
        /// The device instance whose events are wired in the constructor; it is separate from the
        /// designer field auroraDevice1.
        /// </summary>
        private AuroraDevice device;

        /// <summary>
        /// Drawing surfaces for the bitmaps of DropPanel and DropPanel_1, created in Fro_Load; they
        /// are null until then.
        /// </summary>
        Graphics grfx, grfx_1;

        int startX, startY, endX, endY;

        Font objFont = new Font("ＭＳ Ｐゴシック", 10);
        /// <summary>
        /// Access_Routine is the first index into Com_Info and picks which routine the drawing code
        /// works on; routine 4 is drawn on grfx_1.
        /// </summary>
        int Access_Image_No = 0, Access_Routine = 0;

        /// <summary>
        /// Bounds the second dimension of Com_Info and the size of both Drop_Image arrays.
        /// </summary>
        const int Max_Command_No = 100;     // 最大コマンドサイズ
        /// <summary>
        /// First dimension of Com_Info, so valid routine numbers are 0 to 4.
        /// </summary>
        const int Max_Routine = 5; // サンプル用
        int Delete_Compornent_No = -1;
        string Drag_No = "";
        /// <summary>
        /// Routine number, kept as a string, that Draw_Com_Line_Jikko follows during execution; it
        /// is reset to "0" when an "end" command is matched.
        /// </summary>
        string Jikko_Routine = "0";

        // 矢印の作成に使用する変数
        bool isDraggable = false, isLineStart = false, isLineStart2 = false, isLineEnd = false;
        bool tankei_isLineStart = false, tankei_isLineEnd = false;
        /// <summary>
        /// While false, Draw_Com_Line_Jikko only looks for an "end" command; while true, it draws
        /// the red highlight box.
        /// </summary>
        bool Jikko_MainRoutine_Flag = false;
        Pen blackPen = new Pen(Color.Black, 3);
        string Form_Title = "SF-19 アクティくん制御ソフト :";
        /// <summary>
        /// While true, device_DataRecieved treats packets as execution-progress reports instead of
        /// status values.
        /// </summary>
        bool Jikko_Flag = false; // 実行中フラグ
        /// <summary>
        /// While true and not executing, packets go to textBox5 with their first two bytes removed.
        /// </summary>
        bool GetProgram_Flag = false; // プログラム取得中フラグ
        List<string> Undo_List = new List<string>();    // その都度とったListを保管する変数
        List<string> Repair_List = new List<string>();    // Undo_Listで戻した分を保管する変数

        List<string> SubRoutineList = new List<string>();    // プログラムチェックを待つルーチン番号を保管する変数

        /// <summary>
        /// Each entry holds "address,imageNo"; Draw_Com_Line_Jikko splits it on the comma to map a
        /// reported address to a command slot.
        /// </summary>
        List<string> Jikko_Address_List = new List<string>();    // 変数、実行中の命令と現在動いている命令のアドレスを比較するために使用する変数

        List<string> Save_List = new List<string>();    // 変数、保存にした用の命令を比較するのに使用する変数

        List<string> Copy_List = new List<string>();    // コピーした命令を保管する変数

        public int Step_Mode = 0;
        public bool Change_Step = false;

        System.Drawing.Point Dragpoint;

        PictureBox[] Drop_Image = new PictureBox[Max_Command_No];
        PictureBox[] Drop_Image_1 = new PictureBox[Max_Command_No];

        /// <summary>
        /// Indexed as [routine, image slot]; each slot's Command_Name, Para, x and y drive the
        /// execution highlight.
        /// </summary>
        Command_Info[,] Com_Info = new Command_Info[Max_Routine, Max_Command_No];

        ComboBox Command_Kind_Combo;
        /// <summary>
        /// Size of one command image; the highlight rectangle is drawn 3 pixels larger than this,
        /// starting 2 pixels up and to the left.
        /// </summary>
        int graphic_width = 100, graphic_height = 50;

        Button OK_Button;
        List<string> Click_No = new List<string>();
        PictureBox HR_disp;

        TrackBar[] Para_TrackBar = new TrackBar[3];
        Label[] Para_Label = new Label[6];
        TextBox[] Para_Edit = new TextBox[3];
        Panel Color_Panel;
        Panel[] Color_Disp = new Panel[7];
        ComboBox Motor_Combo;

        int sX, eX, sY, eY;

        // タンケン
        int tankei_startX, tankei_startY, tankei_endX, tankei_endY;

        int Copy_SubRoutine_No = 0;  // コピー元のルーチン番号
        bool BackFlowBool = false;

        private IContainer components = null;

        private Panel panel10;
        private PictureBox DragImage9;
        private PictureBox DragImage10;
        private PictureBox DragImage11;
        private PictureBox DragImage8;
        private PictureBox DragImage1;
        private PictureBox DragImage7;
        private PictureBox DragImage5;
        private PictureBox DragImage6;
        private PictureBox DragImage4;
        private PictureBox DragImage3;
        private PictureBox DragImage2;
        private PictureBox DragImage0;
        private PictureBox Command_Panel;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイル読み込みtoolStripMenuItem;
        private ToolStripMenuItem ファイルへ保存toolStripMenuItem;
        private ToolStripMenuItem プログラム全削除ToolStripMenuItem;
        private ToolStripMenuItem 表示ToolStripMenuItem;
        private ToolStripMenuItem 消費メモリの表示ToolStripMenuItem;
        private ToolStripMenuItem 送信データの表示ToolStripMenuItem;
        public ToolStripMenuItem プログラム転送ToolStripMenuItem;
        private ToolStripMenuItem プログラム実行ToolStripMenuItem;
        private ToolStripMenuItem レポート作成ToolStripMenuItem;
        private ToolStripMenuItem ヘルプToolStripMenuItem;
        private Panel panel11;
        private Label label6;
        private Label label7;
        private Label label5;
        private Label label1;
        private Label label4;
        private Label label2;
        private PictureBox DropPanel;
        private ComboBox Routine_Combo;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private AuroraDevice auroraDevice1;
        private System.Windows.Forms.Timer timer1;
        private TextBox textBox4;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 命令の削除ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 矢印を消すToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem コピーToolStripMenuItem;
        private ToolStripMenuItem 貼り付けToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 水平方向位置揃えToolStripMenuItem;
        private ToolStripMenuItem 左揃えToolStripMenuItem;
        private ToolStripMenuItem 中央揃えToolStripMenuItem;
        private ToolStripMenuItem 右揃えToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 均等揃えToolStripMenuItem1;
        private ToolStripMenuItem 垂直方向位置揃えToolStripMenuItem;
        private ToolStripMenuItem 上揃えToolStripMenuItem;
        private ToolStripMenuItem 中央揃えToolStripMenuItem1;
        private ToolStripMenuItem 下揃えToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 均等揃えToolStripMenuItem;
        private ToolStripMenuItem デモ読み込みToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem 保存ファイルの読み込みToolStripMenuItem;
        private ToolStripMenuItem 編集toolStripMenuItem;
        private ToolStripMenuItem デモ１ToolStripMenuItem;
        private ToolStripMenuItem デモ３ToolStripMenuItem;
        private ToolStripMenuItem デモ２ToolStripMenuItem;
        private ToolStripMenuItem デモ４ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem 送信済みデータの読み込みToolStripMenuItem;
        private ToolStripMenuItem 元に戻すToolStripMenuItem;
        private ToolStripMenuItem やり直すToolStripMenuItem;
        private Panel GetDataPanel;
        private Label label12;
        private Label label16;
        private Label label17;
        private System.Windows.Forms.Timer GetProgramTimer;
        private TextBox textBox5;
        private PictureBox Playbtn;
        private PictureBox SendBtn;
        private Panel SendPanel;
        private ProgressBar progressBar1;
        private Label label10;
        private ToolStripMenuItem コピーToolStripMenuItem1;
        private ToolStripMenuItem 貼り付けToolStripMenuItem1;
        private Panel Playpanel;
        private Label label14;
        private Panel panel7;
        private PictureBox DragImage12;
        private PictureBox DragImage31;
        private PictureBox DragImage30;
        private TrackBar AdjustTrackBar;
        private Label label11;
        private Label AdjustLabel;
        private PictureBox pictureBox1;
        private Label label15;
        private Label label13;
        private Label label9;
        private TabControl Program_tab;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private PictureBox DropPanel_1;
        private Panel Comm_panel_1;
        private Panel Comm_panel;
        private PictureBox pictureBox2;

        public Fro()
        {
            // Controls must exist before the handlers run, because every handler below writes to
            // labels, buttons or timers.
            InitializeComponent();
            device = new AuroraDevice();
            device.DeviceArrived += new EventHandler(device_DeviceArrived);
            device.DeviceRemoved += new EventHandler(device_DeviceRemoved);
            device.DataRecieved += new DeviceDataEventHandler(device_DataRecieved);
            device.DataSend += new DeviceDataEventHandler(device_DataSend);
            device.TransferCompleted += new EventHandler(device_TransferCompleted);
            device.DeviceError += new DeviceErrorEventHandler(device_DeviceError);
            device.DeviceMessage += new DeviceMessageEventHandler(device_DeviceMessage);
        }


        private void device_DeviceArrived(object sender, EventArgs e)
        {
            // Connect comes first; the calling thread then pauses for two seconds before ReadStart
            // begins reading.
            device.Connect();
            label1.Text = "接続中";
            label1.ForeColor = Color.Red;
            label1.Font = new Font("MS UI Gothic", 10, FontStyle.Bold);
            // Clearing the flag sends later packets down the status path that keisoku reads.
            Jikko_Flag = false;
            System.Threading.Thread.Sleep(2000);
            device.ReadStart();
            // Starts the periodic keisoku parse of textBox3.
            timer1.Enabled = true;
            Playpanel.Visible = false;
            SendPanel.Visible = false;
            プログラム転送ToolStripMenuItem.Enabled = true;
            プログラム実行ToolStripMenuItem.Enabled = true;
            SendBtn.Enabled = true;
            Playbtn.Enabled = true;
        }

        // データを受け取ったとき
        private void device_DataRecieved(object sender, DeviceDataEventArgs e)
        {
            byte[] data = e.data;

            // AppendText ends every entry with a line break, so the last line is empty and
            // Lines[Length - 2] is the last value added; when that value is "0000" the box is
            // cleared before the next batch.
            if (textBox3.Lines.Length > 1 && textBox3.Lines[textBox3.Lines.Length - 2] == "0000")
            {
                textBox3.Text = "";
            }
            // BitConverter gives dash-separated pairs such as "0A-1B-2C"; removing the dashes
            // leaves "0A1B2C", two hex characters per byte.
            string read_data = BitConverter.ToString(data).Replace("-", "");

            if (Jikko_Flag == true)
            {
                // A second byte of 0x11 marks a progress report; for bytes 00 11 00 05 the string
                // "00110005" loses "11", becomes "000005", parses to 5, and "5" is passed on as
                // the address.
                if (read_data.Substring(2, 2) == "11")
                {
                    read_data = read_data.Remove(2, 2);
                    Draw_Com_Line_Jikko(System.Convert.ToInt32(read_data, 16).ToString()); // 四角を書く
                }
                else if (read_data == "00FFFF") // 実行終了を受け取ったとき
                {
                    プログラム転送ToolStripMenuItem.Enabled = true;
                    プログラム実行ToolStripMenuItem.Enabled = true;
                    SendBtn.Enabled = true;
                    Playbtn.Enabled = true;
                    Playpanel.Visible = false;
                    SendPanel.Visible = false;
                    Jikko_Flag = false;
                    timer1.Enabled = true;
                    // Clears the main canvas to the background color so the last red box
                    // disappears.
                    grfx.Clear(Color.FromArgb(230, 230, 250)); // サブルーチンの枠を消す
                    Paint_Line();
                    DropPanel.Refresh();

                    // ルーチン4の枠を消す処理。
                    // Access_Routine をいったん保存して切り替え、描画後に戻す
                    int Routine = Access_Routine;
                    Access_Routine = 4;
                    grfx_1.Clear(Color.FromArgb(230, 230, 250));
                    Paint_Line();
                    DropPanel_1.Refresh();
                    // Puts back the routine the user was viewing, so the swap to 4 has no lasting
                    // effect.
                    Access_Routine = Routine;
                }
            }
            else
            {
                if (GetProgram_Flag == true) // GetProgram フラグが立っているとき
                {
                    // Drops the first two bytes (four hex characters) and keeps the rest as one
                    // line.
                    read_data = read_data.Remove(0, 4);
                    textBox5.AppendText(read_data + "\r\n");
                    return;
                }

                // Drops the first byte, then swaps the next two; bytes 01 D2 04 give "01D204",
                // then "D204", then "04D2". Characters after these four are ignored.
                read_data = read_data.Remove(0, 2);
                read_data = read_data.Substring(2, 2) + read_data.Substring(0, 2);
                textBox3.AppendText(read_data + "\r\n");
            }
        }

        /// <summary>
        /// Reads the status lines in textBox3 by position. Line 1 holds a value in hundredths, e.g.
        /// "04D2" is 1234 and shows as "12.3"; line 3 is the brightness; any other line sets
        /// the ON/OFF label. An empty or "0000" line ends the scan.
        /// </summary>
        private void keisoku()
        {
            if (textBox3.Lines.Length == 0)
            {
                return;
            }

            // Meaning depends on position i, so a skipped line still uses up its index; a "0001"
            // at index 1 means no update to label7.
            for (int i = 0; i < textBox3.Lines.Length; i++)
            {
                string moji = textBox3.Lines[i];

                if (moji == "" || moji == "0000")
                {
                    return;
                }
                else if (moji == "0001" || moji == "0002" || moji == "0003")
                {
                    continue;
                }
                else if (i == 1)
                {
                    label7.Text = (int.Parse(moji, System.Globalization.NumberStyles.HexNumber) / 100.0).ToString("F1");
                }
                else if (i == 3)
                {
                    int akarusa = int.Parse(moji, System.Globalization.NumberStyles.HexNumber);
                    // A brightness outside 0..100 is ignored and the previous value
                    // stays on screen.
                    if (akarusa >= 0 && akarusa <= 100)
                    {
                        label2.Text = akarusa.ToString(); // 明るさ
                    }
                }
                else
                {
                    // Reached at index 0, 2 and 4 onward; only the exact value "00F0" shows OFF,
                    // and every other value shows ON.
                    if (moji == "00F0")
                    {
                        label17.Text = "OFF";
                    }
                    else
                    {
                        label17.Text = "ON";
                    }
                }
            }
        }

        private void Draw_Com_Line_Jikko(string AddressNo)
        {
            // Highlighting happens only while the main routine is selected, and address 0 is never
            // highlighted.
            if (Access_Routine != 0)
            {
                return;
            }

            if (AddressNo == "0")
            {
                return;
            }

            // Only the first matching entry is used, because of the break at the end of the match
            // branch.
            for (int i = 0; i < Jikko_Address_List.Count; i++)
            {
                string[] data_array = Jikko_Address_List[i].Split(',');
                string WriteNo = data_array[0];
                string ImageNo = data_array[1];
                if (AddressNo == WriteNo)
                {
                    // For a "routine" command, Jikko_Routine is set to the value
                    // MyFunction.CutData takes from its Para with index 2.
                    if (AddressNo != "0" && Com_Info[Access_Routine, int.Parse(ImageNo)].Command_Name == "routine")
                    {
                        Jikko_Routine = MyFunction.CutData(Com_Info[Access_Routine, int.Parse(ImageNo)].Para, 2, ',');
                    }

                    if (Jikko_MainRoutine_Flag == false)
                    {
                        // The lookup uses Jikko_Routine as the routine index, not Access_Routine;
                        // on "end" it returns without repainting.
                        if (Com_Info[int.Parse(Jikko_Routine), int.Parse(ImageNo)].Command_Name == "end")
                        {
                            Jikko_MainRoutine_Flag = true;
                            Jikko_Routine = "0";
                            return;
                        }
                    }
                    else
                    {
                        grfx.Clear(Color.FromArgb(230, 230, 250));
                        Pen Red_pen = new Pen(Color.Red, 5);
                        int x1 = Com_Info[Access_Routine, int.Parse(ImageNo)].x;
                        int y1 = Com_Info[Access_Routine, int.Parse(ImageNo)].y;

                        // Slots with a zero or negative x or y get no box.
                        if (x1 > 0 && y1 > 0)
                        {
                            grfx.DrawRectangle(Red_pen, x1 - 2, y1 - 2, graphic_width + 3, graphic_height + 3); // 枠を描く
                            // Pauses 50 ms after drawing so the box stays on screen briefly.
                            System.Threading.Thread.Sleep(50); // 遅らせないと見れないので遅らすようにする
                        }
                        Red_pen.Dispose();

                        // Entering a subroutine clears the flag again, so later addresses only
                        // look for that routine's "end".
                        if (AddressNo != "0" && Com_Info[Access_Routine, int.Parse(ImageNo)].Command_Name == "routine")
                        {
                            Jikko_MainRoutine_Flag = false;
                        }
                    }

                    // Repaints the arrows over the cleared canvas and shows the result.
                    Paint_Line();
                    DropPanel.Refresh();
                    break;
                }
            }
        }

        // 計測
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick re-reads all of textBox3, not only new lines.
            keisoku();
        }

        private void device_DeviceRemoved(object sender, EventArgs e)
        {
            label1.Text = "接続されていません";
            label1.Font = new Font("MS UI Gothic", 10, FontStyle.Regular);
            label1.ForeColor = Color.Black;
            // Status polling stops, but the transfer and run controls keep their current enabled
            // state.
            timer1.Enabled = false;
        }

        private void device_DataSend(object sender, DeviceDataEventArgs e)
        {
        }

        private void device_TransferCompleted(object sender, EventArgs e)
        {
        }

        private void device_DeviceMessage(object sender, DeviceMessageEventArgs e)
        {
        }

        private void device_DeviceError(object sender, DeviceErrorEventArgs e)
        {
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Same work as timer1_Tick; which handler is attached to the timer is set by the
            // designer.
            keisoku();
        }

        // フォームのロード処理
        private void Fro_Load(object sender, EventArgs e)
        {
            try
            {
                // 一時的に描画するキャンバスの作成
                DropPanel.Image = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, DropPanel.Height);
                // Both bitmaps take the screen working-area width, so they are wide enough for the
                // panel widths set in Fro_Shown; their heights are fixed to the panels' heights at
                // load time.
                DropPanel_1.Image = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, DropPanel_1.Height);
                grfx = Graphics.FromImage(DropPanel.Image);
                grfx_1 = Graphics.FromImage(DropPanel_1.Image);

                // ペイントのスタイルを有効化して、ちらつき防止
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

                // ドロップを許可
                DropPanel.AllowDrop = true;
                DropPanel_1.AllowDrop = true;

                // Adds four entries: index 0 is the main routine and 1 to 3 are subroutines,
                // matching routine numbers 0 to 3; routine 4 belongs to the second tab's canvas.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        Routine_Combo.Items.Add("メインルーチン");
                    }
                    else
                    {
                        Routine_Combo.Items.Add("サブルーチン " + i);
                    }
                }

                Routine_Combo.SelectedIndex = 0;
                Access_Routine = 0;

                // 初期化
                Program_tab.DrawMode = TabDrawMode.OwnerDrawFixed;
                // Owner drawing is switched on before the handler is attached, so
                // TabControl1_DrawItem paints every tab.
                Program_tab.DrawItem += new DrawItemEventHandler(this.TabControl1_DrawItem); // 色の設定
            }
            catch (Exception)
            {
                // Any exception in the setup above ends here; only this message is shown and the
                // form keeps loading.
                MessageBox.Show("ファイルの読み込みに失敗しました。",
                                "エラー",
                                MessageBoxButtons.OK);

            }

        }

        // ロードが終わった後　ウィンドウの大きさ決定
        private void Fro_Shown(object sender, EventArgs e)
        {

            // Starts with no command selected for deletion and an empty click list.
            Delete_Compornent_No = -1;
            Click_No.Clear();

            int widthW;
            if (Screen.GetWorkingArea(this).Width > 780)
            {
                // W * 3 / 4 is integer division, so the + 0.5 and Floor add nothing; for a width
                // of 1920 the window is 1440 wide with Left at 240.
                widthW = (int)Math.Floor(Screen.GetWorkingArea(this).Width * 3 / 4 + 0.5);
                this.Left = (int)Math.Floor(Screen.GetWorkingArea(this).Width / 8 + 0.5);
            }
            else
            {
                // On work areas of 780 pixels or less, the window takes the full width at the left
                // edge.
                widthW = Screen.GetWorkingArea(this).Width;
                this.Left = 0;
            }

            int heightW;
            if (Screen.GetWorkingArea(this).Height > 750)
            {
                // For a height of 1040 this gives 780 with Top at 130; heights of 750 or less use
                // the full height at the top.
                heightW = (int)Math.Floor(Screen.GetWorkingArea(this).Height * 3 / 4 + 0.5);
                this.Top = (int)Math.Floor(Screen.GetWorkingArea(this).Height / 8 + 0.5);
            }
            else
            {
                heightW = Screen.GetWorkingArea(this).Height;
                this.Top = 0;
            }

            this.Width = widthW;
            this.Height = heightW;

            panel2.Focus(); // フォーカスをpanel2にする
            DropPanel.BackColor = Color.FromArgb(230, 230, 250); // キャンパスの色を変える
            DropPanel_1.BackColor = Color.FromArgb(230, 230, 250); // キャンパスの色を変える
            // Canvas widths follow their container panels; the bitmaps behind them were sized to
            // the screen width in Fro_Load.
            DropPanel.Width = panel1.Width;
            DropPanel_1.Width = panel2.Width;

            // Shows the command palette that matches the tab selected at startup.
            if (Program_tab.SelectedIndex == 0)
            {
                show_main();
            }
            else
            {
                show_ledprogram();
            }

            // IsPresent raises DeviceArrived, whose handler connects and starts reading.
            if (device.IsPresent())
            {
                label1.Text = "接続中";
                label1.ForeColor = Color.Red;
                label1.Font = new Font("MS UI Gothic", 10, FontStyle.Bold);
                timer1.Enabled = true;
            }

        }

        // EXITボタンのときは 画面遷移
        private void Fro_FormClosed(object sender, FormClosedEventArgs e)
        {
            //画面を作成する
            Menu frm = new Menu();

            //画面を中央に表示する
            frm.StartPosition = FormStartPosition.CenterScreen;

            //画面を表示する
            frm.Visible = true;
        }

        // 標準属性ボタン歳時の確認メッセージ
        private void Fro_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 命令文字列があって　かつ　保存ファイルが空でないとき　かつ　画面遷移でないなら
            if (Get_Com_Count() > 0 && Check_SaveFile(Create_Save_List()) == false && MyConst.Change_Step == false)
            {
                // Reached only when there are commands, the program differs from the saved list,
                // and the screen is not being switched.
                DialogResult ret = MessageBox.Show("画面を閉じるとプログラムは消去されます。よろしいですか？",
                                        "確認",
                                        MessageBoxButtons.YesNo);

                if (ret == DialogResult.No)
                {
                    // Cancelling keeps the form open with the program intact.
                    e.Cancel = true;
                }
            }

            // The status timer stops only when the window really closes; a cancelled close leaves
            // it as it was.
            if (e.Cancel == false)
            {
                timer1.Enabled = false;
            }
        }


        // メインルーチンの画面に切り替え
        private void show_main()
        {
            // Both palettes are placed at the same point, so hiding one and showing the other
            // swaps them in place.
            Comm_panel.Left = 11;
            Comm_panel.Top = 76;
            Comm_panel.Visible = true;
            Comm_panel_1.Visible = false;
        }

        // ロボットルーチンの画面に切り替え
        private void show_ledprogram()
        {
            // Same position as Comm_panel in show_main.
            Comm_panel_1.Left = 11;
            Comm_panel_1.Top = 76;
            Comm_panel.Visible = false;
            Comm_panel_1.Visible = true;
        }


        // TabControlの色を変える
        private void TabControl1_DrawItem(Object sender, DrawItemEventArgs e)
        {
            TabControl tab = (TabControl)sender;
            // Get the item from the collection.
            string _tabName = tab.TabPages[e.Index].Text;

            Brush _textBrush;
            Brush _tabBrush;
            // The selected tab is filled PeachPuff and the others white; the text is black either
            // way.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                _textBrush = Brushes.Black;
                _tabBrush = Brushes.PeachPuff;
            }
            else
            {
                _textBrush = Brushes.Black;
                _tabBrush = Brushes.White;
            }

            // フォーマット
            StringFormat _sf = new StringFormat();
            // Centers the tab text both ways inside e.Bounds.
            _sf.Alignment = StringAlignment.Center;
            _sf.LineAlignment = StringAlignment.Center;
            // tabの背景描画
            e.Graphics.FillRectangle(_tabBrush, e.Bounds);

            //表示テキスト　枠内・中央でTabText表示
            e.Graphics.DrawString(_tabName, e.Font, _textBrush, e.Bounds, _sf);
        }

        // Dragの描画をデフォルトに設定
        private void DragImage0_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Keeps the system drag cursors during a drag from any palette image.
            e.UseDefaultCursors = true;
        }

        // Dragイベントの発生したクラスのImageを 描画Imageにセット
        private void DragImage0_MouseDown(object sender, MouseEventArgs e)
        {
            // Removes the first nine characters of the control name, so "DragImage12" gives "12";
            // this runs for any mouse button, but only the left button starts a drag.
            Drag_No = (sender as System.Windows.Forms.PictureBox).Name.Remove(0, 9);

            if (e.Button == MouseButtons.Left)
            {
                PictureBox pic = (PictureBox)sender;
                Bitmap bitmap = (Bitmap)((PictureBox)sender).Image;
                DataObject data = new DataObject(DataFormats.Bitmap, bitmap);
                // Sends the palette image as bitmap data; DoDragDrop returns when the drag ends.
                pic.DoDragDrop(data, DragDropEffects.All);
            }
        }


        // PictureBox1（描画パネル）にマウスカーソルが入ったとき 書くModeをコピーにする処理
        private void DropPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Palette bitmaps are accepted as copies; other data is checked as a file list.
            if (e.Data.GetDataPresent(DataFormats.Bitmap))
                e.Effect = DragDropEffects.Copy;
            else
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Data that is neither a bitmap nor a file list is refused.
                if (files == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // One missing path refuses the whole drop; an empty file list passes the loop and
                // is accepted.
                foreach (string file in files)
                {
                    if (!File.Exists(file))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }
    }



}
