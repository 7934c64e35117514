/*
 * Implements the editor's menu actions on the form: aligning and evenly spacing the selected
 * commands, copying and pasting commands, undo and redo, fetching the program held by the device,
 * and turning binary codes into command names and values. All of them work on Com_Info, indexed by
 * routine and slot, with Access_Routine naming the routine on screen and Click_No holding the
 * selected slot numbers as strings. Edits push a snapshot onto Undo_List as a code, an "=" and
 * slot records joined by "/", each record holding nine "-" separated fields: routine, No, name, x,
 * y, Before_No, Next_No, Next_No2, Para. Undo applies the newest entry and pushes the opposite
 * snapshot onto Repair_List, and redo does the reverse. Alignment and paste dispose the drop
 * images first and rebuild, repaint and refresh both drop panels at the end, while undo and redo
 * dispose them and call Change_Routine.
 */
using HidSharp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORVELIX
{
    public partial class Fro : Form
    {
        #region 左揃え__Click
        /// <summary>
        /// ツールメニューの「左揃え」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 左揃えToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before any coordinate changes, so undo can put every selected
            // command back where it was.
            string record = "";//保存文字列
            string records = "";//保存文字列
            // These hold the bounding box of the selection, filled in by the second loop.
            int x_start = 0;
            int x_end = 0;
            int y_start = 0;
            int y_end = 0;
            //保存用バッファ作成
            for (int i = 0; i < Click_No.Count; i++)
            {
                // The record holds the whole slot, not only x and y, because undo rewrites every
                // field of the slot from it; a null link or parameter becomes an empty field,
                // since string concatenation treats null as empty.
                record = Access_Routine.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Para;
                // Records are joined with "/", so the first one goes in without a leading
                // separator.
                if (records == "")
                {
                    records = record;
                }
                else
                {
                    records = records + "/" + record;
                }
            }
            //元に戻す用バッファ作成
            Undo_List.Add("6=" + records);
            // Code 6 is not one of the paste codes 1 and 7, so undo takes its restore branch and
            // writes these saved fields back into the same slots.
            UndoList_Adjust();

            // The drop images are released before the coordinates change and rebuilt by
            // Drop_Image_Create at the end.
            Drop_Image_Dispose();
            //選択範囲の取得
            for (int i = 0; i < Click_No.Count; i++)
            {
                // The first selected command seeds both the minimum and the maximum, so the box is
                // the exact extent of the selection; with nothing selected the bounds stay 0 and
                // no loop below changes anything.
                if (i == 0)
                {
                    x_start = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    x_end = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    y_start = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                    y_end = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                }
                else
                {
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].x < x_start)
                    {
                        x_start = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    }
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].x > x_end)
                    {
                        x_end = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    }
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].y < y_start)
                    {
                        y_start = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                    }
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].y > y_end)
                    {
                        y_end = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                    }
                }
            }
            //左右
            if ((sender as ToolStripMenuItem).Name == "左揃えToolStripMenuItem" || (sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem" || (sender as ToolStripMenuItem).Name == "右揃えToolStripMenuItem")
            {
                // One handler serves every alignment menu item and branches on the sender's Name;
                // a name that matches none of the first three tests ends in the vertical
                // even-spacing branch. Left, centre and right move every selected command to one x
                // and leave y alone.
                int align_pos = 0;
                if ((sender as ToolStripMenuItem).Name == "左揃えToolStripMenuItem")
                {
                    align_pos = x_start;
                }
                else if ((sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem")
                {
                    // (x_end - x_start) / 2 is integer division done before the 0.5 is added, so
                    // the half span is truncated: x from 10 to 25 gives 15 / 2 = 7 and align_pos
                    // 17.
                    align_pos = x_start + (int)Math.Floor((x_end - x_start) / 2 + 0.5);
                }
                else
                {
                    // Right alignment uses the largest x found in the selection.
                    align_pos = x_end;
                }
                for (int i = 0; i < Click_No.Count; i++)
                {
                    Com_Info[Access_Routine, int.Parse(Click_No[i])].x = align_pos;
                }
            }
            //左右の均等
            else if ((sender as ToolStripMenuItem).Name == "均等揃えToolStripMenuItem1")
            {
                // This is the spacing between evenly spread commands, kept as a fraction so that
                // each position is rounded and the last lands on x_end. For 4 commands spanning
                // x 0 to 100 it is 33.3, which places them at 0, 33, 67 and 100. With one command
                // it is 0.
                double spacing = Click_No.Count > 1 ? (double)(x_end - x_start) / (Click_No.Count - 1) : 0;
                // With two commands they already sit at x_start and x_end, and with one there is
                // nothing to spread, so only three or more are moved.
                if (Click_No.Count > 2)
                {
                    List<string> hikaku1 = new List<string>();
                    //x座標保管
                    for (int i = 0; i < Click_No.Count; i++)
                    {
                        // D4 pads x to four digits so that the string sort orders by number, e.g.
                        // "0095" before "0100"; equal x values are then ordered by the slot text
                        // after the "-".
                        hikaku1.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString("D4") + "-" + Click_No[i]);
                    }
                    hikaku1.Sort();//並び替え
                    //代入
                    for (int i = 0; i < hikaku1.Count; i++)
                    {
                        // Each sorted value carries its command's number after the "-". That
                        // command then takes the i-th slot, x_start + spacing * i, so the
                        // commands keep their order.
                        Com_Info[Access_Routine, int.Parse(hikaku1[i].Split('-')[1])].x = x_start + (int)Math.Floor(spacing * i + 0.5);
                    }
                }
            }
            //上下
            else if ((sender as ToolStripMenuItem).Name == "上揃えToolStripMenuItem" || (sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem1" || (sender as ToolStripMenuItem).Name == "下揃えToolStripMenuItem")
            {
                // Top, middle and bottom set one y for every selected command, with the same
                // truncated half span as the horizontal centre; x is left alone.
                int align_pos = 0;
                if ((sender as ToolStripMenuItem).Name == "上揃えToolStripMenuItem")
                {
                    align_pos = y_start;
                }
                else if ((sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem1")
                {
                    align_pos = y_start + (int)Math.Floor((y_end - y_start) / 2 + 0.5);
                }
                else
                {
                    align_pos = y_end;
                }
                for (int i = 0; i < Click_No.Count; i++)
                {
                    Com_Info[Access_Routine, int.Parse(Click_No[i])].y = align_pos;
                }
            }
            //上下の均等
            else
            {
                // Vertical spreading repeats the horizontal method on y with the same spacing, D4
                // sort and rounding, e.g. y from 0 to 90 over 4 commands gives a spacing of 30 and
                // positions 0, 30, 60 and 90.
                double spacing = Click_No.Count > 1 ? (double)(y_end - y_start) / (Click_No.Count - 1) : 0;
                if (Click_No.Count > 2)
                {
                    List<string> hikaku1 = new List<string>();
                    //y座標保管
                    for (int i = 0; i < Click_No.Count; i++)
                    {
                        hikaku1.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString("D4") + "-" + Click_No[i]);
                    }
                    hikaku1.Sort();//並び替え
                    //代入
                    for (int i = 0; i < hikaku1.Count; i++)
                    {
                        Com_Info[Access_Routine, int.Parse(hikaku1[i].Split('-')[1])].y = y_start + (int)Math.Floor(spacing * i + 0.5);
                    }
                }
            }
            // The selection is cleared only when Access_Image_No is not -1; otherwise the aligned
            // commands stay selected.
            if (Access_Image_No != -1)
            {
                Click_No.Clear();
            }
            // Images are rebuilt from the new coordinates before the repaint, and then both drop
            // panels are refreshed.
            Drop_Image_Create();//画像生成
            Re_Paint();
            DropPanel.Refresh();
            DropPanel_1.Refresh();
        }
        #endregion

        #region コピーToolStripMenuItem_Click
        /// <summary>
        /// ツールメニューの「コピー」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty selection only warns; the previous Copy_List and source routine are kept,
            // so an earlier copy can still be pasted.
            if (Click_No.Count == 0)
            {
                MessageBox.Show("コピーする命令がありません。", "警告", MessageBoxButtons.OK);
            }
            else
            {
                // Only the routine and the slot numbers are stored, not the command data, so a
                // paste reads Com_Info at paste time and carries any edits made to the source
                // commands since the copy. The new List is a separate list, so clearing Click_No
                // later leaves Copy_List intact.
                Copy_SubRoutine_No = Access_Routine;//切り取り元のroutine番号保管
                Copy_List = new List<string>(Click_No);
            }
        }
        #endregion

        #region 貼り付けToolStripMenuItem_Click
        /// <summary>
        /// ツールメニューの「貼り付け」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Copy_List.Count == 0)
            {
                MessageBox.Show("貼り付けする命令がありません。", "警告", MessageBoxButtons.OK);
            }
            else
            {
                //貼り付けるコマンドの中に、開始命令が無いか確かめ
                foreach (string a in Copy_List)
                {
                    // All copied commands are checked before any is placed, so a start command
                    // anywhere in the set cancels the whole paste with nothing changed.
                    if (Com_Info[Copy_SubRoutine_No, int.Parse(a)].Command_Name == "start")
                    {
                        MessageBox.Show("開始命令が含まれている為コピー出来ません。", "警告", MessageBoxButtons.OK);
                        return;
                    }
                    // As on a drop, a subroutine call goes in the main routine only, so no routine
                    // calls itself.
                    if (Access_Routine != 0 && Com_Info[Copy_SubRoutine_No, int.Parse(a)].Command_Name == "routine")
                    {
                        MessageBox.Show("サブルーチン命令はメインルーチン以外には配置出来ません。", "警告", MessageBoxButtons.OK);
                        return;
                    }
                }
                //コピー処理
                List<string> new_No = new List<string>();//元インデックと新インデックの比較用
                // link_index is a position in Copy_List, reused for both kinds of link.
                int link_index = 0;

                //最初にcopyしたコマンドを配置
                for (int i = 0; i < Copy_List.Count; i++)
                {
                    // A free slot is taken for each copied command. If the slot or byte limit is
                    // hit partway through, the commands already placed stay, are linked below and
                    // get the undo entry.
                    Access_Image_No = Get_Image_No(Access_Routine);
                    if (Access_Image_No == -1)
                    {
                        MessageBox.Show("配置できる命令数は" + Max_Command_No + "個までです。これ以上命令を追加できません。", "警告", MessageBoxButtons.OK);
                        break;
                    }
                    // The program size with this command is checked against the 240-byte limit
                    // before it is placed.
                    if (Get_Total_Byte_Count() + Get_Command_Byte(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Command_Name, Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Para) > 240)
                    {
                        MessageBox.Show("これ以上命令を追加できません。(バイト数オーバー)", "警告", MessageBoxButtons.OK);
                        break;
                    }
                    // The copy keeps name, parameter and position, moved 100 right and 50 down
                    // from its source, e.g. a source at (40, 60) lands at (140, 110); No is set to
                    // the new slot so records and links name it correctly.
                    Com_Info[Access_Routine, Access_Image_No].No = Access_Image_No;
                    Com_Info[Access_Routine, Access_Image_No].Command_Name = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Command_Name;
                    Com_Info[Access_Routine, Access_Image_No].x
                        = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].x + 100;
                    Com_Info[Access_Routine, Access_Image_No].y
                        = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].y + 50;
                    Com_Info[Access_Routine, Access_Image_No].Para = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Para;
                    // new_No[i] is the new slot of Copy_List[i]. The two lists share indexes,
                    // and the link remapping below depends on that.
                    new_No.Add(Access_Image_No.ToString());
                }
                // If not even the first command could be placed, the paste ends without an undo
                // entry or repaint.
                if (new_No.Count == 0)
                {
                    return;
                }
                //前後ｺﾏﾝﾄﾞ、出力先コマンドの整理
                string record = "";//保存文字列
                string records = "";//保存文字列
                for (int i = 0; i < new_No.Count; i++)
                {
                    //前後ｺﾏﾝﾄﾞIndex指定。
                    if (!String.IsNullOrEmpty(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No))
                    {
                        // Get_Next_No turns the source link into its position in Copy_List, and
                        // new_No maps that position to the new slot. Links to commands outside
                        // the copied set (-1) or not placed are not set here.
                        link_index = Get_Next_No(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No);
                        if (link_index != -1 && link_index < new_No.Count)
                        {
                            Com_Info[Access_Routine, int.Parse(new_No[i])].Next_No = new_No[link_index];
                            // The target's back link is set in the same step, so Next_No and
                            // Before_No stay paired inside the pasted group.
                            Com_Info[Access_Routine, int.Parse(new_No[link_index])].Before_No = new_No[i];
                        }
                    }
                    //出力先コマンドIndex指定。
                    if (!String.IsNullOrEmpty(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No2))
                    {
                        link_index = Get_Next_No(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No2);
                        if (link_index != -1 && link_index < new_No.Count)
                        {
                            // Next_No2 is remapped the same way but gets no back link.
                            Com_Info[Access_Routine, int.Parse(new_No[i])].Next_No2 = new_No[link_index];
                        }
                    }
                    //元に戻す用文字列を1文字列にする。                                                                                                                                                             
                    record = Access_Routine.ToString() + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(new_No[i])].Para;
                    // The records are taken after linking, so they hold the new slots with their
                    // remapped links; undo uses only the routine and slot of each record to empty
                    // it, and redo writes the whole record back.
                    if (records == "")
                    {
                        records = record;
                    }
                    else
                    {
                        records = records + "/" + record;
                    }
                }
                //Undo情報のみセット
                Undo_List.Add("7=" + records);
                UndoList_Adjust();
                // The selection is cleared, so no command is selected after a paste.
                Click_No.Clear();
                Drop_Image_Dispose();
                Drop_Image_Create();//画像生成
                Re_Paint();
                DropPanel.Refresh();
                DropPanel_1.Refresh();
            }
        }
        //次コマンドのコマンドNoのindexを取得
        /// <summary>
        /// 次コマンドのコマンドNoのindex番号を取得
        /// </summary>
        /// <param name="No">次コマンドのコマンドNo</param>
        /// <returns></returns>
        private int Get_Next_No(string No)
        {
            // Linear search by exact string match that returns the first position; a link must
            // equal the slot text stored in Copy_List, so a value that only matches as a number,
            // such as "05" for "5", gives -1.
            for (int i = 0; i < Copy_List.Count; i++)
            {
                if (No == Copy_List[i])
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region 元に戻すToolStripMenuItem_Click
        /// <summary>
        /// ツールメニューの「元に戻す」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Undo_List.Count == 0)
            {
                return;
            }
            // Trailing "20=0" entries are save markers rather than edits, so they are dropped and
            // the entry below them is undone. With only markers there is nothing to undo.
            if (Undo_List.TrueForAll(entry => entry == "20=0"))
            {
                return;
            }
            // The TrueForAll check above leaves at least one entry that is not "20=0", so this
            // loop stops before the list is empty.
            while (Undo_List[Undo_List.Count - 1] == "20=0")
            {
                Undo_List.RemoveAt(Undo_List.Count - 1);
            }
            //元に戻す配列の最新のものを取得０番が処理した内容,1番がインデックス位置
            string undo_data = Undo_List[Undo_List.Count - 1];
            // split[0] is the entry code and split[1] the records; for code 10 the second part is
            // a routine number instead.
            string[] split = undo_data.Split('=');
            string No = split[0];
            string Index = split[1];
            // Images are released and the selection cleared before any slot is rewritten.
            Drop_Image_Dispose();
            Click_No.Clear();
            string record = "";
            string records = "";
            if (No != "10")
            {
                // Access_Routine is overwritten with each record's routine so that Com_Info is
                // addressed per record, and it is put back after the loop.
                int saved_routine = Access_Routine;
                //配列を分離．0 : Subroutine番号、1 : コマンド番号(1～100)、2 : コマンド名、3 : x 座標、4 : y 座標、5 : 前のコマンド番号(1～100)、6 : 次のコマンド番号(1～100)、7 : 次のコマンド番号(1～100)、8 : パラメータ
                string[] data = Index.Split('/');
                foreach (string saved in data)
                {
                    string[] fields = saved.Split('-');
                    Access_Routine = int.Parse(fields[0]);
                    // Before a slot is changed, its current content is captured to build the entry
                    // redo needs to reverse this undo; an empty slot gives an empty name field,
                    // which redo later checks for.
                    record = Access_Routine.ToString() + "-"
                    + fields[1] + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Command_Name + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].x.ToString() + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].y.ToString() + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Before_No + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Next_No + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Next_No2 + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Para;
                    if (records == "")
                    {
                        records = record;
                    }
                    else
                    {
                        records = records + "/" + record;
                    }
                    // Codes 1 and 7 are the placement codes; every other code writes the saved
                    // fields back into the slot.
                    if (No == "1" || No == "7")//貼り付けだったら削除
                    {
                        Com_Info[Access_Routine, int.Parse(fields[1])].No = 0;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Command_Name = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].x = 0;
                        Com_Info[Access_Routine, int.Parse(fields[1])].y = 0;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Before_No = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No2 = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Para = null;
                    }
                    else//元に戻すの場合、復元配列作成
                    {
                        // Links and parameter return as the saved text, so a field that was null
                        // when saved comes back as an empty string, not null.
                        Com_Info[Access_Routine, int.Parse(fields[1])].No = int.Parse(fields[1]);
                        Com_Info[Access_Routine, int.Parse(fields[1])].Command_Name = fields[2];
                        Com_Info[Access_Routine, int.Parse(fields[1])].x = int.Parse(fields[3]);
                        Com_Info[Access_Routine, int.Parse(fields[1])].y = int.Parse(fields[4]);
                        Com_Info[Access_Routine, int.Parse(fields[1])].Before_No = fields[5];
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No = fields[6];
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No2 = fields[7];
                        Com_Info[Access_Routine, int.Parse(fields[1])].Para = fields[8];
                    }
                }
                //復元用保管データを作成
                if (No == "1" || No == "7")
                {
                    Repair_List.Add(undo_data);
                }
                else
                {
                    Repair_List.Add(No + "=" + records);
                }
                // The routine shown before the undo is made current again and Change_Routine is
                // called with it.
                Access_Routine = saved_routine;
                Change_Routine(Access_Routine);//画面切り替え
            }
            else
            {
                //routine名変更
                Repair_List.Add(No + "=" + Access_Routine.ToString());
                // The current routine goes to Repair_List, then the saved routine becomes current
                // and is selected in Routine_Combo, whose index is set to the routine number.
                Access_Routine = int.Parse(Index);
                Change_Routine(Access_Routine);//画面切り替え
                Routine_Combo.SelectedIndex = Access_Routine;//名称変更
            }
            // The entry is removed only after it has been applied and its reverse stored.
            Undo_List.RemoveAt(Undo_List.Count - 1);
            DropPanel.Refresh();
            DropPanel_1.Refresh();
        }
        #endregion

        #region やり直すToolStripMenuItem_Click
        /// <summary>
        /// ツールメニューの「やり直す」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void やり直すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Repair_List.Count == 0)
            {
                return;
            }
            //元に戻す配列の最新のものを取得０番が処理した内容,1番がインデックス位置
            string undo_data = Repair_List[Repair_List.Count - 1];
            // Entries have the same format as undo entries, so this mirrors undo with the two
            // lists swapped.
            string[] split = undo_data.Split('=');
            string No = split[0];
            string Index = split[1];
            Drop_Image_Dispose();
            Click_No.Clear();
            string record = "";
            string records = "";
            if (No != "10")
            {
                int saved_routine = Access_Routine;
                //配列を分離．0 : Subroutine番号、1 : コマンド番号(1～100)、2 : コマンド名、3 : x 座標、4 : y 座標、5 : 前のコマンド番号(1～100)、6 : 次のコマンド番号(1～100)、7 : 次のコマンド番号(1～100)、8 : パラメータ
                string[] data = Index.Split('/');
                foreach (string saved in data)
                {
                    string[] fields = saved.Split('-');
                    Access_Routine = int.Parse(fields[0]);
                    // The slot is captured as it is now so that a later undo can reverse the redo;
                    // the record uses the slot's own No, which is 0 for an emptied slot.
                    record = Access_Routine.ToString() + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].No.ToString() + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Command_Name + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].x.ToString() + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].y.ToString() + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Before_No + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Next_No + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Next_No2 + "-"
                    + Com_Info[Access_Routine, int.Parse(fields[1])].Para;
                    if (records == "")
                    {
                        records = record;
                    }
                    else
                    {
                        records = records + "/" + record;
                    }
                    // Redo empties the slots that were empty before undo. Every other slot gets
                    // its saved fields back, reversing what undo did.
                    if (fields[2] == "")
                    {
                        Com_Info[Access_Routine, int.Parse(fields[1])].No = 0;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Command_Name = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].x = 0;
                        Com_Info[Access_Routine, int.Parse(fields[1])].y = 0;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Before_No = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No2 = null;
                        Com_Info[Access_Routine, int.Parse(fields[1])].Para = null;
                    }
                    else
                    {
                        Com_Info[Access_Routine, int.Parse(fields[1])].No = int.Parse(fields[1]);
                        Com_Info[Access_Routine, int.Parse(fields[1])].Command_Name = fields[2];
                        Com_Info[Access_Routine, int.Parse(fields[1])].x = int.Parse(fields[3]);
                        Com_Info[Access_Routine, int.Parse(fields[1])].y = int.Parse(fields[4]);
                        Com_Info[Access_Routine, int.Parse(fields[1])].Before_No = fields[5];
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No = fields[6];
                        Com_Info[Access_Routine, int.Parse(fields[1])].Next_No2 = fields[7];
                        Com_Info[Access_Routine, int.Parse(fields[1])].Para = fields[8];
                    }
                }
                //復元時に、保管データを作成
                if (No == "1" || No == "7")
                {
                    Undo_List.Add(undo_data);
                }
                else
                {
                    Undo_List.Add(No + "=" + records);
                }
                Access_Routine = saved_routine;
                Change_Routine(Access_Routine);//画面切り替え
            }
            else
            {
                //routine名変更
                Undo_List.Add(No + "=" + Access_Routine.ToString());
                Access_Routine = int.Parse(Index);
                Change_Routine(Access_Routine);//画面切り替え
                Routine_Combo.SelectedIndex = Access_Routine;//名称変更
            }
            // As in undo, the entry is removed only after it has been applied and its reverse
            // stored.
            Repair_List.RemoveAt(Repair_List.Count - 1);
            DropPanel.Refresh();
            DropPanel_1.Refresh();
        }
        #endregion

        #region 送信済みデータの読み込みToolStripMenuItem_Click
        /// <summary>
        /// ツールメニューの「送信済みのデータを読み込む」のクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信済みデータの読み込みToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An exception anywhere in the block, including after Delete_Program has run, lands in
            // the catch, so the program may already be gone when the fetch fails.
            try
            {
                // Confirmation is asked only when Get_Com_Count is above zero and either Undo_List
                // is empty or its newest entry is not "20=0"; with that entry on top the program
                // is replaced without asking.
                if (Get_Com_Count() > 0)
                {
                    if (Undo_List.Count > 0)
                    {
                        if (Undo_List[Undo_List.Count - 1] != "20=0")
                        {
                            DialogResult result_1 = MessageBox.Show("転送済みデータを取得します。" + Environment.NewLine + "作成中のプログラムは削除されます。保存しないで閉じてよろしいですか？", "確認", MessageBoxButtons.YesNo);
                            if (result_1 == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        DialogResult result_1 = MessageBox.Show("転送済みデータを取得します。" + Environment.NewLine + "作成中のプログラムは削除されます。保存しないで閉じてよろしいですか？", "確認", MessageBoxButtons.YesNo);
                        if (result_1 == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                // The device check comes before Delete_Program, so a missing device leaves the
                // program untouched.
                if (!device.IsPresent())
                {
                    MessageBox.Show("本体との接続が確認出来ません。", "エラー");
                    return;
                }
                Delete_Program();//プログラムを消す
                //メッセージを出力
                GetDataPanel.Left = (int)Math.Floor((this.Width - GetDataPanel.Width) / 2.0 + 0.5) - DropPanel.Left;
                GetDataPanel.Top = (int)Math.Floor((this.Height - GetDataPanel.Height) / 2.0 + 0.5) - DropPanel.Top;
                GetDataPanel.Visible = true;

                // timer1 is stopped while the program is fetched; the catch block turns it back
                // on.
                timer1.Enabled = false;
                textBox5.Text = "";
                // GetProgram_Flag is set before ProLoad is called, and the catch block clears it
                // if the request fails.
                GetProgram_Flag = true;
                device.ProLoad();//Auroraからﾌﾟﾛｸﾞﾗﾑ情報を取得する
                // 7000 ms is seven seconds, counted from after the request is sent.
                GetProgramTimer.Interval = 7000;//このﾀｲﾏｰは、CPUからの返信が無いとき用にｾｯﾄ
                GetProgramTimer.Enabled = true;
            }
            catch
            {
                // 取得要求を送れなかったときは待ちパネルを消して計測に戻す
                GetDataPanel.Visible = false;
                GetProgram_Flag = false;
                timer1.Enabled = true;
                MessageBox.Show("本体との接続が確認出来ません。", "エラー");
            }
        }
        #endregion

        #region バイナリーデータAscii変換
        #region コマンド情報(バイナリー)　→ Ascii変換
        /// <summary>
        /// バイナリーで取得した命令をAsciiに変換
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        private string Get_Command_Name(string No)
        {
            // Codes are compared as exact decimal text, and each listed code maps to one command
            // name.
            if (No == "230")
            {
                return "start";
            }
            else if (No == "231" || No == "196" || No == "216")
            {
                return "end";
            }
            else if (No == "130" || No == "131" || No == "132" || No == "133" || No == "134" || No == "135" || No == "136" || No == "137" || No == "138" || No == "139")
            {
                return "full_time_r";
            }
            else if (No == "140" || No == "141" || No == "142" || No == "143" || No == "144" || No == "145" || No == "146" || No == "147")
            {
                return "full_time_d";
            }
            else if (No == "150")
            {
                return "motor";
            }
            else if (No == "160" || No == "161" || No == "162")
            {
                return "sound";
            }
            else if (No == "170" || No == "171" || No == "172" || No == "173" || No == "174" || No == "175")
            {
                return "timer";
            }
            else if (No == "180" || No == "181" || No == "182" || No == "183" || No == "184")
            {
                return "wait";
            }
            else if (No == "190" || No == "191" || No == "192" || No == "193" || No == "194" || No == "195")
            {
                return "if";
            }
            else if (No == "200" || No == "201")
            {
                return "loop_r";
            }
            else if (No == "210" || No == "211")
            {
                return "loop_d";
            }
            else if (No == "220" || No == "221" || No == "222" || No == "223" || No == "224" || No == "225")
            {
                return "output";
            }
            else
            {
                // Any code not listed above, including a padded value such as "0230", becomes
                // "routine".
                return "routine";
            }
        }
        #endregion
        //コード生成
        private int BinTovalue(string No)
        {
            // The string is read as base 2, so it may hold only 0 and 1; e.g. "100100" is 36.
            int value = int.Parse(Convert.ToUInt32(No, 2).ToString());
            // Values from 63 up are capped at Max_Command_No; below that the square root is scaled
            // by 12 and rounded half up, e.g. 36 gives 72 and 62 gives 94.
            if (value >= 63)
            {
                value = Max_Command_No;//CPU側では、Max_Command_Noが最大表示ｺﾏﾝﾄﾞ数なのでそれに合わせる
            }
            else
            {
                value = (int)Math.Floor(Math.Sqrt(value) * 12 + 0.5);
            }
            // The value on a 0 to 100 scale is mapped to 0 to 255 and floored, e.g. 72 becomes
            // 183.
            value = (int)Math.Floor(value / 100.0 * 255);
            return value;
        }
        private string IntToBin(int No, int Keta)
        {
            // Zeros are added on the left until the text has Keta digits, and a longer value is
            // kept whole: 5 with Keta 8 gives "00000101", while 300 gives nine digits.
            string value = Convert.ToString(No, 2);
            int Bin_Length = value.Length;
            for (int i = 0; i < Keta - Bin_Length; i++)
            {
                value = "0" + value;
            }
            return value;
        }

        /// <summary>
        /// Each byte becomes 8 binary digits with the first argument leading, e.g. "1", "2", "3"
        /// gives 000000010000001000000011; a value above 255 adds digits and shifts the fields
        /// after it.
        /// </summary>
        private string ByteTo2sin(string No1, string No2, string No3)
        {
            string value = "";
            value = value + IntToBin(int.Parse(No1), 8);
            value = value + IntToBin(int.Parse(No2), 8);
            value = value + IntToBin(int.Parse(No3), 8);
            return value.Replace(" ", "");
        }
        /// <summary>
        /// Works like ByteTo2sin with a fourth byte, giving 32 digits for values up to 255.
        /// </summary>
        private string ByteTo2sin1(string No1, string No2, string No3, string No4)
        {
            string value = "";
            value = value + IntToBin(int.Parse(No1), 8);
            value = value + IntToBin(int.Parse(No2), 8);
            value = value + IntToBin(int.Parse(No3), 8);
            value = value + IntToBin(int.Parse(No4), 8);
            return value.Replace(" ", "");
        }
        #endregion
    }
}
