namespace TORVELIX
{
    partial class DD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DD));
            this.panel10 = new System.Windows.Forms.Panel();
            this.DragImage26 = new System.Windows.Forms.PictureBox();
            this.DragImage25 = new System.Windows.Forms.PictureBox();
            this.DragImage24 = new System.Windows.Forms.PictureBox();
            this.DragImage23 = new System.Windows.Forms.PictureBox();
            this.DragImage20 = new System.Windows.Forms.PictureBox();
            this.DragImage19 = new System.Windows.Forms.PictureBox();
            this.DragImage22 = new System.Windows.Forms.PictureBox();
            this.DragImage21 = new System.Windows.Forms.PictureBox();
            this.DragImage18 = new System.Windows.Forms.PictureBox();
            this.DragImage17 = new System.Windows.Forms.PictureBox();
            this.DragImage16 = new System.Windows.Forms.PictureBox();
            this.DragImage15 = new System.Windows.Forms.PictureBox();
            this.DragImage14 = new System.Windows.Forms.PictureBox();
            this.DragImage31 = new System.Windows.Forms.PictureBox();
            this.DragImage30 = new System.Windows.Forms.PictureBox();
            this.DragImage12 = new System.Windows.Forms.PictureBox();
            this.DragImage13 = new System.Windows.Forms.PictureBox();
            this.DragImage10 = new System.Windows.Forms.PictureBox();
            this.DragImage11 = new System.Windows.Forms.PictureBox();
            this.DragImage8 = new System.Windows.Forms.PictureBox();
            this.DragImage1 = new System.Windows.Forms.PictureBox();
            this.DragImage7 = new System.Windows.Forms.PictureBox();
            this.DragImage5 = new System.Windows.Forms.PictureBox();
            this.DragImage6 = new System.Windows.Forms.PictureBox();
            this.DragImage4 = new System.Windows.Forms.PictureBox();
            this.DragImage3 = new System.Windows.Forms.PictureBox();
            this.DragImage2 = new System.Windows.Forms.PictureBox();
            this.DragImage0 = new System.Windows.Forms.PictureBox();
            this.Command_Panel = new System.Windows.Forms.PictureBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.デモ３ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.赤色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.緑色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.青色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.黄色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.紫色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.白色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消灯ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.auroraDevice1 = new AuroraDevice(this.components);
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Command_Panel)).BeginInit();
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
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel10.AutoScroll = true;
            this.panel10.Controls.Add(this.DragImage26);
            this.panel10.Controls.Add(this.DragImage25);
            this.panel10.Controls.Add(this.DragImage24);
            this.panel10.Controls.Add(this.DragImage23);
            this.panel10.Controls.Add(this.DragImage20);
            this.panel10.Controls.Add(this.DragImage19);
            this.panel10.Controls.Add(this.DragImage22);
            this.panel10.Controls.Add(this.DragImage21);
            this.panel10.Controls.Add(this.DragImage18);
            this.panel10.Controls.Add(this.DragImage17);
            this.panel10.Controls.Add(this.DragImage16);
            this.panel10.Controls.Add(this.DragImage15);
            this.panel10.Controls.Add(this.DragImage14);
            this.panel10.Controls.Add(this.DragImage31);
            this.panel10.Controls.Add(this.DragImage30);
            this.panel10.Controls.Add(this.DragImage12);
            this.panel10.Controls.Add(this.DragImage13);
            this.panel10.Controls.Add(this.DragImage10);
            this.panel10.Controls.Add(this.DragImage11);
            this.panel10.Controls.Add(this.DragImage8);
            this.panel10.Controls.Add(this.DragImage1);
            this.panel10.Controls.Add(this.DragImage7);
            this.panel10.Controls.Add(this.DragImage5);
            this.panel10.Controls.Add(this.DragImage6);
            this.panel10.Controls.Add(this.DragImage4);
            this.panel10.Controls.Add(this.DragImage3);
            this.panel10.Controls.Add(this.DragImage2);
            this.panel10.Controls.Add(this.DragImage0);
            this.panel10.Controls.Add(this.Command_Panel);
            this.panel10.Location = new System.Drawing.Point(0, 29);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(235, 606);
            this.panel10.TabIndex = 41;
            // 
            // DragImage26
            // 
            this.DragImage26.Image = ((System.Drawing.Image)(resources.GetObject("DragImage26.Image")));
            this.DragImage26.Location = new System.Drawing.Point(75, 591);
            this.DragImage26.Name = "DragImage26";
            this.DragImage26.Size = new System.Drawing.Size(65, 50);
            this.DragImage26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage26.TabIndex = 84;
            this.DragImage26.TabStop = false;
            this.DragImage26.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage25
            // 
            this.DragImage25.Image = ((System.Drawing.Image)(resources.GetObject("DragImage25.Image")));
            this.DragImage25.Location = new System.Drawing.Point(7, 591);
            this.DragImage25.Name = "DragImage25";
            this.DragImage25.Size = new System.Drawing.Size(65, 50);
            this.DragImage25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage25.TabIndex = 83;
            this.DragImage25.TabStop = false;
            this.DragImage25.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage24
            // 
            this.DragImage24.Image = ((System.Drawing.Image)(resources.GetObject("DragImage24.Image")));
            this.DragImage24.Location = new System.Drawing.Point(75, 516);
            this.DragImage24.Name = "DragImage24";
            this.DragImage24.Size = new System.Drawing.Size(65, 50);
            this.DragImage24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage24.TabIndex = 82;
            this.DragImage24.TabStop = false;
            this.DragImage24.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage23
            // 
            this.DragImage23.Image = ((System.Drawing.Image)(resources.GetObject("DragImage23.Image")));
            this.DragImage23.Location = new System.Drawing.Point(7, 516);
            this.DragImage23.Name = "DragImage23";
            this.DragImage23.Size = new System.Drawing.Size(65, 50);
            this.DragImage23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage23.TabIndex = 81;
            this.DragImage23.TabStop = false;
            this.DragImage23.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage20
            // 
            this.DragImage20.Image = ((System.Drawing.Image)(resources.GetObject("DragImage20.Image")));
            this.DragImage20.Location = new System.Drawing.Point(75, 439);
            this.DragImage20.Name = "DragImage20";
            this.DragImage20.Size = new System.Drawing.Size(65, 50);
            this.DragImage20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage20.TabIndex = 80;
            this.DragImage20.TabStop = false;
            this.DragImage20.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage19
            // 
            this.DragImage19.Image = ((System.Drawing.Image)(resources.GetObject("DragImage19.Image")));
            this.DragImage19.Location = new System.Drawing.Point(7, 439);
            this.DragImage19.Name = "DragImage19";
            this.DragImage19.Size = new System.Drawing.Size(65, 50);
            this.DragImage19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage19.TabIndex = 79;
            this.DragImage19.TabStop = false;
            this.DragImage19.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage22
            // 
            this.DragImage22.Image = ((System.Drawing.Image)(resources.GetObject("DragImage22.Image")));
            this.DragImage22.Location = new System.Drawing.Point(146, 386);
            this.DragImage22.Name = "DragImage22";
            this.DragImage22.Size = new System.Drawing.Size(65, 50);
            this.DragImage22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage22.TabIndex = 78;
            this.DragImage22.TabStop = false;
            this.DragImage22.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage21
            // 
            this.DragImage21.Image = ((System.Drawing.Image)(resources.GetObject("DragImage21.Image")));
            this.DragImage21.Location = new System.Drawing.Point(76, 386);
            this.DragImage21.Name = "DragImage21";
            this.DragImage21.Size = new System.Drawing.Size(65, 50);
            this.DragImage21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage21.TabIndex = 77;
            this.DragImage21.TabStop = false;
            this.DragImage21.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage18
            // 
            this.DragImage18.Image = ((System.Drawing.Image)(resources.GetObject("DragImage18.Image")));
            this.DragImage18.Location = new System.Drawing.Point(7, 386);
            this.DragImage18.Name = "DragImage18";
            this.DragImage18.Size = new System.Drawing.Size(65, 50);
            this.DragImage18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage18.TabIndex = 76;
            this.DragImage18.TabStop = false;
            this.DragImage18.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage17
            // 
            this.DragImage17.Image = ((System.Drawing.Image)(resources.GetObject("DragImage17.Image")));
            this.DragImage17.Location = new System.Drawing.Point(76, 311);
            this.DragImage17.Name = "DragImage17";
            this.DragImage17.Size = new System.Drawing.Size(65, 50);
            this.DragImage17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage17.TabIndex = 75;
            this.DragImage17.TabStop = false;
            this.DragImage17.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage16
            // 
            this.DragImage16.Image = ((System.Drawing.Image)(resources.GetObject("DragImage16.Image")));
            this.DragImage16.Location = new System.Drawing.Point(7, 311);
            this.DragImage16.Name = "DragImage16";
            this.DragImage16.Size = new System.Drawing.Size(65, 50);
            this.DragImage16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage16.TabIndex = 74;
            this.DragImage16.TabStop = false;
            this.DragImage16.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage15
            // 
            this.DragImage15.Image = ((System.Drawing.Image)(resources.GetObject("DragImage15.Image")));
            this.DragImage15.Location = new System.Drawing.Point(146, 257);
            this.DragImage15.Name = "DragImage15";
            this.DragImage15.Size = new System.Drawing.Size(65, 50);
            this.DragImage15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage15.TabIndex = 73;
            this.DragImage15.TabStop = false;
            this.DragImage15.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage14
            // 
            this.DragImage14.Image = ((System.Drawing.Image)(resources.GetObject("DragImage14.Image")));
            this.DragImage14.Location = new System.Drawing.Point(76, 257);
            this.DragImage14.Name = "DragImage14";
            this.DragImage14.Size = new System.Drawing.Size(65, 50);
            this.DragImage14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage14.TabIndex = 72;
            this.DragImage14.TabStop = false;
            this.DragImage14.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage31
            // 
            this.DragImage31.Image = ((System.Drawing.Image)(resources.GetObject("DragImage31.Image")));
            this.DragImage31.Location = new System.Drawing.Point(75, 644);
            this.DragImage31.Name = "DragImage31";
            this.DragImage31.Size = new System.Drawing.Size(65, 50);
            this.DragImage31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage31.TabIndex = 71;
            this.DragImage31.TabStop = false;
            this.DragImage31.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage30
            // 
            this.DragImage30.Image = ((System.Drawing.Image)(resources.GetObject("DragImage30.Image")));
            this.DragImage30.Location = new System.Drawing.Point(7, 644);
            this.DragImage30.Name = "DragImage30";
            this.DragImage30.Size = new System.Drawing.Size(65, 50);
            this.DragImage30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage30.TabIndex = 70;
            this.DragImage30.TabStop = false;
            this.DragImage30.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage12
            // 
            this.DragImage12.Image = ((System.Drawing.Image)(resources.GetObject("DragImage12.Image")));
            this.DragImage12.Location = new System.Drawing.Point(146, 203);
            this.DragImage12.Name = "DragImage12";
            this.DragImage12.Size = new System.Drawing.Size(65, 50);
            this.DragImage12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage12.TabIndex = 69;
            this.DragImage12.TabStop = false;
            this.DragImage12.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage13
            // 
            this.DragImage13.Image = ((System.Drawing.Image)(resources.GetObject("DragImage13.Image")));
            this.DragImage13.Location = new System.Drawing.Point(6, 257);
            this.DragImage13.Name = "DragImage13";
            this.DragImage13.Size = new System.Drawing.Size(65, 50);
            this.DragImage13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage13.TabIndex = 61;
            this.DragImage13.TabStop = false;
            this.DragImage13.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage10
            // 
            this.DragImage10.Image = ((System.Drawing.Image)(resources.GetObject("DragImage10.Image")));
            this.DragImage10.Location = new System.Drawing.Point(6, 203);
            this.DragImage10.Name = "DragImage10";
            this.DragImage10.Size = new System.Drawing.Size(65, 50);
            this.DragImage10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage10.TabIndex = 53;
            this.DragImage10.TabStop = false;
            this.DragImage10.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage11
            // 
            this.DragImage11.Image = ((System.Drawing.Image)(resources.GetObject("DragImage11.Image")));
            this.DragImage11.Location = new System.Drawing.Point(76, 203);
            this.DragImage11.Name = "DragImage11";
            this.DragImage11.Size = new System.Drawing.Size(65, 50);
            this.DragImage11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage11.TabIndex = 52;
            this.DragImage11.TabStop = false;
            this.DragImage11.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage8
            // 
            this.DragImage8.Image = ((System.Drawing.Image)(resources.GetObject("DragImage8.Image")));
            this.DragImage8.Location = new System.Drawing.Point(146, 73);
            this.DragImage8.Name = "DragImage8";
            this.DragImage8.Size = new System.Drawing.Size(65, 50);
            this.DragImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage8.TabIndex = 50;
            this.DragImage8.TabStop = false;
            this.DragImage8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage1
            // 
            this.DragImage1.Image = ((System.Drawing.Image)(resources.GetObject("DragImage1.Image")));
            this.DragImage1.Location = new System.Drawing.Point(76, 127);
            this.DragImage1.Name = "DragImage1";
            this.DragImage1.Size = new System.Drawing.Size(65, 50);
            this.DragImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage1.TabIndex = 49;
            this.DragImage1.TabStop = false;
            this.DragImage1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage7
            // 
            this.DragImage7.Image = ((System.Drawing.Image)(resources.GetObject("DragImage7.Image")));
            this.DragImage7.Location = new System.Drawing.Point(6, 73);
            this.DragImage7.Name = "DragImage7";
            this.DragImage7.Size = new System.Drawing.Size(65, 50);
            this.DragImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage7.TabIndex = 47;
            this.DragImage7.TabStop = false;
            this.DragImage7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage5
            // 
            this.DragImage5.Image = ((System.Drawing.Image)(resources.GetObject("DragImage5.Image")));
            this.DragImage5.Location = new System.Drawing.Point(146, 19);
            this.DragImage5.Name = "DragImage5";
            this.DragImage5.Size = new System.Drawing.Size(65, 50);
            this.DragImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage5.TabIndex = 45;
            this.DragImage5.TabStop = false;
            this.DragImage5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage6
            // 
            this.DragImage6.Image = ((System.Drawing.Image)(resources.GetObject("DragImage6.Image")));
            this.DragImage6.Location = new System.Drawing.Point(146, 127);
            this.DragImage6.Name = "DragImage6";
            this.DragImage6.Size = new System.Drawing.Size(65, 50);
            this.DragImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage6.TabIndex = 48;
            this.DragImage6.TabStop = false;
            this.DragImage6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage4
            // 
            this.DragImage4.Image = ((System.Drawing.Image)(resources.GetObject("DragImage4.Image")));
            this.DragImage4.Location = new System.Drawing.Point(6, 127);
            this.DragImage4.Name = "DragImage4";
            this.DragImage4.Size = new System.Drawing.Size(65, 50);
            this.DragImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage4.TabIndex = 46;
            this.DragImage4.TabStop = false;
            this.DragImage4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage3
            // 
            this.DragImage3.Image = ((System.Drawing.Image)(resources.GetObject("DragImage3.Image")));
            this.DragImage3.Location = new System.Drawing.Point(6, 19);
            this.DragImage3.Name = "DragImage3";
            this.DragImage3.Size = new System.Drawing.Size(65, 50);
            this.DragImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage3.TabIndex = 44;
            this.DragImage3.TabStop = false;
            this.DragImage3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage2
            // 
            this.DragImage2.Image = ((System.Drawing.Image)(resources.GetObject("DragImage2.Image")));
            this.DragImage2.Location = new System.Drawing.Point(76, 73);
            this.DragImage2.Name = "DragImage2";
            this.DragImage2.Size = new System.Drawing.Size(65, 50);
            this.DragImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage2.TabIndex = 43;
            this.DragImage2.TabStop = false;
            this.DragImage2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // DragImage0
            // 
            this.DragImage0.Image = ((System.Drawing.Image)(resources.GetObject("DragImage0.Image")));
            this.DragImage0.Location = new System.Drawing.Point(76, 19);
            this.DragImage0.Name = "DragImage0";
            this.DragImage0.Size = new System.Drawing.Size(65, 50);
            this.DragImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage0.TabIndex = 42;
            this.DragImage0.TabStop = false;
            this.DragImage0.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            this.DragImage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            // 
            // Command_Panel
            // 
            this.Command_Panel.Image = ((System.Drawing.Image)(resources.GetObject("Command_Panel.Image")));
            this.Command_Panel.Location = new System.Drawing.Point(1, 1);
            this.Command_Panel.Name = "Command_Panel";
            this.Command_Panel.Size = new System.Drawing.Size(215, 698);
            this.Command_Panel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Command_Panel.TabIndex = 41;
            this.Command_Panel.TabStop = false;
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
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(236, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 570);
            this.panel1.TabIndex = 42;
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
            this.デモ３ToolStripMenuItem});
            this.デモ読み込みToolStripMenuItem1.Name = "デモ読み込みToolStripMenuItem1";
            this.デモ読み込みToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.デモ読み込みToolStripMenuItem1.Text = "デモ読み込み";
            // 
            // デモ１ToolStripMenuItem
            // 
            this.デモ１ToolStripMenuItem.Name = "デモ１ToolStripMenuItem";
            this.デモ１ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.デモ１ToolStripMenuItem.Text = "デモ１(順次)";
            this.デモ１ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem_Click);
            // 
            // デモ３ToolStripMenuItem
            // 
            this.デモ３ToolStripMenuItem.Name = "デモ３ToolStripMenuItem";
            this.デモ３ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.デモ３ToolStripMenuItem.Text = "デモ３(反復)";
            this.デモ３ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem_Click);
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
            // 
            // やり直すToolStripMenuItem
            // 
            this.やり直すToolStripMenuItem.Name = "やり直すToolStripMenuItem";
            this.やり直すToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.やり直すToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.やり直すToolStripMenuItem.Text = "やり直す";
            // 
            // コピーToolStripMenuItem1
            // 
            this.コピーToolStripMenuItem1.Name = "コピーToolStripMenuItem1";
            this.コピーToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.コピーToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.コピーToolStripMenuItem1.Text = "コピー";
            this.コピーToolStripMenuItem1.Visible = false;
            // 
            // 貼り付けToolStripMenuItem1
            // 
            this.貼り付けToolStripMenuItem1.Name = "貼り付けToolStripMenuItem1";
            this.貼り付けToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.貼り付けToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.貼り付けToolStripMenuItem1.Text = "貼り付け";
            this.貼り付けToolStripMenuItem1.Visible = false;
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
            this.赤色ToolStripMenuItem,
            this.緑色ToolStripMenuItem,
            this.青色ToolStripMenuItem,
            this.黄色ToolStripMenuItem,
            this.紫色ToolStripMenuItem,
            this.水色ToolStripMenuItem,
            this.白色ToolStripMenuItem,
            this.消灯ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.コピーToolStripMenuItem,
            this.貼り付けToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(116, 230);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 赤色ToolStripMenuItem
            // 
            this.赤色ToolStripMenuItem.Name = "赤色ToolStripMenuItem";
            this.赤色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.赤色ToolStripMenuItem.Text = "赤色";
            this.赤色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 緑色ToolStripMenuItem
            // 
            this.緑色ToolStripMenuItem.Name = "緑色ToolStripMenuItem";
            this.緑色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.緑色ToolStripMenuItem.Text = "緑色";
            this.緑色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 青色ToolStripMenuItem
            // 
            this.青色ToolStripMenuItem.Name = "青色ToolStripMenuItem";
            this.青色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.青色ToolStripMenuItem.Text = "青色";
            this.青色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 黄色ToolStripMenuItem
            // 
            this.黄色ToolStripMenuItem.Name = "黄色ToolStripMenuItem";
            this.黄色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.黄色ToolStripMenuItem.Text = "黄色";
            this.黄色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 紫色ToolStripMenuItem
            // 
            this.紫色ToolStripMenuItem.Name = "紫色ToolStripMenuItem";
            this.紫色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.紫色ToolStripMenuItem.Text = "紫色";
            this.紫色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 水色ToolStripMenuItem
            // 
            this.水色ToolStripMenuItem.Name = "水色ToolStripMenuItem";
            this.水色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.水色ToolStripMenuItem.Text = "水色";
            this.水色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 白色ToolStripMenuItem
            // 
            this.白色ToolStripMenuItem.Name = "白色ToolStripMenuItem";
            this.白色ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.白色ToolStripMenuItem.Text = "白色";
            this.白色ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // 消灯ToolStripMenuItem
            // 
            this.消灯ToolStripMenuItem.Name = "消灯ToolStripMenuItem";
            this.消灯ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.消灯ToolStripMenuItem.Text = "消灯";
            this.消灯ToolStripMenuItem.Click += new System.EventHandler(this.赤色ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(112, 6);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.貼り付けToolStripMenuItem.Text = "貼り付け";
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(116, 48);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(115, 22);
            this.toolStripMenuItem2.Text = "コピー";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(115, 22);
            this.toolStripMenuItem3.Text = "貼り付け";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // DD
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
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SF-19 アクティくん制御ソフト :";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DD_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DD_FormClosed);
            this.Load += new System.EventHandler(this.DD_Load);
            this.Shown += new System.EventHandler(this.DD_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DD_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DD_DragEnter);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Command_Panel)).EndInit();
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
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox DragImage13;
        private System.Windows.Forms.PictureBox DragImage10;
        private System.Windows.Forms.PictureBox DragImage11;
        private System.Windows.Forms.PictureBox DragImage8;
        private System.Windows.Forms.PictureBox DragImage1;
        private System.Windows.Forms.PictureBox DragImage7;
        private System.Windows.Forms.PictureBox DragImage5;
        private System.Windows.Forms.PictureBox DragImage6;
        private System.Windows.Forms.PictureBox DragImage4;
        private System.Windows.Forms.PictureBox DragImage3;
        private System.Windows.Forms.PictureBox DragImage2;
        private System.Windows.Forms.PictureBox DragImage0;
        private System.Windows.Forms.PictureBox Command_Panel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイル読み込みtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルへ保存toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プログラム全削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 消費メモリの表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 送信データの表示ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem プログラム転送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プログラム実行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem レポート作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private AuroraDevice auroraDevice1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem デモ読み込みToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem 保存ファイルの読み込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デモ１ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デモ３ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem 送信済みデータの読み込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 元に戻すToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem やり直すToolStripMenuItem;
        private System.Windows.Forms.Panel GetDataPanel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox Playbtn;
        private System.Windows.Forms.PictureBox SendBtn;
        private System.Windows.Forms.Panel SendPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem1;
        private System.Windows.Forms.Panel Playpanel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox DragImage12;
        private System.Windows.Forms.PictureBox DragImage31;
        private System.Windows.Forms.PictureBox DragImage30;
        private System.Windows.Forms.TrackBar AdjustTrackBar;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label AdjustLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox DragImage19;
        private System.Windows.Forms.PictureBox DragImage22;
        private System.Windows.Forms.PictureBox DragImage21;
        private System.Windows.Forms.PictureBox DragImage18;
        private System.Windows.Forms.PictureBox DragImage17;
        private System.Windows.Forms.PictureBox DragImage16;
        private System.Windows.Forms.PictureBox DragImage15;
        private System.Windows.Forms.PictureBox DragImage14;
        private System.Windows.Forms.PictureBox DragImage20;
        private System.Windows.Forms.PictureBox DragImage26;
        private System.Windows.Forms.PictureBox DragImage25;
        private System.Windows.Forms.PictureBox DragImage24;
        private System.Windows.Forms.PictureBox DragImage23;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 赤色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 緑色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 青色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 黄色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 紫色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 白色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 消灯ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
