namespace TORVELIX
{
    partial class Fro
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fro));
            this.panel10 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.Routine_Combo = new System.Windows.Forms.ComboBox();
            this.Comm_panel = new System.Windows.Forms.Panel();
            this.Comm_panel_1 = new System.Windows.Forms.Panel();
            this.DragImage0 = new System.Windows.Forms.PictureBox();
            this.DragImage1 = new System.Windows.Forms.PictureBox();
            this.DragImage2 = new System.Windows.Forms.PictureBox();
            this.DragImage4 = new System.Windows.Forms.PictureBox();
            this.DragImage5 = new System.Windows.Forms.PictureBox();
            this.DragImage6 = new System.Windows.Forms.PictureBox();
            this.DragImage7 = new System.Windows.Forms.PictureBox();
            this.DragImage8 = new System.Windows.Forms.PictureBox();
            this.DragImage9 = new System.Windows.Forms.PictureBox();
            this.DragImage11 = new System.Windows.Forms.PictureBox();
            this.DragImage12 = new System.Windows.Forms.PictureBox();
            this.DragImage30 = new System.Windows.Forms.PictureBox();
            this.DragImage31 = new System.Windows.Forms.PictureBox();
            this.DragImage3 = new System.Windows.Forms.PictureBox();
            this.DragImage10 = new System.Windows.Forms.PictureBox();
            this.Command_Panel = new System.Windows.Forms.PictureBox();
            this.Program_tab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DropPanel = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DropPanel_1 = new System.Windows.Forms.PictureBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Playpanel = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.SendPanel = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label10 = new System.Windows.Forms.Label();
            this.GetDataPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイル読み込みtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ読み込みToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ１ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ２ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ３ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ４ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.保存ファイルの読み込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.送信済みデータの読み込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルへ保存toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.やり直すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム全削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消費メモリの表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.送信データの表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム転送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム実行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.レポート作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel11 = new System.Windows.Forms.Panel();
            this.Playbtn = new System.Windows.Forms.PictureBox();
            this.SendBtn = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GetProgramTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.AdjustLabel = new System.Windows.Forms.Label();
            this.AdjustTrackBar = new System.Windows.Forms.TrackBar();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.命令の削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.矢印を消すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.水平方向位置揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中央揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.均等揃えToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直方向位置揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中央揃えToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.下揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.均等揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auroraDevice1 = new AuroraDevice(this.components);
            this.panel10.SuspendLayout();
            this.Comm_panel.SuspendLayout();
            this.Comm_panel_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Command_Panel)).BeginInit();
            this.Program_tab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DropPanel)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DropPanel_1)).BeginInit();
            this.Playpanel.SuspendLayout();
            this.SendPanel.SuspendLayout();
            this.GetDataPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Playbtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendBtn)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel10.AutoScroll = true;
            this.panel10.Controls.Add(this.label9);
            this.panel10.Controls.Add(this.Routine_Combo);
            this.panel10.Controls.Add(this.Comm_panel);
            this.panel10.Controls.Add(this.Comm_panel_1);
            this.panel10.Controls.Add(this.Command_Panel);
            this.panel10.Location = new System.Drawing.Point(0, 29);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(235, 606);
            this.panel10.TabIndex = 41;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(11, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 2;
            this.label9.Text = "ルーチン";
            // 
            // Routine_Combo
            // 
            this.Routine_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Routine_Combo.Location = new System.Drawing.Point(11, 40);
            this.Routine_Combo.Name = "Routine_Combo";
            this.Routine_Combo.Size = new System.Drawing.Size(150, 20);
            this.Routine_Combo.TabIndex = 1;
            this.Routine_Combo.SelectedIndexChanged += new System.EventHandler(this.Routine_Combo_SelectedIndexChanged);
            // 
            // Comm_panel
            // 
            this.Comm_panel.BackColor = System.Drawing.Color.White;
            this.Comm_panel.Controls.Add(this.DragImage0);
            this.Comm_panel.Controls.Add(this.DragImage1);
            this.Comm_panel.Controls.Add(this.DragImage2);
            this.Comm_panel.Controls.Add(this.DragImage4);
            this.Comm_panel.Controls.Add(this.DragImage5);
            this.Comm_panel.Controls.Add(this.DragImage6);
            this.Comm_panel.Controls.Add(this.DragImage7);
            this.Comm_panel.Controls.Add(this.DragImage8);
            this.Comm_panel.Controls.Add(this.DragImage9);
            this.Comm_panel.Controls.Add(this.DragImage11);
            this.Comm_panel.Controls.Add(this.DragImage12);
            this.Comm_panel.Location = new System.Drawing.Point(11, 76);
            this.Comm_panel.Name = "Comm_panel";
            this.Comm_panel.Size = new System.Drawing.Size(207, 225);
            this.Comm_panel.TabIndex = 3;
            // 
            // DragImage0
            // 
            this.DragImage0.Image = ((System.Drawing.Image)(resources.GetObject("DragImage0.Image")));
            this.DragImage0.Location = new System.Drawing.Point(3, 3);
            this.DragImage0.Name = "DragImage0";
            this.DragImage0.Size = new System.Drawing.Size(65, 50);
            this.DragImage0.TabIndex = 0;
            this.DragImage0.TabStop = false;
            this.DragImage0.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage1
            // 
            this.DragImage1.Image = ((System.Drawing.Image)(resources.GetObject("DragImage1.Image")));
            this.DragImage1.Location = new System.Drawing.Point(71, 3);
            this.DragImage1.Name = "DragImage1";
            this.DragImage1.Size = new System.Drawing.Size(65, 50);
            this.DragImage1.TabIndex = 1;
            this.DragImage1.TabStop = false;
            this.DragImage1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage2
            // 
            this.DragImage2.Image = ((System.Drawing.Image)(resources.GetObject("DragImage2.Image")));
            this.DragImage2.Location = new System.Drawing.Point(139, 3);
            this.DragImage2.Name = "DragImage2";
            this.DragImage2.Size = new System.Drawing.Size(65, 50);
            this.DragImage2.TabIndex = 2;
            this.DragImage2.TabStop = false;
            this.DragImage2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage4
            // 
            this.DragImage4.Image = ((System.Drawing.Image)(resources.GetObject("DragImage4.Image")));
            this.DragImage4.Location = new System.Drawing.Point(3, 58);
            this.DragImage4.Name = "DragImage4";
            this.DragImage4.Size = new System.Drawing.Size(65, 50);
            this.DragImage4.TabIndex = 3;
            this.DragImage4.TabStop = false;
            this.DragImage4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage5
            // 
            this.DragImage5.Image = ((System.Drawing.Image)(resources.GetObject("DragImage5.Image")));
            this.DragImage5.Location = new System.Drawing.Point(71, 58);
            this.DragImage5.Name = "DragImage5";
            this.DragImage5.Size = new System.Drawing.Size(65, 50);
            this.DragImage5.TabIndex = 4;
            this.DragImage5.TabStop = false;
            this.DragImage5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage6
            // 
            this.DragImage6.Image = ((System.Drawing.Image)(resources.GetObject("DragImage6.Image")));
            this.DragImage6.Location = new System.Drawing.Point(139, 58);
            this.DragImage6.Name = "DragImage6";
            this.DragImage6.Size = new System.Drawing.Size(65, 50);
            this.DragImage6.TabIndex = 5;
            this.DragImage6.TabStop = false;
            this.DragImage6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage7
            // 
            this.DragImage7.Image = ((System.Drawing.Image)(resources.GetObject("DragImage7.Image")));
            this.DragImage7.Location = new System.Drawing.Point(3, 113);
            this.DragImage7.Name = "DragImage7";
            this.DragImage7.Size = new System.Drawing.Size(65, 50);
            this.DragImage7.TabIndex = 6;
            this.DragImage7.TabStop = false;
            this.DragImage7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage8
            // 
            this.DragImage8.Image = ((System.Drawing.Image)(resources.GetObject("DragImage8.Image")));
            this.DragImage8.Location = new System.Drawing.Point(71, 113);
            this.DragImage8.Name = "DragImage8";
            this.DragImage8.Size = new System.Drawing.Size(65, 50);
            this.DragImage8.TabIndex = 7;
            this.DragImage8.TabStop = false;
            this.DragImage8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage9
            // 
            this.DragImage9.Image = ((System.Drawing.Image)(resources.GetObject("DragImage9.Image")));
            this.DragImage9.Location = new System.Drawing.Point(139, 113);
            this.DragImage9.Name = "DragImage9";
            this.DragImage9.Size = new System.Drawing.Size(65, 50);
            this.DragImage9.TabIndex = 8;
            this.DragImage9.TabStop = false;
            this.DragImage9.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage11
            // 
            this.DragImage11.Image = ((System.Drawing.Image)(resources.GetObject("DragImage11.Image")));
            this.DragImage11.Location = new System.Drawing.Point(3, 168);
            this.DragImage11.Name = "DragImage11";
            this.DragImage11.Size = new System.Drawing.Size(65, 50);
            this.DragImage11.TabIndex = 9;
            this.DragImage11.TabStop = false;
            this.DragImage11.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage12
            // 
            this.DragImage12.Image = ((System.Drawing.Image)(resources.GetObject("DragImage12.Image")));
            this.DragImage12.Location = new System.Drawing.Point(71, 168);
            this.DragImage12.Name = "DragImage12";
            this.DragImage12.Size = new System.Drawing.Size(65, 50);
            this.DragImage12.TabIndex = 10;
            this.DragImage12.TabStop = false;
            this.DragImage12.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // Comm_panel_1
            // 
            this.Comm_panel_1.BackColor = System.Drawing.Color.White;
            this.Comm_panel_1.Controls.Add(this.DragImage30);
            this.Comm_panel_1.Controls.Add(this.DragImage31);
            this.Comm_panel_1.Controls.Add(this.DragImage3);
            this.Comm_panel_1.Controls.Add(this.DragImage10);
            this.Comm_panel_1.Location = new System.Drawing.Point(11, 76);
            this.Comm_panel_1.Name = "Comm_panel_1";
            this.Comm_panel_1.Size = new System.Drawing.Size(207, 225);
            this.Comm_panel_1.TabIndex = 4;
            this.Comm_panel_1.Visible = false;
            // 
            // DragImage30
            // 
            this.DragImage30.Image = ((System.Drawing.Image)(resources.GetObject("DragImage30.Image")));
            this.DragImage30.Location = new System.Drawing.Point(3, 3);
            this.DragImage30.Name = "DragImage30";
            this.DragImage30.Size = new System.Drawing.Size(65, 50);
            this.DragImage30.TabIndex = 0;
            this.DragImage30.TabStop = false;
            this.DragImage30.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage31
            // 
            this.DragImage31.Image = ((System.Drawing.Image)(resources.GetObject("DragImage31.Image")));
            this.DragImage31.Location = new System.Drawing.Point(71, 3);
            this.DragImage31.Name = "DragImage31";
            this.DragImage31.Size = new System.Drawing.Size(65, 50);
            this.DragImage31.TabIndex = 1;
            this.DragImage31.TabStop = false;
            this.DragImage31.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage3
            // 
            this.DragImage3.Image = ((System.Drawing.Image)(resources.GetObject("DragImage3.Image")));
            this.DragImage3.Location = new System.Drawing.Point(139, 3);
            this.DragImage3.Name = "DragImage3";
            this.DragImage3.Size = new System.Drawing.Size(65, 50);
            this.DragImage3.TabIndex = 2;
            this.DragImage3.TabStop = false;
            this.DragImage3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage10
            // 
            this.DragImage10.Image = ((System.Drawing.Image)(resources.GetObject("DragImage10.Image")));
            this.DragImage10.Location = new System.Drawing.Point(3, 58);
            this.DragImage10.Name = "DragImage10";
            this.DragImage10.Size = new System.Drawing.Size(65, 50);
            this.DragImage10.TabIndex = 3;
            this.DragImage10.TabStop = false;
            this.DragImage10.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // Command_Panel
            // 
            this.Command_Panel.Image = ((System.Drawing.Image)(resources.GetObject("Command_Panel.Image")));
            this.Command_Panel.Location = new System.Drawing.Point(1, 1);
            this.Command_Panel.Name = "Command_Panel";
            this.Command_Panel.Size = new System.Drawing.Size(215, 698);
            this.Command_Panel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Command_Panel.TabIndex = 0;
            this.Command_Panel.TabStop = false;
            // 
            // Program_tab
            // 
            this.Program_tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Program_tab.Controls.Add(this.tabPage1);
            this.Program_tab.Controls.Add(this.tabPage2);
            this.Program_tab.Location = new System.Drawing.Point(236, 65);
            this.Program_tab.Name = "Program_tab";
            this.Program_tab.SelectedIndex = 0;
            this.Program_tab.Size = new System.Drawing.Size(542, 570);
            this.Program_tab.TabIndex = 42;
            this.Program_tab.Click += new System.EventHandler(this.Program_tab_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(534, 544);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "プログラム１";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.DropPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(534, 544);
            this.panel1.TabIndex = 0;
            // 
            // DropPanel
            // 
            this.DropPanel.Location = new System.Drawing.Point(0, 0);
            this.DropPanel.Name = "DropPanel";
            this.DropPanel.Size = new System.Drawing.Size(517, 2000);
            this.DropPanel.TabIndex = 0;
            this.DropPanel.TabStop = false;
            this.DropPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragDrop);
            this.DropPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragEnter);
            this.DropPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DropPanel_Paint);
            this.DropPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseDown);
            this.DropPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseMove);
            this.DropPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseUp);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(534, 544);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "プログラム２";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.DropPanel_1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(534, 544);
            this.panel2.TabIndex = 0;
            // 
            // DropPanel_1
            // 
            this.DropPanel_1.Location = new System.Drawing.Point(0, 0);
            this.DropPanel_1.Name = "DropPanel_1";
            this.DropPanel_1.Size = new System.Drawing.Size(517, 2000);
            this.DropPanel_1.TabIndex = 0;
            this.DropPanel_1.TabStop = false;
            this.DropPanel_1.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragDrop);
            this.DropPanel_1.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragEnter);
            this.DropPanel_1.Paint += new System.Windows.Forms.PaintEventHandler(this.DropPanel_Paint);
            this.DropPanel_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseDown);
            this.DropPanel_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseMove);
            this.DropPanel_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseUp);
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(127, 146);
            this.textBox5.Multiline = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(48, 139);
            this.textBox5.TabIndex = 67;
            this.textBox5.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(73, 146);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(48, 139);
            this.textBox4.TabIndex = 66;
            this.textBox4.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(19, 146);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(48, 139);
            this.textBox3.TabIndex = 64;
            this.textBox3.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(158, 5);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(48, 160);
            this.textBox2.TabIndex = 62;
            this.textBox2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(7, 5);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(145, 135);
            this.textBox1.TabIndex = 55;
            this.textBox1.Visible = false;
            // 
            // 
            // Playpanel
            // 
            this.Playpanel.BackColor = System.Drawing.Color.Green;
            this.Playpanel.Controls.Add(this.label14);
            this.Playpanel.Location = new System.Drawing.Point(756, 40);
            this.Playpanel.Name = "Playpanel";
            this.Playpanel.Size = new System.Drawing.Size(221, 75);
            this.Playpanel.TabIndex = 52;
            this.Playpanel.Visible = false;
            this.Playpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Playpanel_MouseDown);
            this.Playpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Playpanel_MouseMove);
            this.Playpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Playpanel_MouseUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(65, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 27);
            this.label14.TabIndex = 0;
            this.label14.Text = "実行中";
            // 
            // SendPanel
            // 
            this.SendPanel.BackColor = System.Drawing.Color.Moccasin;
            this.SendPanel.Controls.Add(this.progressBar1);
            this.SendPanel.Controls.Add(this.label10);
            this.SendPanel.Location = new System.Drawing.Point(784, 30);
            this.SendPanel.Name = "SendPanel";
            this.SendPanel.Size = new System.Drawing.Size(221, 75);
            this.SendPanel.TabIndex = 71;
            this.SendPanel.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 45);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(198, 23);
            this.progressBar1.TabIndex = 50;
            this.progressBar1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(34, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(156, 27);
            this.label10.TabIndex = 0;
            this.label10.Text = "データ転送中";
            // 
            // GetDataPanel
            // 
            this.GetDataPanel.BackColor = System.Drawing.Color.Yellow;
            this.GetDataPanel.Controls.Add(this.label12);
            this.GetDataPanel.Location = new System.Drawing.Point(741, 48);
            this.GetDataPanel.Name = "GetDataPanel";
            this.GetDataPanel.Size = new System.Drawing.Size(183, 54);
            this.GetDataPanel.TabIndex = 53;
            this.GetDataPanel.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(14, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(156, 27);
            this.label12.TabIndex = 0;
            this.label12.Text = "データ取得中";
            // 
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル読み込みtoolStripMenuItem,
            this.ファイルへ保存toolStripMenuItem,
            this.編集toolStripMenuItem,
            this.プログラム全削除ToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.プログラム転送ToolStripMenuItem,
            this.プログラム実行ToolStripMenuItem,
            this.レポート作成ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1005, 24);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイル読み込みtoolStripMenuItem
            // 
            this.ファイル読み込みtoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.デモ読み込みToolStripMenuItem1,
            this.toolStripMenuItem6,
            this.保存ファイルの読み込みToolStripMenuItem,
            this.toolStripMenuItem7,
            this.送信済みデータの読み込みToolStripMenuItem});
            this.ファイル読み込みtoolStripMenuItem.Name = "ファイル読み込みtoolStripMenuItem";
            this.ファイル読み込みtoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ファイル読み込みtoolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.ファイル読み込みtoolStripMenuItem.Text = "\u3000読み込み\u3000";
            // 
            // デモ読み込みToolStripMenuItem1
            // 
            this.デモ読み込みToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.デモ１ToolStripMenuItem,
            this.デモ２ToolStripMenuItem,
            this.デモ３ToolStripMenuItem,
            this.デモ４ToolStripMenuItem});
            this.デモ読み込みToolStripMenuItem1.Name = "デモ読み込みToolStripMenuItem1";
            this.デモ読み込みToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.デモ読み込みToolStripMenuItem1.Text = "デモ読み込み";
            // 
            // デモ１ToolStripMenuItem
            // 
            this.デモ１ToolStripMenuItem.Name = "デモ１ToolStripMenuItem";
            this.デモ１ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.デモ１ToolStripMenuItem.Text = "デモ１(順次)";
            this.デモ１ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ２ToolStripMenuItem
            // 
            this.デモ２ToolStripMenuItem.Name = "デモ２ToolStripMenuItem";
            this.デモ２ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.デモ２ToolStripMenuItem.Text = "デモ２(分岐)";
            this.デモ２ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ３ToolStripMenuItem
            // 
            this.デモ３ToolStripMenuItem.Name = "デモ３ToolStripMenuItem";
            this.デモ３ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.デモ３ToolStripMenuItem.Text = "デモ３(反復)";
            this.デモ３ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ４ToolStripMenuItem
            // 
            this.デモ４ToolStripMenuItem.Name = "デモ４ToolStripMenuItem";
            this.デモ４ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.デモ４ToolStripMenuItem.Text = "デモ４(サブルーチン)";
            this.デモ４ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(200, 6);
            // 
            // 保存ファイルの読み込みToolStripMenuItem
            // 
            this.保存ファイルの読み込みToolStripMenuItem.Name = "保存ファイルの読み込みToolStripMenuItem";
            this.保存ファイルの読み込みToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.保存ファイルの読み込みToolStripMenuItem.Text = "保存ファイルの読み込み";
            this.保存ファイルの読み込みToolStripMenuItem.Click += new System.EventHandler(this.保存ファイルの読み込みToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(200, 6);
            // 
            // 送信済みデータの読み込みToolStripMenuItem
            // 
            this.送信済みデータの読み込みToolStripMenuItem.Name = "送信済みデータの読み込みToolStripMenuItem";
            this.送信済みデータの読み込みToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.送信済みデータの読み込みToolStripMenuItem.Text = "送信済みデータの読み込み";
            this.送信済みデータの読み込みToolStripMenuItem.Click += new System.EventHandler(this.送信済みデータの読み込みToolStripMenuItem_Click);
            // 
            // ファイルへ保存toolStripMenuItem
            // 
            this.ファイルへ保存toolStripMenuItem.Name = "ファイルへ保存toolStripMenuItem";
            this.ファイルへ保存toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ファイルへ保存toolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.ファイルへ保存toolStripMenuItem.Text = "ファイルへ保存";
            this.ファイルへ保存toolStripMenuItem.Click += new System.EventHandler(this.ファイルへ保存toolStripMenuItem_Click);
            // 
            // 編集toolStripMenuItem
            // 
            this.編集toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.元に戻すToolStripMenuItem,
            this.やり直すToolStripMenuItem,
            this.コピーToolStripMenuItem1,
            this.貼り付けToolStripMenuItem1});
            this.編集toolStripMenuItem.Name = "編集toolStripMenuItem";
            this.編集toolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.編集toolStripMenuItem.Text = "\u3000\u3000編集\u3000\u3000";
            // 
            // 元に戻すToolStripMenuItem
            // 
            this.元に戻すToolStripMenuItem.Name = "元に戻すToolStripMenuItem";
            this.元に戻すToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.元に戻すToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.元に戻すToolStripMenuItem.Text = "元に戻す";
            this.元に戻すToolStripMenuItem.Click += new System.EventHandler(this.元に戻すToolStripMenuItem_Click);
            // 
            // やり直すToolStripMenuItem
            // 
            this.やり直すToolStripMenuItem.Name = "やり直すToolStripMenuItem";
            this.やり直すToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.やり直すToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.やり直すToolStripMenuItem.Text = "やり直す";
            this.やり直すToolStripMenuItem.Click += new System.EventHandler(this.やり直すToolStripMenuItem_Click);
            // 
            // コピーToolStripMenuItem1
            // 
            this.コピーToolStripMenuItem1.Name = "コピーToolStripMenuItem1";
            this.コピーToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.コピーToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.コピーToolStripMenuItem1.Text = "コピー";
            this.コピーToolStripMenuItem1.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem1
            // 
            this.貼り付けToolStripMenuItem1.Name = "貼り付けToolStripMenuItem1";
            this.貼り付けToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.貼り付けToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.貼り付けToolStripMenuItem1.Text = "貼り付け";
            this.貼り付けToolStripMenuItem1.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // プログラム全削除ToolStripMenuItem
            // 
            this.プログラム全削除ToolStripMenuItem.Name = "プログラム全削除ToolStripMenuItem";
            this.プログラム全削除ToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.プログラム全削除ToolStripMenuItem.Text = "全削除";
            this.プログラム全削除ToolStripMenuItem.Click += new System.EventHandler(this.プログラム全削除ToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.消費メモリの表示ToolStripMenuItem,
            this.送信データの表示ToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.表示ToolStripMenuItem.Text = "\u3000\u3000表示\u3000\u3000";
            // 
            // 消費メモリの表示ToolStripMenuItem
            // 
            this.消費メモリの表示ToolStripMenuItem.Name = "消費メモリの表示ToolStripMenuItem";
            this.消費メモリの表示ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.消費メモリの表示ToolStripMenuItem.Text = "消費メモリの表示";
            this.消費メモリの表示ToolStripMenuItem.Click += new System.EventHandler(this.消費メモリの表示ToolStripMenuItem_Click);
            // 
            // 送信データの表示ToolStripMenuItem
            // 
            this.送信データの表示ToolStripMenuItem.Name = "送信データの表示ToolStripMenuItem";
            this.送信データの表示ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.送信データの表示ToolStripMenuItem.Text = "送信データの表示";
            this.送信データの表示ToolStripMenuItem.Click += new System.EventHandler(this.送信データの表示ToolStripMenuItem_Click);
            // 
            // プログラム転送ToolStripMenuItem
            // 
            this.プログラム転送ToolStripMenuItem.Name = "プログラム転送ToolStripMenuItem";
            this.プログラム転送ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.プログラム転送ToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.プログラム転送ToolStripMenuItem.Text = "\u3000転送(F6)\u3000";
            this.プログラム転送ToolStripMenuItem.Click += new System.EventHandler(this.プログラム転送ToolStripMenuItem_Click);
            // 
            // プログラム実行ToolStripMenuItem
            // 
            this.プログラム実行ToolStripMenuItem.Name = "プログラム実行ToolStripMenuItem";
            this.プログラム実行ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.プログラム実行ToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.プログラム実行ToolStripMenuItem.Text = "\u3000実行(F7)\u3000";
            this.プログラム実行ToolStripMenuItem.Click += new System.EventHandler(this.プログラム実行ToolStripMenuItem_Click);
            // 
            // レポート作成ToolStripMenuItem
            // 
            this.レポート作成ToolStripMenuItem.Name = "レポート作成ToolStripMenuItem";
            this.レポート作成ToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.レポート作成ToolStripMenuItem.Text = "レポート作成";
            this.レポート作成ToolStripMenuItem.Click += new System.EventHandler(this.レポート作成ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.ヘルプToolStripMenuItem.Text = "\u3000ヘルプ\u3000";
            this.ヘルプToolStripMenuItem.Click += new System.EventHandler(this.ヘルプToolStripMenuItem_Click);
            // 
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.Playbtn);
            this.panel11.Controls.Add(this.SendBtn);
            this.panel11.Controls.Add(this.label16);
            this.panel11.Controls.Add(this.label17);
            this.panel11.Controls.Add(this.label6);
            this.panel11.Controls.Add(this.label7);
            this.panel11.Controls.Add(this.label5);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Controls.Add(this.label4);
            this.panel11.Controls.Add(this.label2);
            this.panel11.Location = new System.Drawing.Point(236, 29);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(499, 35);
            this.panel11.TabIndex = 44;
            // 
            // Playbtn
            // 
            this.Playbtn.Image = ((System.Drawing.Image)(resources.GetObject("Playbtn.Image")));
            this.Playbtn.Location = new System.Drawing.Point(89, 1);
            this.Playbtn.Name = "Playbtn";
            this.Playbtn.Size = new System.Drawing.Size(55, 33);
            this.Playbtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Playbtn.TabIndex = 44;
            this.Playbtn.TabStop = false;
            this.Playbtn.Click += new System.EventHandler(this.Playbtn_Click);
            // 
            // SendBtn
            // 
            this.SendBtn.Image = ((System.Drawing.Image)(resources.GetObject("SendBtn.Image")));
            this.SendBtn.Location = new System.Drawing.Point(21, 1);
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.Size = new System.Drawing.Size(55, 33);
            this.SendBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SendBtn.TabIndex = 43;
            this.SendBtn.TabStop = false;
            this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(541, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 14);
            this.label16.TabIndex = 20;
            this.label16.Text = "外部センサ";
            this.label16.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(617, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(33, 14);
            this.label17.TabIndex = 19;
            this.label17.Text = "OFF";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(669, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 16;
            this.label6.Text = "温度";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(710, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 14);
            this.label7.TabIndex = 15;
            this.label7.Text = "00.0";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(275, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = "接続の状態：";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(362, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "接続されていません";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(179, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "明るさ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(229, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "00";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // GetProgramTimer
            // 
            this.GetProgramTimer.Tick += new System.EventHandler(this.GetProgramTimer_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.pictureBox1);
            this.panel7.Controls.Add(this.textBox2);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.textBox1);
            this.panel7.Controls.Add(this.AdjustLabel);
            this.panel7.Controls.Add(this.AdjustTrackBar);
            this.panel7.Controls.Add(this.textBox3);
            this.panel7.Controls.Add(this.textBox4);
            this.panel7.Controls.Add(this.textBox5);
            this.panel7.Controls.Add(this.pictureBox2);
            this.panel7.Location = new System.Drawing.Point(782, 65);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(222, 571);
            this.panel7.TabIndex = 73;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(195, 509);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 14);
            this.label15.TabIndex = 65;
            this.label15.Text = "10";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(11, 509);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 14);
            this.label13.TabIndex = 64;
            this.label13.Text = "-10";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(19, 320);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 194);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(63, 291);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 21);
            this.label11.TabIndex = 15;
            this.label11.Text = "調整値";
            // 
            // AdjustLabel
            // 
            this.AdjustLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AdjustLabel.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AdjustLabel.Location = new System.Drawing.Point(143, 291);
            this.AdjustLabel.Name = "AdjustLabel";
            this.AdjustLabel.Size = new System.Drawing.Size(46, 22);
            this.AdjustLabel.TabIndex = 14;
            this.AdjustLabel.Text = "0";
            // 
            // AdjustTrackBar
            // 
            this.AdjustTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AdjustTrackBar.LargeChange = 1;
            this.AdjustTrackBar.Location = new System.Drawing.Point(19, 523);
            this.AdjustTrackBar.Maximum = 20;
            this.AdjustTrackBar.Name = "AdjustTrackBar";
            this.AdjustTrackBar.Size = new System.Drawing.Size(195, 45);
            this.AdjustTrackBar.TabIndex = 0;
            this.AdjustTrackBar.Tag = "AdjustLabel";
            this.AdjustTrackBar.Value = 10;
            this.AdjustTrackBar.ValueChanged += new System.EventHandler(this.AdjustTrackBar_ValueChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(10, 34);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(205, 191);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 70;
            this.pictureBox2.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.命令の削除ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.矢印を消すToolStripMenuItem,
            this.toolStripMenuItem2,
            this.コピーToolStripMenuItem,
            this.貼り付けToolStripMenuItem,
            this.toolStripMenuItem3,
            this.水平方向位置揃えToolStripMenuItem,
            this.垂直方向位置揃えToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 154);
            // 
            // 命令の削除ToolStripMenuItem
            // 
            this.命令の削除ToolStripMenuItem.Name = "命令の削除ToolStripMenuItem";
            this.命令の削除ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.命令の削除ToolStripMenuItem.Text = "命令の削除";
            this.命令の削除ToolStripMenuItem.Click += new System.EventHandler(this.命令の削除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 6);
            // 
            // 矢印を消すToolStripMenuItem
            // 
            this.矢印を消すToolStripMenuItem.Name = "矢印を消すToolStripMenuItem";
            this.矢印を消すToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.矢印を消すToolStripMenuItem.Text = "矢印を消す";
            this.矢印を消すToolStripMenuItem.Click += new System.EventHandler(this.矢印を消すToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(163, 6);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.貼り付けToolStripMenuItem.Text = "貼り付け";
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 6);
            // 
            // 水平方向位置揃えToolStripMenuItem
            // 
            this.水平方向位置揃えToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.左揃えToolStripMenuItem,
            this.中央揃えToolStripMenuItem,
            this.右揃えToolStripMenuItem,
            this.toolStripMenuItem5,
            this.均等揃えToolStripMenuItem1});
            this.水平方向位置揃えToolStripMenuItem.Name = "水平方向位置揃えToolStripMenuItem";
            this.水平方向位置揃えToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.水平方向位置揃えToolStripMenuItem.Text = "水平方向位置揃え";
            // 
            // 左揃えToolStripMenuItem
            // 
            this.左揃えToolStripMenuItem.Name = "左揃えToolStripMenuItem";
            this.左揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左揃えToolStripMenuItem.Text = "左揃え";
            this.左揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 中央揃えToolStripMenuItem
            // 
            this.中央揃えToolStripMenuItem.Name = "中央揃えToolStripMenuItem";
            this.中央揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.中央揃えToolStripMenuItem.Text = "中央揃え";
            this.中央揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 右揃えToolStripMenuItem
            // 
            this.右揃えToolStripMenuItem.Name = "右揃えToolStripMenuItem";
            this.右揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右揃えToolStripMenuItem.Text = "右揃え";
            this.右揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(121, 6);
            // 
            // 均等揃えToolStripMenuItem1
            // 
            this.均等揃えToolStripMenuItem1.Name = "均等揃えToolStripMenuItem1";
            this.均等揃えToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.均等揃えToolStripMenuItem1.Text = "均等揃え";
            this.均等揃えToolStripMenuItem1.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 垂直方向位置揃えToolStripMenuItem
            // 
            this.垂直方向位置揃えToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上揃えToolStripMenuItem,
            this.中央揃えToolStripMenuItem1,
            this.下揃えToolStripMenuItem,
            this.toolStripMenuItem4,
            this.均等揃えToolStripMenuItem});
            this.垂直方向位置揃えToolStripMenuItem.Name = "垂直方向位置揃えToolStripMenuItem";
            this.垂直方向位置揃えToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.垂直方向位置揃えToolStripMenuItem.Text = "垂直方向位置揃え";
            // 
            // 上揃えToolStripMenuItem
            // 
            this.上揃えToolStripMenuItem.Name = "上揃えToolStripMenuItem";
            this.上揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.上揃えToolStripMenuItem.Text = "上揃え";
            this.上揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 中央揃えToolStripMenuItem1
            // 
            this.中央揃えToolStripMenuItem1.Name = "中央揃えToolStripMenuItem1";
            this.中央揃えToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.中央揃えToolStripMenuItem1.Text = "中央揃え";
            this.中央揃えToolStripMenuItem1.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 下揃えToolStripMenuItem
            // 
            this.下揃えToolStripMenuItem.Name = "下揃えToolStripMenuItem";
            this.下揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.下揃えToolStripMenuItem.Text = "下揃え";
            this.下揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 6);
            // 
            // 均等揃えToolStripMenuItem
            // 
            this.均等揃えToolStripMenuItem.Name = "均等揃えToolStripMenuItem";
            this.均等揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.均等揃えToolStripMenuItem.Text = "均等揃え";
            this.均等揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // Fro
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1005, 635);
            this.Controls.Add(this.SendPanel);
            this.Controls.Add(this.Playpanel);
            this.Controls.Add(this.GetDataPanel);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.Program_tab);
            this.Controls.Add(this.panel10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "フローチャート";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fro_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Fro_FormClosed);
            this.Load += new System.EventHandler(this.Fro_Load);
            this.Shown += new System.EventHandler(this.Fro_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fro_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fro_DragEnter);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.Comm_panel.ResumeLayout(false);
            this.Comm_panel.PerformLayout();
            this.Comm_panel_1.ResumeLayout(false);
            this.Comm_panel_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Command_Panel)).EndInit();
            this.Program_tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DropPanel)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DropPanel_1)).EndInit();
            this.Playpanel.ResumeLayout(false);
            this.Playpanel.PerformLayout();
            this.SendPanel.ResumeLayout(false);
            this.SendPanel.PerformLayout();
            this.GetDataPanel.ResumeLayout(false);
            this.GetDataPanel.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Playbtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendBtn)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
