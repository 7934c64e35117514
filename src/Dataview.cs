/*
 * Shows comma-separated instruction records in a grid with three columns: row number, instruction
 * name and a binary string of the instruction's bytes. When the form is shown, each record after
 * "START" and before "END" is split; its first two fields are mapped to a pseudo-instruction code
 * and a Japanese name, and the code and each parameter are written as 8-digit binary groups. Both
 * lookups branch on the same two fields with the same group layout, so a change to one group must
 * be mirrored in the other. Data_List has to be filled before the form is shown, because it is
 * read only in the Shown handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using File_Read_Write;
namespace TORVELIX
{
    public class Dataview : System.Windows.Forms.Form
    { 
        #region グローバル変数
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 命令内容;
        private System.Windows.Forms.DataGridViewTextBoxColumn 送信データ;
        public int View_mode = 0;
        /// <summary>
        /// Records are expected as "No,kouNo,param,…,last", with plain "START" and "END" lines
        /// marking the range to display.
        /// </summary>
        public List<string> Data_List = new List<string>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ウインドウの初期化
        public Dataview()
        {
            InitializeComponent();
        }
        #endregion

        #region Shownイベントで処理
        private void Dataview_Shown(object sender, EventArgs e)
        {
            // Holds the binary text for the current record; it is overwritten at the start of each
            // record, not accumulated across records.
            string Data = "";

            for (int i = 0; i < Data_List.Count; i++)
            {
                // "START" is skipped wherever it occurs, and "END" stops the loop so later lines
                // are ignored; without an "END" line, every record is shown.
                if (Data_List[i] == "START")
                {
                    continue;
                }
                if (Data_List[i] == "END")
                {
                    break;
                }
                // A record with fewer than two fields makes Fields[1] throw
                // IndexOutOfRangeException, which ends the handler and leaves the rows already
                // added.
                var Fields = Data_List[i].Split(',');

                #region データを変換
                string Giji_No = Get_Giji_No(Fields[0], Fields[1]);  // 擬似命令バイト目
                // The code is turned into base-2 text. Example: "103" gives "1100111", seven
                // digits, which the loop below pads to eight.
                string Giji_No_Bi = Convert.ToString(int.Parse(Giji_No), 2);

                // The length is taken before the loop because Giji_No_Bi grows inside it; with
                // "1100111", len is 7, so one "0" is prepended, giving "01100111".
                int len = Giji_No_Bi.Length;
                for (int j = 0; j < 8 - len; j++)
                {
                    Giji_No_Bi = "0" + Giji_No_Bi;
                }

                Data = Giji_No_Bi;

                // Looked up from the same two fields as the code, so the name and binary columns
                // always describe the same instruction.
                string Comm_Name = Get_Comm_Name(Fields[0], Fields[1]);
                string Para_Bi = "";
                string Para_Bi_All = "";

                // Parameters are fields 2 up to the next-to-last field; the final field is never
                // encoded, so a record with only three fields adds no parameter bits.
                for (int j = 2; j < Fields.Length - 1; j++)
                {
                    // int.Parse throws FormatException on a non-numeric field, which stops the
                    // whole handler at that record.
                    Para_Bi = Convert.ToString(int.Parse(Fields[j]), 2);

                    len = Para_Bi.Length;

                    // Pads to 8 digits; a value of 256 or more already has 9 or more digits and
                    // gets no padding, and a negative value yields 32 digits from
                    // Convert.ToString.
                    for (int k = 0; k < 8 - len; k++)
                    {
                        Para_Bi = "0" + Para_Bi;
                    }
                    Para_Bi_All += Para_Bi;
                }
                
                // Example: "2,3,5,0" gives code "01100111", then "5" as "00000101" (the trailing
                // "0" is skipped), so the cell reads "0110011100000101".
                Data += Para_Bi_All;
                #endregion
                // The row number is the index in Data_List, so it counts the START line as well; a
                // record right after START at index 0 is shown as 1.
                dataGridView1.Rows.Add(i,Comm_Name, Data);
                
            }
        }
        #endregion

        #region 特定の文字を置換したい
        /// <summary>
        /// Code is the group's first code plus kouNo, numbered on from the previous group: No 2
        /// 100-109, 3 110-117, 4 118-126, 5 127-129, 6 130-135, 7 136-140, 8 141-146, 9 147-148, 10
        /// 149-150, 11 151-156, 12 (subroutine) 157. All stay below 256, so each fits one 8-digit
        /// field.
        /// </summary>
        private string Get_Giji_No(string No, string kouNo)
        {
            // kouNo is compared as text, so values such as "03" or " 3" match no branch and fall
            // to the group's last code.
            if (No == "2")
            {
                if (kouNo == "0")
                {
                    return "100" ;
                }
                else if (kouNo == "1")
                {
                    return "101";
                }
                else if (kouNo == "2")
                {
                    return "102";
                }
                else if (kouNo == "3")
                {
                    return "103";
                }
                else if (kouNo == "4")
                {
                    return "104";
                }
                else if (kouNo == "5")
                {
                    return "105";
                }
                else if (kouNo == "6")
                {
                    return "106";
                }
                else if (kouNo == "7")
                {
                    return "107";
                }
                else if (kouNo == "8")
                {
                    return "108";
                }
                else
                {
                    // Any kouNo not matched above, including an empty string or "12", also yields
                    // 109.
                    return "109";
                }
            }
            else if (No == "3")
            {
                if (kouNo == "0")
                {
                    return "110";
                }
                else if (kouNo == "1")
                {
                    return "111";
                }
                else if (kouNo == "2")
                {
                    return "112";
                }
                else if (kouNo == "3")
                {
                    return "113";
                }
                else if (kouNo == "4")
                {
                    return "114";
                }
                else if (kouNo == "5")
                {
                    return "115";
                }
                else if (kouNo == "6")
                {
                    return "116";
                }
                else
                {
                    // Group 3 has eight codes; kouNo 7 and any unmatched value both give 117.
                    return "117";
                }
            }
            else if (No == "4")
            {
                if (kouNo == "0")
                {
                    return "118";
                }
                else if (kouNo == "1")
                {
                    return "119";
                }
                else if (kouNo == "2")
                {
                    return "120";
                }
                else if (kouNo == "3")
                {
                    return "121";
                }
                else if (kouNo == "4")
                {
                    return "122";
                }
                else if (kouNo == "5")
                {
                    return "123";
                }
                else if (kouNo == "6")
                {
                    return "124";
                }
                else if (kouNo == "7")
                {
                    return "125";
                }
                else
                {
                    // Unmatched kouNo values give 126, the same code as kouNo 8.
                    return "126";
                }
            }
            else if (No == "5")
            {
                if (kouNo == "0")
                {
                    return "127";
                }
                else if (kouNo == "1")
                {
                    return "128";
                }
                else
                {
                    // Group 5 has three codes; anything besides 0 and 1 gives 129.
                    return "129";
                }
            }
            else if (No == "6")
            {
                if (kouNo == "0")
                {
                    return "130";
                }
                else if (kouNo == "1")
                {
                    return "131";
                }
                else if (kouNo == "2")
                {
                    return "132";
                }
                else if (kouNo == "3")
                {
                    return "133";
                }
                else if (kouNo == "4")
                {
                    return "134";
                }
                else
                {
                    // Group 6 gives 130–134 for kouNo 0–4 and 135 for anything else.
                    return "135";
                }
            }
            else if (No == "7")
            {
                if (kouNo == "0")
                {
                    return "136";
                }
                else if (kouNo == "1")
                {
                    return "137";
                }
                else if (kouNo == "2")
                {
                    return "138";
                }
                else if (kouNo == "3")
                {
                    return "139";
                }
                else
                {
                    // Group 7 gives 136–139 for kouNo 0–3 and 140 for anything else.
                    return "140";
                }
            }
            else if (No == "8")
            {
                if (kouNo == "0")
                {
                    return "141";
                }
                else if (kouNo == "1")
                {
                    return "142";
                }
                else if (kouNo == "2")
                {
                    return "143";
                }
                else if (kouNo == "3")
                {
                    return "144";
                }
                else if (kouNo == "4")
                {
                    return "145";
                }
                else
                {
                    // Group 8 gives 141–145 for kouNo 0–4 and 146 for anything else.
                    return "146";
                }
            }
            else if (No == "9")
            {
                if (kouNo == "0")  // 開始位置
                {
                    // Groups 9 and 10 take only two codes: kouNo "0" for the start position and
                    // every other value for the end position.
                    return "147";
                }
                else // 終了位置
                {
                    return "148";
                }
            }
            else if (No == "10")
            {
                if (kouNo == "0")  // 開始位置
                {
                    return "149";
                }
                else // 終了位置
                {
                    return "150";
                }
            }
            else if (No == "11")
            {
                if (kouNo == "0")
                {
                    return "151";
                }
                else if (kouNo == "1")
                {
                    return "152";
                }
                else if (kouNo == "2")
                {
                    return "153";
                }
                else if (kouNo == "3")
                {
                    return "154";
                }
                else if (kouNo == "4")
                {
                    return "155";
                }
                else
                {
                    // Group 11 gives 151–155 for kouNo 0–4 and 156 for anything else.
                    return "156";
                }
            }
            else if (No == "12")
            {
                // Group 12 ignores kouNo entirely.
                return "157";
            }
            else if (No == "20")
            {
                // Group 20 gives 200 for every kouNo; the branches differ only in form.
                if (kouNo == "0")
                {
                    return "200";
                }
                else if (kouNo == "1")
                {
                    return "200";
                }
                else
                {
                    return "200";
                }
            }
            else
            {
                // Any No not listed above, such as "1", "13" or an empty string, gives 201
                // whatever kouNo is.
                if (kouNo == "0")
                {
                    return "201";
                }
                else if (kouNo == "1")
                {
                    return "201";
                }
                else
                {
                    return "201";
                }
            }
        }


        // (命令番号擬似命令番号判別)
        private string Get_Comm_Name(string No, string kouNo)
        {
            // Mirrors Get_Giji_No branch for branch, so a given record's name and code always come
            // from the same group and position.
            if (No == "2")
            {
                if (kouNo == "0")
                {
                    return "赤点灯";
                }
                else if (kouNo == "1")
                {
                    return "緑点灯";
                }
                else if (kouNo == "2")
                {
                    return "青点灯";
                }
                else if (kouNo == "3")
                {
                    return "黄色点灯";
                }
                else if (kouNo == "4")
                {
                    return "紫点灯";
                }
                else if (kouNo == "5")
                {
                    return "水色点灯";
                }
                else if (kouNo == "6")
                {
                    return "白点灯";
                }
                else if (kouNo == "7")
                {
                    return "消灯";
                }
                else if (kouNo == "8")
                {
                    return "フェードイン";
                 }
                else
                {
                    // Like the code 109, this fade-out name also covers every kouNo outside 0–8.
                    return "フェードアウト";
                }
            }
            else if (No == "3")
            {
                // Group 3 repeats group 2's first eight names, so in the grid the two groups can
                // be told apart only by their binary codes (100–107 versus 110–117).
                if (kouNo == "0")
                {
                    return "赤点灯";
                }
                else if (kouNo == "1")
                {
                    return "緑点灯";
                }
                else if (kouNo == "2")
                {
                    return "青点灯";
                }
                else if (kouNo == "3")
                {
                    return "黄色点灯";
                }
                else if (kouNo == "4")
                {
                    return "紫点灯";
                }
                else if (kouNo == "5")
                {
                    return "水色点灯";
                }
                else if (kouNo == "6")
                {
                    return "白点灯";
                }
                else
                {
                    // Group 3's final branch returns the "lights off" name for kouNo 7 and for any
                    // unmatched value.
                    return "消灯";
                }
            }
            else if (No == "4")
            {
                // Group 4 names the drive movements; as in Get_Giji_No, an unmatched kouNo falls
                // to the last name, the right spin.
                if (kouNo == "0")
                {
                    return "前進";
                }
                else if (kouNo == "1")
                {
                    return "後進";
                }
                else if (kouNo == "2")
                {
                    return "停止";
                }
                else if (kouNo == "3")
                {
                    return "左前旋回";
                }
                else if (kouNo == "4")
                {
                    return "左後旋回";
                }
                else if (kouNo == "5")
                {
                    return "右前旋回";
                }
                else if (kouNo == "6")
                {
                    return "右後旋回";
                }
                else if (kouNo == "7")
                {
                    return "左スピン";
                }
                else
                {
                    return "右スピン";
                }
            }
            else if (No == "5")
            {
                // Group 5 selects one of three confirmation tones; kouNo values other than 0 and 1
                // map to the third.
                if (kouNo == "0")
                {
                    return "確認音１";
                }
                else if (kouNo == "1")
                {
                    return "確認音２";
                }
                else
                {
                    return "確認音３";
                }
            }
            else if (No == "6")
            {
                // Group 6 names timed waits that can also end early on a sensor, brightness or
                // sound condition.
                if (kouNo == "0")
                {
                    return "動作停止(時間)";
                }
                else if (kouNo == "1")
                {
                    return "動作停止（時間or左センサがONになるまで）";
                }
                else if (kouNo == "2")
                {
                    return "動作停止（時間or右センサがONになるまで）";
                }
                else if (kouNo == "3")
                {
                    return "動作停止(時間or明るくなるまで)";
                }
                else if (kouNo == "4")
                {
                    return "動作停止(時間or暗くなるまで)";
                }
                else
                {
                    return "動作停止（時間or音がするまで)";
                }
            }
            else if (No == "7")
            {
                // Group 7 names waits with no time limit, ended only by the named input.
                if (kouNo == "0")
                {
                    return "音入力があるまで停止";
                }
                else if (kouNo == "1")
                {
                    return "明るくなるまで停止";
                }
                else if (kouNo == "2")
                {
                    return "暗くなるまで停止";
                }
                else if (kouNo == "3")
                {
                    return "左センサがONになるまで停止";
                }
                else
                {
                    return "右センサがONになるまで停止";
                }
            }
            else if (No == "8")
            {
                // Group 8 names the conditions; their closing pair is the group 20 "else" and the
                // final-branch "endif".
                if (kouNo == "0")
                {
                    return "左SWがONなら";
                }
                else if (kouNo == "1")
                {
                    return "左SWがOFFなら";
                }
                else if (kouNo == "2")
                {
                    return "右SWがONなら";
                }
                else if (kouNo == "3")
                {
                    return "右SWがOFFなら";
                }
                else if (kouNo == "4")
                {
                    return "周囲が明るければ";
                }
                else
                {
                    return "周囲が暗ければ";
                }
            }
            else if (No == "9")
            {
                // Groups 9 and 10 return identical repeat start/end names; only the codes 147/148
                // and 149/150 distinguish them.
                if (kouNo == "0")
                {
                    return "繰返開始位置";
                }
                else
                {
                    return "繰返終了位置";
                }
            }
            else if (No == "10")
            {
                if (kouNo == "0")
                {
                    return "繰返開始位置";
                }
                else
                {
                    return "繰返終了位置";
                }
            }
            else if (No == "11")
            {
                // Group 11 turns the red, yellow and green signal lamps on or off, in that order,
                // for kouNo 0–5.
                if (kouNo == "0")
                {
                    return "信号赤点灯";
                }
                else if (kouNo == "1")
                {
                    return "信号赤消灯";
                }
                else if (kouNo == "2")
                {
                    return "信号黄色点灯";
                }
                else if (kouNo == "3")
                {
                    return "信号黄色消灯";
                }
                else if (kouNo == "4")
                {
                    return "信号緑点灯";
                }
                else
                {
                    return "信号緑消灯";
                }
            }
            else if (No == "12")
            {
                // As with its code 157, the subroutine name ignores kouNo.
                return "サブルーチン";
            }
            else if (No == "20")
            {
                // Group 20 is always "else" and every unlisted No is "endif", matching the 200/201
                // split in Get_Giji_No.
                if (kouNo == "0")
                {
                    return "else";
                }
                else if (kouNo == "1")
                {
                    return "else";
                }
                else
                {
                    return "else";
                }
            }
            else
            {
                if (kouNo == "0")
                {
                    return "endif";
                }
                else if (kouNo == "1")
                {
                    return "endif";
                }
                else
                {
                    return "endif";
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Shown to Dataview_Shown, which fills the grid; the number and name columns are
        /// read-only while the binary column stays editable.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dataview));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.命令内容 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.送信データ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 130);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(779, 333);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.番号,
            this.命令内容,
            this.送信データ});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(786, 128);
            this.dataGridView1.TabIndex = 5;
            // 
            // 番号
            // 
            this.番号.HeaderText = "番号";
            this.番号.Name = "番号";
            this.番号.ReadOnly = true;
            // 
            // 命令内容
            // 
            this.命令内容.HeaderText = "命令内容";
            this.命令内容.Name = "命令内容";
            this.命令内容.ReadOnly = true;
            this.命令内容.Width = 200;
            // 
            // 送信データ
            // 
            this.送信データ.HeaderText = "送信データ";
            this.送信データ.Name = "送信データ";
            this.送信データ.Width = 400;
            // 
            // Dataview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(788, 469);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Dataview";
            this.Text = "SF-19 アクティくん制御ソフト :";
            this.Shown += new System.EventHandler(this.Dataview_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
