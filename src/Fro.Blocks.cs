/*
 * Draws flowchart blocks as bitmaps with text labels and handles the mouse work of moving blocks
 * and linking them. Com_Info is indexed by routine and block number. Routine 4 uses Drop_Image_1
 * and DropPanel_1, and every other routine uses Drop_Image and DropPanel. MouseDown must run
 * first: it sets Access_Routine, Access_Image_No, Click_No and the drag or line flags. MouseMove
 * and MouseUp read that state, and Click follows MouseUp. MouseUp commits new positions or
 * Next_No/Next_No2 links, pushes undo records and repaints through Re_Paint and Paint_Line. Each
 * parameter TextBox and its TrackBar point at each other through Tag, and the handlers convert
 * between the shown and stored scales.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORVELIX
{
	/// <summary>
	/// Fro の概要の説明です。
	/// </summary>
	public partial class Fro : System.Windows.Forms.Form
	{
		#region 図計算処理
		//描画処理
		private void Zukei_Output(int cNo)
		{
			// A fresh bitmap the size of one block replaces the PictureBox image, and all drawing
			// goes onto that bitmap. The Graphics is disposed at the end, but the bitmap stays
			// with the PictureBox.
			Bitmap MyImage = new Bitmap(graphic_width, graphic_height);
			Graphics g;
			if(Access_Routine == 4)
			{
				Drop_Image_1[cNo].Image = MyImage;
				g = Graphics.FromImage(Drop_Image_1[cNo].Image);
			}
			else
			{
				Drop_Image[cNo].Image = MyImage;
				g = Graphics.FromImage(Drop_Image[cNo].Image);
			}

			// The icon is disposed right after drawing so the gif file is not held open by
			// Image.FromFile.
			Image image = Image.FromFile(Change_Image(Access_Routine,cNo));					//画像変換処理
			g.DrawImage(image, 0, 0, image.Width, image.Height);
			image.Dispose();
			// Start and end blocks show only their icon; every other block gets a centred text
			// label over the icon.
			if(Com_Info[Access_Routine,cNo].Command_Name != "start" && Com_Info[Access_Routine,cNo].Command_Name != "end")
			{
				StringFormat objFormat = new StringFormat();	//表示フォーマットインスタンス
				objFormat.Alignment =  StringAlignment.Center;
				objFormat.LineAlignment = StringAlignment.Center;
				string strlbl = Com_Detail(Com_Info[Access_Routine,cNo].Command_Name,Com_Info[Access_Routine,cNo].Para);
				if(Com_Info[Access_Routine,cNo].Command_Name == "routine")
				{
					// For a subroutine call, the field that CutData reads with 2 is a 1-based
					// subroutine number, so it is decremented to index SubTitle. For example, a
					// value of 3 shows SubTitle[2] after two ideographic spaces.
					strlbl = strlbl + "\u3000\u3000" + TORVELIX.MyConst.SubTitle[int.Parse(MyFunction.CutData(Com_Info[Access_Routine,cNo].Para,2,','))-1];
				}
				Rectangle objRectangle = new Rectangle(0, 0, graphic_width, graphic_height);//文字を描画する範囲
				g.DrawString(strlbl, objFont, Brushes.Black, objRectangle, objFormat);
			}
			g.Dispose();


		}

		//パラメータ回答を返す
		private string Com_Detail(string comname,string para)
		{
			// The first comma field selects the mode and later fields carry values. Each command's
			// final else catches every mode not matched before it.
			string[] para_array = para.Split(',');
			// Field 1 counts quarter seconds, so a stored 6 shows as "1.5秒". Mode 8 is a fade-in,
			// and any mode from 9 up is a fade-out; neither shows a duration.
			if(comname == "full_time_r")
			{
				if(para_array[0] == "0")
				{
					return "赤点灯 " + (int.Parse(para_array[1])*0.25).ToString() +"秒";
				}
				else if(para_array[0] == "1")
				{
					return "緑点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "2")
				{
					return "青点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "3")
				{
					return "黄色点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "4")
				{
					return "紫点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "5")
				{
					return "水色点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "6")
				{
					return "白点灯 " + (int.Parse(para_array[1])*0.25).ToString()+ "秒";
				}
				else if(para_array[0] == "7")
				{
					return "消灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "8")
				{
					return "ﾌｪｰﾄﾞｲﾝ ";
				}
				else
				{
					return "ﾌｪｰﾄﾞｱｳﾄ ";
				}
			}
			else if(comname == "full_time_d")
			{
				// These are the same colour modes without fades; any mode above 6 shows the
				// lights-off text with its duration.
				if(para_array[0] == "0")
				{
					return "赤点灯 " +  (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "1")
				{
					return "緑点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "2")
				{
					return "青点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "3")
				{
					return "黄色点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "4")
				{
					return "紫点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "5")
				{
					return "水色点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else if(para_array[0] == "6")
				{
					return "白点灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
				else
				{
					return "消灯 " + (int.Parse(para_array[1])*0.25).ToString()+"秒";
				}
			}
			else if(comname == "motor")
			{
				// Motor speeds are stored offset by 100, and the shown value is the
				// stored value minus that offset. The duration is in tenths of a second, so a
				// stored 25 shows as "2.5秒".
				return "左 " + (int.Parse(para_array[2]) - 100).ToString() +"\u3000右 " + (int.Parse(para_array[3]) - 100).ToString()+"\u3000\u3000\u3000\u3000"
					+ ((float)(int.Parse(para_array[1])*0.1)).ToString()+ "秒";
			}
			else if(comname == "sound")
			{
				// Modes 0 and 1 pick the first two tones; any other mode shows the third.
				if(para_array[0] == "0")
				{
					return "確認音１";
				}
				else if(para_array[0] == "1")
				{
					return "確認音２";
				}
				else
				{
					return "確認音３";
				}

			}
			else if(comname == "timer")
			{
				// Field 1 is shown as stored seconds, without scaling. Modes 3 and 4 add the light
				// threshold from field 2, and any mode above 4 ends on the sound sensor.
				if(para_array[0] == "0")
				{
					return "動作停止" + para_array[1] + "秒";
				}
				else if(para_array[0] == "1")
				{
					return "動作停止"+para_array[1]+"秒 or 左センサON";
				}
				else if(para_array[0] == "2")
				{
					return "動作停止"+para_array[1]+"秒 or 右センサON";
				}
				else if(para_array[0] == "3")
				{
					return "動作停止"+para_array[1]+"秒 or 明るくなるまで " + para_array[2];
				}
				else if(para_array[0] == "4")
				{
					return "動作停止"+para_array[1]+"秒 or 暗くなるまで " +para_array[2];
				}
				else
				{
					return "動作停止"+para_array[1]+"秒 or 音センサ";
				}
			}
			else if(comname == "wait")
			{
				// Only the light modes 1 and 2 show a value, the threshold in field 1.
				if(para_array[0] == "0")
				{
					return "音入力があるまで停止";
				}
				else if(para_array[0] == "1")
				{
					return "明るくなるまで停止 " + para_array[1];
				}
				else if(para_array[0] == "2")
				{
					return "暗くなるまで停止 " + para_array[1];
				}
				else if(para_array[0] == "3")
				{
					return "左SWがONになるまで停止 ";
				}
				else
				{
					return "右SWがONになるまで停止 ";
				}
			}
			else if(comname == "if")
			{
				// Modes 4 and 5 compare brightness with field 1; the rest are switch or sensor
				// tests, and any mode above 8 is the right-sensor OFF test.
				if(para_array[0] == "0")
				{
					return "左SW ON？";
				}
				else if(para_array[0] == "1")
				{
					return "左SW OFF？";
				}
				else if(para_array[0] == "2")
				{
					return "右SW ON？";
				}
				else if(para_array[0] == "3")
				{
					return "右SW OFF？";
				}
				else if(para_array[0] == "4")
				{
					return "明るさ > " + para_array[1];
				}
				else if(para_array[0] == "5")
				{
					return "明るさ < " + para_array[1];
				}
				else if(para_array[0] == "6")
				{
					return "左センサ ON？";
				}
				else if(para_array[0] == "7")
				{
					return "左センサ OFF？";
				}
				else if(para_array[0] == "8")
				{
					return "右センサ ON？";
				}
				else
				{
					return "右センサ OFF？";
				}
			}
			else if(comname == "loop_r" || comname == "loop_d")
			{
				// Mode 0 is the loop start with its repeat count in field 1; any other mode is the
				// loop end marker.
				if(para_array[0] == "0")
				{
					return "繰り返し " + para_array[1] + "回";
				}
				else
				{
					return "繰返終了位置";
				}
			}
			else if(comname == "output")
			{
				// Modes come in on/off pairs per signal colour; any mode above 4 is green off.
				if(para_array[0] == "0")
				{
					return "信号赤点灯";
				}
				else if(para_array[0] == "1")
				{
					return "信号赤消灯";
				}
				else if(para_array[0] == "2")
				{
					return "信号黄色点灯";
				}
				else if(para_array[0] == "3")
				{
					return "信号黄色消灯";
				}
				else if(para_array[0] == "4")
				{
					return "信号緑点灯";
				}
				else
				{
					return "信号緑消灯";
				}
			}
			else if(comname == "routine")			//サブルーチンコールの場合、コンボ０は使用しない
			{
				return "サブルーチン " + para_array[1];
			}
			else
			{
				// Commands not listed here, start and end included, get an empty label.
				return "";
			}
	
		}

		//画像と表示図形のパス変換を行う
		private string Change_Image(int R_NO,int AC_NO)
		{
			// Icon paths are built under the startup folder in Img/Icon/Fro/ZU/Color, so every
			// command name needs a gif file of the same name there.
			string ComName;
			string folder;
			ComName = Com_Info[R_NO,AC_NO].Command_Name;
			folder = Application.StartupPath+ "/Img/Icon/Fro/"+"ZU/"+"Color/";

			if(ComName == "start")
			{
				return folder+"start.gif";
			}
			else if(ComName == "end")
			{
				return folder+"end.gif";
			}
			else if(ComName == "loop_r" || ComName == "loop_d")
			{
				// The field CutData reads with 1 decides the loop icon: "0" gives loop.gif and
				// anything else endloop.gif.
				if(MyFunction.CutData(Com_Info[R_NO,AC_NO].Para,1,',') == "0")
				{
					return folder+"loop.gif";
				}
				else
				{
					return folder+"endloop.gif";
				}
			}
			else
			{
				return folder+ComName + ".gif";
			}
		}
		#endregion
		#region 画像専用プロセス

		private void Drop_ImageMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string tmpstr;

			// The first 10 characters ("Drop_Image") are stripped. "Drop_Image12" leaves "12", and
			// "Drop_Image_112" leaves "_112", which marks routine 4.
			tmpstr = (sender as PictureBox).Name.Remove(0,10);
			if(tmpstr.StartsWith("_1"))
			{
				// Moving between routine 4 and a normal routine clears the selection, because
				// block numbers in Click_No only mean something within one routine.
				tmpstr = tmpstr.Remove(0,2);
				if(Access_Routine != 4)
				{
					Click_No.Clear();
				}
				Access_Routine = 4;
			}	
			else
			{
				if(Access_Routine == 4)
				{
					Click_No.Clear();
				}
				Access_Routine = Routine_Combo.SelectedIndex;
			}

			// Clicking a block already in Click_No keeps the whole multi-selection so all of it
			// can be dragged together. Clicking any other block replaces the selection with that
			// block alone.
			Access_Image_No = int.Parse(tmpstr);
			//新パターン追加
			if(Click_No.Count == 0)
			{
				Click_No.Add(Access_Image_No.ToString());
			}
			else
			{
				bool chk = false;
				foreach (string cno in Click_No)
				{
					if(cno == Access_Image_No.ToString())
					{
						chk = true;
						break;
					}
				}
				if(chk == false)
				{
					//複数クリックを解除する
					Click_No.Clear();
					Click_No.Add(Access_Image_No.ToString());
				}
			}
			// The tmpx and tmpy terms cancel, so the tests below use only the offset inside the
			// block. With a block width of 100, the bottom-centre zone is 35 < e.X < 65 within the
			// lowest 20 pixels.
			int tmpx,tmpy;
			tmpx = Com_Info[Access_Routine,Access_Image_No].x;
			tmpy = Com_Info[Access_Routine,Access_Image_No].y;
			//ラインスタートの場合の処理
			if(tmpx + e.X > tmpx + (int)Math.Floor((double)(graphic_width/2+0.5)) - 15  &&
				tmpx + e.X < tmpx + (int)Math.Floor((double)(graphic_width/2+0.5)) + 15   )
			{
				// The bottom-centre strip starts a Next_No line, except on an end block. Pressing
				// there on an end block sets no flag, so no drag starts either.
				if(tmpy + e.Y > tmpy + graphic_height - 20 && tmpy + e.Y < tmpy + graphic_height) 
				{
					//通常の場合
					if(Com_Info[Access_Routine,Access_Image_No].Command_Name != "end")
					{
						isLineStart = true;
						startX = tmpx+ e.X;
						startY = tmpy+ e.Y;
					}
				}
				else
				{
					//ドラッグ処理の場合
					isDraggable = true;
					// Dragpoint keeps the press offset inside the block. MouseMove measures each
					// step from it because the block moves under the pointer.
					Dragpoint.X = e.X;
					Dragpoint.Y = e.Y;	
				}
			}
			else if(tmpx + e.X > tmpx + graphic_width - 20 &&
				tmpx + e.X < tmpx + graphic_width   )
			{
				// The right-middle zone is 20 pixels wide and 30 pixels tall. It starts a Next_No2
				// line only on an "if" block; on any other block a press there does nothing.
				if(tmpy + e.Y > tmpy + (int)Math.Floor((double)(graphic_height/2+0.5)) - 15 &&
					tmpy + e.Y < tmpy + (int)Math.Floor((double)(graphic_height/2+0.5)) + 15   )
				{
					//条件分岐の場合
					if(Com_Info[Access_Routine,Access_Image_No].Command_Name == "if")
					{
						isLineStart2 = true;
						startX = tmpx+ e.X;
						startY = tmpy+ e.Y;
					}
				}
				else
				{
					//ドラッグ処理の場合
					isDraggable = true;
					Dragpoint.X = e.X;
					Dragpoint.Y = e.Y;	
				}
			}
			else
			{
				//ドラッグ処理の場合
				isDraggable = true;
				Dragpoint.X = e.X;
				Dragpoint.Y = e.Y;	
			}
		}

		private void Drop_ImageMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isDraggable)
			{
				// Each selected block moves by the pointer's offset from Dragpoint and is clamped
				// at 0 on the left and top, so blocks cannot go past the panel's top-left edge.
				foreach (string cno in Click_No)
				{
					if(Access_Routine != 4)
					{
						Drop_Image[int.Parse(cno)].Left =Drop_Image[int.Parse(cno)].Left + e.X - Dragpoint.X;
						if(Drop_Image[int.Parse(cno)].Left < 0)
						{
							Drop_Image[int.Parse(cno)].Left = 0;
						}
						Drop_Image[int.Parse(cno)].Top =Drop_Image[int.Parse(cno)].Top + e.Y - Dragpoint.Y;
						if(Drop_Image[int.Parse(cno)].Top < 0)
						{
							Drop_Image[int.Parse(cno)].Top = 0;
						}
					}
					else
					{
						Drop_Image_1[int.Parse(cno)].Left =Drop_Image_1[int.Parse(cno)].Left + e.X - Dragpoint.X;
						if(Drop_Image_1[int.Parse(cno)].Left < 0)
						{
							Drop_Image_1[int.Parse(cno)].Left = 0;
						}
						Drop_Image_1[int.Parse(cno)].Top =Drop_Image_1[int.Parse(cno)].Top + e.Y - Dragpoint.Y;
						if(Drop_Image_1[int.Parse(cno)].Top < 0)
						{
							Drop_Image_1[int.Parse(cno)].Top = 0;
						}
					}
				}
			}

			// While a line is drawn, the block stays put, so the end point in panel coordinates is
			// its stored x,y plus the pointer offset. The panel is refreshed only while Jikko_Flag
			// is false.
			if(isLineStart || isLineStart2)
			{
				isLineEnd = true;
				endX = Com_Info[Access_Routine,Access_Image_No].x+e.X;
				endY = Com_Info[Access_Routine,Access_Image_No].y+e.Y;
				if(!Jikko_Flag)
				{
					if(Access_Routine != 4)
					{
						DropPanel.Refresh();
					}
					else
					{
						DropPanel_1.Refresh();
					}
				}
			}


		}

		private void Drop_ImageMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ANo keeps the block the line started from, since later steps set links on it.
			int ANo = Access_Image_No;
			string record = "";
			string records = "";

			// Before positions are copied, each selected block is recorded as
			// "routine-No-name-x-y-Before-Next-Next2-Para". The records are joined by "/" and
			// pushed with tag "9=", so undo holds the old coordinates.
			if(isDraggable)									//位置調整
			{
				isDraggable = false;
				foreach (string cno in Click_No)
				{
					record = Access_Routine.ToString()+"-"+Com_Info[Access_Routine,int.Parse(cno)].No.ToString()+"-"
						+Com_Info[Access_Routine,int.Parse(cno)].Command_Name+"-"+Com_Info[Access_Routine,int.Parse(cno)].x.ToString()+"-"
						+Com_Info[Access_Routine,int.Parse(cno)].y.ToString()+"-"
						+Com_Info[Access_Routine,int.Parse(cno)].Before_No+"-"
						+Com_Info[Access_Routine,int.Parse(cno)].Next_No+"-"
						+Com_Info[Access_Routine,int.Parse(cno)].Next_No2+"-"
						+Com_Info[Access_Routine,int.Parse(cno)].Para;
					if(records == "")
					{
						records = record;
					}
					else
					{
						records = records + "/" + record;
					}
				}
				Undo_List.Add("9="+records);
				UndoList_Adjust();

				// The PictureBox positions become the stored coordinates, clamped again to 0.
				foreach (string cno in Click_No)
				{
					if(Access_Routine != 4)
					{
						Com_Info[Access_Routine,int.Parse(cno)].x=Drop_Image[int.Parse(cno)].Left;
						Com_Info[Access_Routine,int.Parse(cno)].y=Drop_Image[int.Parse(cno)].Top;
					}
					else
					{
						Com_Info[Access_Routine,int.Parse(cno)].x=Drop_Image_1[int.Parse(cno)].Left;
						Com_Info[Access_Routine,int.Parse(cno)].y=Drop_Image_1[int.Parse(cno)].Top;
					}
					if(Com_Info[Access_Routine,int.Parse(cno)].x < 0)
					{		
						Com_Info[Access_Routine,int.Parse(cno)].x = 0;
					}
					if(Com_Info[Access_Routine,int.Parse(cno)].y < 0)
					{		
						Com_Info[Access_Routine,int.Parse(cno)].y = 0;
					}
				}
			}
			if(isLineStart)												//ネックスをセットする処理
			{
				isLineStart = false;
				// If the pointer never moved after the press, isLineEnd is false. The handler then
				// returns here and skips Re_Paint, with the start flag already cleared.
				if(!isLineEnd)return;
				isLineEnd = false;

				string new_before = "";
				// The first used block whose rectangle strictly contains the end point becomes the
				// target. Ending on a start block, or on empty space, changes no links.
				for(int i=0;i<Max_Command_No;i++)
				{
					if(string.IsNullOrEmpty(Com_Info[Access_Routine,i].Command_Name))continue;
					if(endX > Com_Info[Access_Routine,i].x  && endX < Com_Info[Access_Routine,i].x + graphic_width && endY > Com_Info[Access_Routine,i].y && endY < Com_Info[Access_Routine,i].y + graphic_height)
					{
						if(Com_Info[Access_Routine,i].Command_Name == "start")break;
						string Next_No_Cap;
						string Before_No_Cap;
						
						// The snapshot covers every block in Click_No, which MouseDown made sure
						// includes ANo. It is pushed with tag "4=".
						foreach (string cno in Click_No)
						{
							record = Access_Routine.ToString()+"-"+Com_Info[Access_Routine,int.Parse(cno)].No.ToString()+"-"
								+Com_Info[Access_Routine,int.Parse(cno)].Command_Name+"-"+Com_Info[Access_Routine,int.Parse(cno)].x.ToString()+"-"
								+Com_Info[Access_Routine,int.Parse(cno)].y.ToString()+"-"
								+Com_Info[Access_Routine,int.Parse(cno)].Before_No+"-"
								+Com_Info[Access_Routine,int.Parse(cno)].Next_No+"-"
								+Com_Info[Access_Routine,int.Parse(cno)].Next_No2+"-"
								+Com_Info[Access_Routine,int.Parse(cno)].Para;
							if(records == "")
							{
								records = record;
							}
							else
							{
								records = records + "/" + record;
							}
						}
						Undo_List.Add("4="+records);
						UndoList_Adjust();

						// Relinking first removes ANo from the old target's Before_No list. For
						// example, "3,7,9" with ANo 7 becomes "3,9".
						if(!string.IsNullOrEmpty(Com_Info[Access_Routine,ANo].Next_No))					//描きなおしの場合ビフォアーを削除する
						{
							Next_No_Cap = Com_Info[Access_Routine,ANo].Next_No;
							Before_No_Cap = Com_Info[Access_Routine,int.Parse(Next_No_Cap)].Before_No;
							string[] bno = Before_No_Cap.Split(',');
							foreach(string No in bno)
							{
								if(No != ANo.ToString())
								{
									if(!string.IsNullOrEmpty(new_before))
									{
										new_before += ",";
									}
									new_before += No;
								}
							}
							Com_Info[Access_Routine,int.Parse(Next_No_Cap)].Before_No = new_before;
						}

						// Before_No is a comma list of every block that points here. ANo is
						// appended unless Check_Before_No finds it already in the list, so the
						// list holds no duplicates.
						Com_Info[Access_Routine,ANo].Next_No = i.ToString();
						if(!string.IsNullOrEmpty(Com_Info[Access_Routine,i].Before_No))
						{
							if(!Check_Before_No(Com_Info[Access_Routine,i].Before_No,ANo.ToString()))	//ビフォアーに既にANoが含まれていたら追加しない
							{
								Com_Info[Access_Routine,i].Before_No = Com_Info[Access_Routine,i].Before_No + "," + ANo.ToString();
							}

						}
						else
						{
							Com_Info[Access_Routine,i].Before_No = ANo.ToString();
						}
						break;
					}
				}
			}
			if(isLineStart2)												//ネックス2をセットする処理
			{
				isLineStart2 = false;
				// The same early return applies here when the pointer did not move.
				if(!isLineEnd)return;
				isLineEnd = false;

				string new_before = "";
				for(int i=0;i<Max_Command_No;i++)
				{
					if(string.IsNullOrEmpty(Com_Info[Access_Routine,i].Command_Name))continue;
					if(endX > Com_Info[Access_Routine,i].x  && endX < Com_Info[Access_Routine,i].x + graphic_width && endY > Com_Info[Access_Routine,i].y && endY < Com_Info[Access_Routine,i].y + graphic_height)
					{
						// Same rules as the main connection, but this sets the second (if) branch
						// Next_No2. The if block is recorded for undo under tag "4=" too.
						if(Com_Info[Access_Routine,i].Command_Name == "start")break;
						Undo_List.Add("4="+Access_Routine.ToString()+"-"+Com_Info[Access_Routine,ANo].No.ToString()+"-"+Com_Info[Access_Routine,ANo].Command_Name
							+"-"+Com_Info[Access_Routine,ANo].x.ToString()+"-"+Com_Info[Access_Routine,ANo].y.ToString()+"-"+Com_Info[Access_Routine,ANo].Before_No
							+"-"+Com_Info[Access_Routine,ANo].Next_No+"-"+Com_Info[Access_Routine,ANo].Next_No2+"-"+Com_Info[Access_Routine,ANo].Para);
						UndoList_Adjust();
						// Only ANo is recorded here, not the whole selection. Its old branch
						// target loses ANo from Before_No in the same way as for Next_No.
						if(!string.IsNullOrEmpty(Com_Info[Access_Routine,ANo].Next_No2))					//描きなおしの場合ビフォアーを削除する
						{
							string Next_No_Cap = Com_Info[Access_Routine,ANo].Next_No2;
							string Before_No_Cap = Com_Info[Access_Routine,int.Parse(Next_No_Cap)].Before_No;
							string[] bno = Before_No_Cap.Split(',');
							foreach(string No in bno)
							{
								if(No != ANo.ToString())
								{
									if(!string.IsNullOrEmpty(new_before))
									{
										new_before += ",";
									}
									new_before += No;
								}
							}
							Com_Info[Access_Routine,int.Parse(Next_No_Cap)].Before_No = new_before;

						}


						Com_Info[Access_Routine,ANo].Next_No2 = i.ToString();
						if(!string.IsNullOrEmpty(Com_Info[Access_Routine,i].Before_No))
						{
							if(!Check_Before_No(Com_Info[Access_Routine,i].Before_No,ANo.ToString()))	//ビフォアーに既にANoが含まれていたら追加しない
							{
								Com_Info[Access_Routine,i].Before_No = Com_Info[Access_Routine,i].Before_No + "," + ANo.ToString();
							}
						}
						else
						{
							Com_Info[Access_Routine,i].Before_No = ANo.ToString();
						}
						break;
					}

				}
			}
			//座標が書き換わっている時は変更する
			Re_Paint();
		}

		private void Drop_Image_Click(object sender, System.EventArgs e)
		{
			int SelCom;

			// This handler rebuilds the editors only when exactly one block is selected.
			// Delete_Compornent_No of -1 means no editors are open; any other value means the old
			// ones are disposed first. Start and end blocks get no editors.
			if(Click_No.Count == 1)
			{
				if(!(Delete_Compornent_No == -1))
				{
					Dispose_Parameter();
					Dispose_Combo();
				}
				if(Com_Info[Access_Routine,Access_Image_No].Command_Name != "start" && Com_Info[Access_Routine,Access_Image_No].Command_Name != "end")
				{
					Create_Combo(Access_Image_No);
					Create_Parameter(Access_Image_No);
				}
				SelCom = Get_ComNo(Com_Info[Access_Routine,Access_Image_No].Command_Name);
				Delete_Compornent_No = SelCom;
			}
		}

		#endregion

		#region 関数

		#region コンボ処理区分
		private void Drop_ImageDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// "Drop_Image" is 10 characters and "Drop_Image_1" is 12, so the remainder is the
			// block number in either array.
			if((sender as PictureBox).Name.IndexOf("Drop_Image_1") == -1)
			{
				Access_Image_No = int.Parse((sender as PictureBox).Name.Remove(0,10));
			}
			else
			{
				Access_Image_No = int.Parse((sender as PictureBox).Name.Remove(0,12));
			}
			// The "8=" snapshot is pushed before the parameter dialog opens, so it is on the undo
			// list whether or not the dialog is accepted.
			Undo_List.Add("8="+Access_Routine.ToString()+"-"+Com_Info[Access_Routine,Access_Image_No].No.ToString()+"-"+Com_Info[Access_Routine,Access_Image_No].Command_Name
				+"-"+Com_Info[Access_Routine,Access_Image_No].x.ToString()+"-"+Com_Info[Access_Routine,Access_Image_No].y.ToString()+"-"+Com_Info[Access_Routine,Access_Image_No].Before_No
				+"-"+Com_Info[Access_Routine,Access_Image_No].Next_No+"-"+Com_Info[Access_Routine,Access_Image_No].Next_No2+"-"+Com_Info[Access_Routine,Access_Image_No].Para);
			UndoList_Adjust();




			string comname;
			// Drag_No identifies the dragged palette entry. Entries 0, 1, 30 and 31 skip the
			// dialog and keep the all-zero parameter string.
			comname = Get_ComName(Drag_No);
			string para = "0,0,0,0,0,0";

			//パラメーター設定
			if(Drag_No != "0" && Drag_No != "1" && Drag_No != "30" && Drag_No != "31")
			{
				Fro_Para Fp = new Fro_Para();
				Fp.Drop_Mode = int.Parse(Drag_No);
				int sv;
				sv = panel1.VerticalScroll.Value;
				// The dialog is placed next to the cursor in form client coordinates. sv is passed
				// in, but neither helper uses it.
				Fp.Left = this.Left + Get_Fro_Para_x(panel1.Width,this.PointToClient(System.Windows.Forms.Cursor.Position).X,Fp.Width,sv);
				Fp.Top = this.Top + Get_Fro_Para_y(panel1.Height,this.PointToClient(System.Windows.Forms.Cursor.Position).Y,Fp.Height,sv);					
				// If the dialog is cancelled, the block is left unchanged.
				if(Fp.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				{
					Fp.Dispose();
					return;
				}
				para = Fp.Para_Result;
				Fp.Dispose();
			}
			//分岐点の条件が異なる場合ネックス2を削除
			if(Com_Info[Access_Routine,Access_Image_No].Command_Name == "if" && comname != "if")
			{
				// A block that was an "if" and becomes another command loses its second branch;
				// only Next_No2 is cleared.
				Com_Info[Access_Routine,Access_Image_No].Next_No2 = null;
			}
			Com_Info[Access_Routine,Access_Image_No].Command_Name = comname;
			Com_Info[Access_Routine,Access_Image_No].Para = para;
			Zukei_Output(Access_Image_No);
			(sender as PictureBox).BackColor = Color.White;
			//カラーセレクト画像の判定
			if(Drag_No == "2")
			{
				// Controls.Find searches nested controls by name. For entry 2, fade modes 8 and 9
				// take the colour from field 1 and every other mode from field 0.
				Control[] Ctrl;
				Ctrl = this.Controls.Find("Drop_Image"+Access_Image_No.ToString(),true);
				if(Ctrl.Length != 0)
				{
					string[] tmp = Com_Info[Access_Routine,Access_Image_No].Para.Split(',');
					if(tmp[0] == "8" || tmp[0] == "9")
					{
						((PictureBox)Ctrl[0]).BackColor = MyFunction.Get_ColorName(tmp[1]);
					}
					else
					{
						((PictureBox)Ctrl[0]).BackColor = MyFunction.Get_ColorName(tmp[0]);
					}
				}
			}	
			else if(Drag_No == "3")
			{
				Control[] Ctrl;
				// Entry 3 looks in the Drop_Image_1 names and always colours from field 0.
				Ctrl = this.Controls.Find("Drop_Image_1"+Access_Image_No.ToString(),true);
				if(Ctrl.Length != 0)
				{
					string[] tmp = Com_Info[Access_Routine,Access_Image_No].Para.Split(',');
					((PictureBox)Ctrl[0]).BackColor = MyFunction.Get_ColorName(tmp[0]);
				}
			}					

			panel1.Focus();

			// Open editors are closed after a drop, and the selection is cleared with them.
			if(!(Delete_Compornent_No == -1))
			{
				Dispose_Combo();					//コンボＤＰＩ削除
				Dispose_Parameter();				//リスト箱の削除
				Delete_Compornent_No = -1;			//削除設定を反転する
				//新パターン追加
				Click_No.Clear();
			}
		}

		private int Get_Fro_Para_x(int DPWidth,int x,int gw,int scrvalue)
		{
			// The dialog goes right of the cursor when it fits. Otherwise it goes to the left:
			// with a panel width of 800, a dialog width of 300 and x = 600, the result is 300.
			if(x < DPWidth - gw )
			{
				return x;
			}
			else
			{
				return x - gw;
			}
		}

		private int Get_Fro_Para_y(int DPHeight,int y,int gh,int scrvalue)
		{
			// The dialog sits 40 pixels below the cursor when it fits, else it is pinned to the
			// bottom. With a panel height of 600 and a dialog height of 200, y = 100 gives 140,
			// while y = 400 gives 400.
			if(y < DPHeight - gh - 40)
			{
				return y + 40;
			}
			else
			{
				return  DPHeight-gh;
			}
		}
		#endregion
		#region パラメータ関連処理
		//テキストボックスからフォーカスが外れた時の処理
		private void ParaEdit_Leave_TIME(object sender, System.EventArgs e)
		{
			// The TextBox's Tag holds its TrackBar, and the TrackBar's Tag holds the TextBox. The
			// pair keeps each other in step.
			try
			{
				decimal tmp;
				// Text is in seconds and must be a whole number of quarter seconds: 1.75 → 175 →
				// trackbar 7. The accepted range is the trackbar's 1..255, that is 0.25 to 63.75
				// seconds. Any other input restores the trackbar's value. decimal keeps the typed
				// hundredths exact.
				tmp = decimal.Parse((sender as TextBox).Text) * 100;
				if(Math.Floor(tmp) == tmp)
				{				
					if(tmp % 25 == 0)
					{	
						// Text like 0.3 becomes 30, which is not a multiple of 25, so it is
						// replaced with the TrackBar's current value.
						int tmp1 = (int)tmp/25;
						if(tmp1 > 255 || tmp1 < 1)
						{
							(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value * 0.25).ToString();
						}
						else
						{
							((TrackBar)(((TextBox)sender).Tag)).Value = tmp1;
						}
					}				
					else
					{
						(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value * 0.25).ToString();
					}
				}
				else
				{
					(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value * 0.25).ToString();
				}
			}
			catch
			{
				(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value * 0.25).ToString();
			}
				
		}

		private void ParaEdit_Leave_Motor(object sender, System.EventArgs e)
		{
			try
			{
				int tmp;
				// Empty, fractional or non-numeric text throws, and the catch puts back the
				// TrackBar's value minus 100. For example, "-40" stores 60.
				tmp = int.Parse((sender as TextBox).Text);
				// Allowed speeds are -100 to 100. The trackbar holds the value plus
				// 100, so it is never negative.
				if(tmp > 100 || tmp < -100)
				{
					(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value - 100).ToString();
				}
				else
				{
					((TrackBar)(((TextBox)sender).Tag)).Value = tmp + 100;
				}
			}
			catch
			{
				(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value - 100).ToString();
			}
		}

		private void ParaEdit_Leave_ETC(object sender, System.EventArgs e)
		{
			try
			{
				int tmp;
				tmp = int.Parse((sender as TextBox).Text);
				// The limits come from the TrackBar's own Minimum and Maximum, so one handler
				// serves every plain integer parameter.
				if(tmp > ((TrackBar)(((TextBox)sender).Tag)).Maximum || ((TrackBar)(((TextBox)sender).Tag)).Minimum > tmp)
				{
					(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value).ToString();
				}
				else
				{
					((TrackBar)(((TextBox)sender).Tag)).Value = tmp;
				}
			}
			catch
			{
				(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value).ToString();
			}
		}

		private void ParaEdit_Leave_Kankaku(object sender, System.EventArgs e)
		{
			try
			{
				decimal tmp;
				// decimal keeps the typed hundredths exact: 2.3 gives 230, not 229.99...
				tmp = decimal.Parse((sender as TextBox).Text) * 100;
				if(Math.Floor(tmp) == tmp)
				{				
					// Text is in tenths of a second. For example, 2.3 becomes 230 and then
					// TrackBar 23, while 2.35 gives 235, which is rejected. The range 1 to 255 is
					// 0.1 to 25.5 seconds.
					if(tmp % 10 == 0)
					{	
						int tmp1 = (int)tmp/10;
						if(tmp1 > 255 || tmp1 < 1)
						{
							(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value *0.1).ToString();
						}
						else
						{
							((TrackBar)(((TextBox)sender).Tag)).Value = tmp1;
						}
					}				
					else
					{
						(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value *0.1).ToString();
					}
				}
				else
				{
					(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value *0.1).ToString();
				}
			}
			catch
			{
				(sender as TextBox).Text = (((TrackBar)(((TextBox)sender).Tag)).Value *0.1).ToString();
			}
		}

		//TrackBar値変更処理
		private void trackBar_Scroll_TIME(object sender, System.EventArgs e)
		{

			((TextBox)(((TrackBar)sender).Tag)).Text = ((sender as TrackBar).Value *0.25).ToString();
		}

		/// <summary>
		/// Shows the stored value minus 100, the reverse of ParaEdit_Leave_Motor.
		/// </summary>
		private void trackBar_Scroll_Motor(object sender, System.EventArgs e)
		{

			((TextBox)(((TrackBar)sender).Tag)).Text = ((sender as TrackBar).Value-100).ToString();
		}

		private void trackBar_Scroll_ETC(object sender, System.EventArgs e)
		{

			((TextBox)(((TrackBar)sender).Tag)).Text = (sender as TrackBar).Value.ToString();

			// For a subroutine block, the 1-based TrackBar value also updates the title shown in
			// Para_Edit[2].
			if(Com_Info[Access_Routine,Access_Image_No].Command_Name == "routine")
			{
				Para_Edit[2].Text =MyConst.SubTitle[(sender as TrackBar).Value-1];
			}
		}

		/// <summary>
		/// The TrackBar holds tenths of a second, the reverse of ParaEdit_Leave_Kankaku.
		/// </summary>
		private void trackBar_Scroll_Kankaku(object sender, System.EventArgs e)
		{

			((TextBox)(((TrackBar)sender).Tag)).Text = (((TrackBar)(sender)).Value *0.1).ToString();
		}
		#endregion
		#endregion

		private void AdjustTrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The label shows the TrackBar value minus 10, so 0 shows as -10.
			AdjustLabel.Text =  (AdjustTrackBar.Value -10).ToString();

		}
		#region "再描画処理"
		private void Re_Paint()
		{
			// Both panel buffers are cleared to the background colour before lines are redrawn, so
			// old lines do not stay behind. Only the panel for the current routine is refreshed.
			grfx.Clear(System.Drawing.Color.FromArgb(230, 230, 250));		//二重線保護
			grfx_1.Clear(System.Drawing.Color.FromArgb(230, 230, 250));		//二重線保護
			Paint_Line();

			if(Click_No.Count  != 0)					//コンポーネント選択範囲を描画
			{
				Draw_Com_Line();
			}

			if(Access_Routine != 4)
			{
				DropPanel.Refresh();
			}
			else
			{
				DropPanel_1.Refresh();
			}
		}
		#endregion
		#region ネックス描画処理
		private void Paint_Line()
		{
			// Access_Routine is swapped while drawing, because Com_Info lookups and the
			// Coordinates_Paint helpers depend on it. It is restored after both passes.
			int orgRotin = Access_Routine;			//アクセスしているルーチンをLOCAL保存
			// Pass 0 draws the routine chosen in Routine_Combo, and pass 1 draws routine 4, so
			// both panels always get their lines.
			for(int rotin = 0;rotin < 2; rotin++)
			{
				if(rotin == 0)
				{
					Access_Routine = Routine_Combo.SelectedIndex;
				}
				else
				{
					Access_Routine = 4;
				}
				blackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				int i;
				for(int k = 0;k<Max_Command_No;k++)
				{
					blackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
					if(!string.IsNullOrEmpty(Com_Info[Access_Routine,k].Next_No))
					{
						i = int.Parse(Com_Info[Access_Routine,k].Next_No);
						int startX,startY,endX,endY;
						// A Next_No line runs from the bottom centre of block k to the top centre
						// of block i.
						startX = Com_Info[Access_Routine,k].x + (int)Math.Floor((double)(graphic_width/2+0.5));
						startY = Com_Info[Access_Routine,k].y + graphic_height;
						endX = Com_Info[Access_Routine,i].x + (int)Math.Floor((double)(graphic_width/2+0.5));
						endY = Com_Info[Access_Routine,i].y;
						Coordinates_Paint(k,i,startX,startY,endX,endY);				//ビフォアから計算する
					}
				}

				for(int k = 0;k<Max_Command_No;k++)
				{
					if(!string.IsNullOrEmpty(Com_Info[Access_Routine,k].Next_No2))
					{
						i = int.Parse(Com_Info[Access_Routine,k].Next_No2);
						// A Next_No2 of "0" draws nothing. Other branch lines start at the right
						// middle of the "if" block.
						if(i != 0)
						{
							blackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
							int startX,startY,endX,endY;
							startX = Com_Info[Access_Routine,k].x + graphic_width;
							startY = Com_Info[Access_Routine,k].y + (int)Math.Floor((double)(graphic_height/2+0.5));
							endX = Com_Info[Access_Routine,i].x + (int)Math.Floor((double)(graphic_width/2+0.5));
							endY = Com_Info[Access_Routine,i].y;
							Coordinates_Paint_Next2(k,i,startX,startY,endX,endY);						//ビフォアから計算する
						}
					}
				}
			}
			Access_Routine = orgRotin;
		}
		#endregion
	}
}
