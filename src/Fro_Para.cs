/*
 * Builds a borderless, always-on-top dialog that collects the parameters of one command. The
 * caller sets Drop_Mode, and on Shown the form puts a variant combo and an OK button onto the
 * background picture. Each variant change disposes the previous input controls by Name and builds
 * new ones. Each slider and its text box point at each other through Tag, so typing and dragging
 * stay in step. OK encodes the variant index and the raw slider values, or a colour number, as a
 * comma-separated string in Para_Result and sets DialogResult; dragging the picture with the left
 * button moves the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORVELIX
{
    public partial class Fro_Para : Form
    {
        /// <summary>
        /// Slots for the controls built at run time. Index i always carries Name suffix i
        /// (Para_TrackBar0, Para_Edit2 and so on), and Dispose_Parameter and OK_Button_Click rely
        /// on that when they look controls up by Name. Slots are not cleared when the controls are
        /// disposed, so an entry can still refer to a disposed control until Create_Parameter fills
        /// that slot again.
        /// </summary>
        private TrackBar[] Para_TrackBar = new TrackBar[3];
        /// <summary>
        /// Six label slots, matching the 0..5 loop in Dispose_Parameter. Family 4 puts its seconds
        /// unit in slot 3 because slots 1 and 2 hold the speed labels.
        /// </summary>
        private Label[] Para_Label = new Label[6];
        private TextBox[] Para_Edit = new TextBox[3];
        /// <summary>
        /// Seven colour swatches for the fade variants, laid out as four on the first row and three
        /// on the second.
        /// </summary>
        private Panel[] Color_Disp = new Panel[7];

        /// <summary>
        /// Comma-separated result for the caller. Shown resets it to empty and only OK_Button_Click
        /// fills it, so a shown dialog closed any other way reports an empty string.
        /// </summary>
        public string Para_Result;

        private const int Max_Routine = 5;
        /// <summary>
        /// Command family chosen by the caller. It must be set before the form is shown, because
        /// Shown, Create_Parameter, trackBar_Scroll_ETC and OK_Button_Click all branch on it.
        /// </summary>
        public int Drop_Mode;
        private ComboBox Command_Kind_Combo;
        private Button OK_Button;
        /// <summary>
        /// Cursor position inside pictureBox1 at the last left-button press, used as the drag
        /// anchor.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Picture that only family 4 builds, loaded from the Img folder under the startup path.
        /// </summary>
        private PictureBox HR_disp;
        /// <summary>
        /// Large swatch that shows the chosen colour in the family 2 fade variants; Get_ColorNo
        /// turns its BackColor back into a number.
        /// </summary>
        private Panel Color_Panel;
        private ComboBox Motor_Combo;

        public Fro_Para()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once per shown form. Building the combo already builds the first variant's inputs
        /// through SelectedIndex = 0, and only after that is the earlier result cleared.
        /// </summary>
        private void Fro_Para_Shown(object sender, EventArgs e)
        {
            // The background picture is AutoSize, so this sets the window to the image width; the
            // height stays at the designer's 231 because the form has no border.
            this.Width = pictureBox1.Width;
            Create_Combo(Drop_Mode);
            Para_Result = "";
        }

        /// <summary>
        /// Fills the variant list for family No and adds it and the OK button to pictureBox1. A
        /// variant's position in the list is the Kind_No that Create_Parameter receives and the
        /// index that OK sends, so reordering items changes both. Any No not listed here, 12
        /// included, gets the single subroutine item.
        /// </summary>
        private void Create_Combo(int No)
        {
            // DropDownList blocks typed text, so SelectedIndex always points at a real item once
            // it is set.
            Command_Kind_Combo = new ComboBox();
            Command_Kind_Combo.Size = new Size(150, 20);
            Command_Kind_Combo.Location = new Point(9, 6);
            Command_Kind_Combo.Name = "Command_Kind_Combo";
            Command_Kind_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            // Fade-in and fade-out are items 8 and 9. Create_Parameter and OK_Button_Click treat
            // those two indexes of family 2 as a colour choice instead of a duration.
            if (No == 2) {
                Command_Kind_Combo.Items.Add("赤　点灯");
                Command_Kind_Combo.Items.Add("緑　点灯");
                Command_Kind_Combo.Items.Add("青　点灯");
                Command_Kind_Combo.Items.Add("黄色　点灯");
                Command_Kind_Combo.Items.Add("紫　点灯");
                Command_Kind_Combo.Items.Add("水色　点灯");
                Command_Kind_Combo.Items.Add("白　点灯");
                Command_Kind_Combo.Items.Add("消灯");
                Command_Kind_Combo.Items.Add("フェードイン");
                Command_Kind_Combo.Items.Add("フェードアウト");
            }
            else if (No == 3) {
                // The same lamp items as family 2 without the fades, so every index 0..7 gets the
                // 0.25 s duration slider.
                Command_Kind_Combo.Items.Add("赤　点灯");
                Command_Kind_Combo.Items.Add("緑　点灯");
                Command_Kind_Combo.Items.Add("青　点灯");
                Command_Kind_Combo.Items.Add("黄色　点灯");
                Command_Kind_Combo.Items.Add("紫　点灯");
                Command_Kind_Combo.Items.Add("水色　点灯");
                Command_Kind_Combo.Items.Add("白　点灯");
                Command_Kind_Combo.Items.Add("消灯");
            }
            else if (No == 4) {
                // Single item, for which Create_Parameter builds a run time, two speeds, a
                // direction preset and a picture.
                Command_Kind_Combo.Items.Add("モーター駆動");
            }
            else if (No == 5) {
                // Create_Parameter has no branch for family 5, so these items send only their
                // index and the zero padding.
                Command_Kind_Combo.Items.Add("確認音１を鳴らす");
                Command_Kind_Combo.Items.Add("確認音２を鳴らす");
                Command_Kind_Combo.Items.Add("確認音３を鳴らす");
            }
            else if (No == 6)
            {
                // Indexes 3 and 4 (brighter or darker) add a brightness slider under the stop
                // time.
                Command_Kind_Combo.Items.Add("動作停止(時間)");
                Command_Kind_Combo.Items.Add("動作停止(時間or左SW ON)");
                Command_Kind_Combo.Items.Add("動作停止(時間or右SW ON)");
                Command_Kind_Combo.Items.Add("動作停止(時間or明るくなる)");
                Command_Kind_Combo.Items.Add("動作停止(時間or暗くなる)");
                Command_Kind_Combo.Items.Add("動作停止(時間or音がするまで)");
            }
            else if (No == 7) {
                // Only indexes 1 and 2 (brighter or darker) get a brightness slider; the others
                // build no inputs.
                Command_Kind_Combo.Items.Add("音入力があるまで停止");
                Command_Kind_Combo.Items.Add("明るくなるまで停止");
                Command_Kind_Combo.Items.Add("暗くなるまで停止");
                Command_Kind_Combo.Items.Add("左SWがONになるまで停止");
                Command_Kind_Combo.Items.Add("右SWがONになるまで停止");
            }
            else if (No == 8)
            {
                // Only indexes 4 and 5, the brightness comparisons, get a threshold slider; the
                // switch and line sensor tests build none.
                Command_Kind_Combo.Items.Add("左SWがON？");
                Command_Kind_Combo.Items.Add("左SWがOFF？");
                Command_Kind_Combo.Items.Add("右SWがON？");
                Command_Kind_Combo.Items.Add("右SWがOFF？");
                Command_Kind_Combo.Items.Add("設定値より明るければ");
                Command_Kind_Combo.Items.Add("設定値より暗ければ");
                Command_Kind_Combo.Items.Add("左ラインセンサ ON？");
                Command_Kind_Combo.Items.Add("左ラインセンサ OFF？");
                Command_Kind_Combo.Items.Add("右ラインセンサ ON？");
                Command_Kind_Combo.Items.Add("右ラインセンサ OFF？");
            }
            else if (No == 9) {
                // Index 0 gets a repeat-count slider, while index 1 returns from Create_Parameter
                // with no inputs.
                Command_Kind_Combo.Items.Add("繰り返し開始");
                Command_Kind_Combo.Items.Add("繰り返し終了");
            }
            else if (No == 10) {
                // Families 9 and 10 share this list and also share one branch in Create_Parameter.
                Command_Kind_Combo.Items.Add("繰り返し開始");
                Command_Kind_Combo.Items.Add("繰り返し終了");
            }
            else if (No == 11) {
                // Create_Parameter has no branch for family 11, so these items carry only their
                // index.
                Command_Kind_Combo.Items.Add("信号 赤 点灯");
                Command_Kind_Combo.Items.Add("信号 赤 消灯");
                Command_Kind_Combo.Items.Add("信号 黄色 点灯");
                Command_Kind_Combo.Items.Add("信号 黄色 消灯");
                Command_Kind_Combo.Items.Add("信号 緑 点灯");
                Command_Kind_Combo.Items.Add("信号 緑 消灯");
            }
            else {
                // Family 12 lands here, and Create_Parameter then builds the subroutine number
                // slider and the name box.
                Command_Kind_Combo.Items.Add("サブルーチン");
            }
            // The handler is attached before SelectedIndex is set, so the assignment below already
            // rebuilds the parameter inputs.
            Command_Kind_Combo.SelectedIndexChanged += new System.EventHandler(Command_Kind_Combo_Changed);
            pictureBox1.Controls.Add(Command_Kind_Combo);
            // Moving from -1 to 0 raises SelectedIndexChanged, so Command_Kind_Combo_Changed
            // builds the inputs for index 0 before the OK button is created.
            Command_Kind_Combo.SelectedIndex = 0;

            OK_Button = new Button();
            OK_Button.Size = new Size(141, 23);
            OK_Button.Location = new Point(14, 200);
            OK_Button.Text = "OK";
            OK_Button.Name = "OK_Button";
            OK_Button.BackColor = System.Drawing.SystemColors.Control;
            // Through AcceptButton, pressing Enter on the form triggers OK_Button_Click.
            this.AcceptButton = OK_Button;
            OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            pictureBox1.Controls.Add(OK_Button);
        }

        /// <summary>
        /// Creates the input controls for family C_No and variant Kind_No. Everything is added to
        /// pictureBox1 and found later by Name, so each name must be unique at any time.
        /// Dispose_Parameter must run first.
        /// </summary>
        private void Create_Parameter(int C_No, int Kind_No)
        {
            // Top of the input area, just below the variant combo at y 6; every control position
            // is an offset from it.
            int Base_Y = 50;

            if (C_No == 2) {
                // Fade variants replace the duration inputs with a grid of colour swatches and a
                // panel that shows the chosen colour.
                if ((Kind_No == 8) || (Kind_No == 9)) {
                    int Swatch_X = 0, Swatch_Y = 0;
                    // Num 0..3 sit on the first row at x 14, 50, 86 and 122 (36 px apart) and y
                    // 70. Num 4..6 reuse x 14, 50 and 86 on y 97. Each swatch colour comes from
                    // MyFunction.Get_ColorName with the index passed as text.
                    for (int Num = 0; Num < 7; Num++) {
                        if (Num < 4) {
                            Swatch_X = 14 + 36 * Num;
                            Swatch_Y = Base_Y + 20;
                        }
                        else {
                            Swatch_X = 14 + 36 * (Num - 4);
                            Swatch_Y = Base_Y + 47;
                        }
                        Color_Disp[Num] = new Panel();
                        Color_Disp[Num].Size = new Size(30, 25);
                        Color_Disp[Num].Location = new Point(Swatch_X, Swatch_Y);
                        Color_Disp[Num].BackColor = MyFunction.Get_ColorName(Num.ToString());
                        Color_Disp[Num].Name = "Color_Disp" + Num.ToString();
                        Color_Disp[Num].Click += new System.EventHandler(this.Color_Disp_Click);
                        Color_Disp[Num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        pictureBox1.Controls.Add(Color_Disp[Num]);
                    }
                    Color_Panel = new Panel();
                    Color_Panel.Size = new Size(30, 30);
                    Color_Panel.Location = new Point(119, Base_Y + 97);
                    Color_Panel.Name = "Color_Panel";
                    // Starts red, which Get_ColorNo reports as 0, so pressing OK without clicking
                    // a swatch sends colour 0.
                    Color_Panel.BackColor = System.Drawing.Color.Red;
                    Color_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    pictureBox1.Controls.Add(Color_Panel);

                    Para_Label[0] = new Label();
                    Para_Label[0].Size = new Size(80, 12);
                    Para_Label[0].Location = new Point(80, Base_Y + 80);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = System.Drawing.Color.White;
                    Para_Label[0].Text = "選択中の色";
                    pictureBox1.Controls.Add(Para_Label[0]);
                }
                else {
                    // Lamp duration: the slider counts 0.25 s steps from 1 to 255 (0.25 to 63.75
                    // s). The box starts at 0.25 to match the slider's initial Value of 1.
                    Para_Label[0] = new Label();         //時間パラメータの説明
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = System.Drawing.Color.White;
                    Para_Label[0].Visible = true;
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Text = "点灯時間：";
                    Para_Label[0].Location = new Point(3, Base_Y);
                    pictureBox1.Controls.Add(Para_Label[0]);
                    Para_Label[1] = new Label();         //単位（秒）
                    Para_Label[1].Name = "Para_Label1";
                    Para_Label[1].BackColor = System.Drawing.Color.White;
                    Para_Label[1].Visible = true;
                    Para_Label[1].Size = new Size(15, 12);
                    Para_Label[1].Location = new Point(119, Base_Y);
                    Para_Label[1].Text = "秒";
                    pictureBox1.Controls.Add(Para_Label[1]);
                    Para_Edit[0] = new TextBox();
                    Para_Edit[0].Name = "Para_Edit0";
                    Para_Edit[0].Visible = true;
                    Para_Edit[0].Size = new Size(35, 20);
                    Para_Edit[0].Location = new Point(83, Base_Y - 3);
                    Para_Edit[0].Text = "0.25";
                    Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_TIME);
                    pictureBox1.Controls.Add(Para_Edit[0]);

                    Para_TrackBar[0] = new TrackBar();           //スライダー　1
                    Para_TrackBar[0].AutoSize = false;
                    Para_TrackBar[0].Size = new Size(148, 20);
                    Para_TrackBar[0].TickStyle = TickStyle.None;
                    Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                    Para_TrackBar[0].Name = "Para_TrackBar0";
                    // The slider and the box keep each other in Tag, and every handler casts Tag
                    // back to reach the partner control.
                    Para_TrackBar[0].Tag = Para_Edit[0];
                    Para_TrackBar[0].BringToFront();
                    Para_TrackBar[0].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                    Para_TrackBar[0].SmallChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                    // This later assignment wins, so LargeChange ends at 3 and PageUp or PageDown
                    // moves three steps.
                    Para_TrackBar[0].LargeChange = 3;
                    Para_TrackBar[0].Visible = true;
                    Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                    Para_TrackBar[0].Maximum = 255;    //Max値=255
                    Para_TrackBar[0].Minimum = 1;        //Min値=1
                    Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                    Para_TrackBar[0].TickFrequency = 5;  //目盛り間隔=5
                    // The handler is attached after Value = 1, so building the slider does not
                    // rewrite the box text set above.
                    Para_TrackBar[0].ValueChanged += new System.EventHandler(this.trackBar_Scroll_TIME);
                    pictureBox1.Controls.Add(Para_TrackBar[0]);
                    Para_Edit[0].Tag = Para_TrackBar[0];
                }
            }
            else if (C_No == 3) {
                // The same 0.25 s duration inputs, in the same range, as the family 2 lamp
                // variants.
                Para_Label[0] = new Label();         //時間パラメータの説明
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Visible = true;
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Text = "点灯時間：";
                Para_Label[0].Location = new Point(3, Base_Y);
                pictureBox1.Controls.Add(Para_Label[0]);
                Para_Label[1] = new Label();         //単位（秒）
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(15, 12);
                Para_Label[1].Location = new Point(119, Base_Y);
                Para_Label[1].Text = "秒";
                pictureBox1.Controls.Add(Para_Label[1]);
                Para_Edit[0] = new TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Location = new Point(83, Base_Y - 3);
                Para_Edit[0].Text = "0.25";
                Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_TIME);
                pictureBox1.Controls.Add(Para_Edit[0]);

                Para_TrackBar[0] = new TrackBar();           //スライダー　1
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].TickStyle = TickStyle.None;
                Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].Tag = Para_Edit[0];
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;            // スライダー上のキーボード入力を1個ずつ？
                Para_TrackBar[0].SmallChange = 1;            // スライダー上のキーボード入力を1個ずつ？
                Para_TrackBar[0].LargeChange = 3;
                Para_TrackBar[0].Visible = true;
                Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                Para_TrackBar[0].Maximum = 255;    //Max値=255
                Para_TrackBar[0].Minimum = 1;        //Min値=1
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 5;  //目盛り間隔=5
                Para_TrackBar[0].ValueChanged += new System.EventHandler(this.trackBar_Scroll_TIME);
                pictureBox1.Controls.Add(Para_TrackBar[0]);
                Para_Edit[0].Tag = Para_TrackBar[0];

            }
            else if (C_No == 4) {
                // Motor inputs: a run time in 0.1 s steps, left and right speed sliders, a
                // direction preset combo and a picture.
                Para_Label[0] = new Label();         //時間パラメータの説明
                Para_Label[0].Size = new Size(59, 12);
                Para_Label[0].Location = new Point(3, Base_Y - 13);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Text = "動作時間：";
                pictureBox1.Controls.Add(Para_Label[0]);

                // Slot 3 is used because slots 1 and 2 are taken by the speed labels built in the
                // loop below.
                Para_Label[3] = new Label();         //単位（秒）
                Para_Label[3].Name = "Para_Label3";
                Para_Label[3].BackColor = System.Drawing.Color.White;
                Para_Label[3].Visible = true;
                Para_Label[3].Size = new Size(25, 12);
                Para_Label[3].Location = new Point(97, Base_Y - 13);
                Para_Label[3].Text = "秒";
                pictureBox1.Controls.Add(Para_Label[3]);

                Para_TrackBar[0] = new TrackBar();           //スライダー　1
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, Base_Y + 4);
                Para_TrackBar[0].TickStyle = TickStyle.None;
                Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;            // スライダー上のキーボード入力を1個ずつ？
                // The run time spans 1..255 steps of 0.1 s, which is 0.1 to 25.5 s, and the box
                // text 0.1 matches the starting Value of 1.
                Para_TrackBar[0].Maximum = 255;    //Max値=255
                Para_TrackBar[0].Minimum = 1;        //Min値=1
                Para_TrackBar[0].Value = 1;
                Para_TrackBar[0].TickFrequency = 5;  //目盛り間隔=5
                Para_TrackBar[0].ValueChanged += new System.EventHandler(this.trackBar_Scroll_Kankaku);
                pictureBox1.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(62, Base_Y - 16);
                Para_Edit[0].Text = "0.1";
                Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_Kankaku);
                pictureBox1.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];

                // Builds the left (i = 0, Para_TrackBar1, x 5) and right (i = 1, Para_TrackBar2, x
                // 144) speed controls. Motor_Combo_Changed finds them by these names.
                for (int i = 0; i < 2; i++) {
                    Para_TrackBar[i + 1] = new TrackBar();           //スライダー　2
                    Para_TrackBar[i + 1].AutoSize = false;
                    Para_TrackBar[i + 1].Orientation = Orientation.Vertical;
                    Para_TrackBar[i + 1].Size = new Size(20, 107);
                    Para_TrackBar[i + 1].Location = new Point((5 + (i * 139)), Base_Y + 43);
                    Para_TrackBar[i + 1].TickStyle = TickStyle.None;
                    Para_TrackBar[i + 1].BackColor = System.Drawing.Color.White;
                    Para_TrackBar[i + 1].Name = "Para_TrackBar" + (i + 1).ToString();
                    Para_TrackBar[i + 1].BringToFront();
                    Para_TrackBar[i + 1].LargeChange = 1;            // スライダー上のキーボード入力を1個ずつ？
                    // Speeds are stored with an offset of 100. Slider 0..200 means speed
                    // -100..100, so Value 100 is speed 0 and matches the box text 0.
                    Para_TrackBar[i + 1].Maximum = 200;
                    Para_TrackBar[i + 1].Minimum = 0;
                    Para_TrackBar[i + 1].Value = 100;
                    Para_TrackBar[i + 1].TickFrequency = 1;
                    Para_TrackBar[i + 1].ValueChanged += new System.EventHandler(this.trackBar_Scroll_Motor);
                    pictureBox1.Controls.Add(Para_TrackBar[i + 1]);

                    Para_Edit[i + 1] = new TextBox();
                    Para_Edit[i + 1].Name = "Para_Edit" + (i + 1).ToString();
                    Para_Edit[i + 1].Visible = true;
                    Para_Edit[i + 1].Size = new Size(29, 20);
                    Para_Edit[i + 1].Tag = Para_TrackBar[i + 1];
                    Para_Edit[i + 1].Location = new Point(50 + i * 85, Base_Y + 24);
                    Para_Edit[i + 1].Text = "0";
                    Para_Edit[i + 1].Leave += new System.EventHandler(this.ParaEdit_Leave_Motor);
                    pictureBox1.Controls.Add(Para_Edit[i + 1]);

                    string[] Label_Text = new string[2] { "左速度：", "右速度：" };
                    Para_Label[i + 1] = new Label();
                    Para_Label[i + 1].Size = new Size(50, 12);
                    Para_Label[i + 1].Location = new Point((5 + i * 85), Base_Y + 27);
                    Para_Label[i + 1].Name = "Para_Label" + (i + 1).ToString();
                    Para_Label[i + 1].BackColor = System.Drawing.Color.White;
                    Para_Label[i + 1].Text = Label_Text[i];
                    pictureBox1.Controls.Add(Para_Label[i + 1]);

                    Para_TrackBar[i + 1].Tag = Para_Edit[i + 1];
                }

                Motor_Combo = new ComboBox();
                Motor_Combo.Size = new Size(69, 20);
                Motor_Combo.Location = new Point(50, Base_Y + 45);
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
                // No preset is chosen at first, so both speeds stay at 0 until the user picks a
                // direction or moves a slider.
                Motor_Combo.SelectedIndex = -1;
                Motor_Combo.SelectedIndexChanged += new System.EventHandler(Motor_Combo_Changed);
                pictureBox1.Controls.Add(Motor_Combo);

                HR_disp = new PictureBox();
                // Precondition: the image file must exist under the startup folder, because
                // Image.FromFile throws otherwise.
                HR_disp.Image = Image.FromFile(Application.StartupPath + "/Img/Icon/DD/HR-1.jpg");
                HR_disp.Size = new Size(98, 80);
                HR_disp.Location = new Point(33, Base_Y + 68);
                HR_disp.SizeMode = PictureBoxSizeMode.StretchImage;
                HR_disp.AllowDrop = true;
                HR_disp.Name = "HR_disp";
                pictureBox1.Controls.Add(HR_disp);
            }
            else if (C_No == 6) {
                // The stop time uses the integer handlers, so the box shows the slider value
                // itself, 1..255, next to the seconds label, instead of fractional steps.
                Para_Label[0] = new Label();         //時間パラメータの説明
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Visible = true;
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Text = "停止時間：";
                Para_Label[0].Location = new Point(3, Base_Y);
                pictureBox1.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();         //単位（秒）
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(15, 12);
                Para_Label[1].Location = new Point(119, Base_Y);
                Para_Label[1].Text = "秒";
                pictureBox1.Controls.Add(Para_Label[1]);
                Para_Edit[0] = new TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Location = new Point(83, Base_Y - 3);
                Para_Edit[0].Text = "1";
                Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_ETC);
                pictureBox1.Controls.Add(Para_Edit[0]);

                Para_TrackBar[0] = new TrackBar();           //スライダー　1
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].TickStyle = TickStyle.None;
                Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].Tag = Para_Edit[0];
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                Para_TrackBar[0].SmallChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                Para_TrackBar[0].LargeChange = 3;
                Para_TrackBar[0].Visible = true;
                Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                Para_TrackBar[0].Maximum = 255;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 2;
                // ValueChanged keeps the box in step even when code sets Value, not only when the
                // user drags.
                Para_TrackBar[0].ValueChanged += new System.EventHandler(this.trackBar_Scroll_ETC);
                pictureBox1.Controls.Add(Para_TrackBar[0]);
                Para_Edit[0].Tag = Para_TrackBar[0];

                // Brighter and darker stops add a brightness slider from 1 to 100, starting at 50.
                // It is Para_TrackBar1, so it is sent as the second value when Get_Para_Count
                // allows two.
                if ((Kind_No == 3) || (Kind_No == 4)) {
                    Para_Label[2] = new Label();         //明るさパラメータの説明
                    Para_Label[2].Size = new Size(60, 12);
                    Para_Label[2].Location = new Point(3, Base_Y + 45);
                    Para_Label[2].Name = "Para_Label2";
                    Para_Label[2].BackColor = System.Drawing.Color.White;
                    Para_Label[2].Text = "明るさ　：";
                    pictureBox1.Controls.Add(Para_Label[2]);

                    Para_Label[3] = new Label();
                    Para_Label[3].Name = "Para_Label3";
                    Para_Label[3].BackColor = System.Drawing.Color.White;
                    Para_Label[3].Visible = true;
                    Para_Label[3].Size = new Size(25, 12);
                    Para_Label[3].Location = new Point(119, Base_Y + 45);
                    Para_Label[3].Text = "";
                    pictureBox1.Controls.Add(Para_Label[3]);

                    Para_TrackBar[1] = new TrackBar();
                    Para_TrackBar[1].AutoSize = false;
                    Para_TrackBar[1].Size = new Size(148, 20);
                    Para_TrackBar[1].Location = new Point(5, Base_Y + 45 + 17);
                    Para_TrackBar[1].TickStyle = TickStyle.None;
                    Para_TrackBar[1].BackColor = System.Drawing.Color.White;
                    Para_TrackBar[1].Name = "Para_TrackBar1";
                    Para_TrackBar[1].BringToFront();
                    Para_TrackBar[1].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                    Para_TrackBar[1].Maximum = 100;
                    Para_TrackBar[1].Minimum = 1;
                    Para_TrackBar[1].TickFrequency = 3;
                    Para_TrackBar[1].Value = 50;
                    // Scroll fires only for user moves. ParaEdit_Leave_ETC sets Value from the box
                    // itself, so the box already shows the right number.
                    Para_TrackBar[1].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                    pictureBox1.Controls.Add(Para_TrackBar[1]);

                    Para_Edit[1] = new TextBox();
                    Para_Edit[1].Name = "Para_Edit1";
                    Para_Edit[1].Visible = true;
                    Para_Edit[1].Size = new Size(35, 20);
                    Para_Edit[1].Tag = Para_TrackBar[1];
                    Para_Edit[1].Location = new Point(83, (Base_Y + 45) - 3);
                    Para_Edit[1].Text = "50";
                    Para_Edit[1].Leave += new System.EventHandler(this.ParaEdit_Leave_ETC);
                    pictureBox1.Controls.Add(Para_Edit[1]);
                    Para_TrackBar[1].Tag = Para_Edit[1];
                }
            }
            else if (C_No == 7) {
                // Only the brighter and darker waits have a parameter; every other variant returns
                // with no inputs.
                if ((Kind_No != 1) && (Kind_No != 2)) {
                    return;
                }
                Para_Label[0] = new Label();         //明るさパラメータの説明
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Location = new Point(3, Base_Y);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Text = "明るさ　：";
                pictureBox1.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(25, 12);
                Para_Label[1].Location = new Point(119, Base_Y);
                Para_Label[1].Text = "";
                pictureBox1.Controls.Add(Para_Label[1]);

                Para_TrackBar[0] = new TrackBar();           //スライダー　1
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                Para_TrackBar[0].TickStyle = TickStyle.None;
                Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                Para_TrackBar[0].Maximum = 100;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].TickFrequency = 3;
                Para_TrackBar[0].Value = 50;
                Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                pictureBox1.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(83, Base_Y - 3);
                Para_Edit[0].Text = "50";
                Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_ETC);
                pictureBox1.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];
            }
            else if (C_No == 8) {
                // Brightness threshold from 1 to 100, starting at 50, for the two brightness
                // comparisons only.
                if ((Kind_No == 4) || (Kind_No == 5)) {
                    Para_Label[0] = new Label();         //明るさパラメータの説明
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Location = new Point(3, Base_Y);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = System.Drawing.Color.White;
                    Para_Label[0].Text = "明るさ　：";
                    pictureBox1.Controls.Add(Para_Label[0]);

                    Para_Label[1] = new Label();
                    Para_Label[1].Name = "Para_Label1";
                    Para_Label[1].BackColor = System.Drawing.Color.White;
                    Para_Label[1].Visible = true;
                    Para_Label[1].Size = new Size(25, 12);
                    Para_Label[1].Location = new Point(119, Base_Y);
                    Para_Label[1].Text = "";
                    pictureBox1.Controls.Add(Para_Label[1]);

                    Para_TrackBar[0] = new TrackBar();           //スライダー　1
                    Para_TrackBar[0].AutoSize = false;
                    Para_TrackBar[0].Size = new Size(148, 20);
                    Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                    Para_TrackBar[0].TickStyle = TickStyle.None;
                    Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                    Para_TrackBar[0].Name = "Para_TrackBar0";
                    Para_TrackBar[0].BringToFront();
                    Para_TrackBar[0].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                    Para_TrackBar[0].Maximum = 100;
                    Para_TrackBar[0].Minimum = 1;
                    Para_TrackBar[0].TickFrequency = 3;
                    Para_TrackBar[0].Value = 50;
                    Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                    pictureBox1.Controls.Add(Para_TrackBar[0]);

                    Para_Edit[0] = new TextBox();
                    Para_Edit[0].Name = "Para_Edit0";
                    Para_Edit[0].Visible = true;
                    Para_Edit[0].Size = new Size(35, 20);
                    Para_Edit[0].Tag = Para_TrackBar[0];
                    Para_Edit[0].Location = new Point(83, Base_Y - 3);
                    Para_Edit[0].Text = "50";
                    Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_ETC);
                    pictureBox1.Controls.Add(Para_Edit[0]);
                    Para_TrackBar[0].Tag = Para_Edit[0];
                }

            }
            else if ((C_No == 9) || (C_No == 10)) {
                // Index 1, the repeat end, has no parameter.
                if (Kind_No == 1) {
                    return;
                }
                Para_Label[0] = new Label();         //繰り返し回数
                Para_Label[0].Size = new Size(80, 12);
                Para_Label[0].Location = new Point(3, Base_Y);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Text = "繰返回数：";
                pictureBox1.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();         //単位（回）
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(25, 12);
                Para_Label[1].Location = new Point(119, Base_Y);
                Para_Label[1].Text = "回";
                pictureBox1.Controls.Add(Para_Label[1]);

                Para_TrackBar[0] = new TrackBar();           //スライダー　1
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                Para_TrackBar[0].TickStyle = TickStyle.None;
                Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                // The repeat count runs from 1 to 255 and starts at 1.
                Para_TrackBar[0].Maximum = 255;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 3;
                Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                pictureBox1.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(83, Base_Y - 3);
                Para_Edit[0].Text = "1";
                Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_ETC);
                pictureBox1.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];
            }
            else if (C_No == 12) {
                if (Kind_No == 1) {
                    return;
                }
                Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(80, 12);
                Para_Label[0].Location = new Point(3, Base_Y);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = System.Drawing.Color.White;
                Para_Label[0].Text = "サブルーチン：";
                pictureBox1.Controls.Add(Para_Label[0]);

                Para_Label[1] = new Label();
                Para_Label[1].Name = "Para_Label1";
                Para_Label[1].BackColor = System.Drawing.Color.White;
                Para_Label[1].Visible = true;
                Para_Label[1].Size = new Size(25, 12);
                Para_Label[1].Location = new Point(119, Base_Y);
                Para_Label[1].Text = "";
                pictureBox1.Controls.Add(Para_Label[1]);

                Para_TrackBar[0] = new TrackBar();
                Para_TrackBar[0].AutoSize = false;
                Para_TrackBar[0].Size = new Size(148, 20);
                Para_TrackBar[0].Location = new Point(5, Base_Y + 17);
                Para_TrackBar[0].TickStyle = TickStyle.None;
                Para_TrackBar[0].BackColor = System.Drawing.Color.White;
                Para_TrackBar[0].Name = "Para_TrackBar0";
                Para_TrackBar[0].BringToFront();
                Para_TrackBar[0].LargeChange = 1;       // スライダー上のキーボード入力を1個ずつ？
                // Subroutine number 1..3. Value - 1 indexes MyConst.SubTitle, so that list must
                // hold at least three entries.
                Para_TrackBar[0].Maximum = 3;
                Para_TrackBar[0].Minimum = 1;
                Para_TrackBar[0].Value = 1;            // Mono は Minimum に Value を合わせない
                Para_TrackBar[0].TickFrequency = 3;
                // ValueChanged, not Scroll, so a number typed in the box also shows that
                // subroutine's name, which OK then stores under that number.
                Para_TrackBar[0].ValueChanged += new System.EventHandler(this.trackBar_Scroll_ETC);
                pictureBox1.Controls.Add(Para_TrackBar[0]);

                Para_Edit[0] = new TextBox();
                Para_Edit[0].Name = "Para_Edit0";
                Para_Edit[0].Visible = true;
                Para_Edit[0].Size = new Size(35, 20);
                Para_Edit[0].Tag = Para_TrackBar[0];
                Para_Edit[0].Location = new Point(83, Base_Y - 3);
                Para_Edit[0].Text = "1";
                Para_Edit[0].Leave += new System.EventHandler(this.ParaEdit_Leave_ETC);
                pictureBox1.Controls.Add(Para_Edit[0]);
                Para_TrackBar[0].Tag = Para_Edit[0];

                Para_Label[2] = new Label();
                Para_Label[2].Size = new Size(80, 12);
                Para_Label[2].Location = new Point(3, Base_Y + 90);
                Para_Label[2].Name = "Para_Label2";
                Para_Label[2].BackColor = System.Drawing.Color.White;
                Para_Label[2].Text = "サブルーチン名";
                pictureBox1.Controls.Add(Para_Label[2]);

                Para_Edit[2] = new TextBox();
                Para_Edit[2].Name = "Para_Edit2";
                Para_Edit[2].Visible = true;
                Para_Edit[2].Size = new Size(148, 20);
                Para_Edit[2].Location = new Point(5, Base_Y + 90 + 17);
                // Turns the input method editor on whenever the name box has focus.
                Para_Edit[2].ImeMode = ImeMode.On;
                // Starts with the name of subroutine 1 to match Value 1. This box has no Tag
                // partner, and OK_Button_Click writes its text back into MyConst.SubTitle.
                Para_Edit[2].Text = MyConst.SubTitle[0];
                pictureBox1.Controls.Add(Para_Edit[2]);
            }
        }

        /// <summary>
        /// Rebuilds the inputs on every variant change. Disposing first keeps each Name unique,
        /// which matters because every later lookup takes the first control found by Name.
        /// </summary>
        private void Command_Kind_Combo_Changed(object sender, EventArgs e)
        {
            Dispose_Parameter();
            Create_Parameter(Drop_Mode, Command_Kind_Combo.SelectedIndex);
        }

        private void Motor_Combo_Changed(object sender, EventArgs e)
        {
            // Index of the chosen direction; -1 when nothing is chosen, which sets both sliders to
            // Minimum.
            int Select_Num = Motor_Combo.SelectedIndex;

            // 移動系
            Control[] Left_Ctrl = this.Controls.Find("Para_TrackBar1", true);
            // Each side is preset only when its slider exists. Setting Value raises ValueChanged,
            // which rewrites that speed box.
            if (Left_Ctrl.Length > 0) {
                // For the left slider, indexes 0, 5 and 8 give 200 (speed 100), and indexes 2, 3
                // and 4 give (200 - 0) / 2 = 100 (speed 0). The others give 0 (speed -100). The
                // halving lands in the middle only because Minimum is 0.
                if ((Select_Num == 0) || (Select_Num == 5) || (Select_Num == 8)) {
                    ((TrackBar)Left_Ctrl[0]).Value = ((TrackBar)Left_Ctrl[0]).Maximum;
                }
                else if ((Select_Num == 2) || (Select_Num == 3) || (Select_Num == 4)) {
                    ((TrackBar)Left_Ctrl[0]).Value = (((TrackBar)Left_Ctrl[0]).Maximum - ((TrackBar)Left_Ctrl[0]).Minimum) / 2;
                }
                else {
                    ((TrackBar)Left_Ctrl[0]).Value = ((TrackBar)Left_Ctrl[0]).Minimum;
                }
            }

            // 移動系
            Control[] Right_Ctrl = this.Controls.Find("Para_TrackBar2", true);
            if (Right_Ctrl.Length > 0) {
                // For the right slider, indexes 0, 3 and 7 give full speed, 2, 5 and 6 give stop,
                // and the rest give full reverse. For example, left spin (7) yields left 0 and
                // right 200, which are speeds -100 and 100.
                if ((Select_Num == 0) || (Select_Num == 3) || (Select_Num == 7)) {
                    ((TrackBar)Right_Ctrl[0]).Value = ((TrackBar)Right_Ctrl[0]).Maximum;
                }
                else if ((Select_Num == 2) || (Select_Num == 5) || (Select_Num == 6)) {
                    ((TrackBar)Right_Ctrl[0]).Value = (((TrackBar)Right_Ctrl[0]).Maximum - ((TrackBar)Right_Ctrl[0]).Minimum) / 2;
                }
                else {
                    ((TrackBar)Right_Ctrl[0]).Value = ((TrackBar)Right_Ctrl[0]).Minimum;
                }
            }
        }

        /// <summary>
        /// Disposes the inputs built at run time by the names Create_Parameter gives them. It
        /// searches all descendants because they sit inside pictureBox1, and disposing a control
        /// takes it out of its parent. Missing names are skipped, so it also runs when nothing has
        /// been built, and the variant combo and OK button are left alone.
        /// </summary>
        private void Dispose_Parameter()
        {
            // These loop bounds match the array sizes: six labels, seven swatches and three
            // edit/slider pairs.
            for (int i = 0; i < 6; i++) {
                Control[] ctrls = this.Controls.Find("Para_Label" + i.ToString(), true);
                if (ctrls.Length > 0) {
                    ctrls[0].Dispose();
                }
            }
            for (int i = 0; i < 7; i++) {
                Control[] ctrls = this.Controls.Find("Color_Disp" + i.ToString(), true);
                if (ctrls.Length > 0) {
                    ctrls[0].Dispose();
                }
            }
            for (int i = 0; i < 3; i++) {
                Control[] ctrls = this.Controls.Find("Para_Edit" + i.ToString(), true);
                if (ctrls.Length > 0) {
                    ctrls[0].Dispose();
                }
                Control[] Bar_Ctrls = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
                if (Bar_Ctrls.Length > 0) {
                    Bar_Ctrls[0].Dispose();
                }
            }
            Control[] Panel_Ctrls = this.Controls.Find("Color_Panel", true);
            if (Panel_Ctrls.Length > 0) {
                Panel_Ctrls[0].Dispose();
            }
            Control[] Combo_Ctrls = this.Controls.Find("Motor_Combo", true);
            if (Combo_Ctrls.Length > 0) {
                Combo_Ctrls[0].Dispose();
            }
            Control[] Picture_Ctrls = this.Controls.Find("HR_disp", true);
            if (Picture_Ctrls.Length > 0) {
                Picture_Ctrls[0].Dispose();
            }
        }

        /// <summary>
        /// Text is seconds, and the slider counts 0.25 s steps. For example, "0.75" gives 75 and
        /// then 3. Any other text puts the current slider value back in the box.
        /// </summary>
        private void ParaEdit_Leave_TIME(object sender, EventArgs e)
        {
            // Parse errors and decimal overflow, whether from the multiply or from the int cast,
            // all end in the catch, which restores the slider's current time.
            try {
                // decimal keeps the typed hundredths exact.
                decimal Hundredths = Decimal.Parse(((TextBox)sender).Text) * 100;
                // Rejects more than two decimals; for example, 0.333 becomes 33.3, which is not
                // whole.
                if (Math.Floor(Hundredths) == Hundredths) {
                    // Allows whole quarter seconds only; 0.3 gives 30, which is not a multiple of
                    // 25, so the box is reset.
                    if ((Hundredths % 25) == 0) {
                        int Steps;
                        // For example, 1.5 gives 150, and 150 / 25 = 6 steps.
                        Steps = (int)(Hundredths / 25);
                        // Values outside the slider's 1..255 steps put the slider's current time
                        // back in the box. The slider itself is left unchanged.
                        if ((Steps > 255) || (Steps < 1)) {
                            ((TextBox)sender).Text = ((((TrackBar)((TextBox)sender).Tag).Value) * 0.25).ToString();
                        }
                        else {
                            ((TrackBar)((TextBox)sender).Tag).Value = Steps;
                        }
                    }
                    else {
                        ((TextBox)sender).Text = ((((TrackBar)((TextBox)sender).Tag).Value) * 0.25).ToString();
                    }
                }
                else {
                    ((TextBox)sender).Text = ((((TrackBar)((TextBox)sender).Tag).Value) * 0.25).ToString();
                }
            }
            catch {
                ((TextBox)sender).Text = ((((TrackBar)((TextBox)sender).Tag).Value) * 0.25).ToString();
            }
        }

        /// <summary>
        /// Integer box for a slider of any range. Text outside the partner's Minimum..Maximum, or
        /// text that is not an integer (such as 1.5 or an empty box), is replaced by the slider's
        /// current value. In family 12 the slider raises ValueChanged, so a valid number also
        /// brings up that subroutine's name.
        /// </summary>
        private void ParaEdit_Leave_ETC(object sender, EventArgs e)
        {
            try {
                int Input_Val = Int32.Parse(((TextBox)sender).Text);
                if ((Input_Val > ((TrackBar)((TextBox)sender).Tag).Maximum) ||
                    (Input_Val < ((TrackBar)((TextBox)sender).Tag).Minimum)) {
                    ((TextBox)sender).Text = ((TrackBar)((TextBox)sender).Tag).Value.ToString();
                }
                else {
                    ((TrackBar)((TextBox)sender).Tag).Value = Input_Val;
                }
            }
            catch {
                ((TextBox)sender).Text = ((TrackBar)((TextBox)sender).Tag).Value.ToString();
            }
        }

        /// <summary>
        /// The box shows speeds from -100 to 100, and valid input sets the slider to speed + 100;
        /// for example, -40 gives 60. Any other text restores slider value - 100.
        /// </summary>
        private void ParaEdit_Leave_Motor(object sender, EventArgs e)
        {
            try {
                int Speed = Int32.Parse(((TextBox)sender).Text);
                if ((Speed > 100) || (Speed < -100)) {
                    ((TextBox)sender).Text = ((((TrackBar)((TextBox)sender).Tag).Value) - 100).ToString();
                }
                else {
                    ((TrackBar)((TextBox)sender).Tag).Value = Speed + 100;
                }
            }
            catch {
                ((TextBox)sender).Text = ((((TrackBar)((TextBox)sender).Tag).Value) - 100).ToString();
            }
        }

        /// <summary>
        /// Text is seconds, and the slider counts 0.1 s steps. For example, "2.5" gives 250 and
        /// then 25. Values outside 1..255 steps, or not whole tenths, put the slider's current time
        /// back in the box.
        /// </summary>
        private void ParaEdit_Leave_Kankaku(object sender, EventArgs e)
        {
            // As with the quarter-second box, parse and overflow errors fall through to the catch
            // and restore the slider's time.
            try {
                // decimal keeps the typed hundredths exact: "2.3" gives 230, not 229.99...
                decimal Hundredths = Decimal.Parse(((TextBox)sender).Text) * 100;
                // Rejects more than two decimals; for example, 0.123 gives 12.3, which is not
                // whole.
                if (Math.Floor(Hundredths) == Hundredths) {
                    // Allows whole tenths only; 2.55 gives 255, which is not divisible by 10, so
                    // the box is reset.
                    if ((Hundredths % 10) == 0) {
                        int Steps;
                        Steps = (int)(Hundredths / 10);
                        // For example, 2.5 gives 25 steps and is accepted, while 30 gives 300
                        // steps, exceeds 255 and resets the box.
                        if ((Steps > 255) || (Steps < 1)) {
                            ((TextBox)sender).Text = (((((TrackBar)((TextBox)sender).Tag).Value) * 0.1)).ToString();
                        }
                        else {
                            ((TrackBar)((TextBox)sender).Tag).Value = Steps;
                        }
                    }
                    else {
                        ((TextBox)sender).Text = (((((TrackBar)((TextBox)sender).Tag).Value) * 0.1)).ToString();
                    }
                }
                else {
                    ((TextBox)sender).Text = (((((TrackBar)((TextBox)sender).Tag).Value) * 0.1)).ToString();
                }
            }
            catch {
                ((TextBox)sender).Text = (((((TrackBar)((TextBox)sender).Tag).Value) * 0.1)).ToString();
            }
        }

        /// <summary>
        /// Writes the integer value into the partner box. In family 12 it also loads the stored
        /// name of subroutine Value into the name box; for example, Value 2 shows
        /// MyConst.SubTitle[1] and replaces any unsaved edit there.
        /// </summary>
        private void trackBar_Scroll_ETC(object sender, EventArgs e)
        {
            ((TextBox)((TrackBar)sender).Tag).Text = ((TrackBar)sender).Value.ToString();
            if (Drop_Mode == 12) {
                Para_Edit[2].Text = MyConst.SubTitle[((TrackBar)sender).Value - 1];
            }
        }

        /// <summary>
        /// Shows the speed without the offset; for example, Value 60 shows -40.
        /// </summary>
        private void trackBar_Scroll_Motor(object sender, EventArgs e)
        {
            ((TextBox)((TrackBar)sender).Tag).Text = (((TrackBar)sender).Value - 100).ToString();
        }

        /// <summary>
        /// Converts steps to seconds; for example, Value 3 shows 0.75.
        /// </summary>
        private void trackBar_Scroll_TIME(object sender, EventArgs e)
        {
            ((TextBox)((TrackBar)sender).Tag).Text = ((((TrackBar)sender).Value) * 0.25).ToString();
        }

        /// <summary>
        /// Converts steps to seconds; for example, Value 25 shows 2.5.
        /// </summary>
        private void trackBar_Scroll_Kankaku(object sender, EventArgs e)
        {
            ((TextBox)((TrackBar)sender).Tag).Text = ((((TrackBar)sender).Value) * 0.1).ToString();
        }

        /// <summary>
        /// Copies the clicked swatch's colour to the selected-colour panel, where Get_ColorNo later
        /// reads it.
        /// </summary>
        private void Color_Disp_Click(object sender, EventArgs e)
        {
            Color_Panel.BackColor = ((Panel)sender).BackColor;
        }

        /// <summary>
        /// Builds Para_Result as the variant index, then the parameters, then ",0" padding. Values
        /// are raw slider positions: 0.25 s or 0.1 s steps, speeds offset by 100, and brightness
        /// 1..100. For example, if Get_Para_Count returned 3 for family 4 index 0, a time of 10
        /// with speeds 200 and 0 would give "0,10,200,0,0,0".
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Family 12 first saves the edited name into the shared MyConst.SubTitle at the chosen
            // number, so the change outlives this dialog even though the result holds only the
            // number.
            if (Drop_Mode == 12) {
                Control[] ctrls = this.Controls.Find("Para_TrackBar0", true);
                if (ctrls.Length > 0) {
                    Control[] Name_Ctrls = this.Controls.Find("Para_Edit2", true);
                    if (Name_Ctrls.Length > 0) {
                        MyConst.SubTitle[((TrackBar)ctrls[0]).Value - 1] = ((TextBox)Name_Ctrls[0]).Text;
                    }
                }
            }


            MyFunction MyFunc = new MyFunction();
            // Get_Para_Count decides how many sliders, counting up from Para_TrackBar0, are sent;
            // any slider beyond that count is ignored.
            int Para_Num = MyFunc.Get_Para_Count(Drop_Mode, Command_Kind_Combo.SelectedIndex);
            int i;
            Para_Result = Command_Kind_Combo.SelectedIndex.ToString();
            // Fade variants send the colour number from Get_ColorNo instead of any slider value.
            if ((Drop_Mode == 2) &&
                ((Command_Kind_Combo.SelectedIndex == 8) ||
                 (Command_Kind_Combo.SelectedIndex == 9))) {
                Para_Result = Para_Result + "," + Get_ColorNo();
            }
            else {
                for (i = 0; i < Para_Num; i++) {
                    Control[] Bar_Ctrls = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
                    // A slider that was not built for this variant adds no field.
                    if (Bar_Ctrls.Length > 0) {
                        Para_Result = Para_Result + "," + ((TrackBar)Bar_Ctrls[0]).Value.ToString();
                    }
                }
            }
            // Pads with 5 - Para_Num zeros, using the same count for colour results. With Para_Num
            // 3 that is two zeros, and with more than 5 there are none.
            for (i = 0; i < (5 - Para_Num); i++) {
                Para_Result = Para_Result + ",0";
            }
            // Setting DialogResult closes a form shown with ShowDialog. Closing raises
            // FormClosing, which disposes the inputs, while Para_Result keeps its value.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Maps Color_Panel's colour to a number: red 0, lime 1, blue 2, yellow 3, fuchsia 4, aqua
        /// 5, and anything else 6. Without a panel it returns 0.
        /// </summary>
        private string Get_ColorNo()
        {
            Control[] ctrls = this.Controls.Find("Color_Panel", true);

            if (ctrls.Length > 0) {
                // Color equality also compares whether a colour is a named known colour, so
                // Color.FromArgb(255, 0, 0) does not equal Color.Red. A match therefore needs the
                // panel to hold the named colours themselves.
                if (ctrls[0].BackColor == Color.Red) {
                    return "0";
                }
                else if (ctrls[0].BackColor == Color.Lime) {
                    return "1";
                }
                else if (ctrls[0].BackColor == Color.Blue) {
                    return "2";
                }
                else if (ctrls[0].BackColor == Color.Yellow) {
                    return "3";
                }
                else if (ctrls[0].BackColor == Color.Fuchsia) {
                    return "4";
                }
                else if (ctrls[0].BackColor == Color.Aqua) {
                    return "5";
                }
                else {
                    return "6";
                }
            }
            else {
                return "0";
            }
        }

        /// <summary>
        /// Remembers where the left button went down inside the picture, as the drag anchor.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the borderless form by the cursor's offset from the anchor. Since the form
            // follows the cursor, the anchor stays valid. For example, a press at (20, 10)
            // followed by a move to (25, 12) shifts the form 5 right and 2 down.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                this.Left += e.X - mousePoint.X;
                this.Top += e.Y - mousePoint.Y;
            }
        }

        /// <summary>
        /// Disposes the inputs built at run time on every close, including after OK; the variant
        /// combo and OK button are not touched here.
        /// </summary>
        private void Fro_Para_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose_Parameter();
        }
    }
}
