/*
 * Builds the parameter editor for one command of the current routine. It reads the record at
 * Com_Info[Access_Routine, No], splits its comma-separated Para string and checks Command_Name and
 * the kind chosen in Command_Kind_Combo, then adds labels, sliders, text boxes and other controls
 * to Command_Panel. Each slider is paired with a text box, and the two point at each other through
 * Tag before any stored value is assigned. For several commands a stored value is loaded only when
 * the kind stored in Para matches the selected kind, and otherwise a default is shown. The
 * controls go into the shared arrays Para_Label, Para_TrackBar and Para_Edit and into fields such
 * as Color_Panel, Motor_Combo and HR_disp, whose slots are overwritten on each call, and nothing
 * is removed from the panel here.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.MemoryMappedFiles;
namespace TORVELIX
{
    public partial class Fro : System.Windows.Forms.Form
    {

        /// <summary>
        /// 説　明：マイ項目用Para作成
        /// 引　数：No（INデックス）
        /// 戻り値：無し
        /// </summary>
        private void Create_Parameter(int No)
        {
            //パネル上にLabel、TrackBar、TextBox作成
            int y = 316 + 50;
            string[] Para;

            // Para holds the record's fields split on commas, and the branches below read Para[1]
            // to Para[3] by position. int.Parse throws FormatException on a non-numeric field, and
            // a missing field throws IndexOutOfRangeException. The kind checks do not use this
            // array: they read MyFunction.CutData at position 1 of the same string.
            Para = Com_Info[Access_Routine, No].Para.Split(',');
            //'点灯コマンド
            if (Com_Info[Access_Routine, No].Command_Name == "full_time_r")
            {
                //' 「消灯」、「点灯」はＬＥＤ選択を出さない
                if (Command_Kind_Combo.SelectedIndex == 8 || Command_Kind_Combo.SelectedIndex == 9)
                {
                    //色ラベル＋１個を作成
                    int disp_x = 0;
                    int disp_y = 0;
                    // The seven swatches sit 36 pixels apart, measured from the base y of 366. For
                    // example, i = 5 falls in the second row at x = 9 + 36 × 1 = 45 and y = 366 +
                    // 47 = 413.
                    for (int i = 0; i < 7; i++)
                    {
                        // Indices 0 to 3 form the upper row and 4 to 6 the lower row. The lower
                        // row subtracts 4 from i so that its x restarts at 9, and it holds only
                        // three swatches.
                        if (i < 4)
                        {
                            disp_x = 9 + (36 * i);
                            disp_y = y + 20;
                        }
                        else
                        {
                            disp_x = 9 + (36 * (i - 4));
                            disp_y = y + 47;
                        }
                        //シートを作成する
                        Color_Disp[i] = new Panel();
                        // Each swatch is a new bordered 30 × 25 panel whose reference replaces the
                        // one held in Color_Disp from any earlier call.
                        Color_Disp[i].Size = new Size(30, 25);
                        Color_Disp[i].Location = new Point(disp_x, disp_y);
                        // Each swatch passes its own index as text to Get_ColorName, so swatch i
                        // shows color code i. All seven share Color_Disp_Click and differ only by
                        // Name, which is Color_Disp followed by the index.
                        Color_Disp[i].BackColor = MyFunction.Get_ColorName(i.ToString());
                        Color_Disp[i].Name = "Color_Disp" + i.ToString();
                        Color_Disp[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        Color_Disp[i].Click += new EventHandler(Color_Disp_Click);
                        Command_Panel.Controls.Add(Color_Disp[i]);
                    }
                    // Color_Panel is a 30 × 30 panel placed below both rows at x = 119, y + 97,
                    // under the caption label created next.
                    Color_Panel = new Panel();
                    Color_Panel.Size = new Size(30, 30);
                    Color_Panel.Location = new Point(119, y + 97);
                    Color_Panel.Name = "Color_Panel";
                    // In this layout Para[1] is treated as a color code and goes through the same
                    // Get_ColorName conversion as the swatches.
                    Color_Panel.BackColor = MyFunction.Get_ColorName(Para[1]);
                    Command_Panel.Controls.Add(Color_Panel);
                    Para_Label[0] = new Label();
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Location = new Point(80, y + 80);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = System.Drawing.Color.White;
                    Para_Label[0].Text = "選択中の色";
                    Command_Panel.Controls.Add(Para_Label[0]);
                }
                else
                {
                    //' 点灯時間ラベル＋入力ボックス＋TrackBarを１組作成
                    Para_Label[0] = new Label();
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = System.Drawing.Color.White;
                    Para_Label[0].Visible = true;
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Text = "点灯時間：";
                    Para_Label[0].Location = new Point(3, y);
                    Command_Panel.Controls.Add(Para_Label[0]);

                    Para_Label[1] = new Label();
                    Para_Label[1].Name = "Para_Label1";
                    Para_Label[1].BackColor = Color.White;
                    Para_Label[1].Visible = true;
                    Para_Label[1].Size = new Size(12, 12);
                    Para_Label[1].Location = new Point(119, y);
                    Para_Label[1].Text = "秒";
                    Command_Panel.Controls.Add(Para_Label[1]);
                    Para_TrackBar[0] = new TrackBar();
                    // AutoSize is turned off so that the slider keeps the 20-pixel height set on
                    // the next line instead of the default height.
                    Para_TrackBar[0].AutoSize = false;
                    Para_TrackBar[0].Size = new Size(148, 20);
                    Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                    Para_TrackBar[0].BackColor = Color.White;
                    Para_TrackBar[0].Name = "Para_TrackBar0";

                    Para_TrackBar[0].Tag = Para_Edit[0];
                    Para_TrackBar[0].BringToFront();
                    // LargeChange is assigned twice, and the later value, 3, is the one that
                    // holds, with SmallChange at 1.
                    Para_TrackBar[0].LargeChange = 1;
                    Para_TrackBar[0].SmallChange = 1;
                    Para_TrackBar[0].LargeChange = 3;
                    Para_TrackBar[0].Visible = true;
                    Para_TrackBar[0].Location = new Point(5, y + 17);
                    // The slider counts quarter-second steps from 1 to 255, so its full range
                    // covers 0.25 to 63.75 seconds in the box.
                    Para_TrackBar[0].Maximum = 255;
                    Para_TrackBar[0].Minimum = 1;
                    Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                    Para_TrackBar[0].TickFrequency = 5;
                    // ValueChanged is hooked after the first Value assignment, so that assignment
                    // calls no handler, but every later assignment in this branch does.
                    Para_TrackBar[0].ValueChanged += new EventHandler(trackBar_Scroll_TIME);

                    Command_Panel.Controls.Add(Para_TrackBar[0]);
                    Para_Edit[0] = new System.Windows.Forms.TextBox();
                    Para_Edit[0].Name = "Para_Edit0";
                    Para_Edit[0].Visible = true;
                    Para_Edit[0].Size = new Size(35, 20);
                    Para_Edit[0].Location = new Point(83, y - 3);
                    // The box points to its slider through Tag, so either control of the pair
                    // leads to the other once the slider's Tag is set below.
                    Para_Edit[0].Tag = Para_TrackBar[0];
                    Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_TIME);

                    Command_Panel.Controls.Add(Para_Edit[0]);

                    // This line is required. The Tag assigned above pointed to the previous
                    // Para_Edit[0], because the new TextBox is created only after it. Re-tagging
                    // here must happen before Value is set below, since ValueChanged is already
                    // wired and its handler fires on that assignment.
                    Para_TrackBar[0].Tag = Para_Edit[0];

                    // Each pair in this test joins one selected kind from 0 to 7 with the kind
                    // that CutData reads at position 1. The whole test is true when the selected
                    // kind differs from the stored one, and then the saved time is dropped for one
                    // step. For example, stored kind 2 with kind 3 selected takes this path.
                    if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "0" && Command_Kind_Combo.SelectedIndex == 0) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "1" && Command_Kind_Combo.SelectedIndex == 1) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "2" && Command_Kind_Combo.SelectedIndex == 2) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "3" && Command_Kind_Combo.SelectedIndex == 3) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "4" && Command_Kind_Combo.SelectedIndex == 4) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "5" && Command_Kind_Combo.SelectedIndex == 5) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "6" && Command_Kind_Combo.SelectedIndex == 6) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "7" && Command_Kind_Combo.SelectedIndex == 7))
                    {
                        Para_TrackBar[0].Value = 1;
                        // One step shown as 0.25 seconds uses the same scale as the stored-value
                        // path below.
                        Para_Edit[0].Text = "0.25";
                    }
                    else
                    {
                        if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "8" && Command_Kind_Combo.SelectedIndex == 8) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "9" && Command_Kind_Combo.SelectedIndex == 9))
                        {
                            Color_Panel.BackColor = Color.Red;
                        }
                        else
                        {

                            // A stored kind of 8 or 9 means Para[1] holds a color code rather than
                            // a time, so it is shown on Color_Panel and not parsed into the
                            // slider.
                            if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') == "8") || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') == "9"))
                            {
                                Color_Panel.BackColor = MyFunction.Get_ColorName(Para[1]);
                            }
                            else
                            {
                                // Here the stored and selected kinds match, and Para[1] is a step
                                // count that must be an integer from 1 to 255, or int.Parse or the
                                // Value setter throws. For Para[1] = "6", the slider goes to 6 and
                                // the box shows 6 × 0.25 = 1.5.
                                Para_TrackBar[0].Value = int.Parse(Para[1]);
                                Para_Edit[0].Text = (int.Parse(Para[1]) * 0.25).ToString();
                            }
                        }
                    }


                }
            }
            //消灯コマンド
            else if (Com_Info[Access_Routine, No].Command_Name == "full_time_d")
            {
                //' 消灯時間ラベル＋入力ボックス＋TrackBarを１組作成
                Para_Label[0] = new Label();
                // The off-time editor repeats the lighting time layout: the caption at y, the
                // seconds label at x = 119, the box at x = 83 and a 1 to 255 slider 17 pixels
                // below.
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Visible = true;
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Text = "点灯時間：";
                Para_Label[0].Location = new Point(3, y);
                Command_Panel.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(12, 12);
                Para_Label[1].Location = new Point(119, y);
                Para_Label[1].Text = "秒";
                Command_Panel.Controls.Add(Para_Label[1]);
                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                Para_TrackBar[0].BackColor = Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";

                Para_TrackBar[0].Tag = Para_Edit[0];
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;
                Para_TrackBar[0].SmallChange = 1;
                Para_TrackBar[0].LargeChange = 3;
                Para_TrackBar[0].Visible = true;
                Para_TrackBar[0].Location = new Point(5, y + 17);
                Para_TrackBar[0].Maximum = 255;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 5;
                Para_TrackBar[0].ValueChanged += new EventHandler(trackBar_Scroll_TIME);

                Command_Panel.Controls.Add(Para_TrackBar[0]);
                Para_Edit[0] = new System.Windows.Forms.TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Location = new Point(83, y - 3);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_TIME);

                Command_Panel.Controls.Add(Para_Edit[0]);

                // Re-tagged for the same reason as in the lighting branch. The Tag set above
                // referred to the TextBox that existed before the new one was created.
                Para_TrackBar[0].Tag = Para_Edit[0];

                // Unlike the lighting branch, the stored step count is loaded whatever kind is
                // selected. For example, Para[1] = "8" sets the slider to 8 and shows 2 seconds.
                Para_TrackBar[0].Value = int.Parse(Para[1]);
                Para_Edit[0].Text = (int.Parse(Para[1]) * 0.25).ToString();
            }
            //モーターコマンド
            else if (Com_Info[Access_Routine, No].Command_Name == "motor")
            {
                //' 動作時間ラベル＋入力ボックス＋TrackBarを１組作成
                Para_Label[0] = new Label();
                // The motor time row sits at y - 13, higher than the time rows of other commands,
                // and the speed rows start at y + 24.
                Para_Label[0].Size = new Size(59, 12);
                Para_Label[0].Location = new Point(3, y - 13);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;
                Para_Label[0].Text = "動作時間：";
                Command_Panel.Controls.Add(Para_Label[0]);

                // Slot 3 holds the seconds label because slots 1 and 2 are taken by the left and
                // right speed labels that the loop below creates.
                Para_Label[3] = new Label();
                Para_Label[3].Name = "Para_Label3";
                Para_Label[3].BackColor = Color.White;
                Para_Label[3].Visible = true;
                Para_Label[3].Size = new Size(25, 12);
                Para_Label[3].Location = new Point(97, y - 13);
                Para_Label[3].Text = "秒";
                Command_Panel.Controls.Add(Para_Label[3]);

                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, y + 4);
                Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                Para_TrackBar[0].BackColor = Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;
                Para_TrackBar[0].Maximum = 255;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;
                Para_TrackBar[0].TickFrequency = 5;
                // This slider also runs from 1 to 255, but it uses its own handler and a
                // 0.1-second scale instead of 0.25.
                Para_TrackBar[0].ValueChanged += new EventHandler(trackBar_Scroll_Kankaku);
                Command_Panel.Controls.Add(Para_TrackBar[0]);
                Para_Edit[0] = new System.Windows.Forms.TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(62, y - 16);
                Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_Kankaku);
                Command_Panel.Controls.Add(Para_Edit[0]);

                Para_TrackBar[0].Tag = Para_Edit[0];
                // The value must lie between 1 and 255. For Para[1] = "25", the box shows 2.5 and
                // the slider moves to 25.
                Para_Edit[0].Text = (int.Parse(Para[1]) * 0.1).ToString();
                Para_TrackBar[0].Value = int.Parse(Para[1]);

                //' 左速度、右速度のラベル＋入力ボックス＋TrackBarを２組作成
                for (int i = 0; i < 2; i++)
                {
                    // Iteration 0 builds the left speed and iteration 1 the right. Sliders sit at
                    // x = 5 and 134, boxes at x = 50 and 125, and labels at x = 5 and 80. Vertical
                    // orientation with AutoSize off gives each slider a 20 × 105 column.
                    Para_TrackBar[i + 1] = new TrackBar();
                    Para_TrackBar[i + 1].AutoSize = false;
                    Para_TrackBar[i + 1].Orientation = Orientation.Vertical;
                    Para_TrackBar[i + 1].Size = new Size(20, 105);
                    Para_TrackBar[i + 1].Location = new Point(5 + i * 129, y + 45);
                    Para_TrackBar[i + 1].TickStyle = System.Windows.Forms.TickStyle.None;
                    Para_TrackBar[i + 1].BackColor = Color.White;
                    Para_TrackBar[i + 1].Name = "Para_TrackBar" + (i + 1).ToString();
                    Para_TrackBar[i + 1].BringToFront();
                    Para_TrackBar[i + 1].LargeChange = 1;
                    Para_TrackBar[i + 1].Maximum = 200;
                    Para_TrackBar[i + 1].Minimum = 0;
                    // 100 is the speed midpoint. It must lie within 0 to 200,
                    // or this assignment throws.
                    Para_TrackBar[i + 1].Value = 100;
                    Para_TrackBar[i + 1].TickFrequency = 1;
                    Para_TrackBar[i + 1].ValueChanged += new EventHandler(trackBar_Scroll_Motor);
                    Command_Panel.Controls.Add(Para_TrackBar[i + 1]);
                    Para_Edit[i + 1] = new TextBox();
                    Para_Edit[i + 1].Name = "Para_Edit" + (i + 1).ToString();
                    Para_Edit[i + 1].Visible = true;
                    Para_Edit[i + 1].Size = new Size(29, 20);

                    Para_Edit[i + 1].Tag = Para_TrackBar[i + 1];
                    Para_Edit[i + 1].Location = new Point(50 + i * 75, y + 24);
                    Para_Edit[i + 1].Tag = Para_TrackBar[i + 1];
                    Para_Edit[i + 1].Leave += new EventHandler(ParaEdit_Leave_Motor);
                    Command_Panel.Controls.Add(Para_Edit[i + 1]);

                    string[] name = { "左速度：", "右速度：" };
                    Para_Label[i + 1] = new Label();
                    Para_Label[i + 1].Size = new Size(50, 12);
                    Para_Label[i + 1].Location = new Point(5 + i * 75, y + 27);
                    Para_Label[i + 1].Name = "Para_Label" + (i + 1).ToString();
                    Para_Label[i + 1].BackColor = Color.White;
                    Para_Label[i + 1].Text = name[i];
                    Command_Panel.Controls.Add(Para_Label[i + 1]);
                    // The slider is tagged with its box before Value is assigned, because
                    // ValueChanged is already wired to trackBar_Scroll_Motor and fires on that
                    // assignment.
                    Para_TrackBar[i + 1].Tag = Para_Edit[i + 1];
                    // The displayed speed is the stored raw value minus 100, so a raw
                    // value of 100 shows 0. Values below it show as negative.
                    Para_Edit[i + 1].Text = (int.Parse(Para[i + 2]) - 100).ToString();
                    // Para[2] holds the left speed and Para[3] the right, and each must parse and
                    // lie between 0 and 200. For Para[2] = "150" and Para[3] = "40", the boxes
                    // show 50 and -60.
                    Para_TrackBar[i + 1].Value = int.Parse(Para[i + 2]);
                }

                //' 状態切り替え用コンボボックス作成
                Motor_Combo = new ComboBox();
                Motor_Combo.Size = new Size(69, 20);
                Motor_Combo.Location = new Point(50, y + 45);
                Motor_Combo.Name = "Motor_Combo";
                Motor_Combo.Items.Add("前進");
                Motor_Combo.Items.Add("後進");
                Motor_Combo.Items.Add("停止");
                Motor_Combo.Items.Add("左前旋回");
                Motor_Combo.Items.Add("左後旋回");
                Motor_Combo.Items.Add("右前旋回");
                Motor_Combo.Items.Add("右後旋回");
                Motor_Combo.Items.Add("左スピン");
                Motor_Combo.Items.Add("右スピン");
                // SelectedIndex is set to -1, leaving no state selected, before the
                // SelectedIndexChanged handler is attached, so filling the box raises no change
                // event. The box sits at y + 45, between the two vertical sliders.
                Motor_Combo.SelectedIndex = -1;
                Motor_Combo.SelectedIndexChanged += new EventHandler(Motor_Combo_Changed);
                Command_Panel.Controls.Add(Motor_Combo);

                //' 動作コマンドの場合はロボットの形を表示
                HR_disp = new System.Windows.Forms.PictureBox();
                // The image is read from Img/Icon/DD/HR-1.jpg under the startup folder.
                // Image.FromFile throws if the file is missing, and by then the motor controls
                // have already been added to the panel.
                HR_disp.Image = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/HR-1.jpg");
                HR_disp.Size = new Size(98, 80);
                HR_disp.Location = new Point(31, y + 67);
                HR_disp.SizeMode = PictureBoxSizeMode.StretchImage;
                HR_disp.AllowDrop = true;
                HR_disp.Name = "HR_disp";
                Command_Panel.Controls.Add(HR_disp);
            }
            //タイマーコマンド
            else if (Com_Info[Access_Routine, No].Command_Name == "timer")
            {
                //' 停止時間ラベル＋入力ボックス＋TrackBar作成
                Para_Label[0] = new Label();
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Visible = true;
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Text = "停止時間：";
                Para_Label[0].Location = new Point(3, y);
                Command_Panel.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(15, 12);
                Para_Label[1].Location = new Point(119, y);
                Para_Label[1].Text = "秒";
                Command_Panel.Controls.Add(Para_Label[1]);

                Para_Edit[0] = new System.Windows.Forms.TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Location = new Point(83, y - 3);
                Para_Edit[0].Text = "1";
                Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                Command_Panel.Controls.Add(Para_Edit[0]);

                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                Para_TrackBar[0].BackColor = Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";

                // Here the box is created before its slider, so this Tag already refers to the new
                // box and needs no second assignment.
                Para_TrackBar[0].Tag = Para_Edit[0];
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;
                Para_TrackBar[0].SmallChange = 1;
                Para_TrackBar[0].LargeChange = 3;
                Para_TrackBar[0].Visible = true;
                Para_TrackBar[0].Location = new Point(5, y + 17);
                Para_TrackBar[0].Maximum = 255;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].TickFrequency = 2;
                // The stop-time slider uses ValueChanged, so the stored-value assignments further
                // down call trackBar_Scroll_ETC. Its box text starts at 1 until a stored value
                // replaces it.
                Para_TrackBar[0].ValueChanged += new EventHandler(trackBar_Scroll_ETC);
                Command_Panel.Controls.Add(Para_TrackBar[0]);
                Para_Edit[0].Tag = Para_TrackBar[0];

                //' 明るさ条件ラベル＋入力ボックス＋TrackBar作成
                if (Command_Kind_Combo.SelectedIndex == 3 || Command_Kind_Combo.SelectedIndex == 4)
                {

                    // Kinds 3 and 4 add a brightness row 45 pixels below the time row.
                    // Para_TrackBar[1] and Para_Edit[1] are created only in that case, and the
                    // loading code below touches them only for those kinds.
                    Para_Label[2] = new Label();
                    Para_Label[2].Size = new Size(60, 12);
                    Para_Label[2].Location = new Point(3, y + 45);
                    Para_Label[2].Name = "Para_Label2";
                    Para_Label[2].BackColor = Color.White;
                    Para_Label[2].Text = "明るさ　：";
                    Command_Panel.Controls.Add(Para_Label[2]);

                    Para_Label[3] = new Label();
                    Para_Label[3].Name = "Para_Label3";
                    Para_Label[3].BackColor = System.Drawing.Color.White;
                    Para_Label[3].Visible = true;
                    Para_Label[3].Size = new Size(25, 12);
                    Para_Label[3].Location = new Point(119, y + 45);
                    Para_Label[3].Text = "";
                    Command_Panel.Controls.Add(Para_Label[3]);

                    Para_TrackBar[1] = new TrackBar();
                    Para_TrackBar[1].AutoSize = false;
                    Para_TrackBar[1].Size = new Size(148, 20);
                    Para_TrackBar[1].Location = new Point(5, y + 45 + 17);
                    Para_TrackBar[1].TickStyle = System.Windows.Forms.TickStyle.None;
                    Para_TrackBar[1].BackColor = Color.White;
                    Para_TrackBar[1].Name = "Para_TrackBar1";
                    Para_TrackBar[1].BringToFront();
                    Para_TrackBar[1].LargeChange = 1;
                    // Brightness runs from 1 to 100, with a default of 50 on the next lines.
                    Para_TrackBar[1].Maximum = 100;
                    Para_TrackBar[1].Minimum = 1;
                    Para_TrackBar[1].TickFrequency = 3;
                    Para_TrackBar[1].Value = 50;
                    // Brightness sliders use Scroll, which the user raises by moving the slider
                    // and which assigning Value in code does not raise. Setting the brightness
                    // below therefore calls no handler.
                    Para_TrackBar[1].Scroll += new EventHandler(trackBar_Scroll_ETC);
                    Command_Panel.Controls.Add(Para_TrackBar[1]);

                    Para_Edit[1] = new System.Windows.Forms.TextBox();
                    Para_Edit[1].Name = "Para_Edit1";
                    Para_Edit[1].Visible = true;
                    Para_Edit[1].Size = new Size(35, 20);
                    Para_Edit[1].Tag = Para_TrackBar[1];
                    Para_Edit[1].Location = new Point(83, y + 45 - 3);
                    Para_Edit[1].Text = "50";
                    Para_Edit[1].Leave += new EventHandler(ParaEdit_Leave_ETC);
                    Command_Panel.Controls.Add(Para_Edit[1]);
                    Para_TrackBar[1].Tag = Para_Edit[1];
                }

                // && binds tighter than ||, so this reads as (stored kind not 3 and 3 selected) or
                // (stored kind not 4 and 4 selected). When it is true, the time is still loaded
                // from Para[1] and only the brightness falls back to 50.
                if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "3" && Command_Kind_Combo.SelectedIndex == 3) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "4") && Command_Kind_Combo.SelectedIndex == 4)
                {
                    Para_TrackBar[0].Value = int.Parse(Para[1]);
                    // The timer box shows Para[1] unscaled, unlike the lighting and motor rows.
                    // For example, Para[1] = "10" puts both the slider and the box at 10.
                    Para_Edit[0].Text = Para[1];
                    Para_TrackBar[1].Value = 50;
                    Para_Edit[1].Text = "50";
                }
                else
                {
                    // Here a selected kind 3 or 4 is also the stored kind.
                    if (Command_Kind_Combo.SelectedIndex == 3 || Command_Kind_Combo.SelectedIndex == 4)
                    {
                        Para_TrackBar[0].Value = int.Parse(Para[1]);
                        Para_Edit[0].Text = Para[1];
                        // Kinds 3 and 4 store brightness in Para[2]. It must lie between 1 and
                        // 100.
                        Para_TrackBar[1].Value = int.Parse(Para[2]);
                        Para_Edit[1].Text = Para[2];
                    }
                    else
                    {
                        // Any other selected kind loads only the time, so Para[1] must be an
                        // integer from 1 to 255.
                        Para_TrackBar[0].Value = int.Parse(Para[1]);
                        Para_Edit[0].Text = Para[1];
                    }
                }
            }
            //待機コマンド
            else if (Com_Info[Access_Routine, No].Command_Name == "wait")
            {
                // The wait command shows a brightness row only for kinds 1 and 2. For any other
                // kind the method returns without adding parameter controls.
                if (Command_Kind_Combo.SelectedIndex != 1 && Command_Kind_Combo.SelectedIndex != 2)
                {
                    return;
                }
                //' 明るさ条件ラベル＋入力ボックス＋TrackBar作成
                Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Location = new Point(3, y);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;
                Para_Label[0].Text = "明るさ　：";
                Command_Panel.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(25, 12);
                Para_Label[1].Location = new Point(119, y);
                Para_Label[1].Text = "";
                Command_Panel.Controls.Add(Para_Label[1]);

                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, y + 17);
                Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                Para_TrackBar[0].BackColor = Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;
                Para_TrackBar[0].Maximum = 100;
                Para_TrackBar[0].Minimum = 1;
                // The default of 50 is set before the Scroll handler is attached, and the range is
                // 1 to 100.
                Para_TrackBar[0].Value = 50;
                Para_TrackBar[0].TickFrequency = 3;
                Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_ETC);
                Command_Panel.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new System.Windows.Forms.TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(83, y - 3);
                Para_Edit[0].Text = "50";
                Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                Command_Panel.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];

                // As in the timer test, && binds tighter, giving (stored not 1 and 1 selected) or
                // (stored not 2 and 2 selected). A mismatch resets the brightness to 50, so
                // switching between kinds 1 and 2 drops the saved value.
                if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "1" && Command_Kind_Combo.SelectedIndex == 1) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "2") && Command_Kind_Combo.SelectedIndex == 2)
                {
                    Para_TrackBar[0].Value = 50;
                    Para_Edit[0].Text = "50";
                }
                else
                {
                    // Para[1] must be numeric and between 1 and 100.
                    Para_TrackBar[0].Value = int.Parse(Para[1]);
                    Para_Edit[0].Text = Para[1];
                }

            }
            //条件分岐コマンド（明るさ）
            else if (Com_Info[Access_Routine, No].Command_Name == "if")
            {
                //' 明るさ条件ラベル＋入力ボックス＋TrackBar作成
                if (Command_Kind_Combo.SelectedIndex == 4 || Command_Kind_Combo.SelectedIndex == 5)
                {
                    // The if command adds a brightness row only for kinds 4 and 5, and any other
                    // kind leaves the panel without parameter controls.
                    Para_Label[0] = new Label();
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Location = new Point(3, y);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = Color.White;
                    Para_Label[0].Text = "明るさ　：";
                    Command_Panel.Controls.Add(Para_Label[0]);

                    Para_Label[1] = new Label();
                    Para_Label[1].Name = "Para_Label1";
                    Para_Label[1].BackColor = System.Drawing.Color.White;
                    Para_Label[1].Visible = true;
                    Para_Label[1].Size = new Size(25, 12);
                    Para_Label[1].Location = new Point(119, y);
                    Para_Label[1].Text = "";
                    Command_Panel.Controls.Add(Para_Label[1]);

                    Para_TrackBar[0] = new TrackBar();
                    Para_TrackBar[0].AutoSize = false;
                    Para_TrackBar[0].Size = new Size(148, 20);
                    Para_TrackBar[0].Location = new Point(5, y + 17);
                    Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                    Para_TrackBar[0].BackColor = Color.White;
                    Para_TrackBar[0].Name = "Para_TrackBar0";
                    Para_TrackBar[0].BringToFront();
                    Para_TrackBar[0].LargeChange = 1;
                    Para_TrackBar[0].Maximum = 100;
                    Para_TrackBar[0].Minimum = 1;
                    Para_TrackBar[0].Value = 50;
                    Para_TrackBar[0].TickFrequency = 3;
                    Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_ETC);
                    Command_Panel.Controls.Add(Para_TrackBar[0]);

                    Para_Edit[0] = new System.Windows.Forms.TextBox();
                    Para_Edit[0].Name = "Para_Edit0";
                    Para_Edit[0].Visible = true;
                    Para_Edit[0].Size = new Size(35, 20);
                    Para_Edit[0].Tag = Para_TrackBar[0];
                    Para_Edit[0].Location = new Point(83, y - 3);
                    Para_Edit[0].Text = "50";
                    Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                    Command_Panel.Controls.Add(Para_Edit[0]);
                    Para_TrackBar[0].Tag = Para_Edit[0];


                    // This uses the same pairing as the wait test. A stored kind other than the
                    // selected 4 or 5 gives 50, and a match loads Para[1], which must lie between
                    // 1 and 100.
                    if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "4" && Command_Kind_Combo.SelectedIndex == 4) || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "5") && Command_Kind_Combo.SelectedIndex == 5)
                    {
                        Para_TrackBar[0].Value = 50;
                        Para_Edit[0].Text = "50";
                    }
                    else
                    {
                        Para_TrackBar[0].Value = int.Parse(Para[1]);
                        Para_Edit[0].Text = Para[1];
                    }
                }

            }
            //繰返コマンド
            else if (Com_Info[Access_Routine, No].Command_Name == "loop_r" || Com_Info[Access_Routine, No].Command_Name == "loop_d")
            {
                //' 「永久に」は入力ボックスを出さない
                if (Command_Kind_Combo.SelectedIndex == 1)
                {
                    return;
                }

                //' 繰返回数ラベル＋入力ボックス＋TrackBar作成
                Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(80, 12);
                Para_Label[0].Location = new Point(3, y);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;
                Para_Label[0].Text = "繰返回数：";
                Command_Panel.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(25, 12);
                Para_Label[1].Location = new Point(119, y);
                Para_Label[1].Text = "回";
                Command_Panel.Controls.Add(Para_Label[1]);

                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, y + 17);
                Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                Para_TrackBar[0].BackColor = Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;
                // The repeat count runs from 1 to 255 and uses Scroll, so assigning the stored
                // count below calls no handler.
                Para_TrackBar[0].Maximum = 255;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 3;
                Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_ETC);
                Command_Panel.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new System.Windows.Forms.TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(83, y - 3);
                Para_Edit[0].Text = "1";
                Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                Command_Panel.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];

                // Only kind 0 is checked. With 0 selected and a different stored kind, the count
                // resets to 1. With 0 selected and stored, or with any other selected kind such as
                // 2, Para[1] is loaded and must lie between 1 and 255.
                if (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "0" && Command_Kind_Combo.SelectedIndex == 0)
                {
                    Para_TrackBar[0].Value = 1;
                    Para_Edit[0].Text = "1";
                }
                else
                {
                    Para_TrackBar[0].Value = int.Parse(Para[1]);
                    Para_Edit[0].Text = Para[1];
                }


            }
            //サブルーチン呼出
            else if (Com_Info[Access_Routine, No].Command_Name == "routine")
            {
                //' サブルーチン呼び出し選択用ラベル＋入力ボックス＋TrackBar作成
                Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(80, 12);
                Para_Label[0].Location = new Point(3, y);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;
                Para_Label[0].Text = "サブルーチン：";
                Command_Panel.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(25, 12);
                Para_Label[1].Location = new Point(119, y);
                Para_Label[1].Text = "";
                Command_Panel.Controls.Add(Para_Label[1]);

                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, y + 17);
                Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                Para_TrackBar[0].BackColor = Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;
                // Subroutine numbers run from 1 to 3, and this slider has no handler until the
                // name box has been built at the end of the branch.
                Para_TrackBar[0].Maximum = 3;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 3;
                Command_Panel.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new System.Windows.Forms.TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(83, y - 3);
                Para_Edit[0].Text = "1";
                Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                Command_Panel.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];

                // Para[1] picks the subroutine number, and a value outside 1 to 3 makes the Value
                // setter throw.
                Para_TrackBar[0].Value = int.Parse(Para[1]);
                Para_Edit[0].Text = Para[1];

                //' サブルーチン名作成
                Para_Label[2] = new Label();
                Para_Label[2].Size = new Size(80, 12);
                Para_Label[2].Location = new Point(3, y + 90);
                Para_Label[2].Name = "Para_Label2";
                Para_Label[2].BackColor = Color.White;
                Para_Label[2].Text = "サブルーチン名";
                Command_Panel.Controls.Add(Para_Label[2]);


                Para_Edit[2] = new System.Windows.Forms.TextBox();
                Para_Edit[2].Name = "Para_Edit2";
                Para_Edit[2].Visible = true;
                Para_Edit[2].Size = new Size(148, 20);
                Para_Edit[2].Location = new Point(5, y + 90 + 17);
                // ImeMode.On turns the input method on for this box so that the name can be typed
                // with Japanese input.
                Para_Edit[2].ImeMode = ImeMode.On;
                // CutData position 2 holds a 1-based subroutine number, and subtracting 1 turns it
                // into a 0-based index into MyConst.SubTitle. For example, "2" reads SubTitle[1].
                // A field of 0 or a non-numeric field throws.
                Para_Edit[2].Text = MyConst.SubTitle[int.Parse(MyFunction.CutData(Com_Info[Access_Routine, No].Para, 2, ',')) - 1];
                Command_Panel.Controls.Add(Para_Edit[2]);
                // ValueChanged, not Scroll, so a number typed in the box also shows that
                // subroutine's name, which OK then stores under that number. Added once the name
                // box exists.
                Para_TrackBar[0].ValueChanged += new EventHandler(trackBar_Scroll_ETC);

            }
        }
    }
}
