/*
 * Edits the nine report items and shows either a program listing or routine images. The
 * constructor builds a label and text box per item, filled from MyConst, and every edit writes all
 * nine back. Report_Load fills the scrolling panel according to Print_Mode: 3 gives numbered lines
 * from report_List, 1 gives the Routine images that exist, stacked vertically, and any other value
 * leaves the panel empty. Callers must set Print_Mode and report_List before the form is first
 * shown, because Load runs only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORVELIX
{
    /// <summary>
    /// レポート画面。Print_Mode 3 はアイコンステップのプログラム(report_List)、
    /// 1 はフローチャートのルーチン画像(Report/Routine0～4.jpg)を表示し、レポートの項目を編集する。
    /// </summary>
    public class Report : Form
    {
        /// <summary>
        /// Only the second comma-separated field is shown, so "5,Go,x" shows "Go" and an entry with
        /// no comma shows an empty line after its number.
        /// </summary>
        public List<string> report_List = new List<string>();  //"アイコン番号,内容"
        public int Print_Mode = 0;

        /// <summary>
        /// The order must match Get_Items and the indices written in Item_Text_TextChanged.
        /// Item_Text has one box per name.
        /// </summary>
        string[] Item_Name = new string[] { "年", "組", "番", "名前", "題名", "構想", "仕様", "工夫", "感想" };
        TextBox[] Item_Text = new TextBox[9];
        Panel Program_Panel = new Panel();

        public Report()
        {
            this.Text = "レポート";
            this.BackColor = Color.White;
            this.ClientSize = new Size(820, 640);
            this.StartPosition = FormStartPosition.CenterScreen;
            string[] value = Get_Items();
            for (int i = 0; i < Item_Name.Length; i++)
            {
                // 年・組・番・名前は１行に並べ、題名から下は１項目１行
                int x = i < 4 ? 10 + i * 200 : 10;
                // Example: i = 2 gives x = 410 and y = 10, and i = 6 gives x = 10 and y = 100. The
                // last item, i = 8, sits at y = 160, above the panel at 190.
                int y = i < 4 ? 10 : 40 + (i - 4) * 30;
                Label lbl = new Label();
                lbl.Text = Item_Name[i];
                lbl.Location = new Point(x, y + 3);
                lbl.Size = new Size(40, 20);
                Item_Text[i] = new TextBox();
                Item_Text[i].Name = "Item_Text" + i;
                Item_Text[i].Location = new Point(x + 40, y);
                // 40 for the label plus 750 plus the left margin of 10 comes to 800, which fits
                // the 820 client width.
                Item_Text[i].Size = new Size(i < 4 ? 150 : 750, 20);
                Item_Text[i].Text = value[i];
                // The handler is attached after Text is set, so filling the box does not trigger a
                // write-back.
                Item_Text[i].TextChanged += new EventHandler(Item_Text_TextChanged);
                this.Controls.Add(lbl);
                this.Controls.Add(Item_Text[i]);
            }
            Program_Panel.Location = new Point(10, 190);
            Program_Panel.Size = new Size(800, 440);
            // Anchoring on all sides makes the panel grow and shrink with the window, and
            // AutoScroll covers content taller than it.
            Program_Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Program_Panel.AutoScroll = true;
            this.Controls.Add(Program_Panel);
            this.Load += new EventHandler(Report_Load);
        }

        private string[] Get_Items()
        {
            return new string[] { MyConst.reponen, MyConst.repokumi, MyConst.repoban, MyConst.reponame, MyConst.repotitle,
                MyConst.repokoso, MyConst.reposiyou, MyConst.repokuhu, MyConst.repokanso };
        }

        /// <summary>
        /// 編集した項目を共有の値に戻す
        /// </summary>
        private void Item_Text_TextChanged(object sender, EventArgs e)
        {
            // All nine fields are copied whatever the sender, so the handler never needs to find
            // which box changed.
            MyConst.reponen = Item_Text[0].Text;
            MyConst.repokumi = Item_Text[1].Text;
            MyConst.repoban = Item_Text[2].Text;
            MyConst.reponame = Item_Text[3].Text;
            MyConst.repotitle = Item_Text[4].Text;
            MyConst.repokoso = Item_Text[5].Text;
            MyConst.reposiyou = Item_Text[6].Text;
            MyConst.repokuhu = Item_Text[7].Text;
            MyConst.repokanso = Item_Text[8].Text;
        }

        /// <summary>
        /// Print_Mode と report_List は表示の前に設定されるので、ここで内容を作る
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {
            if (Print_Mode == 3)
            {
                TextBox Program_Text = new TextBox();
                Program_Text.Name = "Program_Text";
                Program_Text.Multiline = true;
                Program_Text.ReadOnly = true;
                Program_Text.ScrollBars = ScrollBars.Vertical;
                Program_Text.Dock = DockStyle.Fill;
                List<string> lines = new List<string>();
                for (int i = 0; i < report_List.Count; i++)
                {
                    // Numbering starts at 1, so a first entry of "12,Forward" becomes "1.
                    // Forward".
                    lines.Add((i + 1).ToString() + ". " + MyFunction.CutData(report_List[i], 2, ','));
                }
                Program_Text.Lines = lines.ToArray();
                Program_Panel.Controls.Add(Program_Text);
            }
            else if (Print_Mode == 1)
            {
                // Running top offset of the next label. A skipped file leaves no gap.
                int y = 0;
                // Index 0 is the main routine, 1 to 3 are subroutines labelled with SubTitle[i -
                // 1], and 4 is program 2.
                for (int i = 0; i < 5; i++)
                {
                    string file = MyFunction.Base_Folder_Name() + "Report/Routine" + i + ".jpg";
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    Label lbl = new Label();
                    // Example: i = 2 gives "サブルーチン2", an ideographic space, then SubTitle[1].
                    lbl.Text = i == 0 ? "メインルーチン" : i == 4 ? "プログラム２" : "サブルーチン" + i + "\u3000" + MyConst.SubTitle[i - 1];
                    lbl.Location = new Point(0, y);
                    lbl.AutoSize = true;
                    Program_Panel.Controls.Add(lbl);
                    // 次のレポートで画像を作り直せるよう、ファイルを開いたままにしない
                    PictureBox pic = new PictureBox();
                    pic.Name = "Routine" + i;
                    // Mono は 24 ビットの画像(JPEG)を画面に描かないので、32 ビットの複製を表示する
                    pic.Image = new Bitmap(Image.FromStream(new MemoryStream(File.ReadAllBytes(file))));
                    pic.SizeMode = PictureBoxSizeMode.AutoSize;
                    pic.Location = new Point(0, y + 20);
                    Program_Panel.Controls.Add(pic);
                    // Each entry takes 20 pixels for the label, the image height, and a 10 pixel
                    // gap. A 300 pixel image at y = 0 moves the next entry to y = 330. pic.Height
                    // is already the image height because AutoSize resizes the box when the image
                    // is set.
                    y = y + 30 + pic.Height;
                }
            }
        }
    }
}
