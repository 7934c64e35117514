  /*
   * Handles drops onto the form's two program canvases. DropPanel shows the routine picked in
   * Routine_Combo, and DropPanel_1 always shows routine 4. A single dropped .torvelix file is
   * loaded through Read_File. Any other drop is a command block named by Drag_No. The block is
   * checked, stored in its Com_Info slot and shown as a PictureBox. Most kinds then get parameters
   * from a Fro_Para dialog. The block is rolled back if the total byte count passes 240, and
   * otherwise logged to Undo_List. Helpers dispose and rebuild every block image from Com_Info,
   * tear down the editor controls, and build the command-kind combo and OK button for one slot.
   */
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using System.IO;
  using System.IO.Ports;

namespace TORVELIX
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Both canvases use this handler, and it tells them apart by the sender's Name.
        /// Access_Routine and Access_Image_No are form fields set here and then read by the helpers
        /// it calls. Any exception in either path is caught at the bottom and ends in one generic
        /// error box, so a partly placed block may remain.
        /// </summary>
        private void DropPanel_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // ファイルからドロップされた場合は、ファイル名を取得する
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // GetData returns null when the drag carries no file list, which is how a palette
                // block falls through to the block path below.
                if (files != null)
                {
                    // Only one file is accepted. Two or more files show an error and nothing is
                    // loaded.
                    if (files.Length > 1)
                    {
                        MessageBox.Show("複数のファイルは開けません。ドロップするファイルは１つにして下さい。", "エラー");
                        return;
                    }
                    // The extension check is case-sensitive, so a file named with ".TORVELIX" is
                    // refused.
                    if (Path.GetExtension(files[0]) != ".torvelix")
                    {
                        MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー");
                        return;
                    }
                    // ファイルが、プログラムファイルの場合は、プログラムを呼び出す
                    Read_File(files[0]);
                    // The form title becomes Form_Title followed by the full path. Returning here
                    // keeps the block logic from running on a file drop.
                    Text = Form_Title + files[0];
                    return;
                }

                // マウス座標カーソルの座標情報を変数に格納
                System.Drawing.Point cursorPosition = new System.Drawing.Point(e.X, e.Y);

                // A drop on DropPanel_1 always targets routine 4. A drop on any other panel goes
                // to whichever routine is selected in Routine_Combo at the time of the drop.
                if (((PictureBox)sender).Name == "DropPanel_1")
                {
                    Access_Routine = 4;
                }
                else
                {
                    Access_Routine = Routine_Combo.SelectedIndex;
                }

                // Get_Image_No yields -1 when the routine has no free slot, and the message then
                // quotes Max_Command_No as the limit.
                Access_Image_No = Get_Image_No(Access_Routine);
                if (Access_Image_No == -1)
                {
                    MessageBox.Show("配置できる命令数は" + Max_Command_No.ToString() + "個までです。これ以上命令を追加できません。", "エラー", MessageBoxButtons.OK);
                    return;
                }

                // プログラム２の配置可能で無い場合
                if (Access_Routine == 4)
                {
                    // The allowed codes depend on the canvas. Routine 4 refuses the eleven codes
                    // listed here, and the other routines refuse 3, 10, 30 and 31. For example,
                    // Drag_No "3" dropped on DropPanel_1 passes, while the same block on DropPanel
                    // is refused.
                    if (Drag_No == "0" || Drag_No == "1" || Drag_No == "2" || Drag_No == "4" ||
                        Drag_No == "5" || Drag_No == "6" || Drag_No == "7" || Drag_No == "8" ||
                        Drag_No == "9" || Drag_No == "11" || Drag_No == "12")
                    {
                        MessageBox.Show("プログラム１の命令は配置できません。", "エラー", MessageBoxButtons.OK);
                        return;
                    }
                }
                else // プログラム１の配置可能で無い場合
                {
                    if (Drag_No == "3" || Drag_No == "10" || Drag_No == "30" || Drag_No == "31")
                    {
                        MessageBox.Show("プログラム２の命令は配置できません。", "エラー", MessageBoxButtons.OK);
                        return;
                    }
                }

                //スタート命令の場合
                if (Drag_No == "0" || Drag_No == "30")
                {
                    // Start blocks ("0" on the main canvas, "30" on DropPanel_1) are refused if
                    // slot 0 already holds "start". Otherwise they are forced into slot 0,
                    // overriding the free slot that Get_Image_No chose.
                    if (Com_Info[Access_Routine,0].Command_Name == "start")
                    {
                        MessageBox.Show("スタート命令はすでに配置しております。" + Environment.NewLine + "プログラムを確認して下さい。", "エラー", MessageBoxButtons.OK);
                        return;
                    }
                    Access_Image_No = 0;
                }
                // サブルーチン命令で有る場合
                if (Drag_No == "12")
                {
                    // Drag_No "12" may only be placed in routine 0, so any other routine gets a
                    // warning and the drop stops.
                    if (Access_Routine != 0)
                    {
                        MessageBox.Show("サブルーチン命令はメインルーチン以外には配置出来ません。", "警告", MessageBoxButtons.OK);
                        return;
                    }
                }

                // The slot records its own index, its command name from Get_ComName, and the drop
                // point. e.X and e.Y are screen coordinates, so they are converted into the client
                // coordinates of the target canvas.
                Com_Info[Access_Routine,Access_Image_No].No = Access_Image_No;
                Com_Info[Access_Routine, Access_Image_No].Command_Name = Get_ComName(Drag_No);
                if (Access_Routine != 4)
                {
                    Com_Info[Access_Routine, Access_Image_No].x = DropPanel.PointToClient(cursorPosition).X;
                    Com_Info[Access_Routine, Access_Image_No].y = DropPanel.PointToClient(cursorPosition).Y;
                }
                else
                {
                    Com_Info[Access_Routine, Access_Image_No].x = DropPanel_1.PointToClient(cursorPosition).X;
                    Com_Info[Access_Routine, Access_Image_No].y = DropPanel_1.PointToClient(cursorPosition).Y;
                }

                // 描画用の命令図形を作成
                if (Access_Routine != 4)
                {
                    // The image is named "Drop_Image" plus the slot number. The color step below
                    // and Drop_Image_Dispose find it again by that exact name.
                    Drop_Image[Access_Image_No] = new PictureBox();
                    Drop_Image[Access_Image_No].SizeMode = PictureBoxSizeMode.AutoSize;
                    Drop_Image[Access_Image_No].Location = new System.Drawing.Point(DropPanel.PointToClient(cursorPosition).X,
                                                            this.DropPanel.PointToClient(cursorPosition).Y);
                    Drop_Image[Access_Image_No].Name = "Drop_Image" + Access_Image_No.ToString();
                    Drop_Image[Access_Image_No].BackColor = Color.White;
                    // The block's picture is the bitmap carried in the drag data itself. AutoSize
                    // then sizes the PictureBox to that bitmap.
                    Drop_Image[Access_Image_No].Image = (Bitmap)e.Data.GetData(DataFormats.Bitmap, false);
                    Drop_Image[Access_Image_No].BringToFront();
                    Drop_Image[Access_Image_No].ContextMenuStrip = contextMenuStrip1;
                    // 命令図形へのイベント登録
                    Drop_Image[Access_Image_No].MouseDown += new MouseEventHandler(this.Drop_ImageMouseDown);
                    Drop_Image[Access_Image_No].MouseMove += new MouseEventHandler(this.Drop_ImageMouseMove);
                    Drop_Image[Access_Image_No].MouseUp += new MouseEventHandler(this.Drop_ImageMouseUp);
                    Drop_Image[Access_Image_No].Click += new EventHandler(Drop_Image_Click);
                    Drop_Image[Access_Image_No].DragEnter += new DragEventHandler(DropPanel_DragEnter);
                    Drop_Image[Access_Image_No].DragDrop += new DragEventHandler(Drop_ImageDragDrop);
                    // 設定
                    Drop_Image[Access_Image_No].AllowDrop = true;

                    // DropPaneにAdd(追加)する
                    Control[] pa = Controls.Find("DropPanel", true);
                    if (pa.Length != 0)
                    {
                        ((PictureBox)pa[0]).Controls.Add(Drop_Image[Access_Image_No]);
                    }
                }
                else
                {
                    // This is the routine 4 twin of the branch above. It uses the Drop_Image_1
                    // array, the "Drop_Image_1" name prefix and DropPanel_1.
                    Drop_Image_1[Access_Image_No] = new PictureBox();
                    Drop_Image_1[Access_Image_No].SizeMode = PictureBoxSizeMode.AutoSize;
                    Drop_Image_1[Access_Image_No].Location = new System.Drawing.Point(DropPanel_1.PointToClient(cursorPosition).X,
                                                            this.DropPanel_1.PointToClient(cursorPosition).Y);
                    Drop_Image_1[Access_Image_No].Name = "Drop_Image_1" + Access_Image_No.ToString();
                    Drop_Image_1[Access_Image_No].BackColor = Color.White;
                    Drop_Image_1[Access_Image_No].Image = (Bitmap)e.Data.GetData(DataFormats.Bitmap, false);
                    Drop_Image_1[Access_Image_No].BringToFront();
                    Drop_Image_1[Access_Image_No].ContextMenuStrip = contextMenuStrip1;
                    // 命令図形へのイベント登録
                    Drop_Image_1[Access_Image_No].MouseDown += new MouseEventHandler(this.Drop_ImageMouseDown);
                    Drop_Image_1[Access_Image_No].MouseMove += new MouseEventHandler(this.Drop_ImageMouseMove);
                    Drop_Image_1[Access_Image_No].MouseUp += new MouseEventHandler(this.Drop_ImageMouseUp);
                    Drop_Image_1[Access_Image_No].Click += new EventHandler(Drop_Image_Click);
                    Drop_Image_1[Access_Image_No].DragEnter += new DragEventHandler(DropPanel_DragEnter);
                    Drop_Image_1[Access_Image_No].DragDrop += new DragEventHandler(Drop_ImageDragDrop);
                    // 設定
                    Drop_Image_1[Access_Image_No].AllowDrop = true;

                    // DropPanelにAdd(追加)する
                    Control[] pa = Controls.Find("DropPanel_1", true);
                    if (pa.Length != 0)
                    {
                        ((PictureBox)pa[0]).Controls.Add(Drop_Image_1[Access_Image_No]);
                    }
                }

                // パラメータ入力画面を開く
                if (Drag_No != "0" && Drag_No != "1" && Drag_No != "30" && Drag_No != "31")
                {
                    // Every block except "0", "1", "30" and "31" opens the parameter dialog.
                    // Drag_No must parse as an int because it becomes the dialog's mode.
                    Fro_Para Form_Fro_Para = new Fro_Para();

                    Form_Fro_Para.Drop_Mode = int.Parse(Drag_No);             // 処理の種類
                    int scrollvalue = panel1.VerticalScroll.Value;
                    // Get_Fro_Para_x and Get_Fro_Para_y place the dialog from panel1's size, the
                    // cursor's client position, the dialog's size and panel1's vertical scroll
                    // offset. The form's Left and Top are then added as the base.
                    Form_Fro_Para.Left = this.Left + Get_Fro_Para_x(panel1.Width, this.PointToClient(cursorPosition).X, Form_Fro_Para.Width, scrollvalue);
                    Form_Fro_Para.Top = this.Top + Get_Fro_Para_y(panel1.Height, this.PointToClient(cursorPosition).Y, Form_Fro_Para.Height, scrollvalue);

                    // If the dialog is cancelled, the block is not placed: its image and slot are
                    // cleared, and an open parameter editor, which Access_Image_No no longer
                    // points at, is closed as after a drop.
                    if (Form_Fro_Para.ShowDialog(this) == DialogResult.OK)
                    {
                        // On OK the dialog's Para_Result becomes the slot's comma-separated
                        // parameter string, and Zukei_Output draws the slot.
                        Com_Info[Access_Routine, Access_Image_No].Para = Form_Fro_Para.Para_Result;
                        Zukei_Output(Access_Image_No);
                    }
                    else
                    {
                        (Access_Routine != 4 ? Drop_Image[Access_Image_No] : Drop_Image_1[Access_Image_No]).Dispose();
                        Com_Info[Access_Routine, Access_Image_No].No = 0;
                        Com_Info[Access_Routine, Access_Image_No].Command_Name = null;
                        Com_Info[Access_Routine, Access_Image_No].x = 0;
                        Com_Info[Access_Routine, Access_Image_No].y = 0;
                        Dispose_Combo();
                        Dispose_Parameter();
                        return;
                    }
                }
                else
                {
                    // Blocks without a dialog get six zero fields, so later Split(',') calls still
                    // find every index up to 5.
                    Com_Info[Access_Routine, Access_Image_No].Para = "0,0,0,0,0,0";
                    Zukei_Output(Access_Image_No);
                }
                // 全点灯の色変更を反映する
                if (Drag_No == "2")
                {
                    // Drag_No "2" tints its block from Para. The first field picks the color,
                    // except when it is "8" or "9", where the second field does. So "8,3,..."
                    // takes its color from "3" and "3,..." takes it from "3".
                    Control[] pa = Controls.Find("Drop_Image" + Access_Image_No.ToString(), true);
                    if (pa.Length != 0)
                    {
                        String[] Para_Sprit = Com_Info[Access_Routine, Access_Image_No].Para.Split(',');
                        // 到達度での全灯の場合は
                        if (Para_Sprit[0] == "8" || Para_Sprit[0] == "9")
                        {
                            ((PictureBox)pa[0]).BackColor = MyFunction.Get_ColorName(Para_Sprit[1]);
                        }
                        else
                        {
                            ((PictureBox)pa[0]).BackColor = MyFunction.Get_ColorName(Para_Sprit[0]);
                        }
                    }
                }
                else if (Drag_No == "3")
                {
                    // Drag_No "3" can only reach this point on routine 4, so the image is looked
                    // up under the "Drop_Image_1" prefix and always colored from the first field.
                    Control[] pa = Controls.Find("Drop_Image_1" + Access_Image_No.ToString(), true);
                    if (pa.Length != 0)
                    {
                        String[] Para_Sprit = Com_Info[Access_Routine, Access_Image_No].Para.Split(',');
                        ((PictureBox)pa[0]).BackColor = MyFunction.Get_ColorName(Para_Sprit[0]);
                    }
                }

                // panel2にフォーカスを移動する
                panel2.Focus();

                // コンボやパラメータが編集中だったら、
                if (Delete_Compornent_No != -1)
                {
                    // 画面に表示しているコンボやパラメータを破棄する
                    Dispose_Parameter();
                    // Dispose_Combo and Dispose_Parameter close any open editor before the edit
                    // target is reset.
                    Dispose_Combo();
                    // 削除対象コンポーネントNOをはずしておく
                    // 画面上のコンポーネントはDragPanelをクリックした時に削除する
                    Delete_Compornent_No = -1;
                    // Click_No is emptied together with Delete_Compornent_No, so no earlier block
                    // selection survives the drop.
                    Click_No.Clear();
                }

                // Get_Total_Byte_Count covers all placed commands, and a total of 241 or more
                // rejects the new block. The rollback disposes every block image on both canvases
                // and clears the slot, including Para. It then rebuilds the images from Com_Info,
                // which no longer holds the block, and returns before any Undo entry is written.
                int Total_Byte = Get_Total_Byte_Count();
                if (Total_Byte > 240)
                {
                    MessageBox.Show("これ以上命令を追加できません。(バイト数オーバー)", "警告", MessageBoxButtons.OK);
                    // Drop_Image配列変数を全破棄する
                    Drop_Image_Dispose();
                    // ロールバックを実施する
                    Com_Info[Access_Routine, Access_Image_No].No = 0;
                    Com_Info[Access_Routine, Access_Image_No].Command_Name = null;
                    Com_Info[Access_Routine, Access_Image_No].x = 0;
                    Com_Info[Access_Routine, Access_Image_No].y = 0;
                    Com_Info[Access_Routine, Access_Image_No].Para = null;
                    // 破棄と不要なクラスも破棄する
                    Dispose_Combo();
                    Dispose_Parameter();
                    // Drop_Image配列変数を都見再度生成する
                    Drop_Image_Create();
                    // Re_Paint runs after the rebuild so the canvases are redrawn from the
                    // restored Com_Info.
                    Re_Paint();
                    return;
                }

                // Undoリスト作成
                Undo_List.Add("1" + "=" + Access_Routine.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].No.ToString() + "-" +
                    Com_Info[Access_Routine, Access_Image_No].Command_Name + "-" +
                    Com_Info[Access_Routine, Access_Image_No].x.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].y.ToString() + "-" +
                    Com_Info[Access_Routine, Access_Image_No].Before_No + "-" +
                    Com_Info[Access_Routine, Access_Image_No].Next_No + "-" +
                    Com_Info[Access_Routine, Access_Image_No].Next_No2 + "-" +
                    Com_Info[Access_Routine, Access_Image_No].Para);
                // Each undo entry has the form
                // "1=routine-No-Command_Name-x-y-Before_No-Next_No-Next_No2-Para". For example,
                // slot 3 of routine 0 at (120,40) gives "1=0-3-<name>-120-40-...". UndoList_Adjust
                // runs after every add.
                UndoList_Adjust();
            }
            catch (Exception)
            {
                // The catch takes any exception, such as a failed cast or a Para with too few
                // fields. It only shows the message, with no rollback of Com_Info or the images.
                MessageBox.Show("エラーが発生しました。" + Environment.NewLine + "ソフトを再起動するか再度インストールして下さい。", "警告", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// For each slot from 0 to Max_Command_No-1, this disposes the first control named
        /// "Drop_Image"+i and the first named "Drop_Image_1"+i, if present. Disposing a control
        /// also removes it from its parent canvas. The arrays keep their disposed references until
        /// Drop_Image_Create replaces them.
        /// </summary>
        private void Drop_Image_Dispose()
        {
            for (int i = 0; i < Max_Command_No; i++)
            {
                Control[] pa = Controls.Find("Drop_Image" + i.ToString(), true);
                if (pa.Length != 0)
                {
                    ((PictureBox)pa[0]).Dispose();
                }

                pa = Controls.Find("Drop_Image_1" + i.ToString(), true);
                if (pa.Length != 0)
                {
                    ((PictureBox)pa[0]).Dispose();
                }
            }
        } 

        /// <summary>
        /// This rebuilds block images from Com_Info in two passes: first for the routine selected
        /// in Routine_Combo on DropPanel, then for routine 4 on DropPanel_1. The other main
        /// routines are not drawn. Access_Routine is set for each pass and put back to its value on
        /// entry when both passes finish.
        /// </summary>
        private void Drop_Image_Create()
        {
            int Org_Routine = Routine_Combo.SelectedIndex;
            int Org_Access = Access_Routine;

            // プログラム１とプログラム２の変数の初期化を実施
            for (int j = 0; j < 2; j++)
            {
                // Pass 0 takes Routine_Combo's current selection, not the incoming Access_Routine.
                // So a rebuild always shows the routine the combo displays.
                if (j == 0)
                {
                    Access_Routine = Org_Routine;
                }
                else
                {
                    Access_Routine = 4;
                }

                // プログラム２以外の時の処理
                if (Access_Routine != 4)
                {
                    for (int i = 0; i < Max_Command_No; i++)
                    {
                        // Slots with a null or empty Command_Name are unused and get no image.
                        if (string.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name))
                        {
                            continue;
                        }

                        // メモリ内に格納されているコマンドを出力する（その順出力する）
                        Drop_Image[i] = new PictureBox();
                        // Rebuilt blocks get a fixed graphic_width by graphic_height size, unlike
                        // fresh drops, which autosize to the dragged bitmap. Location comes from
                        // the x and y saved at drop time.
                        Drop_Image[i].Size = new System.Drawing.Size(graphic_width, graphic_height);
                        Drop_Image[i].Location = new System.Drawing.Point(Com_Info[Access_Routine, i].x, Com_Info[Access_Routine, i].y);
                        Drop_Image[i].Name = "Drop_Image" + i.ToString();
                        Drop_Image[i].BackColor = Color.White;
                        // Zukei_Output(i) runs after Access_Routine has been set for this pass and
                        // after Drop_Image[i] exists.
                        Zukei_Output(i);
                        Drop_Image[i].BringToFront();

                        // ステータスコマンドの場合は、色を反映する
                        if (Com_Info[Access_Routine, i].Command_Name == "full_time_r")
                        {
                            // 色を反映する
                            String[] Para_Sprit = Com_Info[Access_Routine, i].Para.Split(',');

                            // 到達度での全灯の場合は
                            if (Para_Sprit[0] == "8" || Para_Sprit[0] == "9")
                            {
                                // This applies the same color rule as the drop handler's Drag_No
                                // "2" branch: first field "8" or "9" reads the second field, and
                                // anything else reads the first.
                                Drop_Image[i].BackColor = MyFunction.Get_ColorName(Para_Sprit[1]);
                            }
                            else
                            {
                                Drop_Image[i].BackColor = MyFunction.Get_ColorName(Para_Sprit[0]);
                            }
                        }
                        // 図形命令へのイベント登録
                        Drop_Image[i].ContextMenuStrip = contextMenuStrip1;
                        Drop_Image[i].MouseDown += new MouseEventHandler(this.Drop_ImageMouseDown);
                        Drop_Image[i].MouseMove += new MouseEventHandler(this.Drop_ImageMouseMove);
                        Drop_Image[i].MouseUp += new MouseEventHandler(this.Drop_ImageMouseUp);
                        Drop_Image[i].Click += new EventHandler(Drop_Image_Click);
                        Drop_Image[i].DragEnter += new DragEventHandler(DropPanel_DragEnter);
                        Drop_Image[i].DragDrop += new DragEventHandler(Drop_ImageDragDrop);
                        // 設定
                        Drop_Image[i].AllowDrop = true;

                        // DropPanelにAdd(追加)する
                        Control[] pa = Controls.Find("DropPanel", true);
                        if (pa.Length != 0)
                        {
                            ((PictureBox)pa[0]).Controls.Add(Drop_Image[i]);
                        }
                    }
                }
                else // プログラム２の場合
                {
                    // The routine 4 pass mirrors the loop above, using Drop_Image_1, the
                    // "Drop_Image_1" prefix and DropPanel_1.
                    for (int i = 0; i < Max_Command_No; i++)
                    {
                        if (string.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name))
                        {
                            continue;
                        }

                        // メモリ内に格納されているコマンドを出力する（その順出力する）
                        Drop_Image_1[i] = new PictureBox();
                        Drop_Image_1[i].Size = new System.Drawing.Size(graphic_width, graphic_height);
                        Drop_Image_1[i].Location = new System.Drawing.Point(Com_Info[Access_Routine, i].x, Com_Info[Access_Routine, i].y);
                        Drop_Image_1[i].Name = "Drop_Image_1" + i.ToString();
                        Drop_Image_1[i].BackColor = Color.White;
                        Zukei_Output(i);
                        Drop_Image_1[i].BringToFront();

                        // ステータスコマンドの場合は、色を反映する
                        if (Com_Info[Access_Routine, i].Command_Name == "full_time_d")
                        {
                            // 色を反映する
                            String[] Para_Sprit = Com_Info[Access_Routine, i].Para.Split(',');

                            // "full_time_d" blocks always take their color from the first Para
                            // field, with no special case for "8" or "9".
                            Drop_Image_1[i].BackColor = MyFunction.Get_ColorName(Para_Sprit[0]);
                        }
                        // 図形命令へのイベント登録
                        Drop_Image_1[i].ContextMenuStrip = contextMenuStrip1;
                        Drop_Image_1[i].MouseDown += new MouseEventHandler(this.Drop_ImageMouseDown);
                        Drop_Image_1[i].MouseMove += new MouseEventHandler(this.Drop_ImageMouseMove);
                        Drop_Image_1[i].MouseUp += new MouseEventHandler(this.Drop_ImageMouseUp);
                        Drop_Image_1[i].Click += new EventHandler(Drop_Image_Click);
                        Drop_Image_1[i].DragEnter += new DragEventHandler(DropPanel_DragEnter);
                        Drop_Image_1[i].DragDrop += new DragEventHandler(Drop_ImageDragDrop);
                        // 設定
                        Drop_Image_1[i].AllowDrop = true;

                        // DropPanelにAdd(追加)する
                        Control[] pa = Controls.Find("DropPanel_1", true);
                        if (pa.Length != 0)
                        {
                            ((PictureBox)pa[0]).Controls.Add(Drop_Image_1[i]);
                        }
                    }
                }
            }

            // 途中で変更したル―ティン番号を元に戻す
            Access_Routine = Org_Access;
        }

        /// <summary>
        /// This removes the parameter editor controls by their fixed names: Para_Label0–5,
        /// Color_Disp0–6, Para_Edit0–2, Para_TrackBar0–2, Color_Panel, Motor_Combo and HR_disp.
        /// Names that are absent are skipped. Each find is cast to one control type, so a control
        /// with a matching name but a different type would throw.
        /// </summary>
        private void Dispose_Parameter()
        {
            // ラベル
            Control[] pa;
            for (int i = 0; i <= 5; i++)
            {
                pa = Controls.Find("Para_Label" + i.ToString(), true);
                if (pa.Length != 0)
                {
                    ((Label)pa[0]).Dispose();
                }
            }

            // 色選択パネル
            for (int i = 0; i <= 6; i++)
            {
                pa = Controls.Find("Color_Disp" + i.ToString(), true);
                if (pa.Length != 0)
                {
                    ((Panel)pa[0]).Dispose();
                }
            }

            // スライダー
            // エディット
            for (int i = 0; i <= 2; i++)
            {
                pa = Controls.Find("Para_Edit" + i.ToString(), true);
                if (pa.Length != 0)
                {
                    ((TextBox)pa[0]).Dispose();
                }

                pa = Controls.Find("Para_TrackBar" + i.ToString(), true);
                if (pa.Length != 0)
                {
                    ((TrackBar)pa[0]).Dispose();
                }
            }

            // 選択パネル
            pa = Controls.Find("Color_Panel", true);
            if (pa.Length != 0)
            {
                ((Panel)pa[0]).Dispose();
            }

            pa = Controls.Find("Motor_Combo", true);
            if (pa.Length != 0)
            {
                ((ComboBox)pa[0]).Dispose();
            }

             pa = Controls.Find("HR_disp", true);
            if (pa.Length != 0)
            {
                ((PictureBox)pa[0]).Dispose();
            }
        }

        /// <summary>
        /// This removes the OK button and command-kind combo built by Create_Combo, finding each by
        /// Name. AcceptButton is cleared so Enter no longer points at the disposed button.
        /// </summary>
        private void Dispose_Combo()
        {
            // ボタン
            Control[] pa;
            pa = Controls.Find("OK_Button", true);
            if (pa.Length != 0)
            {
                ((Button)pa[0]).Dispose();
                AcceptButton = null;
            }

            // コンボボックス
            pa = Controls.Find("Command_Kind_Combo", true);
            if (pa.Length != 0)
            {
                ((ComboBox)pa[0]).Dispose();
            }
        }

        #region
        // メモリ（構造体の命令情報変数（メインとプログラム２））から、コンボボックスを生成する
        private void Create_Combo(int No)
        {
            // This builds the command-kind combo for slot No of the routine currently in
            // Access_Routine and adds it to Command_Panel. The items offered depend on the slot's
            // Command_Name. Any name not matched below, including null, gets the six signal items.
            Command_Kind_Combo = new ComboBox();
            Command_Kind_Combo.Size = new System.Drawing.Size(150, 20);
            Command_Kind_Combo.Location = new System.Drawing.Point(3, 317);
            Command_Kind_Combo.Name = "Command_Kind_Combo";
            Command_Kind_Combo.DropDownStyle = ComboBoxStyle.DropDownList;

            //*********************************
            // コンボボックスに項目を追加する
            if (Com_Info[Access_Routine, No].Command_Name == "full_time_r")
            {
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
            else if (Com_Info[Access_Routine, No].Command_Name == "full_time_d")
            {
                Command_Kind_Combo.Items.Add("赤　点灯");
                Command_Kind_Combo.Items.Add("緑　点灯");
                Command_Kind_Combo.Items.Add("青　点灯");
                Command_Kind_Combo.Items.Add("黄色　点灯");
                Command_Kind_Combo.Items.Add("紫　点灯");
                Command_Kind_Combo.Items.Add("水色　点灯");
                Command_Kind_Combo.Items.Add("白　点灯");
                Command_Kind_Combo.Items.Add("消灯");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "motor")
            {
                Command_Kind_Combo.Items.Add("モーター駆動");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "sound")
            {
                Command_Kind_Combo.Items.Add("確認音１を鳴らす");
                Command_Kind_Combo.Items.Add("確認音２を鳴らす");
                Command_Kind_Combo.Items.Add("確認音３を鳴らす");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "timer")
            {
                Command_Kind_Combo.Items.Add("動作停止(時間)");
                Command_Kind_Combo.Items.Add("動作停止(時間or左SW ON)");
                Command_Kind_Combo.Items.Add("動作停止(時間or右SW ON)");
                Command_Kind_Combo.Items.Add("動作停止(時間or明るくなる)");
                Command_Kind_Combo.Items.Add("動作停止(時間or暗くなる)");
                Command_Kind_Combo.Items.Add("動作停止(時間or音がするまで)");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "wait")
            {
                Command_Kind_Combo.Items.Add("音入力があるまで停止");
                Command_Kind_Combo.Items.Add("明るくなるまで停止");
                Command_Kind_Combo.Items.Add("暗くなるまで停止");
                Command_Kind_Combo.Items.Add("左SWがONになるまで停止");
                Command_Kind_Combo.Items.Add("右SWがONになるまで停止");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "if")
            {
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
            else if (Com_Info[Access_Routine, No].Command_Name == "loop_r")
            {
                Command_Kind_Combo.Items.Add("繰り返し開始");
                Command_Kind_Combo.Items.Add("繰り返し終了");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "loop_d")
            {
                Command_Kind_Combo.Items.Add("繰り返し開始");
                Command_Kind_Combo.Items.Add("繰り返し終了");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "routine")
            {
                Command_Kind_Combo.Items.Add("サブルーチン");
            }
            else
            {
                Command_Kind_Combo.Items.Add("信号 赤 点灯");
                Command_Kind_Combo.Items.Add("信号 赤 消灯");
                Command_Kind_Combo.Items.Add("信号 黄色 点灯");
                Command_Kind_Combo.Items.Add("信号 黄色 消灯");
                Command_Kind_Combo.Items.Add("信号 緑 点灯");
                Command_Kind_Combo.Items.Add("信号 緑 消灯");
            }
            // The initial selection comes from the Para field that MyFunction.CutData returns for
            // position 1. An index past the item count throws. The change handler is attached only
            // afterward, so setting this selection does not fire Command_Kind_Combo_Changed.
            Command_Kind_Combo.SelectedIndex = int.Parse(MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ','));
            Command_Kind_Combo.SelectedIndexChanged += new System.EventHandler(this.Command_Kind_Combo_Changed);
            Command_Panel.Controls.Add(Command_Kind_Combo);

            //****************************
            // OKボタンを作成する
            OK_Button = new Button();
            OK_Button.Size = new System.Drawing.Size(141, 23);
            OK_Button.Location = new System.Drawing.Point(9, 516);
            OK_Button.Text = "OK";
            OK_Button.Name = "OK_Button";
            OK_Button.BackColor = SystemColors.Control;
            // Making OK_Button the AcceptButton lets Enter trigger OK_Button_Click. Dispose_Combo
            // finds this button by its "OK_Button" name, so the name must match there.
            AcceptButton = OK_Button;
            OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            Command_Panel.Controls.Add(OK_Button);
        }
        #endregion
    }
}
