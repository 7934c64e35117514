/*
 * Lets the user build a program of up to 50 icon commands by dragging palette pictures onto
 * numbered slots, set each command through combo boxes and sliders created at run time, and turn
 * the program into byte values sent one by one to a USB device, saved to .torvelix files or listed
 * in a report. Command_No holds each slot's icon number; the settings live only in the run-time
 * controls, found again by name plus slot number. DD_Shown must build the slot pictures before
 * anything is placed, since all placement attaches to them. Create_Data_List fills the hidden
 * textBox2, which parseText and Create_Save_List read back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;

namespace TORVELIX
{
    /// <summary>
    /// アイコンステップのメインフォーム
    /// </summary>
    public partial class DD : Form
    {
        /// <summary>
        /// Created in the constructor and separate from the auroraDevice1 component in
        /// InitializeComponent. Every connect, read, execute and transfer call in this class goes
        /// through this instance, and only this instance has the handlers below attached.
        /// </summary>
        AuroraDevice device;
        /// <summary>
        /// Sizes every per-slot array and bounds every slot loop. It also fixes how many slot
        /// pictures DD_Shown lays out and how many lines Create_Save_List writes after DDDATA.
        /// Read_File reads exactly this many lines back after DDDATA, so a saved file only matches
        /// a form using the same value.
        /// </summary>
        const int Max_Command_No = 50;                   //命令の最大登録数
        /// <summary>
        /// Each entry is a slot's icon number as a decimal string, which is also the bitmap name
        /// under Img/Icon/DD. "-1" marks an empty slot. Most methods pass entries to Int32.Parse,
        /// so nothing but numbers may be stored. Until Reset_Command_No runs, the entries are null.
        /// </summary>
        String[] Command_No = new string[Max_Command_No];//どのアイコンが挿入されているかをファイル名で記録。
        /// <summary>
        /// Set from the pressed palette picture by stripping the 9-character "DragImage" prefix, so
        /// DragImage14 gives "14". Other methods also assign it just before Create_PictureBox,
        /// because that method reads it to choose the context menu.
        /// </summary>
        string Drag_No = "";                             //ドラッグ中のアイコン番号を記録。(39が入っていれば39)
        /// <summary>
        /// Set from the target slot's name by stripping the 10-character "Back_Image" prefix, so
        /// Back_Image7 gives "7".
        /// </summary>
        string Drop_No = "";                             //アイコンを挿入する場所を記録(ドロップ先のみ)
        /// <summary>
        /// While true, device_DataRecieved treats incoming reports as run status. While false, it
        /// treats them as sensor lines and appends them to textBox3.
        /// </summary>
        bool Jikko_Flag = false;                         //実行中停止なのかどうかを確認
        /// <summary>
        /// Parsed from the menu's source control name minus its first 10 characters. This works for
        /// both "Back_Image12" and "Drop_Image12", because both prefixes are 10 characters long.
        /// </summary>
        int Menu_Slot = 0;                               //右クリックメニューを開いた場所
        /// <summary>
        /// -1 means nothing is copied, and the paste handler returns at once in that case. DD_Shown
        /// and the insert path of Drop_imageDragDrop set it back to -1.
        /// </summary>
        int Copy_Slot = -1;                              //命令コピーが行われた場所の検出に使用
        int Paste_Slot = -1;                             //命令貼り付けが行われた場所の検出に使用
        /// <summary>
        /// The path of the loaded or saved file is appended to this text to form the window title.
        /// </summary>
        String Form_Title = "SF-19 アクティくん制御ソフト :";                            //フォームのタイトルを格納
        public int Step_Mode = 0;                          //ステップモード（アイコンステップ）
        public bool Change_Step = false;                 //ステップモードを変更したかどうか

        /// <summary>
        /// Cleared and rebuilt on each Create_Data_List call. Values are held as decimal strings
        /// and turned into bytes only later, by parseText.
        /// </summary>
        List<string> Send_Data = new List<string>();     //転送データ

        /// <summary>
        /// The per-slot control arrays keep only the last control created for each slot. Lookups
        /// and disposal go through Controls.Find by name instead, so the names, not these
        /// references, are what the rest of the code relies on.
        /// </summary>
        ComboBox[] Para_Combo = new ComboBox[Max_Command_No];       //ドロップした命令（リピート用）
        TrackBar[] Para_TrackBar = new TrackBar[Max_Command_No];    //ドロップした命令（パラメータ用）
        Label[] Para_Label = new Label[Max_Command_No];             //ドロップした命令（ラベル用）
        PictureBox[] Drop_Image = new PictureBox[Max_Command_No];   //ドロップした命令
        /// <summary>
        /// Filled once in DD_Shown. Each 200x70 picture is the parent of that slot's icon picture,
        /// combo box, slider and label.
        /// </summary>
        PictureBox[] Back_Image = new PictureBox[Max_Command_No];   //ドロップボックス

        public DD()
        {
			InitializeComponent();

			// The handlers are attached once here, before the form is shown. device_DataRecieved
			// runs for every report after ReadStart, and device_DeviceRemoved stops the sensor
			// timer.
			device = new AuroraDevice();
			device.DeviceArrived += new EventHandler(device_DeviceArrived);
			device.DeviceRemoved += new System.EventHandler(device_DeviceRemoved);
			device.DataRecieved += new DeviceDataEventHandler(device_DataRecieved);
			device.DataSend += new DeviceDataEventHandler(device_DataSend);
			device.TransferCompleted += new System.EventHandler(device_TransferCompleted);
			device.DeviceError += new DeviceErrorEventHandler(device_DeviceError);
			device.DeviceMessage += new DeviceMessageEventHandler(device_DeviceMessage);
         }

        #region アクティくん（HIDドライバ）
        /// <summary>
        /// HIDドライバでアクティくん接続時に動作
        /// </summary>
        private void device_DeviceArrived(object sender, EventArgs e)
        {
            // Runs when the device is plugged in. It connects, shows the connected state, clears
            // any pending run state, waits, and then starts reading and re-enables the send and
            // run controls that a run may have disabled.
            device.Connect();     //アクティくんを認識
            label1.Text = "接続中"; //「接続中」とメインフォーム右上に表示
            label1.ForeColor = Color.Red;
            label1.Font = new Font("MS UI Gothic", 10, FontStyle.Bold);
            Jikko_Flag = false; //強制的に実行中停止を解除
            // The two-second sleep blocks whatever thread raised the event. Reading and the sensor
            // timer only start after it ends.
            System.Threading.Thread.Sleep(2000);
            device.ReadStart();    //アクティくんから受信開始
            // Each tick calls keisoku, which refreshes the sensor labels from the lines collected
            // in textBox3.
            timer1.Enabled = true; //timer1タイム開始
            Playpanel.Visible = false;
            SendPanel.Visible = false;
            プログラム転送ToolStripMenuItem.Enabled = true;
            プログラム実行ToolStripMenuItem.Enabled = true;
            SendBtn.Enabled = true;
            Playbtn.Enabled = true;
        }

        /// <summary>
        /// アクティくんからデータ受信
        /// </summary>
        private void device_DataRecieved(object sender, DeviceDataEventArgs e)
        {
            // Each report either updates the run state or becomes one four-digit line in textBox3,
            // depending on Jikko_Flag.
            byte[] data = e.data;
            #region 送信済みデータ対応
            // Because AppendText adds "\r\n" after each value, the last element of Lines is an
            // empty string, and Length-2 is the last value appended. For example, after "0000" is
            // appended, Lines ends with "0000" and "". A last value of "0000" clears the box
            // before the next value, so each group of lines starts fresh.
            if (textBox3.Lines.Length > 1)
            {
                if (textBox3.Lines[textBox3.Lines.Length - 2] == "0000")         //接続終了で初期化
                {
                    textBox3.Text = "";
                }
            }
            #endregion

            // BitConverter gives dash-separated hex, such as "00-11-11". Removing the dashes gives
            // "001111", which is the form the comparisons below use.
            String hex = BitConverter.ToString(data);
            String received = hex.Replace("-", "");
            if (Jikko_Flag) //実行中フラグON
            {
                // While running, only "00FFFF" has an effect. It restores the send and run
                // controls, hides both status panels, clears the flag and restarts the sensor
                // timer. Every other report, including "001111", is ignored.
                if (received == "001111")
                {
                    //実行中
                }
                #region 終了データ受信
                else if (received == "00FFFF")
                {
                    プログラム転送ToolStripMenuItem.Enabled = true;
                    プログラム実行ToolStripMenuItem.Enabled = true;
                    SendBtn.Enabled = true;
                    Playbtn.Enabled = true;
                    Playpanel.Visible = false;
                    SendPanel.Visible = false;
                    Jikko_Flag = false;
                    timer1.Enabled = true;
                }
                #endregion
                #region 範囲オーバー
                else
                {
                }
                #endregion
            }
            else
            {
                // Drops the first byte, then swaps the next two and keeps nothing after them. For
                // example, bytes 00 34 12 give "003412", then "3412", then "1234". A report must
                // carry at least three bytes for the two Substring calls to succeed.
                received = received.Remove(0, 2);
                received = received.Substring(2, 2) + received.Substring(0, 2);
                textBox3.AppendText(received + "\r\n");
            }
        }

        /// <summary>
        /// 計測用
        /// </summary>
        private void keisoku()
        {
            // Walks textBox3 from the top and stops at the first empty line or "0000". Which label
            // a value updates depends only on its line position.
            if (textBox3.Lines.Length == 0)
            {
            }
            else
            {
                for (int i = 0; i < textBox3.Lines.Length; i++)
                {
                    string str = textBox3.Lines[i];
                    // The return ends the whole scan, not just this line, so any lines after a
                    // "0000" are never shown.
                    if (str == "" || str == "0000")
                    { return; }
                    else
                    {
                        // The values "0001", "0002" and "0003" are matched so that they never
                        // reach the position-based label updates in the default case.
                        switch (str)
                        {
                            case "0001":  //左ライントレースセンサ

                                break;

                            case "0002":　 //右ライントレースセンサ

                                break;

                            case "0003":   //赤外線検出基盤

                                break;

                            default:

                                if (i == 1) //温度センサ
                                {

                                    label7.Text =
                                     (Int32.Parse(str, System.Globalization.NumberStyles.HexNumber) / 100.0).ToString("F1");
                                }
                                else if (i == 3) //明るさセンサ
                                {
                                    label2.Text
                                    = Int32.Parse(str, System.Globalization.NumberStyles.HexNumber).ToString();
                                }
                                else  //外部センサー（白線検出基盤）
                                {
                                    if (str == "00F0")
                                    {
                                        label17.Text = "OFF";
                                    }
                                    else
                                    {
                                        label17.Text = "ON";
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 計測用
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Does the same work as timer1_Tick_1.
            keisoku();
        }

        /// <summary>
        /// アクティくん コネクタを抜く Dataから変更
        /// </summary>
        private void device_DeviceRemoved(object sender, EventArgs e)
        {
            // Only the status label and the sensor timer change here. The send and run handlers
            // check IsPresent themselves before using the device.
            label1.Text = "接続されていません"; //「接続されていません」とメインフォーム右上に表示
            label1.Font = new Font("MS UI Gothic", 10, FontStyle.Regular);
            label1.ForeColor = Color.Black;
            timer1.Enabled = false;
        }

        /// <summary>
        /// データ送信
        /// </summary>
        private void device_DataSend(object sender, DeviceDataEventArgs e)
        {
        }

        /// <summary>
        /// 転送完了
        /// </summary>
        private void device_TransferCompleted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        private void device_DeviceMessage(object sender, DeviceMessageEventArgs e)
        {
        }

        /// <summary>
        /// エラー
        /// </summary>
        private void device_DeviceError(object sender, DeviceErrorEventArgs e)
        {
        }

        /// <summary>
        /// 計測用
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // This is the handler InitializeComponent attaches to timer1.Tick, so the sensor
            // labels refresh on every tick while the timer is enabled.
            keisoku();
        }
        #endregion

        #region フォーム関係
        /// <summary>
        /// フォームの表示サイズを調整
        /// </summary>
        private void DD_Load(object sender, EventArgs e)
        {
            // On large screens the form is sized to three quarters of the working area and offset
            // by one eighth, which centres it. Smaller screens get the full area at 0. The
            // products use integer division before the +0.5, so the Floor only converts back to
            // int. For example, a 1366x728 area gives width 1024 at Left 170, and, since 728 is
            // not above 750, height 728 at Top 0.
            int W, H;
            if (Screen.GetWorkingArea(this).Width > 780)
            {
                W = (int)Math.Floor(Screen.GetWorkingArea(this).Width * 3 / 4 + 0.5);
                this.Left = (int)Math.Floor(Screen.GetWorkingArea(this).Width / 8 + 0.5);
            }
            else
            {
                W = Screen.GetWorkingArea(this).Width;
                this.Left = 0;
            }

            if (Screen.GetWorkingArea(this).Height > 750)
            {
                H = (int)Math.Floor(Screen.GetWorkingArea(this).Height * 3 / 4 + 0.5);
                this.Top = (int)Math.Floor(Screen.GetWorkingArea(this).Height / 8 + 0.5);
            }
            else
            {
                H = Screen.GetWorkingArea(this).Height;
                this.Top = 0;
            }

            this.Width = W;
            this.Height = H;
        }

        /// <summary>
        /// ドロップ位置を作成し、アクティくんとの接続を確認
        /// </summary>
        private void DD_Shown(object sender, EventArgs e)
        {
            // Lays out the 50 slots top to bottom in columns 220 pixels apart. Each slot is 70
            // high and is followed by a 25-high arrow inside a 45-pixel gap, so the pitch is 115.
            // For example, with panel1 570 high, slots sit at 10, 125, 240, 355 and 470. After
            // that the arrow check sees 540 > 505 and starts the next column, putting the arrow at
            // (320,20) and slot 5 at (230,55).
            int XX = 10;
            int YY = 10;

            #region ドロップ位置設定
            for (int i = 0; i < Max_Command_No; i++)
            {
                // Before each slot, a new column starts when the slot's bottom would come within
                // 20 pixels of the panel's bottom edge. The test uses panel1's height at the time
                // the form is shown, after DD_Load has resized the form.
                if (YY > panel1.Height - 20 - 70)
                {
                    YY = 10;
                    XX = XX + 220;
                }

                Back_Image[i] = new PictureBox();
                // Each slot loads its own copy of Empty.bmp because the slot number is then drawn
                // into that image. Graphics.FromImage throws for indexed-pixel images, so this
                // file must be a non-indexed bitmap.
                Back_Image[i].Image = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/Empty.bmp");
                Back_Image[i].Size = new System.Drawing.Size(200, 70);
                Back_Image[i].Location = new System.Drawing.Point(XX, YY);
                Back_Image[i].SizeMode = PictureBoxSizeMode.StretchImage;
                Back_Image[i].AllowDrop = true;
                // The slot number is recovered later by removing the 10-character prefix from this
                // name, in Drop_imageDragDrop and in both menu-opening handlers. Every name built
                // on these slots must keep this format.
                Back_Image[i].Name = "Back_Image" + i.ToString();
                // An empty slot shows the copy/paste menu. Create_PictureBox gives the icon placed
                // on top of it its own menu.
                Back_Image[i].ContextMenuStrip = contextMenuStrip2;
                panel1.Controls.Add(Back_Image[i]);
                Back_Image[i].DragEnter += new DragEventHandler(Drop_imageDragEnter);
                Back_Image[i].DragDrop += new DragEventHandler(Drop_imageDragDrop);

                #region 文字描き込み
                //文字描き込み
                Graphics canvas = Graphics.FromImage(Back_Image[i].Image);
                StringFormat sFormat = new StringFormat();
                sFormat.Alignment = StringAlignment.Center;
                sFormat.LineAlignment = StringAlignment.Center;
                Font fnt = new Font("ＭＳ Ｐゴシック", 30, FontStyle.Bold);
                // This is the same 65x50 area where Create_PictureBox places each dropped icon, at
                // (10,10), so the drawn number is hidden once a slot holds a command.
                Rectangle numRect = new Rectangle(10, 10, 65, 50);
                canvas.DrawString(i.ToString(), fnt, Brushes.Black, numRect, sFormat);
                fnt.Dispose();
                sFormat.Dispose();
                canvas.Dispose();
                #endregion

                YY = YY + 70;
                // Arrows are drawn only between slots, so 50 slots get 49 arrows.
                if (i < Max_Command_No - 1)
                {
                    // An arrow needs less room than a slot, so the arrow check uses a 65-pixel
                    // margin. When it triggers, the arrow becomes the first item in the next
                    // column.
                    if (YY > panel1.Height - 20 - 45)
                    {
                        YY = 10;
                        XX = XX + 220;
                    }

                    PictureBox Arrow_Image = new PictureBox();
                    Arrow_Image.Image = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/arrow.bmp");
                    Arrow_Image.Size = new System.Drawing.Size(21, 25);
                    Arrow_Image.Location = new System.Drawing.Point(XX + 90, YY + 10);
                    YY = YY + 45;
                    Arrow_Image.SizeMode = PictureBoxSizeMode.StretchImage;
                    Arrow_Image.Name = "Arrow_Image" + i.ToString();
                    panel1.Controls.Add(Arrow_Image);
                }
            }
            #endregion

            // Command_No starts as nulls. A null compares unequal to "-1" and so would count as a
            // command in Get_Com_Count and the other slot loops. This reset must happen before any
            // of them run.
            Reset_Command_No();
            プログラム転送ToolStripMenuItem.Enabled = true;
            プログラム実行ToolStripMenuItem.Enabled = true;
            SendBtn.Enabled = true;
            Playbtn.Enabled = true;
            // Nothing copied at start-up, so paste does nothing until a copy is made.
            Copy_Slot = -1;

            #region アクティくん接続を確認,接続していればアクティくんと通信開始。
            // When the device is already present at start-up, the status label is set here and the
            // sensor timer is enabled.
            if (device.IsPresent())
            {
                label1.Text = "接続中";
                label1.ForeColor = Color.Red;
                label1.Font = new Font("MS UI Gothic", 10, FontStyle.Bold);

                // IsPresent raises DeviceArrived, whose handler connects and starts reading.
                timer1.Enabled = true;
            }
            #endregion

            #region 新規・開くからステップモードによって変更する場合の処理
            // When the user switches from another step mode, the program is handed over through
            // cache.torvelix, and the flag is cleared so the file is read only once.
            if (MyConst.Change_Step == true)
            {
                // Read_File attaches controls to the slot pictures by name, so this load only
                // works after the layout loop above.
                String FileName = MyFunction.Base_Folder_Name() + "cache.torvelix";
                Read_File(FileName);
                MyConst.Change_Step = false;
            }
            #endregion
        }

        /// <summary>
        /// 保存したファイルと同じかどうか調べる。
        /// </summary>
        private bool Check_SaveFile(List<string> savelist)
        {
            // Returns true only when savefile.torvelix in the base folder has the same number of
            // lines as the list and every line matches in order. A missing file counts as
            // different.
            if (!File.Exists(MyFunction.Base_Folder_Name() + "savefile.torvelix"))
            {
                // ファイルが存在しない時の処理
                return false;
            }
            else
            {
                String FileName = MyFunction.Base_Folder_Name() + "savefile.torvelix";
                // This is the copy that ファイルへ保存toolStripMenuItem_Click writes alongside the user's
                // chosen file, so it always reflects the last save from this form.
                string[] compareList = File.ReadAllLines(FileName, System.Text.Encoding.Default);
                //命令数が違っていれば、保存したものと違うのが確定
                if (compareList.Length != savelist.Count)
                {
                    return false;
                }
                //文章を比べる。
                for (int i = 0; i < compareList.Length; i++)
                {
                    if (compareList[i] != savelist[i])
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// フォームを閉じる場合の確認
        /// </summary>
        private void DD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks before closing only when the program has commands, differs from the last saved
            // copy, and the form is not closing for a step-mode switch. Building the comparison
            // list runs Check_Repeat and Create_Data_List, so an unbalanced repeat shows its error
            // box before this question appears, and textBox2 is rewritten.
            if (Get_Com_Count() > 0 && !Check_SaveFile(Create_Save_List()) && !MyConst.Change_Step)
            {
                DialogResult ret = MessageBox.Show("画面を閉じるとプログラムは消去されます。よろしいですか？",
                                        "確認",
                                        MessageBoxButtons.YesNo);
                if (ret == DialogResult.No)
                {
                    // Answering No sets Cancel, which keeps the form open.
                    e.Cancel = true;
                }
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// メインメニューフォームを再表示
        /// </summary>
        private void DD_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new Menu form is created and shown each time this form closes.
            Menu Menu_Form = new Menu();
            Menu_Form.StartPosition = FormStartPosition.CenterScreen;
            Menu_Form.Visible = true;
        }
        #endregion

        #region ドラッグ&ドロップ関係
        /// <summary>
        /// フォーム上にドラッグされたときに動作
        /// </summary>
        private void DD_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts a file drag over the form only when every named file exists. In any other
            // case the effect is left as it was, so bitmap drags from the palette are accepted
            // only over the slots, through Drop_imageDragEnter.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileNames == null)
            {
            }
            else
            {
                foreach (string p in fileNames)
                {
                    if (!File.Exists(p))
                    {
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// フォームをドロップした場合動作
        /// </summary>
        private void DD_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only a single file is opened, and its extension must be exactly ".torvelix". The
            // string comparison is case-sensitive, so "prog.TORVELIX" is rejected.
            if (fileNames.Length > 1)
            {
                MessageBox.Show("複数のファイルは開けません。ドロップするファイルは１つにして下さい。", "エラー");
            }
            else
            {
                //ドロップしたファイルの拡張子が.sf19以外だと開かない
                if (Path.GetExtension(fileNames[0]) != ".torvelix")
                {
                    MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー");
                }
                else
                {
                    Read_File(fileNames[0]);
                    this.Text = Form_Title + fileNames[0];
                }
            }
        }

        #region 実行中パネルを移動する
        /// <summary>
        /// True from a left press on the status panel until the button is released. It gates the
        /// panel moves in Playpanel_MouseMove.
        /// </summary>
        private bool isDraggable;      //ドラッグ状態を保存
        /// <summary>
        /// The press position in panel coordinates. Each move shifts the panel by the pointer's
        /// offset from this point, which keeps the grabbed point under the pointer.
        /// </summary>
        private Point Dragpoint;   //ドラッグ開始点を保存

        /// <summary>
        /// 左クリックが押された場合動作
        /// </summary>
        private void Playpanel_MouseDown(object sender, MouseEventArgs e)
        {
            // For example, grabbing at (30,20) and moving to (35,18) shifts the panel 5 right and
            // 2 up. After the shift, the pointer is back at (30,20) relative to the panel.
            if (e.Button == MouseButtons.Left)
            {
                isDraggable = true;
                Dragpoint.X = e.X;
                Dragpoint.Y = e.Y;
            }
        }

        /// <summary>
        /// 左クリック中はパネルを動かすのを許可
        /// </summary>
        private void Playpanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!isDraggable)
                {
                    return;
                }
                (sender as System.Windows.Forms.Panel).Left += (e.X - Dragpoint.X);
                (sender as System.Windows.Forms.Panel).Top += (e.Y - Dragpoint.Y);
            }
        }

        /// <summary>
        /// パネル動作禁止
        /// </summary>
        private void Playpanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the flag on any button release, so a later move without a fresh press does
            // nothing.
            isDraggable = false;
        }

        #endregion
        
        /// <summary>
        /// 表示を変更する処理
        /// </summary>
        private void DragImage0_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Keeps the system cursors during palette drags.
            e.UseDefaultCursors = true;
        }

        /// <summary>
        /// 左クリックでドラッグ処理を開始する
        /// </summary>
        private void DragImage0_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag_No is set before the button check, so a right press also changes it. DoDragDrop
            // does not return until the drag ends, so Drop_imageDragDrop runs while Drag_No still
            // holds this icon's number. The palette image must be a Bitmap for the cast on the
            // next lines.
            Drag_No = (sender as PictureBox).Name.Remove(0, 9);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PictureBox pic = (PictureBox)sender;
                Bitmap bmp = (Bitmap)pic.Image;
                DataObject data = new DataObject(DataFormats.Bitmap, bmp);
                pic.DoDragDrop(data, DragDropEffects.All);
            }
        }

        /// <summary>
        /// 命令を初期化
        /// </summary>
        private void Reset_Command_No()
        {
            // Marks every slot empty. It does not dispose any controls; Delete_Program does that
            // before calling this.
            for (int i = 0; i < Max_Command_No; i++)
            {
                Command_No[i] = "-1";
            }
        }

        /// <summary>
        /// 命令No 後ろにいるやつを一つ上のNoに合わせる
        /// </summary>
        private void InsertCommand(int No)
        {
            // Opens an empty slot at No by walking from the last slot down to No, moving each
            // command one slot later. Because slot i-1 is still intact when slot i is rebuilt, its
            // combo index, slider value and label text can be copied over. The command in the last
            // slot is overwritten and lost. For example, slots A,B,C with No=1: slot 3 gets C,
            // slot 2 gets B, and slot 1 is cleared, giving A,-,B,C.
            for (int i = Max_Command_No - 1; i >= No; i--)
            {
                // Reached only when No is 0. Slot 0 is cleared and the walk ends, because there is
                // no slot -1 to copy from.
                if (i == 0)
                {
                    Dispose_Control(i.ToString());
                    Command_No[i] = "-1";
                    return;
                }
                // Pairs of empty slots have no controls to move, so the rebuild is skipped for
                // them.
                if (Command_No[i - 1] == "-1" && Command_No[i] == "-1")
                {
                    continue;
                }
                else
                {
                    Dispose_Control(i.ToString());
                    // The target slot itself is emptied after its controls were disposed above.
                    if (i == No)
                    {
                        Command_No[i] = "-1";
                    }
                    else
                    {
                        Command_No[i] = Command_No[i - 1];
                        String Img_No = Command_No[i];
                        if (Img_No != "-1")
                        {
                            Image Img_File = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/" + Img_No + ".bmp");
                            // Create_PictureBox reads Drag_No to choose the context menu, so it
                            // must hold this slot's icon number first.
                            Drag_No = Img_No;
                            Create_PictureBox(i, Img_File);

                            // Only these icons have settings controls: motors 0–8, lights 10–17,
                            // 19, 20, 23, 25 and 26. Any other icon gets just its picture.
                            if ((Int32.Parse(Img_No) >= 0 && Int32.Parse(Img_No) <= 8) || (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17) || Img_No == "19" || Img_No == "20" || Img_No == "23" || Img_No == "25" || Img_No == "26")
                            {
                                #region パラメータ対応
                                //回数設定で回数を１にして設定値を得る
                                if (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17)
                                {
                                    // A light icon first gets its combo box. When the copied combo
                                    // index is 0, a slider and label are added and given the
                                    // previous slot's values. For fade in or fade out, the slot
                                    // has no slider.
                                    Create_ComboBox(i, Int32.Parse(Img_No));
                                    //前回と同じ状態にする。
                                    Int32 Jyoutai = 0;
                                    String Label_Text = "";
                                    // Controls.Find with true searches nested children, which is
                                    // needed because the parameter controls sit inside the slot
                                    // pictures inside panel1. It matches whole names, so slot 1
                                    // never picks up slot 10's controls.
                                    Control[] ctls = this.Controls.Find("Para_Combo" + (i - 1).ToString(), true);
                                    if (ctls.Length != 0)
                                    {
                                        Jyoutai = ((ComboBox)ctls[0]).SelectedIndex;
                                    }
                                    Control[] ctls1 = this.Controls.Find("Para_Combo" + i.ToString(), true);
                                    // Setting a different index raises Para_Combo_Change. That
                                    // handler only removes a label and slider, and this slot has
                                    // none yet, which is why the slider is created only
                                    // afterwards.
                                    if (ctls1.Length != 0)
                                    {
                                        ((ComboBox)ctls1[0]).SelectedIndex = Jyoutai;
                                    }
                                    //繰り返し以外ならトラックバーを表示して前回と同じ値にする。
                                    if (Jyoutai == 0)
                                    {
                                        // The label text is copied rather than recomputed, because
                                        // setting the slider's Value does not raise the Scroll
                                        // handlers that update the label.
                                        Create_ParaControl(i, Img_No);
                                        //前回と同じスライドの状態にする
                                        Control[] ctls2 = this.Controls.Find("Para_TrackBar" + (i - 1).ToString(), true);
                                        if (ctls2.Length != 0)
                                        {
                                            Jyoutai = ((TrackBar)ctls2[0]).Value;
                                        }
                                        Control[] ctls3 = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
                                        if (ctls3.Length != 0)
                                        {
                                            ((TrackBar)ctls3[0]).Value = Jyoutai;
                                        }
                                        //パラメータを前回の値にする
                                        Control[] ctls4 = this.Controls.Find("Para_Label" + (i - 1).ToString(), true);
                                        if (ctls4.Length != 0)
                                        {
                                            Label_Text = ((Label)ctls4[0]).Text;
                                        }
                                        Control[] ctls5 = this.Controls.Find("Para_Label" + i.ToString(), true);
                                        if (ctls5.Length != 0)
                                        {
                                            ((Label)ctls5[0]).Text = Label_Text;
                                        }
                                    }
                                }
                                else if (Img_No == "26")
                                {
                                    // The sound icon has only a combo box, whose index is copied
                                    // from the previous slot.
                                    Create_ComboBox(i, Int32.Parse(Img_No));
                                    //前回と同じ状態にする。
                                    Int32 Jyoutai = 0;
                                    Control[] ctls = this.Controls.Find("Para_Combo" + (i - 1).ToString(), true);
                                    if (ctls.Length != 0)
                                    {
                                        Jyoutai = ((ComboBox)ctls[0]).SelectedIndex;
                                    }
                                    Control[] ctls1 = this.Controls.Find("Para_Combo" + i.ToString(), true);
                                    if (ctls1.Length != 0)
                                    {
                                        ((ComboBox)ctls1[0]).SelectedIndex = Jyoutai;
                                    }
                                }
                                else
                                {
                                    // Motor, wait, repeat-start and timer icons get a slider and
                                    // label with the previous slot's value and text.
                                    Create_ParaControl(i, Img_No);
                                    //前回と同じスライドの状態にする
                                    Int32 Jyoutai = 0;
                                    String Label_Text = "";
                                    Control[] ctls = this.Controls.Find("Para_TrackBar" + (i - 1).ToString(), true);
                                    if (ctls.Length != 0)
                                    {
                                        Jyoutai = ((TrackBar)ctls[0]).Value;
                                    }
                                    Control[] ctls1 = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
                                    if (ctls1.Length != 0)
                                    {
                                        ((TrackBar)ctls1[0]).Value = Jyoutai;
                                    }
                                    //パラメータを前回の値にする
                                    Control[] ctls2 = this.Controls.Find("Para_Label" + (i - 1).ToString(), true);
                                    if (ctls2.Length != 0)
                                    {
                                        Label_Text = ((Label)ctls2[0]).Text;
                                    }
                                    Control[] ctls3 = this.Controls.Find("Para_Label" + i.ToString(), true);
                                    if (ctls3.Length != 0)
                                    {
                                        ((Label)ctls3[0]).Text = Label_Text;
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }

        }
   
        /// <summary>
        /// 命令を削除して後ろの命令を一つ前に詰める
        /// </summary>
        private void DeleteCommand(int No)
        {
            // Closes the gap at No by walking upward and pulling each command one slot earlier.
            // Slot i+1 is still intact when slot i is rebuilt from it. For example, deleting slot
            // 0 from A,B,C gives B,C: slot 2 is then cleared because it takes slot 3's "-1", and
            // the last slot is always cleared at the end.
            for (int i = No; i < Max_Command_No; i++)
            {
                // The last slot has no later slot to pull from, so it is simply cleared and the
                // walk ends.
                if (i == Max_Command_No - 1)
                {
                    Dispose_Control(i.ToString());
                    Command_No[i] = "-1";
                    return;
                }
                // Pairs of empty slots are skipped.
                if (Command_No[i + 1] == "-1" && Command_No[i] == "-1")
                {
                    continue;
                }
                else
                {
                    // Disposing slot i first removes its old picture and settings, so the rebuilt
                    // controls below are the only ones with this slot's names.
                    Dispose_Control(i.ToString());
                    if (i == Max_Command_No - 1)
                    {
                        Command_No[i] = "-1";
                    }
                    else
                    {
                        Command_No[i] = Command_No[i + 1];
                        String Img_No = Command_No[i];
                        if (Img_No != "-1")
                        {
                            Image Img_File = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/" + Img_No + ".bmp");
                            // Create_PictureBox reads Drag_No to choose the context menu, so it is
                            // set to the moved icon first.
                            Drag_No = Img_No;
                            Create_PictureBox(i, Img_File);
                            if ((Int32.Parse(Img_No) >= 0 && Int32.Parse(Img_No) <= 8) || (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17) || Img_No == "19" || Img_No == "20" || Img_No == "23" || Img_No == "25" || Img_No == "26")
                            {
                                //繰り返し対応
                                #region
                                //回数設定で回数を１にして設定値を得る
                                if (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17)
                                {
                                    Create_ComboBox(i, Int32.Parse(Img_No));
                                    //前回と同じ状態にする。
                                    Int32 Jyoutai = 0;
                                    String Label_Text = "";
                                    // The source is slot i+1, the reverse of InsertCommand's i-1.
                                    Control[] ctls = this.Controls.Find("Para_Combo" + (i + 1).ToString(), true);
                                    if (ctls.Length != 0)
                                    {
                                        Jyoutai = ((ComboBox)ctls[0]).SelectedIndex;
                                    }
                                    Control[] ctls1 = this.Controls.Find("Para_Combo" + i.ToString(), true);
                                    if (ctls1.Length != 0)
                                    {
                                        ((ComboBox)ctls1[0]).SelectedIndex = Jyoutai;
                                    }
                                    //繰り返し以外ならトラックバーを表示して前回と同じ値にする。
                                    if (Jyoutai == 0)
                                    {
                                        Create_ParaControl(i, Img_No);
                                        //前回と同じスライドの状態にする
                                        Control[] ctls2 = this.Controls.Find("Para_TrackBar" + (i + 1).ToString(), true);
                                        if (ctls2.Length != 0)
                                        {
                                            Jyoutai = ((TrackBar)ctls2[0]).Value;
                                        }
                                        Control[] ctls3 = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
                                        if (ctls3.Length != 0)
                                        {
                                            ((TrackBar)ctls3[0]).Value = Jyoutai;
                                        }
                                        //パラメータを前回の値にする
                                        Control[] ctls4 = this.Controls.Find("Para_Label" + (i + 1).ToString(), true);
                                        if (ctls4.Length != 0)
                                        {
                                            Label_Text = ((Label)ctls4[0]).Text;
                                        }
                                        Control[] ctls5 = this.Controls.Find("Para_Label" + i.ToString(), true);
                                        if (ctls5.Length != 0)
                                        {
                                            ((Label)ctls5[0]).Text = Label_Text;
                                        }
                                    }
                                }
                                else if (Img_No == "26")
                                {
                                    Create_ComboBox(i, Int32.Parse(Img_No));
                                    //前回と同じ状態にする。
                                    Int32 Jyoutai = 0;
                                    Control[] ctls = this.Controls.Find("Para_Combo" + (i + 1).ToString(), true);
                                    if (ctls.Length != 0)
                                    {
                                        Jyoutai = ((ComboBox)ctls[0]).SelectedIndex;
                                    }
                                    Control[] ctls1 = this.Controls.Find("Para_Combo" + i.ToString(), true);
                                    if (ctls1.Length != 0)
                                    {
                                        ((ComboBox)ctls1[0]).SelectedIndex = Jyoutai;
                                    }
                                }
                                else
                                {
                                    Create_ParaControl(i, Img_No);
                                    //前回と同じスライドの状態にする
                                    Int32 Jyoutai = 0;
                                    String Label_Text = "";
                                    Control[] ctls = this.Controls.Find("Para_TrackBar" + (i + 1).ToString(), true);
                                    if (ctls.Length != 0)
                                    {
                                        Jyoutai = ((TrackBar)ctls[0]).Value;
                                    }
                                    Control[] ctls1 = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
                                    if (ctls1.Length != 0)
                                    {
                                        ((TrackBar)ctls1[0]).Value = Jyoutai;
                                    }
                                    //パラメータを前回の値にする
                                    Control[] ctls2 = this.Controls.Find("Para_Label" + (i + 1).ToString(), true);
                                    if (ctls2.Length != 0)
                                    {
                                        Label_Text = ((Label)ctls2[0]).Text;
                                    }
                                    Control[] ctls3 = this.Controls.Find("Para_Label" + i.ToString(), true);
                                    if (ctls3.Length != 0)
                                    {
                                        ((Label)ctls3[0]).Text = Label_Text;
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ピクチャーボックスと、パラメータ処理を削除する
        /// </summary>
        private void Dispose_Control(String No)
        {
            // Removes one slot's icon picture, label, slider and combo box by name. Disposing a
            // control also removes it from its parent, so the slot picture shows its drawn number
            // again. Only the first match of each name is disposed, so every path keeps at most
            // one control per name.
            Control[] ctls = this.Controls.Find("Drop_Image" + No, true);
            if (ctls.Length != 0)
            {
                ((PictureBox)ctls[0]).Dispose();
            }

            Control[] ctls2 = this.Controls.Find("Para_Label" + No, true);
            if (ctls2.Length != 0)
            {
                ((Label)ctls2[0]).Dispose();
            }

            Control[] ctls3 = this.Controls.Find("Para_TrackBar" + No, true);
            if (ctls3.Length != 0)
            {
                ((TrackBar)ctls3[0]).Dispose();
            }

            Control[] ctls4 = this.Controls.Find("Para_Combo" + No, true);
            if (ctls4.Length != 0)
            {
                ((ComboBox)ctls4[0]).Dispose();
            }
        }

        /// <summary>
        /// ピクチャーボックスを作る
        /// </summary>
        private void Create_PictureBox(int No, Image Img)
        {
            // Places the icon at (10,10) in its slot, over the drawn slot number. Light icons
            // 10–17, judged by Drag_No, get the colour menu contextMenuStrip1. All other icons get
            // contextMenuStrip2, which has copy and paste only. Drag_No must hold a number, or the
            // parse throws.
            Drop_Image[No] = new PictureBox();
            Drop_Image[No].Size = new System.Drawing.Size(65, 51);
            Drop_Image[No].Location = new System.Drawing.Point(10, 10);
            Drop_Image[No].Name = "Drop_Image" + No.ToString();
            Drop_Image[No].Image = Img;
            Drop_Image[No].BringToFront();
            if (Int32.Parse(Drag_No) >= 10 && Int32.Parse(Drag_No) <= 17)
            {
                Drop_Image[No].ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                Drop_Image[No].ContextMenuStrip = contextMenuStrip2;
            }
            // If the slot picture does not exist yet, because DD_Shown has not run, the icon is
            // created but never shown.
            Control[] ctls = this.Controls.Find("Back_Image" + No.ToString(), true);
            if (ctls.Length != 0)
            {
                ((PictureBox)ctls[0]).Controls.Add(Drop_Image[No]);
            }
        }

        /// <summary>
        /// コンボBOXを作る
        /// </summary>
        private void Create_ComboBox(int No, int Img_No)
        {
            // The item set depends on the icon: 26 has three sounds, 17 has only the off entry,
            // and the other lights have on, fade in and fade out. Index 0 is selected before the
            // change handler is attached, so creating a combo box never raises Para_Combo_Change.
            Para_Combo[No] = new ComboBox();
            Para_Combo[No].Size = new System.Drawing.Size(105, 20);
            Para_Combo[No].Location = new System.Drawing.Point(85, 10);
            Para_Combo[No].Name = "Para_Combo" + No.ToString();
            #region 選択
            if (Img_No == 26)
            {
                Para_Combo[No].Items.Add("確認音１");
                Para_Combo[No].Items.Add("確認音２");
                Para_Combo[No].Items.Add("確認音３");
            }
            else if (Img_No == 17)
            {
                Para_Combo[No].Items.Add("LED消灯");

            }
            else
            {
                Para_Combo[No].Items.Add("LED点灯");
                Para_Combo[No].Items.Add("フェードイン");
                Para_Combo[No].Items.Add("フェードアウト");
            }
            Para_Combo[No].SelectedIndex = 0;
            #endregion
            Para_Combo[No].SelectedIndexChanged += new System.EventHandler(Para_Combo_Change);
            // DropDownList allows only the listed items, so SelectedIndex is always a valid item
            // index and is never -1 from typed text.
            Para_Combo[No].DropDownStyle = ComboBoxStyle.DropDownList;
            Control[] ctls = this.Controls.Find("Back_Image" + No.ToString(), true);
            if (ctls.Length != 0)
            {
                ((PictureBox)ctls[0]).Controls.Add(Para_Combo[No]);
            }
        }

        /// <summary>
        /// コンボBOXを変更
        /// </summary>
        private void Para_Combo_Change(object sender, EventArgs e)
        {
            // "Para_Combo" is 10 characters, so removing them leaves the slot number. The slot's
            // label and slider are always removed first. For a light icon they are recreated only
            // when index 0 is chosen. So switching to fade in and back gives a fresh slider at 1,
            // shown as 0.25 seconds, instead of the old value.
            String No = (sender as System.Windows.Forms.ComboBox).Name.Remove(0, 10);
            Delete_LabelTrack(No);
            if (Int32.Parse(Command_No[Int32.Parse(No)]) >= 10 && Int32.Parse(Command_No[Int32.Parse(No)]) <= 17 && (sender as System.Windows.Forms.ComboBox).SelectedIndex == 0)
            {
                Create_ParaControl(Int32.Parse(No), Command_No[Int32.Parse(No)]);
            }

        }

        /// <summary>
        /// ラベルとスライドを削除
        /// </summary>
        private void Delete_LabelTrack(String No)
        {
            // Leaves the icon picture and the combo box in place and removes only the duration
            // controls.
            Control[] ctls = this.Controls.Find("Para_Label" + No, true);
            if (ctls.Length != 0)
            {
                ((Label)ctls[0]).Dispose();
            }

            Control[] ctls3 = this.Controls.Find("Para_TrackBar" + No, true);
            if (ctls3.Length != 0)
            {
                ((TrackBar)ctls3[0]).Dispose();
            }
        }

        /// <summary>
        /// パラメータ用のラベルとスライドを作る
        /// </summary>
        private void Create_ParaControl(int No, String Img_No)
        {
            // The label text, slider range and Scroll handler depend on the icon. Timer 25 and
            // repeat 23 run 1–255 in seconds and counts. Waits 19 and 20 run 1–100, starting at
            // 50. Lights 10–17 run 1–255 in quarter seconds. Every other icon runs 1–255 in tenths
            // of a second. Tag points the slider at its label, so each Scroll handler can rewrite
            // the text.
            Para_Label[No] = new Label();
            Para_Label[No].Size = new System.Drawing.Size(105, 14);
            Para_Label[No].Location = new System.Drawing.Point(85, 30);
            Para_Label[No].BackColor = Color.White;
            if (Img_No == "25")
            {
                Para_Label[No].Text = "秒数： 1秒";
            }
            else if (Img_No == "23")
            {
                Para_Label[No].Text = "回数： 1回";
            }
            else if (Img_No == "19" || Img_No == "20")
            {
                Para_Label[No].Text = "明るさ： 50";
            }
            else if (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17)
            {
                Para_Label[No].Text = "秒数： 0.25秒";
            }
            else
            {
                Para_Label[No].Text = "秒数： 0.1秒";
            }
            Para_Label[No].Name = "Para_Label" + No.ToString();

            // AutoSize is turned off so the 20-pixel height set below is kept.
            Para_TrackBar[No] = new TrackBar();
            Para_TrackBar[No].AutoSize = false;
            Para_TrackBar[No].Size = new System.Drawing.Size(105, 20);
            Para_TrackBar[No].TickStyle = TickStyle.None;
            Para_TrackBar[No].BackColor = Color.White;
            Para_TrackBar[No].Name = "Para_TrackBar" + No.ToString();
            Para_TrackBar[No].BringToFront();
            Para_TrackBar[No].LargeChange = 1;

            Para_TrackBar[No].Location = new System.Drawing.Point(85, 42);
            if (Img_No == "25")
            {
                Para_TrackBar[No].Maximum = 255;
                Para_TrackBar[No].Minimum = 1;
                Para_TrackBar[No].Value = 1;
                Para_TrackBar[No].LargeChange = 1;
                Para_TrackBar[No].Scroll += new System.EventHandler(trackBar_ValueChanged_timer);
            }
            else if (Img_No == "23")
            {
                Para_TrackBar[No].Maximum = 255;
                Para_TrackBar[No].Minimum = 1;
                Para_TrackBar[No].Value = 1;
                Para_TrackBar[No].LargeChange = 2;
                Para_TrackBar[No].Scroll += new System.EventHandler(trackBar_ValueChanged_loop);
            }
            else if (Img_No == "19" || Img_No == "20")
            {
                Para_TrackBar[No].Maximum = 100;
                Para_TrackBar[No].Minimum = 1;
                // Sets the value to 50, which matches the "明るさ： 50" label above.
                Para_TrackBar[No].Value = 50;
                Para_TrackBar[No].LargeChange = 5;
                Para_TrackBar[No].Scroll += new System.EventHandler(trackBar_ValueChanged_light);
            }
            else if (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17)
            {
                Para_TrackBar[No].Maximum = 255;
                Para_TrackBar[No].Minimum = 1;
                Para_TrackBar[No].Value = 1;
                Para_TrackBar[No].LargeChange = 3;
                Para_TrackBar[No].Scroll += new System.EventHandler(trackBar_ValueChanged_led);
            }
            else
            {
                Para_TrackBar[No].Maximum = 255;
                Para_TrackBar[No].Minimum = 1;
                Para_TrackBar[No].Value = 1;
                Para_TrackBar[No].LargeChange = 3;
                Para_TrackBar[No].Scroll += new System.EventHandler(trackBar_ValueChanged_motor);
            }
            Para_TrackBar[No].TickFrequency = 10;
            // All five Scroll handlers cast Tag to Label, so every slider created here must keep
            // this assignment.
            Para_TrackBar[No].Tag = Para_Label[No];

            Control[] ctls = this.Controls.Find("Back_Image" + No.ToString(), true);
            if (ctls.Length != 0)
            {
                ((PictureBox)ctls[0]).Controls.Add(Para_Label[No]);
                ((PictureBox)ctls[0]).Controls.Add(Para_TrackBar[No]);
            }
        }

        /// <summary>
        /// 左タイヤ速さ取得
        /// </summary>
        private string Get_Para_left(String No)
        {
            // Together with Get_Para_right, this gives each motor icon a distinct speed pair: 0 is
            // 20/20, 1 is 0/0, 2 is 10/10, 3 is 10/20, 4 is 10/0, 5 is 20/10, 6 is 0/10, 7 is 0/20
            // and 8 is 20/0. Get_Img_No relies on these pairs being unique to map them back to
            // icons.
            if (No == "0" || No == "5" || No == "8")
            {
                return "20";
            }
            else if (No == "2" || No == "3" || No == "4")
            {
                return "10";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// 右タイヤ速さ取得
        /// </summary>
        private string Get_Para_right(String No)
        {
            if (No == "0" || No == "3" || No == "7")
            {
                return "20";
            }
            else if (No == "2" || No == "5" || No == "6")
            {
                return "10";
            }
            else
            {
                return "0";
            }
        }    

        #region 画像のNoを置き換える処理
        /// <summary>
        /// 置き換え(画像で3を左前旋回から3,3,3,3,0) 
        /// </summary>
        private string Get_Para_No(int i, string No)
        {
            // Builds the five value fields of a shared-format line. A light at index 0 gives the
            // slider value, a fade gives the colour number, a motor gives slider, left and right
            // speed, a slider-only icon gives its value, and a sound gives its combo index. For
            // example, icon 3 with slider 15 gives "15,10,20,0,0", and icon 12 set to fade in
            // gives "2,0,0,0,0".
            if (Int32.Parse(No) >= 10 && Int32.Parse(No) <= 17)  //灯
            {
                String Para_Value = "";
                Control[] ct0 = this.Controls.Find("Para_TrackBar" + i, true);
                if (ct0.Length != 0)
                {
                    Para_Value = ((TrackBar)ct0[0]).Value.ToString();
                }
                Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                if (ctls.Length != 0)
                {
                    // For index 0 the slider value leads the fields, and for a fade the colour
                    // does. Get_Img_No reads the colour back from this position when the item
                    // field is 8 or 9.
                    if (((ComboBox)ctls[0]).SelectedIndex == 0)
                    {
                        return Para_Value + ",0,0,0,0";
                    }
                    else if (((ComboBox)ctls[0]).SelectedIndex == 1)
                    {
                        return (Int32.Parse(No) - 10) + ",0,0,0,0";
                    }
                    else
                    {
                        return (Int32.Parse(No) - 10) + ",0,0,0,0";
                    }
                }
                // A light slot with no combo box gives all zeros.
                return "0,0,0,0,0";
            }
            else if (Int32.Parse(No) >= 0 && Int32.Parse(No) <= 8)//モータ
            {
                string Para_Value = "";
                Control[] ct0 = this.Controls.Find("Para_TrackBar" + i, true);
                if (ct0.Length != 0)
                {
                    Para_Value = ((TrackBar)ct0[0]).Value.ToString();
                }
                return Para_Value + "," + Get_Para_left(No) + "," + Get_Para_right(No) + ",0,0";
            }
            else if (No == "18" || No == "21" || No == "22" || No == "24")  //何もないやつ
            {
                return "0,0,0,0,0";
            }
            else if (No == "19" || No == "20" || No == "23" || No == "25") //スライドのみ
            {
                String Para_Value = "";
                Control[] ct0 = this.Controls.Find("Para_TrackBar" + i, true);
                if (ct0.Length != 0)
                {
                    Para_Value = ((TrackBar)ct0[0]).Value.ToString();
                }
                return Para_Value + ",0,0,0,0";
            }
            else//確認音
            {
                String Para_Value = "";
                Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                if (ctls.Length != 0)
                {
                    Para_Value = ((ComboBox)ctls[0]).SelectedIndex.ToString();
                }
                return Para_Value + ",0,0,0,0";
            }
        }

        /// <summary>
        /// 置き換え(画像で3を左前旋回から必要なNoに置き換える)
        /// </summary>
        private string Get_Aicon_No(int i, string No)
        {
            // Gives the first field of a shared-format line: motors 4, lights 2, sound 5, timer 6,
            // waits 18–22 give 7, and 23 and 24 give 9. Get_AiconKomoku_No returns the same first
            // fields, so the two must stay in step.
            if (Int32.Parse(No) <= 8)//モータ
            {
                return "4";
            }
            else if (Int32.Parse(No) >= 10 && Int32.Parse(No) <= 17)  //灯
            {
                return "2";
            }
            else if (No == "26")
            {
                return "5";
            }
            else if (No == "25")
            {
                return "6";
            }
            else if (Int32.Parse(No) >= 18 && Int32.Parse(No) <= 22)
            {
                return "7";
            }
            else
            {
                return "9";
            }
        }

        /// <summary>
        /// 置き換え(画像で3を左前旋回から必要なNoに置き換える)
        /// </summary>
        private string Get_Komoku_No(int i, string No)
        {
            // Gives the second field: a light's colour 0–7 when on, 8 for fade in, 9 for fade out;
            // motors 0; waits 18–22 give 0–4; repeat start and end give 0 and 1; timer 0; sound
            // its combo index. With Get_Aicon_No and Get_Para_No, icon 14 set to fade out becomes
            // "2,9,4,0,0,0,0".
            if (Int32.Parse(No) >= 10 && Int32.Parse(No) <= 17)  //灯
            {
                Control[] ctls = this.Controls.Find("Para_Combo" + i, true);

                if (ctls.Length != 0)
                {
                    if (((ComboBox)ctls[0]).SelectedIndex == 0)
                    {
                        return (Int32.Parse(No) - 10).ToString();
                    }
                    else if (((ComboBox)ctls[0]).SelectedIndex == 1)
                    {
                        return "8";
                    }
                    else
                    {
                        return "9";
                    }
                }
                else
                {
                    return "7";
                }
            }
            else if (Int32.Parse(No) >= 0 && Int32.Parse(No) <= 8)//モータ
            {
                return "0";
            }
            else if (Int32.Parse(No) >= 18 && Int32.Parse(No) <= 22)
            {
                return (Int32.Parse(No) - 18).ToString();
            }
            else if (No == "23" || No == "24")
            {
                return (Int32.Parse(No) - 23).ToString();
            }
            else if (No == "25")
            {
                return "0";
            }
            else//確認音
            {
                Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                if (ctls.Length != 0)
                {
                    return ((ComboBox)ctls[0]).SelectedIndex.ToString();
                }
                else
                {
                    return "0";
                }
            }
        }

        #endregion

        #region 保存ファイル置き換え処理
        /// <summary>
        /// 本体から選択したアイコンを導き出す処理
        /// 例)前進
        /// </summary>
        private string Get_Img_No(
            String Aicon_No,  //アイコン本体
            String Komoku_No, //モータ：パラメータ１・灯的な奴：選択番号・スライダ
            String First_Para, //モータ：パラメータ２
            String Left_Speed, //モータ：左
            String Right_Speed  //モータ：右
            )
        {
            // Maps a shared-format line back to an icon number, the reverse of the three methods
            // above. For a light, an item field of 0–7 is the colour itself, and 8 or 9 takes the
            // colour from the next field. For example, "2,9,4,..." gives 14. A motor is matched by
            // its speed pair, with any other pair falling to 8. A wait gives 18 plus the item
            // field, repeat gives 23 or 24, and an unknown first field gives 24.
            if (Aicon_No == "2") //灯
            {
                if (Int32.Parse(Komoku_No) <= 7)
                {
                    return (Int32.Parse(Komoku_No) + 10).ToString();
                }
                else
                {
                    return (Int32.Parse(First_Para) + 10).ToString();
                }
            }
            else if (Aicon_No == "4") //モータ
            {
                if (Left_Speed == "20" && Right_Speed == "20")
                {
                    return "0";
                }
                else if (Left_Speed == "0" && Right_Speed == "0")
                {
                    return "1";
                }
                else if (Left_Speed == "10" && Right_Speed == "10")
                {
                    return "2";
                }
                else if (Left_Speed == "10" && Right_Speed == "20")
                {
                    return "3";
                }
                else if (Left_Speed == "10" && Right_Speed == "0")
                {
                    return "4";
                }
                else if (Left_Speed == "20" && Right_Speed == "10")
                {
                    return "5";
                }
                else if (Left_Speed == "0" && Right_Speed == "10")
                {
                    return "6";
                }
                else if (Left_Speed == "0" && Right_Speed == "20")
                {
                    return "7";
                }
                else
                {
                    return "8";
                }
            }
            else if (Aicon_No == "5") //確認音
            {
                return "26";
            }
            else if (Aicon_No == "6") //タイマー
            {
                return "25";
            }
            else if (Aicon_No == "7")  //待ち
            {
                if (Komoku_No == "0")
                {
                    return "18";
                }
                else if (Komoku_No == "1")
                {
                    return "19";
                }
                else if (Komoku_No == "2")
                {
                    return "20";
                }
                else if (Komoku_No == "3")
                {
                    return "21";
                }
                else
                {
                    return "22";
                }
            }
            else if (Aicon_No == "9") //繰り返し
            {
                if (Komoku_No == "0")
                {
                    return "23";
                }
                else
                {
                    return "24";
                }
            }
            else
            {
                return "24";
            }
        }

        /// <summary>
        /// 命令数（リストなし）
        /// </summary>
        private int Get_Com_Count()
        {
            // Counts slots not marked "-1". DD_FormClosing uses it to skip the question for an
            // empty program.
            int Com_Num = 0;
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Command_No[i] != "-1")
                {
                    Com_Num++;
                }
            }
            return Com_Num;
        }

        #endregion

        /// <summary>
        /// 調整値を表示するようにする。
        /// </summary>
        private void AdjustTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The slider runs 0–20 and starts at 10, so the label shows −10 to +10. The raw 0–20
            // value is what Create_Data_List writes after the 250 value; for example, slider 13
            // shows "3" and sends 13.
            AdjustLabel.Text = (AdjustTrackBar.Value - 10).ToString();
        }

        /// <summary>
        /// フォーム上にドラッグされたときに動作
        /// </summary>
        private void Drop_imageDragEnter(object sender, DragEventArgs e)
        {
            // A slot accepts a palette bitmap, or files that all exist. Anything else is refused,
            // so other drag data cannot reach Drop_imageDragDrop.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileNames == null)
            {
                if(e.Data.GetDataPresent(DataFormats.Bitmap))
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
            else
            {
                foreach (string p in fileNames)
                {
                    if (!File.Exists(p))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// フォームをドロップした場合動作
        /// </summary>
        private void Drop_imageDragDrop(object sender, DragEventArgs e)
        {
            // A file drop loads the file just as a drop on the form does. A bitmap drop edits this
            // slot according to Drag_No, which the palette press set.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileNames != null)
            {
                if (fileNames.Length > 1)
                {
                    MessageBox.Show("複数のファイルは開けません。ドロップするファイルは１つにして下さい。", "エラー");
                }
                else
                {
                    //ドロップしたファイルの拡張子が.sf19以外だと開かない
                    if (Path.GetExtension(fileNames[0]) != ".torvelix")
                    {
                        MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー");
                    }
                    else
                    {
                        Read_File(fileNames[0]);
                        this.Text = Form_Title + fileNames[0];
                    }
                }
            }
            else
            {

                // "Back_Image" is 10 characters, so this leaves the slot number.
                Drop_No = (sender as System.Windows.Forms.PictureBox).Name.Remove(0, 10);
                // Palette tool 31 inserts an empty slot here and shifts the later commands back.
                // The copy is forgotten.
                if (Drag_No == "31")
                {
                    Copy_Slot = -1;
                    InsertCommand(Int32.Parse(Drop_No));
                }
                else
                {
                    // The slot's old icon and settings are removed before any replacement, so a
                    // replaced slot never keeps a slider or combo box from its previous icon.
                    Dispose_Control(Drop_No);
                    if (Drag_No == "30")
                    {
                        // Palette tool 30 removes this slot's command and pulls the later commands
                        // forward.
                        DeleteCommand(Int32.Parse(Drop_No));
                    }
                    else
                    {
                        Image Drag_Image = (Bitmap)e.Data.GetData(DataFormats.Bitmap, false);
                        Create_PictureBox(Int32.Parse(Drop_No), Drag_Image);


                        // A light gets its combo box and then a slider, matching index 0. Motors,
                        // waits 19 and 20, repeat start and timer get only a slider. Sound 26 is
                        // handled next with a combo box only. Icons 18, 21, 22 and 24 get no
                        // settings controls.
                        if ((Int32.Parse(Drag_No) >= 0 && Int32.Parse(Drag_No) <= 8) || (Int32.Parse(Drag_No) >= 10 && Int32.Parse(Drag_No) <= 17) || Drag_No == "19" || Drag_No == "20" || Drag_No == "23" || Drag_No == "25")
                        {
                            //繰り返し対応
                            #region 
                            if (Int32.Parse(Drag_No) >= 10 && Int32.Parse(Drag_No) <= 17)
                            {
                                Create_ComboBox(Int32.Parse(Drop_No), Int32.Parse(Drag_No));
                            }
                            //回数設定で回数を１にして設定値を得る
                            Create_ParaControl(Int32.Parse(Drop_No), Drag_No);
                            #endregion
                        }
                        else if (Drag_No == "26")
                        {
                            Create_ComboBox(Int32.Parse(Drop_No), Int32.Parse(Drag_No));
                        }

                        // Stored after the controls exist, because the handlers and lookups that
                        // later run for this slot read Command_No to decide which controls belong
                        // to it.
                        Command_No[Int32.Parse(Drop_No)] = Drag_No;
                    }
                }
            }
        }
        #endregion

        #region スライダ関係
        /// <summary>
        /// トラックバーの値が変更処理
        /// </summary>
        private void trackBar_ValueChanged_led(object sender, EventArgs e)
        {
            ((Label)((TrackBar)sender).Tag).Text = "秒数： " + ((sender as System.Windows.Forms.TrackBar).Value * 0.25) + "秒";
        }
        /// <summary>
        /// Shows the value times 0.25 for lights, so slider 6 shows "秒数： 1.5秒". The motor handler
        /// uses tenths instead.
        /// </summary>
        private void trackBar_ValueChanged_motor(object sender, EventArgs e)
        {
            ((Label)((TrackBar)sender).Tag).Text = "秒数： " + ((sender as System.Windows.Forms.TrackBar).Value * 0.1) + "秒";
        }
        /// <summary>
        /// The timer slider is shown directly as whole seconds.
        /// </summary>
        private void trackBar_ValueChanged_timer(object sender, EventArgs e)
        {
            ((Label)((TrackBar)sender).Tag).Text = "秒数： " + (sender as System.Windows.Forms.TrackBar).Value + "秒";
        }
        /// <summary>
        /// The repeat-start slider is shown directly as a count.
        /// </summary>
        private void trackBar_ValueChanged_loop(object sender, EventArgs e)
        {
            ((Label)((TrackBar)sender).Tag).Text = "回数： " + (sender as System.Windows.Forms.TrackBar).Value + "回";
        }
        /// <summary>
        /// Brightness waits show the raw 1–100 value.
        /// </summary>
        private void trackBar_ValueChanged_light(object sender, EventArgs e)
        {
            ((Label)((TrackBar)sender).Tag).Text = "明るさ： " + (sender as System.Windows.Forms.TrackBar).Value;
        }
        #endregion

        #region Contextmenustrip 処理
        /// <summary>
        /// コネクタ版アクティくんのLEDの色を変更する関係の処理
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This menu is given only to light icons. The copy entry is enabled only for a filled
            // slot. The check mark is then moved to the slot's current colour, found at item index
            // icon−10.
            ContextMenuStrip contextMenu = (ContextMenuStrip)sender;
            Control targetControl = contextMenu.SourceControl;
            if (targetControl != null)
            {
                Console.WriteLine(targetControl.Name);
                Menu_Slot = Int32.Parse(targetControl.Name.Remove(0, 10));
                if (Command_No[Menu_Slot] == "-1")
                {
                    コピーToolStripMenuItem.Enabled = false;
                }
                else
                {
                    コピーToolStripMenuItem.Enabled = true;
                }
                if (Int32.Parse(Command_No[Menu_Slot]) >= 10 && Int32.Parse(Command_No[Menu_Slot]) <= 17)
                {
                    // Only items 0–7 are colour entries. Item 8 is a separator, which cannot be
                    // cast to ToolStripMenuItem, so the loop stops before it.
                    for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                    {
                        if (i == 8)
                        {
                            break;
                        }
                        ToolStripMenuItem Color_Item = (ToolStripMenuItem)contextMenuStrip1.Items[i];
                        Color_Item.Checked = false;
                    }
                    ToolStripMenuItem ToolItem = (ToolStripMenuItem)contextMenuStrip1.Items[Int32.Parse(Command_No[Menu_Slot]) - 10];
                    ToolItem.Checked = true;
                }
            }
        }

        /// <summary>
        /// コネクタ版アクティくんのLEDの色を変更する関係の処理
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Serves empty slots and non-light icons. Copy is enabled only for a filled slot, and
            // paste is always offered.
            ContextMenuStrip contextMenu = (ContextMenuStrip)sender;
            Control targetControl = contextMenu.SourceControl;
            if (targetControl != null)
            {
                Console.WriteLine(targetControl.Name);
                Menu_Slot = Int32.Parse(targetControl.Name.Remove(0, 10));
                if (Command_No[Menu_Slot] == "-1")
                {
                    toolStripMenuItem2.Enabled = false;
                }
                else
                {
                    toolStripMenuItem2.Enabled = true;
                }
            }
        }

        /// <summary> 
        /// コネクタ版アクティくんのLEDの色を変更する関係の処理
        /// </summary>
        private void 赤色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All eight colour entries share this handler. The clicked entry's position gives the
            // colour, and colour+10 gives the icon, so 緑色 at index 1 loads 11.bmp and makes the
            // slot icon 11.
            ToolStripMenuItem Color_Item = (ToolStripMenuItem)sender;
            int Color_No = Color_Item.Owner.Items.IndexOf(Color_Item);

            Image Img_File = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/" + (Color_No + 10).ToString() + ".bmp");
            Control[] ctls = this.Controls.Find("Drop_Image" + Menu_Slot, true);
            if (ctls.Length != 0)
            {
                ((PictureBox)ctls[0]).Image = Img_File;
            }

            // Changing to off (17) from another colour rebuilds the combo box with its single
            // entry and adds a slider if a fade had removed it. Changing from off to a colour
            // rebuilds the three-entry combo at index 0, and the existing slider stays. Changing
            // between two lit colours swaps only the picture and number.
            if (Color_No + 10 == 17)
            {
                if (Command_No[Menu_Slot] != "17")
                {
                    Control[] ctls3 = this.Controls.Find("Para_Combo" + Menu_Slot, true);
                    if (ctls3.Length != 0)
                    {
                        ((ComboBox)ctls3[0]).Dispose();
                    }
                    Create_ComboBox(Menu_Slot, Color_No + 10);
                    Control[] ctls31 = this.Controls.Find("Para_TrackBar" + Menu_Slot, true);
                    if (ctls31.Length == 0)
                    {
                        Create_ParaControl(Menu_Slot, (Color_No + 10).ToString());
                    }
                }
            }
            else
            {
                if (Command_No[Menu_Slot] == "17")
                {
                    Control[] ctls3 = this.Controls.Find("Para_Combo" + Menu_Slot, true);
                    if (ctls3.Length != 0)
                    {
                        ((ComboBox)ctls3[0]).Dispose();
                    }
                    Create_ComboBox(Menu_Slot, Color_No + 10);
                }
            }
            // Set last so the checks above can still see the slot's previous icon.
            Command_No[Menu_Slot] = (Color_No + 10).ToString();
        }

        /// <summary>
        /// 命令のコピー元を記録する
        /// </summary>
        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the slot number is kept. Paste reads that slot's controls when it runs, so
            // edits made to the source after copying are carried over.
            Copy_Slot = Menu_Slot;
        }

        /// <summary>
        /// コピーした命令を貼り付ける
        /// </summary>
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Paste does nothing until a copy has been made and the copied slot is still filled.
            if (Copy_Slot == -1 || Command_No[Copy_Slot] == "-1")
            {
                return;
            }
            Paste_Slot = Menu_Slot;
            // The target's old controls go first, so the rebuilt ones are the only ones with its
            // names.
            Dispose_Control(Paste_Slot.ToString());
            Command_No[Paste_Slot] = Command_No[Copy_Slot];
            string Img_No = Command_No[Paste_Slot];
            Image Img_File = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/" + Img_No + ".bmp");
            // Create_PictureBox reads Drag_No to choose the context menu.
            Drag_No = Img_No;
            Create_PictureBox(Paste_Slot, Img_File);

            if ((Int32.Parse(Img_No) >= 0 && Int32.Parse(Img_No) <= 8) || (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17) || Img_No == "19" || Img_No == "20" || Img_No == "23" || Img_No == "25" || Img_No == "26")
            {
                // 繰り返し対応
                #region
                if (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17)
                {
                    Create_ComboBox(Paste_Slot, Int32.Parse(Img_No));
                    Control[] ctls = this.Controls.Find("Para_Combo" + Copy_Slot, true);

                    Control[] ctls1 = this.Controls.Find("Para_Combo" + Paste_Slot, true);
                    if (ctls.Length != 0 && ctls1.Length != 0)
                    {
                        ((ComboBox)ctls1[0]).SelectedIndex = ((ComboBox)ctls[0]).SelectedIndex;
                        // The combo index is copied first, and the slider and label are created
                        // and filled only for index 0. A fade has no duration controls to copy.
                        if (((ComboBox)ctls1[0]).SelectedIndex == 0)
                        {
                            Create_ParaControl(Paste_Slot, Img_No);
                            Control[] ctls2 = this.Controls.Find("Para_TrackBar" + Copy_Slot, true);
                            Control[] ctls3 = this.Controls.Find("Para_TrackBar" + Paste_Slot, true);
                            if (ctls2.Length != 0 && ctls3.Length != 0)
                            {
                                ((TrackBar)ctls3[0]).Value = ((TrackBar)ctls2[0]).Value;
                            }
                            Control[] ctls4 = this.Controls.Find("Para_Label" + Copy_Slot, true);
                            Control[] ctls5 = this.Controls.Find("Para_Label" + Paste_Slot, true);
                            if (ctls4.Length != 0 && ctls5.Length != 0)
                            {
                                ((Label)ctls5[0]).Text = ((Label)ctls4[0]).Text;
                            }
                        }
                    }
                }
                else if (Img_No == "26")
                {
                    Create_ComboBox(Paste_Slot, Int32.Parse(Img_No));
                    Control[] ctls = this.Controls.Find("Para_Combo" + Copy_Slot, true);
                    Control[] ctls1 = this.Controls.Find("Para_Combo" + Paste_Slot, true);
                    if (ctls.Length != 0 && ctls1.Length != 0)
                    {
                        ((ComboBox)ctls1[0]).SelectedIndex = ((ComboBox)ctls[0]).SelectedIndex;
                    }
                }
                else
                {
                    Create_ParaControl(Paste_Slot, Img_No);
                    Control[] ctls = this.Controls.Find("Para_TrackBar" + Copy_Slot, true);
                    Control[] ctls1 = this.Controls.Find("Para_TrackBar" + Paste_Slot, true);
                    if (ctls.Length != 0 && ctls1.Length != 0)
                    {
                        ((TrackBar)ctls1[0]).Value = ((TrackBar)ctls[0]).Value;
                    }
                    Control[] ctls2 = this.Controls.Find("Para_Label" + Copy_Slot, true);
                    Control[] ctls3 = this.Controls.Find("Para_Label" + Paste_Slot, true);
                    if (ctls2.Length != 0 && ctls3.Length != 0)
                    {
                        ((Label)ctls3[0]).Text = ((Label)ctls2[0]).Text;
                    }
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// データ作成
        /// </summary>
        private void Create_Data_List()
        {
            // Builds the values to send. Two fixed values come first. Then, per filled slot, come
            // an opcode, its settings, and the running address after this command, where Com_Byte
            // counts all three parts. Finally 231 is added. For example, forward with slider 15
            // then timer 3 gives 230,2,150,15,200,200,7,170,3,10,231. With 50 slots of at most 5
            // values, the address peaks at 252, which still fits the byte limit in parseText.
            Send_Data.Clear();
            int Address = 0; //書き込みプログラム開始アドレス
            int Com_Byte = 0;

            Send_Data.Add("230");
            Send_Data.Add("2");
            Address = Address + 2;
            {
                #region プログラムを作成する
                for (int i = 0; i < Max_Command_No; i++)
                {
                    if (Command_No[i] != "-1")
                    {
                        string Slider_Value = "";
                        Control[] ctls0 = this.Controls.Find("Para_TrackBar" + i, true);
                        if (ctls0.Length != 0)
                        {
                            Slider_Value = ((TrackBar)ctls0[0]).Value.ToString();
                        }

                        int Jyotai = 0;
                        // A light at index 0 sends 130 plus the colour with the slider value, so
                        // icon 12 with slider 8 sends 132,8. Fade in sends 138 with the colour,
                        // and fade out 139 with the colour.
                        if (Int32.Parse(Command_No[i]) >= 10 && Int32.Parse(Command_No[i]) <= 17)  //灯系
                        {
                            Com_Byte = 3;

                            Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                            if (ctls.Length != 0)
                            {
                                Jyotai = ((ComboBox)ctls[0]).SelectedIndex;
                                if (Jyotai == 0)
                                {
                                    Send_Data.Add((130 + Int32.Parse(Command_No[i]) - 10).ToString());
                                    Send_Data.Add(Slider_Value);
                                }
                                else if (Jyotai == 1)
                                {
                                    Send_Data.Add("138");
                                    Send_Data.Add((Int32.Parse(Command_No[i]) - 10).ToString());
                                }
                                else
                                {
                                    Send_Data.Add("139");
                                    Send_Data.Add((Int32.Parse(Command_No[i]) - 10).ToString());
                                }
                            }
                            else
                            {
                                Send_Data.Add("137");
                                Send_Data.Add(Slider_Value);
                            }
                        }
                        else if (Int32.Parse(Command_No[i]) >= 0 && Int32.Parse(Command_No[i]) <= 8)  //モータ系
                        {
                            Send_Data.Add("150");
                            Send_Data.Add(Slider_Value);
                            // Speeds are scaled by 10, so 20 becomes 200 and 10 becomes 100, which
                            // keeps them within a byte.
                            Send_Data.Add((Int32.Parse(Get_Para_left(Command_No[i])) * 10).ToString());
                            Send_Data.Add((Int32.Parse(Get_Para_right(Command_No[i])) * 10).ToString());
                            // Opcode, time, left, right and address make 5 bytes. After the
                            // header, one motor command gives Address = 7.
                            Com_Byte = 5;
                        }
                        else if (Command_No[i] == "18")//音入力待ち
                        {
                            Send_Data.Add("180");
                            Com_Byte = 2;
                        }
                        else if (Command_No[i] == "19")//明るくなるまで待ち
                        {
                            Send_Data.Add("181");
                            Send_Data.Add(Slider_Value);
                            Com_Byte = 3;
                        }
                        else if (Command_No[i] == "20")//暗くなるまで待ち
                        {
                            Send_Data.Add("182");
                            Send_Data.Add(Slider_Value);
                            Com_Byte = 3;
                        }
                        else if (Command_No[i] == "21")//左SW入力待ち
                        {
                            Send_Data.Add("183");
                            Com_Byte = 2;
                        }
                        else if (Command_No[i] == "22")//右SW入力待ち
                        {
                            Send_Data.Add("184");
                            Com_Byte = 2;
                        }
                        else if (Command_No[i] == "23")//繰り返し開始
                        {
                            Send_Data.Add("200");
                            Send_Data.Add(Slider_Value);
                            Com_Byte = 3;
                        }
                        else if (Command_No[i] == "24")//繰り返し終了
                        {
                            Send_Data.Add("201");
                            Com_Byte = 2;
                        }
                        else if (Command_No[i] == "25")//タイマー
                        {
                            Send_Data.Add("170");
                            Send_Data.Add(Slider_Value);
                            Com_Byte = 3;
                        }
                        else
                        {
                            // Only the sound icon reaches this branch; combo indexes 0, 1 and 2
                            // send 160, 161 and 162.
                            Com_Byte = 2;
                            Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                            if (ctls.Length != 0)
                            {
                                Jyotai = ((ComboBox)ctls[0]).SelectedIndex;
                                if (Jyotai == 0)
                                {
                                    Send_Data.Add("160");
                                }
                                else if (Jyotai == 1)
                                {
                                    Send_Data.Add("161");
                                }
                                else
                                {
                                    Send_Data.Add("162");
                                }
                            }
                        }
                        // The address is added after the command's own values, so each command
                        // ends with the position where the next one starts.
                        Address = Address + Com_Byte;
                        Send_Data.Add(Address.ToString());
                    }
                }
                #endregion
            }
            Send_Data.Add("231");

            //データの保存
            textBox2.Text = "";
            // textBox2 wraps Send_Data with 240 before it and 250, the raw calibration slider
            // value, 251 and 252 after it. parseText sends every one of these lines, and
            // Create_Save_List copies all of them but the first and the last.
            textBox2.Text = textBox2.Text + "240" + System.Environment.NewLine;
            foreach (string str in Send_Data)
            {
                textBox2.Text = textBox2.Text + str + System.Environment.NewLine;
            }
            textBox2.Text = textBox2.Text + "250" + System.Environment.NewLine;
            textBox2.Text = textBox2.Text + AdjustTrackBar.Value.ToString() + System.Environment.NewLine;
            textBox2.Text = textBox2.Text + "251" + System.Environment.NewLine;
            textBox2.Text = textBox2.Text + "252";
        }
     
        /// <summary>
        /// 繰り返しチェック
        /// </summary>
        private Boolean Check_Repeat()
        {
            // Repeat starts (23) and ends (24) must alternate: no nesting, no end before a start,
            // and no start left open. For example, 23,24,23,24 passes, while 23,23, a leading 24,
            // or a trailing 23 each show the error box and return false.
            Boolean Repeat_Flag = false;  // TRUE：繰り返し中
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Command_No[i] == "23")
                {
                    if (Repeat_Flag == false)
                    {
                        Repeat_Flag = true;
                    }
                    else
                    {
                        MessageBox.Show("繰り返し命令の位置関係が間違っております。" + System.Environment.NewLine + "プログラムを確認して下さい。", "エラー");
                        return false;
                    }
                }
                else if (Command_No[i] == "24")
                {
                    if (Repeat_Flag == false)
                    {
                        MessageBox.Show("繰り返し命令の位置関係が間違っております。" + System.Environment.NewLine + "プログラムを確認して下さい。", "エラー");
                        return false;
                    }
                    Repeat_Flag = false;
                }
            }
            if (Repeat_Flag == true)
            {
                MessageBox.Show("繰り返し命令の位置関係が間違っております。" + System.Environment.NewLine + "プログラムを確認して下さい。", "エラー");
                return false;
            }
            return true;
        }

        /// <summary>
        /// プログラムを実行する
        /// </summary>
        private void プログラム実行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty slots parse to −1 and so never match the motor range. A single motor icon
                // anywhere stops the run with a message, whether or not the device is present.
                for (int i = 0; i < Max_Command_No; i++)
                {
                    // Programs with motor blocks (icons 0 to 8) are not started over USB; the user
                    // is told to run them from the robot.
                    if (Int32.Parse(Command_No[i]) >= 0 && Int32.Parse(Command_No[i]) <= 8)  //モータ
                    {
                        if (device.IsPresent())
                        {
                            MessageBox.Show("モーター命令が含まれます。" + System.Environment.NewLine + "アクティくんからUSBコードを抜いて、スイッチONを確認しアクティくん背面のRUNボタンを押して実行して下さい。", "エラー");
                            return;
                        }
                        else
                        {
                            MessageBox.Show("スイッチONを確認しアクティくん背面のRUNボタンを押して実行して下さい。", "エラー");
                            return;
                        }
                    }
                }
                #region 転送
                if (device.IsPresent())
                {
                    プログラム転送ToolStripMenuItem.Enabled = false;
                    プログラム実行ToolStripMenuItem.Enabled = false;
                    SendBtn.Enabled = false;
                    Playbtn.Enabled = false;

                    //実行中パネルを表示
                    Playpanel.Left = (int)Math.Floor(((this.Width - Playpanel.Width) / 2.0 + 0.5)) - panel1.Left;
                    Playpanel.Top = (int)Math.Floor(((this.Height - Playpanel.Height) / 2.0 + 0.5)) - panel1.Top;
                    Playpanel.Visible = true;

                    // The sensor timer stops and the flag is set before Execute, so status reports
                    // go to the run branch of device_DataRecieved. They are cleared when "00FFFF"
                    // arrives or the device is plugged in again.
                    timer1.Enabled = false;
                    Jikko_Flag = true;
                    device.Execute();
                }
                else
                {
                    MessageBox.Show("アクティくんが接続されておりません。", "エラー");
                    return;
                }
                #endregion
            }
            catch
            {
                // Any exception from the device calls restores the controls, panel, flag and timer
                // to the idle state.
                MessageBox.Show("本体との接続が確認出来ません。", "エラー");
                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
                Playpanel.Visible = false;
                Jikko_Flag = false;
                timer1.Enabled = true;
            }
        }
  
        /// <summary>
        /// プログラムを転送する
        /// </summary>
        private void プログラム転送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The send values are built only after the repeat check passes. They are built even
            // when no device is present, which also refreshes textBox2.
            if (Check_Repeat())
            {
                Create_Data_List();
                if (!device.IsPresent())
                {
                    MessageBox.Show("アクティくんが接続されておりません。", "エラー");
                }
                else
                {
                    try
                    {
                        //転送部分
                        byte[] data = parseText();
                        // A return here still runs the finally block below, because it sits inside
                        // the try.
                        if (data == null)
                        {
                            return;
                        }
                        プログラム転送ToolStripMenuItem.Enabled = false;
                        プログラム実行ToolStripMenuItem.Enabled = false;
                        SendBtn.Enabled = false;
                        Playbtn.Enabled = false;

                        // The sensor timer is stopped before sending, and the finally block
                        // restarts it.
                        timer1.Enabled = false;
                        System.Threading.Thread.Sleep(100);

                        //転送中パネルに切り替える。
                        SendPanel.Left = (int)Math.Floor(((this.Width - SendPanel.Width) / 2.0 + 0.5)) - panel1.Left;
                        SendPanel.Top = (int)Math.Floor(((this.Height - SendPanel.Height) / 2.0 + 0.5)) - panel1.Top;
                        SendPanel.Visible = true;
                        progressBar1.Visible = true;
                        this.Update();
                        // textBox2 has five more lines than Send_Data, and every one of them is
                        // sent. PerformStep never moves the bar past its Maximum.
                        int Step_Count = textBox2.Lines.Length - 3;
                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = Step_Count;
                        progressBar1.Value = 0;
                        progressBar1.Step = 1;

                        // 転送
                        byte[] one = new byte[1];
                        // Sends one byte per Transfer call, 50 ms apart.
                        for (int i = 0; i < data.Length; i++)
                        {
                            progressBar1.PerformStep();
                            progressBar1.Update();
                            System.Threading.Thread.Sleep(50);
                            one[0] = data[i];
                            device.Transfer(one);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("本体との接続が確認出来ません。", "エラー");
                    }
                    finally
                    {
                        // Runs whether the transfer finishes, throws or returns early, so the
                        // controls and timer always end up in the idle state.
                        SendPanel.Visible = false;
                        progressBar1.Visible = false;

                        timer1.Enabled = true;
                        プログラム転送ToolStripMenuItem.Enabled = true;
                        プログラム実行ToolStripMenuItem.Enabled = true;
                        SendBtn.Enabled = true;
                        Playbtn.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 送信データの数値変換を行っています。
        /// </summary>
        private byte[] parseText()
        {

            //textBox2.Textには送信するデータが格納されています。
            byte[] data;

            // Splits textBox2 into lines, skipping empty ones. Lines starting with "0x" are read
            // as hex, so "0x1F" gives 31; all others are decimal. Convert.ToByte throws for values
            // outside 0–255, and any exception makes the method return null, so the caller sends
            // nothing.
            try
            {
                //改行で切ってlines変数に入れています。
                var lines = textBox2.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                //lines変数に入ったデータを数値に変換し、送信用のdata変数に再格納します。
                data = new byte[lines.Length];
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i] != "")
                    {
                        int value;

                        if (lines[i].StartsWith("0x"))
                            value = Convert.ToInt32(lines[i], 16);  //16進数変換
                        else
                            value = Convert.ToInt32(lines[i], 10);  //10進数変換

                        data[i] = Convert.ToByte(value);
                    }
                }
            }

            //例外が発生した場合の処理
            //ここの文は、例外の種類に関係なく同じ処理を行っています。

            catch
            {
                //不正な値が入っていた場合は送信文をnullにする。
                return null;
            }

            return data;
        }

        /// <summary>
        /// プログラムを転送する
        /// </summary>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            // The button runs the same handler as the transfer menu item.
            プログラム転送ToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// プログラムを実行する
        /// </summary>
        private void Playbtn_Click(object sender, EventArgs e)
        {
            // The button runs the same handler as the run menu item.
            プログラム実行ToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// プログラム全削除
        /// </summary>
        private void プログラム全削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The whole program is cleared only after the user answers Yes.
            DialogResult result = MessageBox.Show("プログラムを全て消去します。" + System.Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Delete_Program();
            }
        }

        /// <summary>
        /// プログラムを削除
        /// </summary>
        private void Delete_Program()
        {
            // Disposes every slot's controls before marking all slots empty. The report fields in
            // MyConst are left unchanged.
            for (int i = 0; i < Max_Command_No; i++)
            {
                Dispose_Control(i.ToString());
            }
            Reset_Command_No();
        }

        /// <summary>
        /// 他ステップと共通の形式で命令の情報をリストに格納する
        /// </summary>
        private List<string> Create_Share_List()
        {
            // Writes START, then one line per filled slot in slot order, then END. Empty slots are
            // skipped, so gaps close up and the lines no longer carry slot numbers. For example, a
            // forward command with slider 15 becomes "4,0,15,10,20,0,0". The list is also written
            // into the hidden textBox1.
            List<string> savelist = new List<string>();
            //保存用
            savelist.Add("START");     //識別データ

            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Command_No[i] != "-1")
                {
                    String Para_Data = Get_Para_No(i, Command_No[i]);
                    string Out = Get_Aicon_No(i, Command_No[i]) + "," + Get_Komoku_No(i, Command_No[i]) + "," + Para_Data;  //送信用
                    savelist.Add(Out);
                }
            }
            savelist.Add("END");    //識別データ
            
            textBox1.Text = "";
            foreach (string str in savelist)
            {
                textBox1.Text = textBox1.Text + str + System.Environment.NewLine;
            }
            return savelist;
        }

        /// <summary>
        /// 保存するリストを作成
        /// </summary>
        private List<string> Create_Save_List()
        {
            // The file layout is: OK followed by the shared START…END lines, or just NG when the
            // repeat check fails. Then come START1, END1, the nine report fields as key=value,
            // DDDATA, exactly one line per slot, and, for OK only, SEND with the send values.
            // Read_File returns as soon as it has read the slot lines, so the SEND part is never
            // read back.
            List<string> savelist = new List<string>();
            if (Check_Repeat())
            {
                savelist = Create_Share_List();
                savelist.Insert(0, "OK");

            }
            else
            {
                savelist.Add("NG");
            }
            // The START1/END1 pair is written with nothing between them.
            savelist.Add("START1");    //識別データ
            savelist.Add("END1");      //識別データ

            #region 付属情報を付け加える
            // The report text is stored as key=value lines, which Read_File finds by key name.
            savelist.Add("reponen=" + MyConst.reponen);
            savelist.Add("repokumi=" + MyConst.repokumi);
            savelist.Add("repoban=" + MyConst.repoban);
            savelist.Add("reponame=" + MyConst.reponame);
            savelist.Add("repotitle=" + MyConst.repotitle);
            savelist.Add("repokoso=" + MyConst.repokoso);
            savelist.Add("reposiyou=" + MyConst.reposiyou);
            savelist.Add("repokuhu=" + MyConst.repokuhu);
            savelist.Add("repokanso=" + MyConst.repokanso);
            #endregion

            savelist.Add("DDDATA");   //識別データ
            //保存用
            for (int i = 0; i < Max_Command_No; i++)
            {
                // Slot lines keep their slot positions, empty ones included, so a reload puts each
                // command back in the same slot. Lights write "icon,combo,slider" with slider 0
                // for a fade, for example "12,0,8". Icons 18, 21, 22 and 24 write "icon,". Sound
                // writes "26,combo", and the rest write "icon,slider", for example "25,3".
                if (Command_No[i] == "-1")
                {
                    savelist.Add("-1");    //識別データ
                }
                else
                {
                    int Combo_Index = 0;
                    int Slider_Value = 0;

                    if (Int32.Parse(Command_No[i]) >= 10 && Int32.Parse(Command_No[i]) <= 17) //灯系
                    {
                        Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                        if (ctls.Length != 0)
                        {
                            Combo_Index = ((ComboBox)ctls[0]).SelectedIndex;
                        }
                        if (Combo_Index == 0)
                        {
                            Control[] ctls1 = this.Controls.Find("Para_TrackBar" + i, true);
                            if (ctls1.Length != 0)
                            {
                                Slider_Value = ((TrackBar)ctls1[0]).Value;
                            }
                            savelist.Add(Command_No[i] + "," + Combo_Index.ToString() + "," + Slider_Value.ToString());
                        }
                        else
                        {
                            savelist.Add(Command_No[i] + "," + Combo_Index.ToString() + ",0");
                        }
                    }
                    else if (Command_No[i] == "18" || Command_No[i] == "21" || Command_No[i] == "22" || Command_No[i] == "24")
                    {
                        savelist.Add(Command_No[i] + ",");
                    }
                    else if (Command_No[i] == "26") //確認音
                    {
                        Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                        if (ctls.Length != 0)
                        {
                            Combo_Index = ((ComboBox)ctls[0]).SelectedIndex;
                        }
                        savelist.Add(Command_No[i] + "," + Combo_Index.ToString());
                    }
                    else
                    {
                        Control[] ctls = this.Controls.Find("Para_TrackBar" + i, true);
                        if (ctls.Length != 0)
                        {
                            Slider_Value = ((TrackBar)ctls[0]).Value;
                        }
                        savelist.Add(Command_No[i] + "," + Slider_Value);
                    }
                }
            }
            if (savelist[0] == "OK")
            {
                savelist.Add("SEND");
                Create_Data_List();

                // Skips the first and the last line of textBox2 and keeps everything in between.
                for (int i = 1; i < textBox2.Lines.Length - 1; i++)
                {
                    savelist.Add(textBox2.Lines[i]);
                }
            }
            return savelist;
        }

        /// <summary>
        /// 保存する
        /// </summary>
        private void ファイルへ保存toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> savelist = new List<string>();
                File_Read_Write.File FM = new File_Read_Write.File();

                saveFileDialog1.Filter = "SF-19ファイル(*.torvelix)|*.torvelix";
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //アイコンステップ用命名規則追加
                    if (saveFileDialog1.FileName.IndexOf("(アイコン).torvelix") == -1)
                    {
                        // Makes sure the name carries the icon-step suffix, so "prog.torvelix" is
                        // saved as "prog(アイコン).torvelix". A name that already contains the suffix
                        // is left alone.
                        saveFileDialog1.FileName = saveFileDialog1.FileName.Replace(".torvelix", "(アイコン).torvelix");
                    }

                    #region プログラム編集用ファイルに書き込み
                    //savefile.torvelix

                    savelist = Create_Save_List();
                    string[] savearray = new string[savelist.Count];
                    for (int i = 0; i < savelist.Count; i++)
                    {
                        savearray[i] = savelist[i];
                    }
                    // The same lines go to the chosen file and to savefile.torvelix in the base
                    // folder. Check_SaveFile compares against that second copy when the form
                    // closes.
                    FM.File_Save(savearray, saveFileDialog1.FileName);
                    FM.File_Save(savearray, MyFunction.Base_Folder_Name() + "savefile.torvelix");
                    this.Text = Form_Title + saveFileDialog1.FileName;
                    #endregion
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("ファイルの書き込みに失敗しました。", "エラー");
            }
        }

        /// <summary>
        /// 読み込む
        /// </summary>
        private void 保存ファイルの読み込みToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "SF-19ファイル(*.torvelix)|*.torvelix";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //ドロップしたファイルの拡張子が.sf19以外だと開かない
                    if (Path.GetExtension(openFileDialog1.FileName) != ".torvelix")
                    {
                        MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー");
                    }
                    else
                    {
                        Read_File(openFileDialog1.FileName);
                        this.Text = Form_Title + openFileDialog1.FileName;
                    }
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
            }
        }

        /// <summary>
        /// 指定したファイルを読み込んで画面に表示する。
        /// </summary>
        private void Read_File(string FileName)
        {
            // Clears the current program first, then scans each line. Lines containing a report
            // key update the matching MyConst field. Reaching DDDATA loads the slot lines that
            // follow it and returns, so report lines must come before DDDATA, as Create_Save_List
            // writes them. Files without DDDATA fall through to the shared-format branch below.
            Delete_Program();
            #region プログラム読み込み
            string[] fileLines = File.ReadAllLines(FileName, System.Text.Encoding.Default);
            for (int i = 0; i < fileLines.Length; i++)
            {
                if (fileLines[i].IndexOf("reponen") != -1)
                {
                    // Matching uses IndexOf, so any line containing the key is handled, not only
                    // lines that start with it.
                    MyConst.reponen = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("repokumi") != -1)
                {
                    MyConst.repokumi = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("repoban") != -1)
                {
                    MyConst.repoban = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("reponame") != -1)
                {
                    MyConst.reponame = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("repotitle") != -1)
                {
                    MyConst.repotitle = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("repokoso") != -1)
                {
                    MyConst.repokoso = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("reposiyou") != -1)
                {
                    MyConst.reposiyou = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("repokuhu") != -1)
                {
                    MyConst.repokuhu = MyFunction.CutData(fileLines[i], 2, '=');
                }
                if (fileLines[i].IndexOf("repokanso") != -1)
                {
                    MyConst.repokanso = MyFunction.CutData(fileLines[i], 2, '=');
                }

                if (fileLines[i] == "DDDATA")
                {
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        //0は前進
                        if (fileLines[i + 1 + j] == "-1")
                        {
                            Command_No[j] = "-1";
                        }
                        else
                        {
                            String[] Fields = fileLines[i + 1 + j].Split(',');
                            Command_No[j] = Fields[0];
                            Drag_No = Fields[0];
                            Image Img_File = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/" + Fields[0] + ".bmp");
                            Create_PictureBox(j, Img_File);

                            // Controls are rebuilt exactly as a drop would build them, and then
                            // the saved values are applied. For example, "12,0,8" becomes a
                            // red-free icon 12… correction follows below.
                            if ((Int32.Parse(Fields[0]) >= 0 && Int32.Parse(Fields[0]) <= 8) || (Int32.Parse(Fields[0]) >= 10 && Int32.Parse(Fields[0]) <= 17) || Fields[0] == "19" || Fields[0] == "20" || Fields[0] == "23" || Fields[0] == "25" || Fields[0] == "26")
                            {
                                // 繰り返し対応
                                #region
                                if (Int32.Parse(Fields[0]) >= 10 && Int32.Parse(Fields[0]) <= 17)
                                {
                                    Create_ComboBox(j, Int32.Parse(Fields[0]));
                                    Control[] ctls = this.Controls.Find("Para_Combo" + j, true);
                                    if (ctls.Length != 0)
                                    {
                                        ((ComboBox)ctls[0]).SelectedIndex = Int32.Parse(Fields[1]);
                                    }
                                    // Only index 0 gets a slider. Its label is recomputed from the
                                    // saved value in quarter seconds, so "12,0,8" shows "秒数： 2秒".
                                    if (Fields[1] == "0")
                                    {
                                        Create_ParaControl(j, Fields[0]);
                                        Control[] ctls1 = this.Controls.Find("Para_TrackBar" + j, true);
                                        Control[] ctls2 = this.Controls.Find("Para_Label" + j, true);
                                        if (ctls1.Length != 0 && ctls2.Length != 0)
                                        {
                                            ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[2]);
                                            ((Label)ctls2[0]).Text = "秒数： " + (Int32.Parse(Fields[2]) * 0.25).ToString() + "秒";
                                        }
                                    }
                                }
                                else if (Fields[0] == "26")
                                {
                                    Create_ComboBox(j, Int32.Parse(Fields[0]));
                                    Control[] ctls = this.Controls.Find("Para_Combo" + j, true);
                                    if (ctls.Length != 0)
                                    {
                                        ((ComboBox)ctls[0]).SelectedIndex = Int32.Parse(Fields[1]);
                                    }
                                }
                                else
                                {
                                    Create_ParaControl(j, Fields[0]);
                                    Control[] ctls1 = this.Controls.Find("Para_TrackBar" + j, true);
                                    Control[] ctls2 = this.Controls.Find("Para_Label" + j, true);

                                    if (ctls1.Length != 0 && ctls2.Length != 0)
                                    {
                                        ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[1]);
                                        if (Fields[0] == "19" || Fields[0] == "20")
                                        {
                                            ((Label)ctls2[0]).Text = "明るさ： " + Fields[1];
                                        }
                                        else if (Fields[0] == "25")
                                        {
                                            ((Label)ctls2[0]).Text = "秒数： " + Fields[1] + "秒";
                                        }
                                        else if (Fields[0] == "23")
                                        {
                                            ((Label)ctls2[0]).Text = "回数： " + Fields[1] + "回";
                                        }
                                        else
                                        {
                                            ((Label)ctls2[0]).Text = "秒数： " + (Int32.Parse(Fields[1]) * 0.1).ToString() + "秒";
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    return;
                }
            }
            #endregion

            // A file without DDDATA must start with OK. Files whose first line is NG always
            // contain DDDATA when written by this form, so they load in the branch above.
            if (fileLines[0] == "OK")
            {
                #region アイコンステップ専用
                Boolean Nuke_Flag = false;
                int StartNo = 0;
                int EndNo = 0;
                // StartNo ends as the last START before the first END, and the scan stops at that
                // END.
                for (int i = 0; i < fileLines.Length; i++)
                {
                    if (fileLines[i] == "START")
                    {
                        StartNo = i;
                    }
                    if (fileLines[i] == "END")
                    {
                        EndNo = i;
                        break;
                    }
                }

                for (int i = StartNo + 1; i < EndNo; i++)
                {
                    String[] Fields = fileLines[i].Split(',');
                    // Rejects lines this form cannot show: a motor line with either speed outside
                    // 0, 10 and 20, a timer line whose item field is not 0, and first fields 3, 8,
                    // 10 or 11. && binds tighter than ||, so either speed alone can reject a line;
                    // for example, "4,0,15,10,30,0,0" fails on its right speed.
                    if (Fields[0] == "4")
                    {
                        if (Fields[3] != "0" && Fields[3] != "10" && Fields[3] != "20" || Fields[4] != "0" && Fields[4] != "10" && Fields[4] != "20")
                        {
                            Nuke_Flag = true;
                            break;
                        }
                    }
                    else if (Fields[0] == "6")
                    {
                        if (Fields[1] != "0")
                        {
                            Nuke_Flag = true;
                            break;
                        }
                    }
                    else if (Fields[0] == "3" || Fields[0] == "8" || Fields[0] == "10" || Fields[0] == "11")
                    {
                        Nuke_Flag = true;
                        break;
                    }
                }

                if (Nuke_Flag)
                {
                    MessageBox.Show("このファイルはアイコンステップで使用する命令以外の命令が含まれております。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    // The first command after START goes to slot 0, and the rest follow in order.
                    // There must be no more command lines than slots.
                    for (int i = StartNo + 1; i < EndNo; i++)
                    {
                        String[] Fields = fileLines[i].Split(',');
                        String Img_No = Get_Img_No(Fields[0], Fields[1], Fields[2], Fields[3], Fields[4]);
                        Command_No[i - StartNo - 1] = Img_No;
                        Image Img_File = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/" + Img_No + ".bmp");
                        Drag_No = Img_No;
                        Create_PictureBox(i - StartNo - 1, Img_File);
                        if ((Int32.Parse(Img_No) >= 0 && Int32.Parse(Img_No) <= 8) || (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17) || Img_No == "19" || Img_No == "20" || Img_No == "23" || Img_No == "25" || Img_No == "26")
                        {
                            // 繰り返し対応
                            #region
                            if (Int32.Parse(Img_No) >= 10 && Int32.Parse(Img_No) <= 17)
                            {
                                Create_ComboBox(i - StartNo - 1, Int32.Parse(Img_No));
                                Control[] ctls = this.Controls.Find("Para_Combo" + (i - StartNo - 1).ToString(), true);
                                if (ctls.Length != 0)
                                {
                                    ((ComboBox)ctls[0]).SelectedIndex = Math.Max(0, Int32.Parse(Fields[1]) - 7);
                                }
                                if (Int32.Parse(Fields[1]) <= 7) Create_ParaControl(i - StartNo - 1, Img_No);
                                Control[] ctls1 = this.Controls.Find("Para_TrackBar" + (i - StartNo - 1).ToString(), true);
                                Control[] ctls2 = this.Controls.Find("Para_Label" + (i - StartNo - 1).ToString(), true);
                                if (ctls1.Length != 0 && ctls2.Length != 0)
                                {
                                    ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[2]);
                                    ((Label)ctls2[0]).Text = "秒数： " + (Int32.Parse(Fields[2]) * 0.25) + "秒";
                                }
                            }
                            else if (Img_No == "26")
                            {
                                Create_ComboBox(i - StartNo - 1, Int32.Parse(Img_No));
                                Control[] ctls = this.Controls.Find("Para_Combo" + (i - StartNo - 1).ToString(), true);
                                if (ctls.Length != 0)
                                {
                                    ((ComboBox)ctls[0]).SelectedIndex = Int32.Parse(Fields[1]);
                                }
                            }
                            else
                            {
                                // Motor, wait, repeat and timer lines take their slider value from
                                // the third field. For example, "4,0,15,10,20,0,0" becomes icon 3
                                // with slider 15.
                                Create_ParaControl(i - StartNo - 1, Img_No);
                                Control[] ctls1 = this.Controls.Find("Para_TrackBar" + (i - StartNo - 1).ToString(), true);
                                Control[] ctls2 = this.Controls.Find("Para_Label" + (i - StartNo - 1).ToString(), true);
                                if (Img_No == "19" || Img_No == "20")
                                {
                                    ((Label)ctls2[0]).Text = "明るさ： " + Fields[2];
                                    ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[2]);
                                }
                                else if (Img_No == "25")
                                {
                                    ((Label)ctls2[0]).Text = "秒数： " + Fields[2] + "秒";
                                    ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[2]);
                                }
                                else if (Img_No == "23")
                                {
                                    ((Label)ctls2[0]).Text = "回数： " + Fields[2] + "回";
                                    ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[2]);
                                }
                                else
                                {
                                    ((Label)ctls2[0]).Text = "秒数： " + (Int32.Parse(Fields[2]) * 0.1) + "秒";
                                    ((TrackBar)ctls1[0]).Value = Int32.Parse(Fields[2]);
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
            else
            {
                // Any first line other than OK lands here, after the slots were already cleared.
                MessageBox.Show("このファイルは他ステップで作成されています。ファイルを作成したステップで開いて下さい。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// メニューバーのデモを呼び出す
        /// </summary>
        private void デモ１ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both demo entries use this handler. Only the entry named デモ１ToolStripMenuItem loads
            // demo1, and every other caller gets demo2.
            try
            {
                String FileName = "";
                String Menu_Name = (sender as System.Windows.Forms.ToolStripMenuItem).Name;
                if (Menu_Name == "デモ１ToolStripMenuItem")
                {
                    FileName = Application.StartupPath + "\\Data\\Demo\\dd\\demo1(アイコン).torvelix";
                }

                else
                {
                    FileName = Application.StartupPath + "\\Data\\Demo\\dd\\demo2(アイコン).torvelix";
                }
                Read_File(FileName);
                this.Text = Form_Title + FileName;
            }
            catch (System.Exception)
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
            }
        }

        #region 変数の値を返す処理
        /// <summary>
        /// プログラムデータ送信
        /// </summary>
        public string ProDataArray {
            // Joins the shared-format command lines with '-' and leaves out START and END. For
            // example, forward with slider 15 followed by a 3-second timer gives
            // "4,0,15,10,20,0,0-6,0,3,0,0,0,0". When the repeat check fails, it shows that check's
            // error box and returns "-1". Assigning to the property has no effect.
            get
            {
                if (Check_Repeat())
                {
                    string AiconNo = "";
                    string KomokuNo = "";
                    string Out_Data = "";

                    for (int i = 0; i < Max_Command_No; i++)
                    {
                        if (Command_No[i] != "-1")
                        {
                            Get_AiconKomoku_No(i, Command_No[i], out AiconNo, out KomokuNo);
                            String Para_Data = Get_Para_No(i, Command_No[i]);

                            if (Out_Data != "")
                            {
                                Out_Data = Out_Data + '-';
                            }
                            Out_Data = Out_Data + AiconNo + "," + KomokuNo + "," + Para_Data;
                        }
                    }
                    return Out_Data;
                }
                else
                {
                    return "-1";
                }
        }
            set {; }
        }

        /// <summary>
        /// アイコン、項目を取得する
        /// </summary>
        private void Get_AiconKomoku_No(
            int i,          //色変更用
            string No,      //コマンド
            out string AiconNo, //アイコン取り出し用
            out string KomokuNo)    //項目取り出し用
        {
            // Gives the same first two fields as Get_Aicon_No and Get_Komoku_No, in one call. The
            // slot index is used only to find the combo box of a light or sound icon.
            if (Int32.Parse(No) >= 10 && Int32.Parse(No) <= 17)  //灯
            {
                Int32 Combo_Index = 0;
                AiconNo = "2";
                Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                if (ctls.Length != 0)
                {
                    Combo_Index = ((ComboBox)ctls[0]).SelectedIndex;
                    if (Combo_Index == 0)
                    {
                        KomokuNo = (Int32.Parse(No) - 10).ToString();
                    }
                    else if (Combo_Index == 1)
                    {
                        KomokuNo = "8";
                    }
                    else
                    {
                        KomokuNo = "9";
                    }
                }
                else
                {
                    KomokuNo = "7";
                }
            }
            else if (Int32.Parse(No) >= 0 && Int32.Parse(No) <= 8)//モータ
            {
                AiconNo = "4";
                KomokuNo = "0";
            }
            else if (No == "18") //18
            {
                AiconNo = "7";
                KomokuNo = "0";
            }
            else if (No == "19")//19
            {
                AiconNo = "7";
                KomokuNo = "1";
            }
            else if (No == "20")//20
            {
                AiconNo = "7";
                KomokuNo = "2";
            }
            else if (No == "21")//21
            {
                AiconNo = "7";
                KomokuNo = "3";
            }
            else if (No == "22") //22
            {
                AiconNo = "7";
                KomokuNo = "4";
            }
            else if (No == "23")//23
            {
                AiconNo = "9";
                KomokuNo = "0";
            }
            else if (No == "24")//24
            {
                AiconNo = "9";
                KomokuNo = "1";
            }
            else if (No == "25")//25
            {
                AiconNo = "6";
                KomokuNo = "0";
            }
            else//確認音
            {
                string Combo_Index = "";
                AiconNo = "5";
                Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                if (ctls.Length != 0)
                {
                    Combo_Index = ((ComboBox)ctls[0]).SelectedIndex.ToString();
                }
                KomokuNo = Combo_Index;
            }
        }
        #endregion

        /// <summary>
        ///  ヘルプを呼び出す
        /// </summary>
        private void ヘルプToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help page path is handed to MyFunction.Start_Page, which opens it.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = Application.StartupPath + "/HTML/Navi/SF-19navi.html";
            MyFunction.Start_Page(p);
        }

        /// <summary>
        ///  メモリ残量を表示
        /// </summary>
        private void 消費メモリの表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the summed command sizes from Get_Total_Byte against 240.
            MessageBox.Show("総命令数は\u3000" + Get_Total_Byte().ToString() + " / " + 240.ToString() + "\u3000です。", "確認", MessageBoxButtons.OK);
        }

        /// <summary>
        /// レポート作成を行う。
        /// </summary>
        private void レポート作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds one "icon,description" line per filled slot, in slot order. Motors show the
            // slider in tenths of a second, and a lit light shows quarter seconds and its colour
            // name. Waits 19 and 20, repeat start and timer show the raw slider value, and sound
            // shows its combo index plus 1. For example, a 3-second timer gives "25,タイマー3秒".
            // Print_Mode is set before Show.
            Report Report_Form = new Report();
            Report_Form.report_List.Clear();

            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Command_No[i] != "-1")
                {

                    #region パラメータ部
                    int Slider_Value = 0;
                    // The slider value is read once for every command, including those that have
                    // no slider, where it stays 0.
                    Control[] ct0 = this.Controls.Find("Para_TrackBar" + i, true);
                    if (ct0.Length != 0)
                    {
                        Slider_Value = ((TrackBar)ct0[0]).Value;
                    }
                    #endregion
                    if (Command_No[i] == "3") //左前旋回
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",左前旋回" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "0") //前進
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",前進" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "5") //右前旋回
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",右前旋回" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "7") //左スピン
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",左スピン" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "2") //止まる
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",停止" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "8") //右スピン
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",右スピン" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "4") //左後旋回
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",左後旋回" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "1") //後進
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",後進" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "6") //右後旋回
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",右後旋回" + (Slider_Value * 0.1).ToString() + "秒");
                    }
                    else if (Command_No[i] == "10" || Command_No[i] == "11" || Command_No[i] == "12" || Command_No[i] == "13" || Command_No[i] == "14" || Command_No[i] == "15" || Command_No[i] == "16" || Command_No[i] == "17") //灯
                    {
                        String Color_No = (Int32.Parse(Command_No[i]) - 10).ToString();
                        Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                        if (ctls.Length != 0)
                        {
                            if (((ComboBox)ctls[0]).SelectedIndex == 0)
                            {
                                Report_Form.report_List.Add(Command_No[i] + ",フルカラーLED" + Get_Colorname(Color_No) + "点灯" + (Slider_Value * 0.25) + "秒");
                            }
                            else if (((ComboBox)ctls[0]).SelectedIndex == 1)
                            {
                                Report_Form.report_List.Add(Command_No[i] + ",フルカラーLED" + Get_Colorname(Color_No) + "フェードイン");
                            }
                            else
                            {
                                Report_Form.report_List.Add(Command_No[i] + ",フルカラーLED" + Get_Colorname(Color_No) + "フェードアウト");
                            }
                        }
                    }
                    else if (Command_No[i] == "18") //音入力待ち
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",音入力待ち");
                    }
                    else if (Command_No[i] == "19") //明るくなるまで待ち
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",明るくなるまで待ち " + Slider_Value);
                    }
                    else if (Command_No[i] == "20") //暗くなるまで待ち
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",暗くなるまで待ち " + Slider_Value);
                    }
                    else if (Command_No[i] == "21") //左SW入力待ち
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",左SW入力待ち");
                    }
                    else if (Command_No[i] == "22") //右SW入力待ち
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",右SW入力待ち");
                    }
                    else if (Command_No[i] == "23") //繰り返し開始
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",繰り返し開始" + Slider_Value + "回");
                    }
                    else if (Command_No[i] == "24") //繰り返し終わり
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",繰り返し終了");
                    }
                    else if (Command_No[i] == "25") //タイマー
                    {
                        Report_Form.report_List.Add(Command_No[i] + ",タイマー" + Slider_Value + "秒");
                    }
                    else //確認音
                    {
                        Control[] ctls = this.Controls.Find("Para_Combo" + i, true);
                        if (ctls.Length != 0)
                        {
                            Report_Form.report_List.Add(Command_No[i] + ",確認音" + (((ComboBox)ctls[0]).SelectedIndex + 1));
                        }
                    }
                }
            }
            Report_Form.Print_Mode = 3;  //3はアイコンステップ
            Report_Form.Show();
        }

        /// <summary>
        /// インデックスの色を取得する
        /// </summary>
        private String Get_Colorname(String No)
        {
            // Colour numbers 0–6 give their names, and any other value gives 消灯, which is what
            // icon 17 produces as colour 7.
            if (No == "0")//赤色
            {
                return "赤色";
            }
            else if (No == "1")//緑色
            {
                return "緑色";
            }
            else if (No == "2")//青色
            {
                return "青色";
            }
            else if (No == "3")//黄色
            {
                return "黄色";
            }
            else if (No == "4")//紫色
            {
                return "紫色";
            }
            else if (No == "5")//水色
            {
                return "水色";
            }
            else if (No == "6")//白色
            {
                return "白色";
            }
            else//消灯
            {
                return "消灯";
            }
        }

        /// <summary>
        /// 使っているメモリの計算
        /// </summary>
        private int Get_Total_Byte()
        {
            // Adds up each filled slot's size, using the same per-command sizes as Com_Byte in
            // Create_Data_List. The total is three fewer than Send_Data's count, because it leaves
            // out the two leading values and the closing 231. For example, two motors, a lit light
            // and a repeat end give 5+5+3+2 = 15.
            int Total_Byte = 0;
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Command_No[i] != "-1")
                {
                    Total_Byte = Total_Byte + Get_Byte(Command_No[i],i);      //個々の計算        
                }
            }
            return Total_Byte;
        }

        /// <summary>
        /// Motors take 5, lights and the slider-only icons 19, 20, 23 and 25 take 3, and all others
        /// take 2. These counts must match the values Create_Data_List adds for each command.
        /// </summary>
        private int Get_Byte(String ComNo, int No)
        {
            if (Int32.Parse(ComNo) >= 0 && Int32.Parse(ComNo) <= 8)//モータ
            {
                return 5;
            }
            else if (Int32.Parse(ComNo) >= 10 && Int32.Parse(ComNo) <= 17)  //灯
            {
                return 3;
            }
            else if (ComNo == "8")//モータ系
            {
                return 4;
            }
            else if (ComNo == "19" || ComNo == "20" || ComNo == "23" || ComNo == "25")//スライドのみ
            {
                return 3;
            }
            else
            {
                return 2;
            }
        }

       
    }
}
