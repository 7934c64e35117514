/*
 * Saves, loads and edits flow-chart programs kept in Com_Info, a grid indexed by routine and slot
 * whose entries carry a command name, x, y, Before_No, Next_No, Next_No2 and Para. Save_File
 * writes the given lines to the chosen file and to savefile.torvelix, then pushes "20=0" onto
 * Undo_List as a save marker. The load handlers check for that marker before asking whether to
 * discard changes. Read_File empties the program, then either copies a DATA block field by field
 * or, when the first line is "OK", passes the lines to Read_OKFile, which lays out coordinates and
 * rebuilds links from if, else and endif markers. The delete and arrow-removal handlers act on the
 * slots in Click_No within Access_Routine: they push an undo record of those slots and their
 * neighbours first, then cut links and redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORVELIX
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Writes the program under the chosen name and also to savefile.torvelix in the base folder,
        /// which Check_SaveFile compares against later.
        /// </summary>
        private void Save_File(List<string> DataList)
        {
            //'****************************************************************************
            //'    ファイル書き出し
            //'****************************************************************************
            try
            {
                saveFileDialog1.Filter = "SF-19ファイル(*.torvelix)|*.torvelix";
                // Clearing FileName keeps the reused dialog from offering the last name that was
                // typed.
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // Saved chart files always carry the "(フロー).torvelix" ending, which the bundled
                    // demo files also use.
                    if (saveFileDialog1.FileName.IndexOf("(フロー).torvelix") == -1)
                    {
                        // Example: "prog.torvelix" becomes "prog(フロー).torvelix", and a name that
                        // already holds "(フロー).torvelix" is kept as it is.
                        saveFileDialog1.FileName = saveFileDialog1.FileName.Replace(".torvelix", "(フロー).torvelix");
                    }
                    string[] Data = DataList.ToArray();
                    File_Read_Write.File File = new File_Read_Write.File();
                    // The same lines go to the chosen file and to the fixed copy in the base
                    // folder, so the copy matches whatever was last saved under any name.
                    File.File_Save(Data, saveFileDialog1.FileName);
                    File.File_Save(Data, MyFunction.Base_Folder_Name() + "savefile.torvelix");
                    // The title and the undo marker are set only after both writes return, so a
                    // write that throws leaves them unchanged.
                    this.Text = Form_Title + saveFileDialog1.FileName;
                    // "20=0" marks the save point. The load handlers skip their unsaved-changes
                    // prompt while it is the last Undo_List entry, and an edit such as the delete
                    // handlers below pushes a new entry on top of it.
                    Undo_List.Add("20=0");
                    UndoList_Adjust();
                }
            }
            catch (Exception)
            {
                // Exceptions from the dialog or from either write end here, so the user sees one
                // generic failure message.
                MessageBox.Show("ファイルの書き込みに失敗しました。", "エラー");
            }
        }

        /// <summary>
        /// True only when savefile.torvelix exists and matches savelist line for line. A missing file
        /// or a different line count counts as different.
        /// </summary>
        private bool Check_SaveFile(List<string> savelist)
        {
            //'****************************************************************************
            //'    ファイルチェック          T:一緒  F:異なる
            //'****************************************************************************
            if (!System.IO.File.Exists(MyFunction.Base_Folder_Name() + "savefile.torvelix")) return false;
            string FilePath_Name = MyFunction.Base_Folder_Name() + "savefile.torvelix";
            string[] file_lines = System.IO.File.ReadAllLines(FilePath_Name, System.Text.Encoding.Default);
            if (file_lines.Length != savelist.Count) return false;
            for (int i = 0; i < file_lines.Length; i++)
            {
                // The != test is ordinal and case-sensitive, and the loop returns false at the
                // first differing line, so one extra space on one line is enough to report a
                // difference.
                if (file_lines[i] != savelist[i]) return false;
            }
            return true;
        }



        /// <summary>
        /// Click handler shared by the demo menu items. It tells them apart by the sender's Name,
        /// not by reference.
        /// </summary>
        private void デモ１ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //'****************************************************************************
            //'   デモファイルの読み込み
            //'****************************************************************************
            try
            {
                // The prompt appears only when the program has commands and Undo_List is non-empty
                // with something other than "20=0" last. An empty Undo_List, as right after a
                // load, counts as nothing to lose.
                if (Get_Com_Count() > 0)
                {
                    if (Undo_List.Count > 0)
                    {
                        if (Undo_List[Undo_List.Count - 1] != "20=0")
                        {
                            //'　　プログラムが保存されていません(＞＿＜)
                            //'　　よろしいですか？
                            DialogResult result2 = MessageBox.Show("プログラムが保存されておりません。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                            if (result2 == DialogResult.No)
                            {
                                // Answering No leaves the current program, its history and the
                                // title untouched.
                                return;
                            }
                        }
                    }
                }
                string FileName = "";
                // The as cast gives null for a sender that is not a ToolStripMenuItem, and reading
                // Name then throws into the catch below.
                string Item_Name = (sender as ToolStripMenuItem).Name;
                if (Item_Name == "デモ１ToolStripMenuItem")
                {
                    FileName = Application.StartupPath + "\\Data\\Demo\\fro\\demo1(フロー).torvelix";
                }
                else if (Item_Name == "デモ２ToolStripMenuItem")
                {
                    FileName = Application.StartupPath + "\\Data\\Demo\\fro\\demo2(フロー).torvelix";
                }
                else if (Item_Name == "デモ３ToolStripMenuItem")
                {
                    FileName = Application.StartupPath + "\\Data\\Demo\\fro\\demo3(フロー).torvelix";
                }
                else
                {
                    // Any other item name, not only the fourth demo item, falls through to demo4.
                    FileName = Application.StartupPath + "\\Data\\Demo\\fro\\demo4(フロー).torvelix";
                }
                // Read_File clears the current program before parsing, so a file that fails
                // partway leaves the chart empty or partly filled instead of restoring the old
                // one.
                Read_File(FileName);
                this.Text = Form_Title + FileName;
                // Clearing both lists after the load means undo cannot step back past it, and the
                // unsaved prompt stays quiet until the next edit.
                Undo_List.Clear();
                Repair_List.Clear();


            }
            catch (Exception)
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
            }
        }

        /// <summary>
        /// Lets the user pick a .torvelix file and loads it after the same unsaved-changes check
        /// the demo handler uses.
        /// </summary>
        private void 保存ファイルの読み込みToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //'****************************************************************************
            //'　　保存ファイルの読み込み
            //'****************************************************************************
            try
            {
                if (Get_Com_Count() > 0)
                {
                    if (Undo_List.Count > 0)
                    {
                        if (Undo_List[Undo_List.Count - 1] != "20=0")
                        {
                            //'　　プログラムが保存されていません(＞＿＜)
                            //'　　よろしいですか？
                            DialogResult result2 = MessageBox.Show("プログラムが保存されておりません。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                            if (result2 == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "SF-19ファイル(*.torvelix)|*.torvelix";
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // Path.GetExtension keeps the original case and the comparison is exact, so
                    // "prog.TORVELIX" is refused with the message below.
                    if (Path.GetExtension(openFileDialog1.FileName) != ".torvelix")
                    {
                        MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー", MessageBoxButtons.OK);
                    }
                    else
                    {
                        Read_File(openFileDialog1.FileName);
                        this.Text = Form_Title + openFileDialog1.FileName;
                        // As with the demos, the history is reset so the loaded file becomes the
                        // new starting point.
                        Undo_List.Clear();
                        Repair_List.Clear();
                    }
                }
            }
            catch
            {
                // This bare catch also takes parse errors raised inside Read_File, such as a
                // non-numeric coordinate in a DATA line.
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Loads one file into Com_Info and the memo and subtitle settings. Lines are scanned in
        /// order, the DATA layout is taken as soon as its marker is met, and the OK layout is tried
        /// only when no DATA line exists.
        /// </summary>
        private void Read_File(string FileName)
        {
            //'****************************************************************************
            //'    ファイル読み込み
            //'****************************************************************************
            Delete_Program();
            // An empty file gives an empty array, so the loop does nothing and the file_lines[0]
            // test below throws into the caller's catch.
            string[] file_lines = System.IO.File.ReadAllLines(FileName, System.Text.Encoding.Default);
            for (int i = 0; i < file_lines.Length; i++)
            {
                //'************** メモ１２行分 ***************
                if (file_lines[i].IndexOf("reponen") != -1)
                {
                    MyConst.reponen = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("repokumi") != -1)
                {
                    MyConst.repokumi = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("repoban") != -1)
                {
                    MyConst.repoban = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("reponame") != -1)
                {
                    MyConst.reponame = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("repotitle") != -1)
                {
                    MyConst.repotitle = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("repokoso") != -1)
                {
                    MyConst.repokoso = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("reposiyou") != -1)
                {
                    MyConst.reposiyou = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("repokuhu") != -1)
                {
                    MyConst.repokuhu = MyFunction.CutData(file_lines[i], 2, '=');
                }
                if (file_lines[i].IndexOf("repokanso") != -1)
                {
                    MyConst.repokanso = MyFunction.CutData(file_lines[i], 2, '=');
                }
                // The slider value sits on the line after "ADJUST". int.Parse throws on a
                // non-number, and TrackBar.Value throws when the number lies outside the slider's
                // Minimum to Maximum range.
                if (file_lines[i] == "ADJUST")
                {
                    AdjustTrackBar.Value = int.Parse(file_lines[i + 1]);
                }

                // The line right after "ROUTINE" is skipped, and the next three become
                // SubTitle[0], [1] and [2].
                if (file_lines[i] == "ROUTINE")
                {
                    for (int j = 0; j < 3; j++)
                    {
                        MyConst.SubTitle[j] = file_lines[i + 2 + j];
                    }
                }
                //'********* データを取得するルーチン*********
                if (file_lines[i] == "DATA")
                {
                    // The block holds 5 routines of Max_Command_No lines each, routine by routine.
                    // With a Max_Command_No of 3, routine 1 slot 2 would sit at line i + 1*3 + 2 +
                    // 1 = i + 6.
                    for (int j = 0; j < 5; j++)
                    {
                        for (int k = 0; k < Max_Command_No; k++)
                        {
                            int Line_No = i + j * Max_Command_No + k + 1;
                            // Fields by position are No, Command_Name, x, y, Before_No, Next_No,
                            // Next_No2 and Para. A comma list such as a Before_No of "2,5" stays
                            // whole, because only '-' splits here.
                            string[] Data3 = file_lines[Line_No].Split(new char[] { '-' });
                            Com_Info[j, k].No = int.Parse(Data3[0]);
                            Com_Info[j, k].Command_Name = Data3[1];
                            Com_Info[j, k].x = int.Parse(Data3[2]);
                            Com_Info[j, k].y = int.Parse(Data3[3]);
                            Com_Info[j, k].Before_No = Data3[4];
                            Com_Info[j, k].Next_No = Data3[5];
                            Com_Info[j, k].Next_No2 = Data3[6];
                            Com_Info[j, k].Para = Data3[7];
                        }
                    }
                    //'******* Panelのスクロール位置を一番上にする *******
                    panel1.AutoScrollPosition = new Point(0, 0);
                    // Both panels are scrolled to the top before the redraw, so the new chart is
                    // shown from its first row.
                    panel2.AutoScrollPosition = new Point(0, 0);
                    // After the image is rebuilt and repainted, Click_No is emptied because its
                    // slot numbers belonged to the program just replaced.
                    Drop_Image_Create();
                    Re_Paint();
                    DropPanel.Refresh();
                    DropPanel_1.Refresh();
                    Click_No.Clear();
                    // Returning here means lines after the DATA block are never read and the "OK"
                    // fallback is skipped. Memo, ADJUST and ROUTINE lines therefore count only
                    // when they come before DATA.
                    return;
                }
            }
            //'********* 命令ファイルを取得するルーチン*********
            if (file_lines[0] == "OK")
            {
                // A file without a DATA line is read in the OK layout only when its first line is
                // exactly "OK". Otherwise the message appears and the program stays empty after
                // Delete_Program.
                Read_OKFile(file_lines);
            }
            else
            {
                MessageBox.Show("このファイルは構文が間違っている為開けません。ファイルを作成したステップで開いて下さい。", "エラー");
            }
        }
        /// <summary>
        /// Converts an OK-layout program, made of comma-separated command lines with branch
        /// markers, into Com_Info. Pass 0 fills routine 0 from the lines between START and END, and
        /// pass 1 fills routine 4 from START1 to END1. Each pass stores the commands, places them
        /// on a grid, then links them.
        /// </summary>
        private void Read_OKFile(string[] Data)
        {
            for (int Pass = 0; Pass < 2; Pass++)
            {
                // Atode_no is the routine row written to: 0 on the first pass and 4 on the second.
                int Atode_no;
                if (Pass == 0)
                {
                    Atode_no = 0;
                }
                else
                {
                    Atode_no = 4;
                }


                // NowList holds the tokens of the current nesting level and NextList the tokens
                // chained straight this round. WorkList holds else-branch tokens put off to the
                // next round, ifList the open if slots, and endifList a queue of slots where
                // branches rejoin.
                List<string> NowList = new List<string>();
                List<string> NextList = new List<string>();
                List<string> WorkList = new List<string>();
                List<string> ifList = new List<string>();
                List<string> endifList = new List<string>();

                int Start_no = 0;
                int End_no = 0;
                // Markers are searched only in the first Max_Command_No lines, and the search
                // stops at the first end marker. A marker that is not found leaves its index at 0.
                for (int i = 0; i < Max_Command_No; i++)
                {
                    if (Atode_no == 0)
                    {
                        if (Data[i] == "START")
                        {
                            Start_no = i;
                        }
                        if (Data[i] == "END")
                        {
                            End_no = i;
                            break;
                        }
                    }
                    else
                    {
                        if (Data[i] == "START1")
                        {
                            Start_no = i;
                        }
                        if (Data[i] == "END1")
                        {
                            End_no = i;
                            break;
                        }
                    }
                }
                // START directly followed by END stores nothing, not even the start and end boxes,
                // so that routine stays empty.
                if (End_no - Start_no == 1) //データがない
                {
                }
                else
                {
                    //'********【01】データを格納する*********
                    int X = 0;
                    for (int i = Start_no; i <= End_no; i++) //プログラムのデータをコマンド名、x,y座標に格納する
                    {
                        // This is checked before each line. Once the count passes 240, the program
                        // is wiped and the method returns at once, so the second pass and the
                        // final redraw do not run.
                        if (Get_Total_Byte_Count() > 240)
                        {
                            MessageBox.Show("読み込む命令数が最大数を超えている為開けません。(メモリ数オーバー)", "エラー", MessageBoxButtons.OK);
                            Delete_Program();
                            return;
                        }
                        if (Data[i] != "")
                        {
                            if (Data[i] == "START" || Data[i] == "START1")
                            {
                                // Start and end boxes take the next slot number and six zero
                                // parameters.
                                Com_Info[Atode_no, X].No = X;
                                Com_Info[Atode_no, X].Command_Name = "start";
                                Com_Info[Atode_no, X].Para = "0,0,0,0,0,0";
                            }
                            else if (Data[i] == "END" || Data[i] == "END1")
                            {
                                Com_Info[Atode_no, X].No = X;
                                Com_Info[Atode_no, X].Command_Name = "end";
                                Com_Info[Atode_no, X].Para = "0,0,0,0,0,0";
                            }
                            else
                            {
                                string[] Fields = Data[i].Split(new char[] { ',' });
                                // Codes "20" and "21" are the else and endif markers. continue
                                // skips X++, so they use no slot and the commands after them keep
                                // consecutive slot numbers.
                                if (Fields[0] != "20" && Fields[0] != "21")
                                {
                                    Com_Info[Atode_no, X].No = X;
                                    Com_Info[Atode_no, X].Command_Name = Get_ComName(Fields[0]);
                                    if (Fields[0] == "4") //OKの時間の単位変換
                                    {
                                        // Code 4 has its third and fourth parameters scaled by 10,
                                        // so "4,a,b,3,5,c,d" is stored as Para "a,b,30,50,c,d".
                                        Com_Info[Atode_no, X].Para = Fields[1] + "," + Fields[2] + "," + (int.Parse(Fields[3]) * 10).ToString() + "," + (int.Parse(Fields[4]) * 10).ToString() + "," + Fields[5] + "," + Fields[6];
                                    }
                                    else
                                    {
                                        Com_Info[Atode_no, X].Para = Fields[1] + "," + Fields[2] + "," + Fields[3] + "," + Fields[4] + "," + Fields[5] + "," + Fields[6];
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // X counts only stored entries, so blank lines take no slot.
                            X++;
                        }

                    }
                    //'********【01】データを格納する終わり*********

                    //'********【02】X座標アレンジ*********
                    int x_ichi = 0;   //-----コマンド番号を坐標値に定義する
                    // This second scan turns the same lines into tokens: "else" for 20, "endif"
                    // for 21, "if,N" for code 8 and plain "N" for anything else. N counts up from
                    // 0 and skips the two markers, as X does.
                    for (int i = Start_no; i <= End_no; i++) //プログラムのデータをコマンド名、x,y座標に格納する
                    {
                        if (Data[i] != "")
                        {
                            string[] Fields = Data[i].Split(new char[] { ',' });
                            if (Fields[0] != "")
                            {
                                if (Fields[0] == "20")
                                {
                                    NowList.Add("else");
                                }
                                else if (Fields[0] == "21")
                                {
                                    NowList.Add("endif");
                                }
                                else if (Fields[0] == "8")
                                {
                                    // The if token carries its slot after the comma, so the layout
                                    // and linking stages can find the branch point.
                                    NowList.Add("if," + x_ichi.ToString());
                                    x_ichi++;
                                }
                                else
                                {
                                    NowList.Add(x_ichi.ToString());
                                    x_ichi++;
                                }
                            }
                        }
                    }

                    // Every else moves later commands 150 to the right, and every endif moves them
                    // back. For tokens 0, if 1, 2, else, 3, endif, 4, the x values of slots 0 to 4
                    // are 50, 50, 50, 200, 50.
                    int x_next = 50;   //------if文などによる座標を換算する
                    int x_next_no = 0;
                    for (int i = 0; i < NowList.Count; i++)
                    {
                        if (NowList[i] == "else")
                        {
                            x_next += 150;
                        }
                        else if (NowList[i] == "endif")
                        {
                            x_next -= 150;
                        }
                        else
                        {
                            if (NowList[i].IndexOf("if,") != -1)
                            {
                                string[] If_Parts = NowList[i].Split(new char[] { ',' });
                                x_next_no = int.Parse(If_Parts[1]);
                            }
                            else
                            {
                                x_next_no = int.Parse(NowList[i]);
                            }
                            Com_Info[Atode_no, x_next_no].x = x_next;
                        }
                    }
                    //'********【02】X座標アレンジ終わり*********

                    //'********【03】Y座標アレンジ*********
                    int y_miage = 10;
                    // y starts at 10 and grows by 80 per command, an else restarts one row below
                    // its if, and an endif resumes below the deepest command placed so far. For 0,
                    // if 1, 2, else, 3, endif, 4: slot 0 is at 10, 1 at 90 and 2 at 170. The else
                    // gives 90 + 80 = 170 for slot 3, and the endif finds 170 as deepest, so slot
                    // 4 goes to 250.
                    int y_fukai = 0;
                    for (int i = 0; i < NowList.Count; i++)
                    {

                        if (NowList[i] == "else")
                        {
                            // Takes the latest if still open in ifList, which its else closes,
                            // so an outer else goes below its own if.
                            y_miage = (Com_Info[Atode_no, int.Parse(ifList[ifList.Count - 1])].y) + 80;
                            ifList.RemoveAt(ifList.Count - 1);

                        }
                        else if (NowList[i] == "endif")
                        {
                            //Y位置の最も探い位置を見つける
                            for (int no = 0; no <= x_next_no; no++)
                            {
                                if (Com_Info[Atode_no, no].y > y_fukai)
                                {
                                    y_fukai = Com_Info[Atode_no, no].y;
                                }
                            }
                            // The search above covers slots 0 through x_next_no, the slot placed
                            // last. y_fukai is not reset between endifs and keeps the running
                            // maximum.
                            y_miage = y_fukai + 80;
                        }
                        else
                        {
                            if (NowList[i].IndexOf("if,") != -1)
                            {
                                string[] If_Parts = NowList[i].Split(new char[] { ',' });
                                ifList.Add(If_Parts[1]);
                                x_next_no = int.Parse(If_Parts[1]);
                            }
                            else
                            {
                                x_next_no = int.Parse(NowList[i]);
                            }
                            Com_Info[Atode_no, x_next_no].y = y_miage;
                            y_miage += 80;
                        }
                    }
                    // ifList is emptied so the linking stage below can reuse it for open ifs.
                    ifList.Clear();
                    //'********【03】Y座標アレンジ終わり*********

                    while (true)
                    {
                        // Each round links one nesting level. Top-level commands, then-branch
                        // bodies included, go to NextList and are chained. The contents of each
                        // top-level else branch, with its closing endif, go to WorkList and become
                        // the next round's NowList, until nothing is left.
                        if (NowList.Count == 0)
                        {
                            break;
                        }

                        // Else_Depth counts elses not yet closed by an endif. Else_Count counts
                        // else blocks that close back to back and rejoin at the same next slot.
                        int Else_Depth = 0;
                        int Else_Count = 1;

                        for (int i = 0; i < NowList.Count; i++)
                        {
                            // A top-level if joins the chain and stays open in ifList until its
                            // else is reached.
                            if (NowList[i].IndexOf("if,") != -1)
                            {
                                if (Else_Depth == 0)
                                {
                                    NextList.Add(NowList[i]);
                                    string[] If_Parts = NowList[i].Split(new char[] { ',' });
                                    ifList.Add(If_Parts[1]);
                                }
                                else
                                {
                                    WorkList.Add(NowList[i]);
                                }
                            }
                            else if (NowList[i] == "else")
                            {
                                // A top-level else links the latest open if, through Next_No2, to
                                // the first command of the else branch. It takes the slot from an
                                // "if," token when the branch starts with another if.
                                if (Else_Depth == 0)
                                {
                                    string if_no = "";
                                    //ifはifの先端の番号を入れて返したきゃん
                                    int If_ichi = ifList.Count - 1;
                                    if (NowList[i + 1].IndexOf("if,") != -1)
                                    {
                                        string[] If_Parts = NowList[i + 1].Split(new char[] { ',' });
                                        if_no = If_Parts[1];
                                    }
                                    else
                                    {
                                        if_no = NowList[i + 1];
                                    }
                                    // For an empty else branch, the target is the first command
                                    // after it, or the pending rejoin slot when an endif comes
                                    // first. The if's Next_No2 then points there.
                                    if (if_no == "endif") //ifの中身が無しの場合
                                    {
                                        string else_no = "";
                                        for (int j = i + 2; j < NowList.Count; j++)
                                        {
                                            if (NowList[j] != "else" && NowList[j] != "endif")
                                            {

                                                if (NowList[j].IndexOf("if,") != -1)
                                                {
                                                    string[] If_Parts = NowList[j].Split(new char[] { ',' });
                                                    else_no = If_Parts[1];
                                                }
                                                else
                                                {
                                                    else_no = NowList[j];
                                                }
                                                break;
                                            }
                                            else if (NowList[j] == "endif")
                                            {
                                                // endifList[0] is the oldest pending rejoin slot,
                                                // the command after the enclosing block.
                                                else_no = endifList[0];
                                                break;
                                            }
                                        }
                                        if (else_no != "")
                                        {
                                            if (!string.IsNullOrEmpty(Com_Info[Atode_no, int.Parse(else_no)].Before_No))
                                            {
                                                // Before_No is a comma list, so an existing value is
                                                // extended rather than replaced.
                                                Com_Info[Atode_no, int.Parse(else_no)].Before_No = Com_Info[Atode_no, int.Parse(else_no)].Before_No + "," + ifList[If_ichi];
                                            }
                                            else
                                            {
                                                Com_Info[Atode_no, int.Parse(else_no)].Before_No = ifList[If_ichi];
                                            }
                                            Com_Info[Atode_no, int.Parse(ifList[If_ichi])].Next_No2 = else_no;
                                        }
                                    }
                                    else
                                    {
                                        // A non-empty branch gives its first command the if as its
                                        // Before_No.
                                        Com_Info[Atode_no, int.Parse(if_no)].Before_No = ifList[If_ichi];
                                        Com_Info[Atode_no, int.Parse(ifList[If_ichi])].Next_No2 = if_no;
                                    }
                                    // The if is closed once its else is handled, so a later else
                                    // pairs with the next outer if.
                                    ifList.RemoveAt(If_ichi);
                                }
                                else
                                {
                                    WorkList.Add(NowList[i]);
                                }
                                // Every else raises the depth, nested ones included, and tokens
                                // met while the depth is above 0 are deferred.
                                Else_Depth++;
                            }
                            else if (NowList[i] == "endif")
                            {
                                if (Else_Depth == 0)
                                {

                                    // A top-level endif here closes an else branch carried over
                                    // from the round before. Its last chained command is joined to
                                    // the slot at the head of endifList, and that entry is
                                    // consumed. An endif right after an else has no branch command
                                    // and is skipped. NextList.Count is tested first, so i - 1 is
                                    // not read when the endif is the round's first token.
                                    string endif_moto = "";
                                    //プログラム概要路【20】の場合は、endifとNext_No2を抜いておくこと
                                    //これがあるとendifの線を変数代入するので次へ繋がらない
                                    if (NextList.Count != 0 && NowList[i - 1] != "else")
                                    {
                                        if (NextList[NextList.Count - 1].IndexOf("if,") != -1)
                                        {
                                            string[] If_Parts = NextList[NextList.Count - 1].Split(new char[] { ',' });
                                            endif_moto = If_Parts[1];
                                        }
                                        else
                                        {
                                            endif_moto = NextList[NextList.Count - 1];
                                        }
                                        Com_Info[Atode_no, int.Parse(endifList[0])].Before_No += "," + endif_moto;
                                        Com_Info[Atode_no, int.Parse(endif_moto)].Next_No = endifList[0];
                                        // Putting "endif" into NextList breaks the chain, so the
                                        // last command of one else branch is not linked to the
                                        // first command of the next branch handled in the same
                                        // round.
                                        NextList.Add(NowList[i]);
                                        endifList.RemoveAt(0);
                                    }
                                }
                                else
                                {

                                    WorkList.Add(NowList[i]);
                                    Else_Depth--;
                                    // When the outer else closes, the token after its endif names
                                    // the rejoin slot, which is queued for the next round.
                                    if (Else_Depth == 0)
                                    {
                                        if (NowList[i + 1].IndexOf("if,") != -1)
                                        {
                                            string[] If_Parts = NowList[i + 1].Split(new char[] { ',' });
                                            endifList.Add(If_Parts[1]);
                                        }
                                        else
                                        {
                                            if (NowList[i + 1] == "endif")
                                            {
                                                // For two endifs in a row, the inner block rejoins
                                                // at the same slot as the pending outer one, so the
                                                // head entry is queued again.
                                                endifList.Add(endifList[0]);
                                            }
                                            else if (NowList[i + 1] == "else")
                                            {
                                                // Another else right after this endif means a
                                                // further block closes and rejoins at the same later
                                                // slot, so Else_Count makes that slot be queued once
                                                // per block.
                                                Else_Count++;
                                            }
                                            else
                                            {
                                                for (int j = 0; j < Else_Count; j++)
                                                {
                                                    endifList.Add(NowList[i + 1]);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (Else_Depth == 0)
                                {
                                    NextList.Add(NowList[i]);
                                }
                                else
                                {
                                    WorkList.Add(NowList[i]);
                                }
                            }
                        }
                        string NextList1_no = "";
                        string NextList2_no = "";
                        // Adjacent chain entries are linked both ways. For NextList 1, 2, 7, this
                        // sets Next_No of 1 to 2 and of 2 to 7, and Before_No of 2 to 1 and of 7
                        // to 2, overwriting any earlier Before_No.
                        for (int i = 0; i < NextList.Count - 1; i++)
                        {
                            if (NextList[i].IndexOf("if,") != -1)
                            {
                                string[] If_Parts = NextList[i].Split(new char[] { ',' });
                                NextList1_no = If_Parts[1];
                            }
                            else
                            {
                                if (NextList[i] == "endif")
                                {
                                    NextList1_no = "";
                                }
                                else
                                {
                                    NextList1_no = NextList[i];
                                }
                            }
                            if (NextList[i + 1].IndexOf("if,") != -1)
                            {
                                string[] If_Parts = NextList[i + 1].Split(new char[] { ',' });
                                NextList2_no = If_Parts[1];
                            }
                            else
                            {
                                if (NextList[i + 1] == "endif")
                                {
                                    NextList2_no = "";
                                }
                                else
                                {
                                    NextList2_no = NextList[i + 1];
                                }
                            }

                            // Pairs that involve an "endif" entry are left unlinked.
                            if (NextList1_no != "" && NextList2_no != "")
                            {
                                Com_Info[Atode_no, int.Parse(NextList1_no)].Next_No = NextList2_no;
                                Com_Info[Atode_no, int.Parse(NextList2_no)].Before_No = NextList1_no;
                            }
                        }
                        // WorkList becomes the next round's NowList.
                        NowList.Clear();
                        NextList.Clear();
                        for (int i = 0; i < WorkList.Count; i++)
                        {
                            NowList.Add(WorkList[i]);
                        }
                        WorkList.Clear();
                    }
                }
            }
            //'******* Panelのスクロール位置を一番上にする *******
            panel1.AutoScrollPosition = new Point(0, 0);
            // After both passes, the view is scrolled to the top, the image rebuilt, the selection
            // cleared and the chart repainted.
            panel2.AutoScrollPosition = new Point(0, 0);
            Drop_Image_Create();
            Click_No.Clear();
            Re_Paint();
        }
        /// <summary>
        /// Deletes the commands whose slot numbers are in Click_No from routine Access_Routine. It
        /// first pushes a "2=" undo entry holding those slots and their linked neighbours, then
        /// empties the slots and strips the links to them.
        /// </summary>
        private void 命令の削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Mozi = "";
            string Mozi_Sum = "";
            List<string> Go = new List<string>();
            //'*************【１】Undoデータの作成*************
            for (int i = 0; i < Click_No.Count; i++) //クリックした番号の命令
            {
                // Each record is the routine index followed by the same eight '-' separated fields
                // as a DATA line, and records are joined with '/'.
                Mozi = Access_Routine.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].No.ToString() +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString() +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString() +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Para;
                if (Mozi_Sum == "")
                {
                    Mozi_Sum = Mozi;
                }
                else
                {
                    Mozi_Sum += "/" + Mozi;
                }

                // Go gathers the slots linked to the selection through Before_No, Next_No and
                // Next_No2.
                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No))
                {
                    string[] Data = Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No.Split(new char[] { ',' });
                    foreach (string value in Data)
                    {
                        Go.Add(value);
                    }
                }
                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No))
                {
                    Go.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No);
                }
                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2))
                {
                    Go.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2);
                }
            }
            // A neighbour that is not itself selected is appended so its old links can be
            // restored. With selection {3, 4} and Go {2, 4, 3, 5}, slots 2 and 5 are recorded, and
            // a neighbour listed twice in Go is recorded twice.
            for (int i = 0; i < Go.Count; i++) //消去する命令の次の命令にクリックした数字が含まれていないか
            {
                for (int j = 0; j < Click_No.Count; j++)
                {
                    if (Go[i] == Click_No[j])
                    {
                        break;
                    }
                    else
                    {
                        if (j == Click_No.Count - 1)
                        {
                            if (!string.IsNullOrEmpty(Go[i]))
                            {
                                Mozi = Access_Routine.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Go[i])].No.ToString() +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Command_Name +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].x.ToString() +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].y.ToString() +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Before_No +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Next_No +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Next_No2 +
                                       "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Para;
                                Mozi_Sum += "/" + Mozi;
                            }
                        }
                    }
                }
            }
            // The record is pushed before any data changes, so it holds the state before deletion.
            Undo_List.Add("2=" + Mozi_Sum);
            UndoList_Adjust();
            //'*************【２】データの消去*************
            Drop_Image_Dispose();
            // Slots are emptied in place rather than compacted, so the other commands keep their
            // slot numbers and links.
            for (int i = 0; i < Click_No.Count; i++) //クリックした番号の命令
            {
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].No = 0;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].x = 0;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].y = 0;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Para = null;
                // Each remaining command is scanned for links to the deleted slot. Next_No and
                // Next_No2 that name it are cleared, and its number is removed from Before_No
                // lists.
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (Com_Info[Access_Routine, j].Command_Name != null && Com_Info[Access_Routine, j].Command_Name != "")
                    {
                        if (Com_Info[Access_Routine, j].Next_No != null && Com_Info[Access_Routine, j].Next_No != "")
                        {
                            if (Com_Info[Access_Routine, j].Next_No == Click_No[i])
                            {
                                Com_Info[Access_Routine, j].Next_No = null;
                            }
                        }
                        if (Com_Info[Access_Routine, j].Next_No2 != null && Com_Info[Access_Routine, j].Next_No2 != "")
                        {
                            if (Com_Info[Access_Routine, j].Next_No2 == Click_No[i])
                            {
                                Com_Info[Access_Routine, j].Next_No2 = null;
                            }
                        }
                        if (Com_Info[Access_Routine, j].Before_No != null && Com_Info[Access_Routine, j].Before_No != "")
                        {
                            string Data = Com_Info[Access_Routine, j].Before_No;
                            // IndexOf is only a substring test. Deleting slot 1 from "3,12" passes
                            // it, but the exact comparison in the loop keeps both entries, while
                            // deleting 3 leaves "12".
                            if (Data.IndexOf(Click_No[i]) != -1)
                            {
                                string Work = "";
                                String[] Data2 = Data.Split(new char[] { ',' });
                                foreach (String Data3 in Data2)
                                {
                                    if (Data3 != Click_No[i])
                                    {
                                        if (Work != "")
                                        {
                                            Work += ",";
                                        }
                                        Work += Data3;
                                    }
                                }
                                Com_Info[Access_Routine, j].Before_No = Work;
                            }
                        }
                    }
                }
            }
            Dispose_Combo();
            Dispose_Parameter();
            Delete_Compornent_No = -1;
            Click_No.Clear();
            //'*************【３】データのアレンジ*************
            Drop_Image_Create();
            Re_Paint();
        }
        /// <summary>
        /// Removes only the outgoing arrows of the selected commands in Access_Routine, after
        /// pushing a "5=" undo entry built the same way as in deletion. The commands, and arrows
        /// coming into them, stay.
        /// </summary>
        private void 矢印を消すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Mozi = "";
            string Mozi_Sum = "";
            List<string> Go = new List<string>();
            //'*************【１】Undoデータの作成*************
            for (int i = 0; i < Click_No.Count; i++) //クリックした番号の命令
            {
                Mozi = Access_Routine.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].No.ToString() +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString() +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString() +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 +
                       "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Para;
                if (Mozi_Sum == "")
                {
                    Mozi_Sum = Mozi;
                }
                else
                {
                    Mozi_Sum += "/" + Mozi;
                }

                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No))
                {
                    string[] Data = Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No.Split(new char[] { ',' });
                    foreach (string value in Data)
                    {
                        Go.Add(value);
                    }
                }
                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No))
                {
                    Go.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No);
                }
                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2))
                {
                    Go.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2);
                }
            }
            for (int i = 0; i < Go.Count; i++) //消去する命令の次の命令にクリックした数字が含まれていないか
            {
                for (int j = 0; j < Click_No.Count; j++)
                {
                    if (Go[i] == Click_No[j])
                    {
                        break;
                    }
                    else
                    {
                        if (j == Click_No.Count - 1)
                        {
                            Mozi = Access_Routine.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Go[i])].No.ToString() +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Command_Name +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].x.ToString() +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].y.ToString() +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Before_No +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Next_No +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Next_No2 +
                                   "-" + Com_Info[Access_Routine, int.Parse(Go[i])].Para;
                            Mozi_Sum += "/" + Mozi;
                        }
                    }
                }
            }
            Undo_List.Add("5=" + Mozi_Sum);
            UndoList_Adjust();
            //'*************【２】データの修正 次の命令を消すだけ*************
            Drop_Image_Dispose();

            // Each selected slot's number is removed from the Before_No of every target it points
            // to, then both of its outgoing links are cleared. For slot 5 with Next_No 6 and a
            // Before_No of "5,2" at slot 6, slot 6 keeps "2".
            for (int i = 0; i < Click_No.Count; i++) //クリックした番号の命令
            {
                string Work = Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No;
                if (!string.IsNullOrEmpty(Work))
                {
                    if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Work)].Before_No))
                    {
                        string NewWork = "";
                        string[] Data = Com_Info[Access_Routine, int.Parse(Work)].Before_No.Split(new char[] { ',' });
                        foreach (string Data2 in Data)
                        {
                            if (Data2 != Click_No[i])
                            {
                                if (NewWork != "")
                                {
                                    NewWork += "," + Data2;
                                }
                                else
                                {
                                    NewWork = Data2;
                                }
                            }
                        }
                        Com_Info[Access_Routine, int.Parse(Work)].Before_No = NewWork;
                    }
                }
                Work = Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2;
                if (!string.IsNullOrEmpty(Work))
                {
                    if (!string.IsNullOrEmpty(Com_Info[Access_Routine, int.Parse(Work)].Before_No))
                    {
                        string NewWork = "";
                        string[] Data = Com_Info[Access_Routine, int.Parse(Work)].Before_No.Split(new char[] { ',' });
                        foreach (string Data2 in Data)
                        {
                            if (Data2 != Click_No[i])
                            {
                                if (NewWork != "")
                                {
                                    NewWork += "," + Data2;
                                }
                                else
                                {
                                    NewWork = Data2;
                                }
                            }
                        }
                        Com_Info[Access_Routine, int.Parse(Work)].Before_No = NewWork;
                    }
                }
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 = null;
            }
            //'*************【３】データのアレンジ*************
            Drop_Image_Create();
            Re_Paint();
            DropPanel.Refresh();
            DropPanel_1.Refresh();

        }
    }
}
