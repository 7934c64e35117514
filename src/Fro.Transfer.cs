using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HidSharp;

namespace TORVELIX
{
    public partial class Fro : Form
    {
        ////////////////////
        // 共通処理名：Get_ComSendNo
        // 機能概要　：　送信データを取得する
        // 引　　　数:    ID名
        // 　　　　　:　　値
        // 戻　り　値：　 送信データ
        ////////////////////

        private string Get_ComSendNo(string ComName, string para)
        {
            // Only the first comma-separated field of para picks the code; Create_Data_List reads
            // the later fields itself. A name with no branch below falls to the last else and
            // yields 215, which Create_Data_List follows with the first-slot address of the
            // routine named in the second field.
            string[] parts = para.Split(new char[] { ',' });
            string No = parts[0];

            // start and end ignore the field. 230 and 231 frame a routine, and Create_Data_List
            // replaces the 231 of routines 1 to 3 with 216.
            if (ComName == "start")
            {
                return "230";
            }
            else if (ComName == "end")
            {
                return "231";
            }
            else if (ComName == "full_time_r")
            {
                // フルカラー赤
                if (No == "0")
                {
                    // Field values 0 to 8 give 130 to 138; any other value, including one that is
                    // not a digit, gives 139.
                    return "130";
                }
                else if (No == "1")
                {
                    return "131";
                }
                else if (No == "2")
                {
                    return "132";
                }
                else if (No == "3")
                {
                    return "133";
                }
                else if (No == "4")
                {
                    return "134";
                }
                else if (No == "5")
                {
                    return "135";
                }
                else if (No == "6")
                {
                    return "136";
                }
                else if (No == "7")
                {
                    return "137";
                }
                else if (No == "8")
                {
                    return "138";
                }
                else
                {
                    return "139";
                }
            }

            else if (ComName == "full_time_d")
            {
                // Here 0 to 6 map to 140 to 146 and everything else to 147. Together with 130 to
                // 139 this makes the 130 to 147 range that Create_Data_List follows with one
                // parameter byte.
                if (No == "0")
                {
                    return "140";
                }
                else if (No == "1")
                {
                    return "141";
                }
                else if (No == "2")
                {
                    return "142";
                }
                else if (No == "3")
                {
                    return "143";
                }
                else if (No == "4")
                {
                    return "144";
                }
                else if (No == "5")
                {
                    return "145";
                }
                else if (No == "6")
                {
                    return "146";
                }
                else
                {
                    return "147";
                }
            }

            else if (ComName == "motor")
            {
                // motor has a single code whatever the field; Create_Data_List adds its three
                // parameter bytes.
                return "150";
            }

            else if (ComName == "sound")
            {
                // 0 gives 160, 1 gives 161, anything else 162. Create_Data_List writes no
                // parameter byte after any of these codes.
                if (No == "0")
                {
                    return "160";
                }
                else if (No == "1")
                {
                    return "161";
                }
                else
                {
                    return "162";
                }
            }

            else if (ComName == "timer")
            {
                // Codes 170 to 175. Create_Data_List adds one parameter after 170, 171, 172 and
                // 175, and two after 173 and 174.
                if (No == "0")
                {
                    return "170";
                }
                else if (No == "1")
                {
                    return "171";
                }
                else if (No == "2")
                {
                    return "172";
                }
                else if (No == "3")
                {
                    return "173";
                }
                else if (No == "4")
                {
                    return "174";
                }
                else
                {
                    return "175";
                }
            }

            else if (ComName == "wait")
            {
                // Codes 180 to 184, of which only 181 and 182 are followed by a parameter byte.
                if (No == "0")
                {
                    return "180";
                }
                else if (No == "1")
                {
                    return "181";
                }
                else if (No == "2")
                {
                    return "182";
                }
                else if (No == "3")
                {
                    return "183";
                }
                else
                {
                    return "184";
                }
            }
            else if (ComName == "if")
            {
                // Values 0 to 5 give 190 to 195. Create_Data_List adds a parameter only after 194
                // and 195, but writes two addresses after every if.
                if (No == "0")
                {
                    return "190";
                }
                else if (No == "1")
                {
                    return "191";
                }
                else if (No == "2")
                {
                    return "192";
                }
                else if (No == "3")
                {
                    return "193";
                }
                else if (No == "4")
                {
                    return "194";
                }
                else if (No == "5")
                {
                    return "195";
                }
                else if (No == "6")
                {
                    return "190";
                }
                else if (No == "7")
                {
                    return "191";
                }
                else if (No == "8")
                {
                    return "192";
                }
                else
                {
                    return "193";
                }
            }
            else if (ComName == "loop_r")
            {
                // Field 0 marks the loop entry (200), any other value the exit (201).
                // Program_Check uses the same test on the first field to pair entry and exit.
                if (No == "0")
                {
                    return "200";
                }
                else
                {
                    return "201";
                }
            }
            else if (ComName == "loop_d")
            {
                // Same entry and exit split as loop_r, with 210 and 211. Code 210 gets one
                // parameter both in the main list and in the routine 4 list.
                if (No == "0")
                {
                    return "210";
                }
                else
                {
                    return "211";
                }
            }
            else if (ComName == "output")
            {
                // Codes 220 to 225; Create_Data_List writes no parameter byte after them.
                if (No == "0")
                {
                    return "220";
                }
                else if (No == "1")
                {
                    return "221";
                }
                else if (No == "2")
                {
                    return "222";
                }
                else if (No == "3")
                {
                    return "223";
                }
                else if (No == "4")
                {
                    return "224";
                }
                else
                {
                    return "225";
                }
            }
            else
            {
                // Every other name, routine calls included, gives 215.
                return "215";
            }
        }

        ////////////////////
        // 共通処理名：Change_4Byte
        // 機能概要　：　1つの命令を4バイトデータに変換する
        // 引　　　数:    ルーチン番号
        // 　　　　　:　　コマンド番号
        // 　　　　　:　　値
        // 戻　り　値：　
        ////////////////////

        private string Change_4Byte(int RoutineNo, int No, string para)
        {
            // Builds a string of 0 and 1 characters: a leading 0, three 6-bit fields from parts 1
            // to 3 passed through Color_Data, a 7-bit field from part 4, and six trailing zeros.
            // That is 1 + 18 + 7 + 6 = 32 characters, one per bit of 4 bytes. Part 0 is not read.
            string Send_Data = "0";
            int i;
            string[] parts = para.Split(new char[] { ',' });

            for (i = 0; i < 3; i++)
            {
                int Color_No = Color_Data(int.Parse(parts[i + 1]));
                string str = System.Convert.ToString(Color_No, 2);
                int digit = str.Length;

                // Pads with leading zeros to 6 bits. Color_Data never returns more than 63, so the
                // field never exceeds 6 bits. Example: colour value 128 gives 18, binary 10010,
                // padded to 010010.
                for (int j = 0; j < 6 - digit; j++)
                {
                    str = "0" + str;
                }
                Send_Data += str;
            }
            string st01;
            st01 = "";
            // Part 4 is padded to 7 bits. A value above 127 keeps all its bits, because padding
            // only adds zeros, so the string then grows past 32 characters.
            st01 = System.Convert.ToString(int.Parse(parts[4]), 2);
            int digit01 = st01.Length;
            for (int j1 = 0; j1 < 7 - digit01; j1++)
            {
                st01 = "0" + st01;
            }
            Send_Data += st01;
            Send_Data += "000000";

            return Send_Data;
        }

        private string Change_3Byte(int RoutineNo, int No, string para)
        {
            // Same layout as Change_4Byte but with a 5-bit last field and no trailing zeros: 1 +
            // 18 + 5 = 24 characters for 3 bytes.
            string Send_Data = "0";
            int i;
            string[] parts = para.Split(new char[] { ',' });

            for (i = 0; i < 3; i++)
            {
                int Color_No = Color_Data(int.Parse(parts[i + 1]));
                string str = System.Convert.ToString(Color_No, 2);
                int digit = str.Length;

                for (int j = 0; j < 6 - digit; j++)
                {
                    str = "0" + str;
                }
                Send_Data += str;
            }
            string st01;
            st01 = "";
            st01 = System.Convert.ToString(int.Parse(parts[4]), 2);
            int digit01 = st01.Length;
            // A 5-bit width holds 0 to 31; larger values keep their extra bits, as in
            // Change_4Byte.
            for (int j1 = 0; j1 < 5 - digit01; j1++)
            {
                st01 = "0" + st01;
            }
            Send_Data += st01;
            return Send_Data;
        }

        private int Color_Data(float No)
        {
            // Scales 0-255 to 0-100, divides by 12, squares, and rounds up, so the result rises
            // slowly for low inputs and fast for high ones. Example: 128 gives 128*100/255/12 ≈
            // 4.18, squared ≈ 17.5, rounded up to 18; 255 gives ≈ 8.33, squared ≈ 69.4, rounded up
            // to 70.
            float val = No * 100 / 255 / 12;
            int num = (int)(Math.Ceiling(Math.Pow(val, 2)));

            // Clamps to 63, the largest 6-bit value; inputs of 243 and above end here.
            if (num > 63)
            {
                return 63;
            }
            else
            {
                return num;
            }
        }

        private int Get_Com_Count()
        {
            // Counts occupied slots across all five routines. A slot counts as used when its
            // Command_Name is neither null nor empty, and Delete_Program sets names to null.
            int Com_Count = 0;

            for (int No = 0; No < 5; No++)
            {
                for (int i = 0; i < Max_Command_No; i++)
                {
                    if (!(string.IsNullOrEmpty(Com_Info[No, i].Command_Name)))
                    {
                        Com_Count++;
                    }
                }
            }
            return Com_Count;
        }

        private int Get_Com_Count(int rNo)
        {
            // Same test limited to routine rNo; Create_Share_List uses it to skip routine 4 when
            // that routine holds no commands.
            int Com_Count = 0;

            for (int i = 0; i < Max_Command_No; i++)
            {
                if (!(string.IsNullOrEmpty(Com_Info[rNo, i].Command_Name)))
                {
                    Com_Count++;
                }
            }
            return Com_Count;
        }

        ////////////////////
        // 共通処理名：Connect_Routine
        // 機能概要　：　サブルーチンを接続する
        // 引　　　数：　なし
        // 戻　り　値：　連結文字列
        ////////////////////
        private string Connect_Routine()
        {
            // メインルーチンの変換 0固定
            string Before_Data = Command_Connect(0);

            // Any of the six error strings from Command_Connect (which include those of
            // Program_Check) ends the call unchanged, so every caller tests the same six values.
            if (Before_Data == "-1" || Before_Data == "-2" || Before_Data == "-3" || Before_Data == "-4" || Before_Data == "-5" || Before_Data == "-6")
            {
                return Before_Data;
            }
            else
            {
                string After_Data = "";

                // Each pass replaces every routine-call token once. The spliced-in text can hold
                // calls of its own, so passes repeat until none remain. Example: a token
                // routine,0,4 is replaced by the connected body of the routine whose number is the
                // second Para field of Com_Info[0,4].
                while (true)
                {
                    // An empty string stops the loop. It arises either from a main routine with
                    // nothing between start and end, or from the previous pass finding no routine
                    // token.
                    if (Before_Data == "")
                    {
                        break;
                    }
                    //まずはメインルーチンからルーチン呼び出し文字列を削除
                    string[] str_array = Before_Data.Split(new char[] { '-' });
                    // Each pass rebuilds After_Data from Before_Data alone.
                    After_Data = "";
                    foreach (string str in str_array)
                    {
                        if (After_Data != "")
                        {
                            After_Data = After_Data + "-";
                        }

                        // Tokens have the form name,routine,number. The else and endif markers
                        // from Command_Connect carry sensor or cds in the second field and are
                        // copied through unchanged.
                        string[] str_data = str.Split(new char[] { ',' });

                        if (str_data[0] != "routine")
                        {
                            After_Data = After_Data + str;
                        }
                        else
                        {
                            // The routine and number fields locate the calling command; the number
                            // of the routine it calls is the second field of its Para.
                            string w_data = Com_Info[int.Parse(str_data[1]), int.Parse(str_data[2])].Para;
                            string[] parts = w_data.Split(new char[] { ',' });
                            // The called routine is connected from scratch, so its start and end
                            // tokens are already stripped. Its own Program_Check also runs, which
                            // resets BackFlowBool.
                            string Com_Data = Command_Connect(int.Parse(parts[1]));

                            if (Com_Data != "-1" && Com_Data != "-2" && Com_Data != "-3" && Com_Data != "-4" && Com_Data != "-5" && Com_Data != "-6")
                            {
                                After_Data = After_Data + Com_Data;
                            }
                            else
                            {
                                // -5, a back flow inside the called routine, returns without a
                                // message. Every other error first shows a message naming the
                                // called routine.
                                if (Com_Data == "-5")
                                {
                                    return Com_Data;
                                }
                                System.Windows.Forms.MessageBox.Show("サブルーチン" + parts[1] + "のプログラムを確認して下さい。",
                                                                 "確認",
                                                                 System.Windows.Forms.MessageBoxButtons.OK);
                                return Com_Data;
                            }
                        }
                    }
                    //コール結果内にルーチン呼び出みのものが有る場合更に連結
                    string[] str_array02 = After_Data.Split(new char[] { '-' });
                    // Looks for any token that still contains routine. Finding one makes
                    // After_Data the next pass's input; otherwise Before_Data ends up empty and
                    // the loop stops after this pass.
                    foreach (string str in str_array02)
                    {
                        if (!(str.IndexOf("routine") == -1))
                        {
                            Before_Data = After_Data;
                            break;
                        }
                        else
                        {
                            Before_Data = "";
                        }
                    }
                }
                // Holds the whole main program with every call inlined, or an empty string when
                // routine 0 had nothing between start and end.
                return After_Data;
            }
        }

        ////////////////////
        // 共通処理名：Connect_Routine
        // 機能概要　：　サブルーチンを接続する
        // 引　　　数：　ルーチン番号
        // 戻　り　値：　連結文字列
        ////////////////////
        private string Connect_Routine(int RouNo)
        {
            // Same expansion as Connect_Routine() but starting from routine RouNo.
            string Before_Data = Command_Connect(RouNo);

            // Errors from the starting routine itself come back without a message box, as in the
            // parameterless version.
            if (Before_Data == "-1" || Before_Data == "-2" || Before_Data == "-3" || Before_Data == "-4" || Before_Data == "-5" || Before_Data == "-6")
            {
                return Before_Data;
            }
            else
            {
                string After_Data = "";

                while (true)
                {
                    if (Before_Data == "")
                    {
                        break;
                    }
                    //まずはメインルーチンからルーチン呼び出し文字列を削除
                    string[] str_array = Before_Data.Split(new char[] { '-' });
                    After_Data = "";
                    foreach (string str in str_array)
                    {
                        if (After_Data != "")
                        {
                            After_Data = After_Data + "-";
                        }

                        string[] str_data = str.Split(new char[] { ',' });

                        if (str_data[0] != "routine")
                        {
                            After_Data = After_Data + str;
                        }
                        else
                        {
                            // Calls found inside routine RouNo are expanded the same way, so a
                            // routine 4 program pulls in every routine it calls, directly or
                            // through other routines.
                            string w_data = Com_Info[int.Parse(str_data[1]), int.Parse(str_data[2])].Para;
                            string[] parts = w_data.Split(new char[] { ',' });
                            string Com_Data = Command_Connect(int.Parse(parts[1]));

                            // As in the parameterless overload, "-5" (back flow) returns without
                            // the message box.
                            if (Com_Data != "-1" && Com_Data != "-2" && Com_Data != "-3" && Com_Data != "-4" && Com_Data != "-5" && Com_Data != "-6")
                            {
                                After_Data = After_Data + Com_Data;
                            }
                            else
                            {
                                if (Com_Data == "-5")
                                {
                                    return Com_Data;
                                }
                                System.Windows.Forms.MessageBox.Show("サブルーチン" + parts[1] + "のプログラムを確認して下さい。",
                                                                 "確認",
                                                                 System.Windows.Forms.MessageBoxButtons.OK);
                                return Com_Data;
                            }
                        }
                    }
                    //コール結果内にルーチン呼び出みのものが有る場合更に連結
                    string[] str_array02 = After_Data.Split(new char[] { '-' });
                    foreach (string str in str_array02)
                    {
                        if (!(str.IndexOf("routine") == -1))
                        {
                            Before_Data = After_Data;
                            break;
                        }
                        else
                        {
                            Before_Data = "";
                        }
                    }
                }
                // Returned text has the same token format as Connect_Routine(), ready for
                // Create_Share_List.
                return After_Data;
            }
        }

        ////////////////////
        // 共通処理名：Command_Connect
        // 機能概要　：　命令を接続する
        // 引　　　数：　ルーチン番号
        // 戻　り　値：　連結文字列
        ////////////////////
        private string Command_Connect(int rNo)
        {
            // Stack of else branches still to be walked. Each entry is stored as
            // Next_No2,kind,depth, where kind is sensor for if parameters 0 to 3 and cds
            // otherwise. The most recently added entry is taken first.
            List<string> After_Data_Search = new List<string>();

            string After_Data = "";
            string Before_Data = "";

            //if_else 処理中に作られる命令なのでこの時点では0固定
            int If_Depth = 0;
            // Depth recorded when a join point was found directly after a non-endif token. It is
            // subtracted from a branch's depth to limit how many endif tokens are pulled in front
            // of that branch's join.
            int I_DataEndifNo = 0;

            //プログラムチェック
            string ChkRet = Program_Check(rNo);
            // Program_Check must run first: it validates the graph and sets BackFlowBool, which
            // the next test reads.
            if (ChkRet != "0")
            {
                return ChkRet;
            }

            if (BackFlowBool == true)
            {
                return "-5";
            }

            int No = -1;

            //開始命令の命令No取得
            for (int i = 0; i < Max_Command_No; i++)
            {
                // If several start commands exist, the last slot wins. The command's No is then
                // used directly as the slot index into Com_Info.
                if (Com_Info[rNo, i].Command_Name == "start")
                {
                    No = Com_Info[rNo, i].No;
                }
            }

            if (No == -1)
            {
                return "-2";
            }

            //先に命令を繋げる
            while (true)
            {
                // The first pass follows only Next_No from start, building Before_Data as
                // start,r,n-cmd,r,n-...-end,r,n. Every if met on the way pushes its second exit
                // for the later pass. The pass stops at an empty slot or at a command with no
                // Next_No.
                if (string.IsNullOrEmpty(Com_Info[rNo, No].Command_Name))
                {
                    break;
                }
                if (Before_Data != "")
                {
                    Before_Data = Before_Data + "-";
                }

                Before_Data = Before_Data + Com_Info[rNo, No].Command_Name + "," + rNo.ToString() + "," + Com_Info[rNo, No].No.ToString();

                if (string.IsNullOrEmpty(Com_Info[rNo, No].Next_No))
                {
                    break;
                }

                No = int.Parse(Com_Info[rNo, No].Next_No);

                if (Com_Info[rNo, No].Command_Name == "if")
                {
                    string[] parts = Com_Info[rNo, No].Para.Split(new char[] { ',' });

                    // Parameters 0 to 3 mark a sensor branch and anything else a cds branch; the
                    // kind is carried into the else and endif tokens. The first branch gets depth
                    // 0.
                    if (parts[0] == "0" || parts[0] == "1" || parts[0] == "2" || parts[0] == "3")
                    {
                        After_Data_Search.Add(Com_Info[rNo, No].Next_No2 + ",sensor," + If_Depth.ToString());
                    }
                    else
                    {
                        After_Data_Search.Add(Com_Info[rNo, No].Next_No2 + ",cds," + If_Depth.ToString());
                    }
                }
            }
            // The second pass walks each pending second exit until it reaches end or a command
            // already in Before_Data. The walked commands are spliced into Before_Data as
            // else,kind,-...-endif,kind, just before the point where they rejoin.
            while (After_Data_Search.Count > 0)
            {
                //if文の終了地点から順不同でプログラム作成
                // 最後が前に処理したものになっているのでそれを後に持ってきて while文で処理する

                string w_str = After_Data_Search[After_Data_Search.Count - 1];
                // Remove takes out the first equal string. Entries are equal only when target,
                // kind and depth all match, so this has the same effect as popping the last entry.
                After_Data_Search.Remove(w_str);

                string[] parts = w_str.Split(new char[] { ',' });
                // Commands found in this branch get one more depth than the branch's own if, so
                // nested branches pushed below are recorded one level deeper.
                If_Depth = int.Parse(parts[2]) + 1;

                // An if with no second exit leaves an empty target, which fails as a branch error.
                if (parts[0] == "")
                {
                    return "-4";
                }

                if (parts[1] == "sensor")
                {
                    After_Data = "else,sensor,";
                }
                else
                {
                    After_Data = "else,cds,";
                }

                // The target slot's No is read and then used as the slot index, as elsewhere in
                // this method.
                No = Com_Info[rNo, int.Parse(parts[0])].No;
                //ElseのNo
                if (Com_Info[rNo, No].Command_Name == "end")
                {
                    // When the second exit leads straight to end, an empty else and its endif go
                    // just before the end token. Example: ...-led,0,3-end,0,9 becomes
                    // ...-led,0,3-else,sensor,-endif,sensor,-end,0,9.
                    if (parts[1] == "sensor")
                    {
                        After_Data = After_Data + "-endif,sensor,";
                    }
                    else
                    {
                        After_Data = After_Data + "-endif,cds,";
                    }

                    string w_str02 = "-" + Com_Info[rNo, No].Command_Name + "," + rNo.ToString() + "," + No.ToString();
                    string wchk = w_str02.Substring(0, 1);
                    if (wchk == "-")
                    {
                        After_Data = "-" + After_Data + w_str02;
                    }
                    else
                    {
                        After_Data = After_Data + w_str02;
                    }
                    Before_Data = Before_Data.Replace(w_str02, After_Data);
                }
                else if (Check_All_Data(Before_Data, Com_Info[rNo, No].No.ToString()))
                {
                    // When Check_All_Data reports the target's number in Before_Data, the second
                    // exit jumps onto a command already placed. The same empty else and endif pair
                    // then goes directly in front of that command.
                    if (parts[1] == "sensor")
                    {
                        After_Data = After_Data + "-endif,sensor,";
                    }
                    else
                    {
                        After_Data = After_Data + "-endif,cds,";
                    }

                    string w_str02 = "-" + Com_Info[rNo, No].Command_Name + "," + rNo.ToString() + "," + No.ToString();

                    string wchk = w_str02.Substring(0, 1);
                    if (wchk == "-")
                    {
                        After_Data = "-" + After_Data + w_str02;
                    }
                    else
                    {
                        After_Data = After_Data + w_str02;
                    }
                    Before_Data = Before_Data.Replace(w_str02, After_Data);
                }
                else
                {
                    // Otherwise the branch has its own commands. They are walked by Next_No and
                    // collected after the else marker, and the second exit of any nested if is
                    // pushed with the current depth.
                    while (true)
                    {
                        if (Com_Info[rNo, No].Command_Name == "if")
                        {
                            string[] parts02 = Com_Info[rNo, No].Para.Split(new char[] { ',' });

                            if (parts02[0] == "0" || parts02[0] == "1" || parts02[0] == "2" || parts02[0] == "3")
                            {
                                After_Data_Search.Add(Com_Info[rNo, No].Next_No2 + ",sensor," + If_Depth.ToString());
                            }
                            else
                            {
                                After_Data_Search.Add(Com_Info[rNo, No].Next_No2 + ",cds," + If_Depth.ToString());
                            }
                        }
                        if (After_Data != "")
                        {
                            After_Data = After_Data + "-";
                        }

                        After_Data = After_Data + Com_Info[rNo, No].Command_Name + "," + rNo.ToString() + "," + Com_Info[rNo, No].No.ToString();
                        int Join_No = 0;
                        int e_no = 0;
                        // The walk ends when Check_All_Data reports the next command's number in
                        // Before_Data; that command is the join point.
                        if (Check_All_Data(Before_Data, Com_Info[rNo, No].Next_No))
                        {
                            if (parts[1] == "sensor")
                            {
                                After_Data = After_Data + "-endif,sensor,";
                            }
                            else
                            {
                                After_Data = After_Data + "-endif,cds,";
                            }

                            Join_No = int.Parse(Com_Info[rNo, No].Next_No);
                            // e_no becomes the index of the last token whose third field equals
                            // the join number. else and endif tokens have an empty third field and
                            // never match.
                            string[] Ch = Before_Data.Split(new char[] { '-' });
                            for (int i = 0; i < Ch.Length; i++)
                            {
                                string[] wkarray = Ch[i].Split(new char[] { ',' });
                                if (wkarray[2] == Join_No.ToString())
                                {
                                    e_no = i;
                                }
                            }


                            string w_endifTxt = "";
                            int w_i = 0;
                            // Walks back from the token before the join, gathering the endif
                            // tokens directly in front of it. It stops when depth minus
                            // I_DataEndifNo of them are taken or another token is met, and the
                            // block is inserted before the gathered endifs. Example: depth 1, base
                            // 0, ...-endif,sensor,-endif,cds,-led,0,7 with led as join puts the
                            // block between the two endifs.
                            for (int i = e_no - 1; i >= 0; i--)
                            {
                                string[] chstr = Before_Data.Split(new char[] { '-' });
                                string w_cmd = chstr[i];
                                if (chstr[i].IndexOf("endif,") != -1)
                                {
                                    if (int.Parse(parts[2]) - I_DataEndifNo == w_i)
                                    {
                                        w_endifTxt = w_endifTxt + "-";
                                        break;
                                    }
                                    else
                                    {
                                        w_endifTxt = "-" + w_cmd + w_endifTxt;
                                        w_i = w_i + 1;
                                    }
                                }
                                else
                                {
                                    //最初の値を取得
                                    if (i == e_no - 1)
                                    {
                                        // Set only when the token right before the join is not an
                                        // endif; this branch's depth becomes the base for later
                                        // counts.
                                        I_DataEndifNo = int.Parse(parts[2]);
                                    }
                                    w_endifTxt = w_endifTxt + "-";
                                    break;
                                }
                            }
                            //最後のNo
                            string w_str02 = w_endifTxt + Com_Info[rNo, Join_No].Command_Name + "," + rNo.ToString() + "," + Com_Info[rNo, No].Next_No;

                            // After_Data ends with the same text as w_str02, so the Replace below
                            // puts the branch, its endif and the gathered endifs in place of the
                            // original join text.
                            if (w_str02.StartsWith("-"))
                            {
                                After_Data = "-" + After_Data + w_str02;
                            }
                            else
                            {
                                After_Data = After_Data + w_str02;
                            }
                            // Replace changes every occurrence of w_str02 in Before_Data.
                            Before_Data = Before_Data.Replace(w_str02, After_Data);
                            break;
                        }
                        else
                        {
                            // A branch that runs out of Next_No before rejoining is a branch
                            // error.
                            if (string.IsNullOrEmpty(Com_Info[rNo, No].Next_No))
                            {
                                return "-4";
                            }
                            No = int.Parse(Com_Info[rNo, No].Next_No);
                        }
                    }
                }
            }

            // Drops the first dash-separated token, which is the start command, and the last one,
            // then joins the rest. A chain of only start and end gives an empty string.
            string[] CutStr = Before_Data.Split(new char[] { '-' });
            string ReStr = "";
            for (int i = 1; i < CutStr.Length - 1; i++)
            {
                ReStr = ReStr + CutStr[i];
                if (i != CutStr.Length - 2)
                {
                    ReStr += "-";
                }
            }

            return ReStr;
        }

        ////////////////////
        // 共通処理名：Program_Check
        // 機能概要　：　プログラムが正常であるかチェックする
        // 引　　　数：　ルーチン番号
        // 戻　り　値：　-1:命令がない --2:開始命令がない
        // 　　　　　:　　-3:ループ関連命令 -4:分岐命令
        ////////////////////
        private string Program_Check(int rNo)
        {
            // SearchList holds if commands whose second exit is still to be walked, taken from the
            // front. EndCheckList holds every number already visited, including end commands
            // reached through a branch.
            List<string> SearchList = new List<string>();
            List<string> EndCheckList = new List<string>();
            int Start_No = -1;
            bool end_flag;
            bool l_flag;
            int FromNo;
            int No;

            //開始命令の命令No取得
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Com_Info[rNo, i].Command_Name == "start")
                {
                    Start_No = Com_Info[rNo, i].No;
                }
            }

            //開始命令がないときの処理
            if (Start_No == -1)
            {
                // 開始命令無し
                return "-2";
            }

            // The walk starts at start with no loop open. l_flag is a single flag for the whole
            // walk, so loops cannot nest, and a loop still open when a path reaches end or a
            // visited command gives -3.
            end_flag = false;
            l_flag = false;
            FromNo = 0;
            No = Start_No;

            // BackFlowBool is form state. It is reset here for every routine checked, set when
            // Get_Searched reports true for a move onto a visited command, and read by
            // Command_Connect right after this returns.
            BackFlowBool = false;
            //どこかに接続されているか
            while (true)
            {
                // 戻りが既にチエックしたところなら

                if (string.IsNullOrEmpty(Com_Info[rNo, No].Next_No) && Com_Info[rNo, No].Command_Name != "end")
                {
                    // end文でない⇛接続先なしと判定
                    return "-1";
                }
                else
                {
                    // Standing on an already visited command closes this path. The walk resumes at
                    // the next pending second exit, or finishes when none are left.
                    for (int i = 0; i < EndCheckList.Count; i++)
                    {
                        if (No == int.Parse(EndCheckList[i]))
                        {
                            if (Get_Searched(rNo, FromNo, No))
                            {
                                BackFlowBool = true;
                            }

                            if (l_flag)
                            {
                                return "-3";
                            }

                            if (SearchList.Count == 0)
                            {
                                end_flag = true;
                                break;
                            }
                            else
                            {
                                // Jumps to the second exit of the oldest pending if.
                                No = int.Parse(Com_Info[rNo, int.Parse(SearchList[0])].Next_No2);
                                SearchList.Remove(SearchList[0]);
                            }
                            break;
                        }
                    }
                }

                if (end_flag)
                {
                    break;
                }

                // End 文の処理
                if (Com_Info[rNo, No].Command_Name == "end")
                {
                    // Reaching end with a loop open fails. Otherwise the end is recorded as
                    // visited and the walk moves to the next pending second exit, with that if as
                    // FromNo.
                    if (l_flag)
                    {
                        return "-3";
                    }

                    if (SearchList.Count == 0)
                    {
                        // End のとき
                        break;
                    }
                    else
                    {
                        //文字列 No　を 終了チエックリストにプラス ->　終了したのでプラス
                        EndCheckList.Add(No.ToString());

                        //endif　文に飛ぶ」
                        FromNo = int.Parse(SearchList[0]);
                        No = int.Parse(Com_Info[rNo, int.Parse(SearchList[0])].Next_No2);
                        SearchList.Remove(SearchList[0]);
                    }
                }
                else
                {
                    // Para's first field decides loop entry versus exit; for routine commands, the
                    // second field is the called routine's number.
                    string[] parts = Com_Info[rNo, No].Para.Split(new char[] { ',' });

                    // サブルーチン命令 Add処理
                    if (Com_Info[rNo, No].Command_Name == "routine")
                    {
                        // SubRoutineList is only appended to in this method, so each check adds
                        // the routines it finds to what is already there.
                        SubRoutineList.Add(parts[1]);
                    }

                    //ループ入り口
                    if (Com_Info[rNo, No].Command_Name == "loop_r" || Com_Info[rNo, No].Command_Name == "loop_d")
                    {
                        // A loop command with first field 0 opens a loop and any other value
                        // closes it. Opening while one is open, or closing while none is open,
                        // returns -3.
                        if (parts[0] == "0")
                        {
                            if (l_flag == false)
                            {
                                l_flag = true;
                            }
                            else
                            {
                                return "-3";
                            }
                        }
                        //ループ出口
                        else
                        {
                            if (l_flag == false)
                            {
                                return "-3";
                            }
                            l_flag = false;
                        }
                    }

                    if (Com_Info[rNo, No].Command_Name == "if")
                    {
                        // An if missing its second exit counts as unconnected.
                        if (string.IsNullOrEmpty(Com_Info[rNo, No].Next_No2))
                        {
                            return "-1";
                        }
                        SearchList.Add(No.ToString());
                    }

                    // Every non-end command is marked visited before moving on, so a later arrival
                    // at it is caught by the check that follows.
                    FromNo = No;
                    EndCheckList.Add(No.ToString());

                    No = int.Parse(Com_Info[rNo, No].Next_No);
                }

                // Same revisit handling as at the top of the loop, applied right after the step,
                // so a move onto a visited command is caught before that command is processed
                // again.
                for (int i = 0; i < EndCheckList.Count; i++)
                {
                    if (No == int.Parse(EndCheckList[i]))
                    {
                        if (Get_Searched(rNo, FromNo, No))
                        {
                            BackFlowBool = true;
                        }

                        if (l_flag)
                        {
                            return "-3";
                        }

                        if (SearchList.Count == 0)
                        {
                            end_flag = true;
                            break;
                        }
                        else
                        {
                            No = int.Parse(Com_Info[rNo, int.Parse(SearchList[0])].Next_No2);
                            SearchList.Remove(SearchList[0]);
                        }
                        break;
                    }
                }
                if (end_flag)
                {
                    break;
                }
            }

            //ループ中状態は「-3」
            if (l_flag)
            {
                // -3 also covers a loop that was opened and never closed on the paths walked.
                return "-3";
            }

            // 0 means the routine passed every check; BackFlowBool may still be set, and
            // Command_Connect reports that as -5.
            return "0";
        }

        ////////////////////
        // 機能概要　：　転送ボタン押下時の処理
        // 引　　　数：　送信するデータ
        // 　　　　　:　　
        ////////////////////
        private void プログラム転送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // プログラム作り直し
                List<string> SendList = new List<string>();

                // Rebuilds the send list and textBox2 from the current program. An empty list
                // means Get_Error_St reported a problem, already shown, or an exception occurred,
                // so nothing is sent.
                SendList = Create_Data_List();

                if (SendList.Count == 0)
                {
                    return;
                }

                // The device check comes after the rebuild, so textBox2 is refreshed even when
                // nothing is connected.
                if (!device.IsPresent())
                {
                    MessageBox.Show("アクティくんが接続されておりません。",
                                 "エラー",
                                 MessageBoxButtons.OK);
                    return;
                }
                // The bytes are parsed from textBox2, not from SendList. A value that does not fit
                // in a byte makes parseText return null, and the handler then stops without a
                // message.
                byte[] data = parseText();
                if (data == null) return;

                // Transfer, run and their buttons stay disabled, and timer1 stopped, until the
                // send loop finishes or the catch block re-enables them.
                プログラム転送ToolStripMenuItem.Enabled = false;
                プログラム実行ToolStripMenuItem.Enabled = false;
                SendBtn.Enabled = false;
                Playbtn.Enabled = false;

                timer1.Enabled = false;

                // スレッド開始にかかる時間が必要
                System.Threading.Thread.Sleep(100);


                // Centres the panel on the form, rounding half up, then subtracts panel1's offset.
                // Example: form width 801 and panel width 300 give floor(250.5 + 0.5) = 251 before
                // the offset.
                SendPanel.Left = (int)Math.Floor((this.Width - SendPanel.Width) / 2d + 0.5) - panel1.Left;
                SendPanel.Top = (int)Math.Floor((this.Height - SendPanel.Height) / 2d + 0.5) - panel1.Top;
                SendPanel.Visible = true;
                progressBar1.Visible = true;
                // Update repaints now, because the loop below holds the UI thread until every byte
                // is sent.
                this.Update();

                int endPosition = textBox2.Lines.Length - 3;// 余分な250や改行分を除外

                progressBar1.Minimum = 0;
                progressBar1.Maximum = endPosition;
                progressBar1.Value = 0;
                progressBar1.Step = 1;

                // 送信
                byte[] one = new byte[1];
                // Sends one byte per Transfer call, with a 50 ms pause before each, so 200 bytes
                // take at least 10 seconds. PerformStep stops at Maximum, which is two less than
                // the number of values.
                for (int i = 0; i < data.Length; i++)
                {
                    progressBar1.PerformStep();
                    progressBar1.Update();
                    System.Threading.Thread.Sleep(50);

                    one[0] = data[i];
                    device.Transfer(one);
                }

                // Leaves the UI in the same state as the catch block does, without the error
                // message.
                SendPanel.Visible = false;
                progressBar1.Visible = false;
                timer1.Enabled = true;

                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
            }
            catch
            {
                // 送信に失敗したときは転送前の状態に戻す
                SendPanel.Visible = false;
                progressBar1.Visible = false;
                timer1.Enabled = true;
                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
                // Any exception in the handler, whether while building the list or in a failed
                // Transfer, ends here with the same message.
                MessageBox.Show("本体との接続が確認出来ません。", "エラー");
            }
        }

        private byte[] parseText()
        {
            byte[] buff;
            try
            {
                // RemoveEmptyEntries drops the trailing empty line, so every line below is
                // non-empty and the buffer length equals the number of values.
                string[] lines = textBox2.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                buff = new byte[lines.Length];
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i] != "")
                    {
                        int value;
                        // Lines starting with 0x are read as hexadecimal and others as decimal.
                        // Convert.ToByte throws for anything outside 0 to 255, and any exception
                        // returns null for the whole text.
                        if (lines[i].StartsWith("0x")) value = Convert.ToInt32(lines[i], 16);
                        else value = Convert.ToInt32(lines[i], 10);
                        buff[i] = Convert.ToByte(value);
                    }
                }
            }
            catch
            {
                return null;
            }
            return buff;
        }

        ////////////////////
        // 共通処理名：Create_Data_List
        // 機能概要　：　送信するデータを作成する
        // 引　　　数：　-
        // 戻　り　値：　-
        ////////////////////
        private List<string> Create_Data_List()
        {
            List<string> ReturnList = new List<string>();
            List<string> Sub_Data_List = new List<string>();

            try
            {
                // Jikko_Address_List is rebuilt together with the send list and pairs each written
                // address with the command number it points to.
                Jikko_Address_List.Clear();
                // Get_Error_St returns 0 when the program is acceptable, otherwise the message to
                // show; on error an empty list is returned.
                string ReStr = Get_Error_St();

                if (ReStr != "0")
                {
                    MessageBox.Show(ReStr,
                                 "エラー",
                                 MessageBoxButtons.OK);
                    return ReturnList;
                }
                ////↓ここからメインルーチン内のArduinoへのデータを作成 ////
                for (int i = 0; i < 4; i++)
                {
                    // Routines 0 to 3 are written slot by slot in index order, not in execution
                    // order. Each command becomes its code, any parameters, its next address and,
                    // for if, a second address.
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        if (!(string.IsNullOrEmpty(Com_Info[i, j].Command_Name)))
                        {
                            //命令データはここから2バイトで作成
                            string val = Get_ComSendNo(Com_Info[i, j].Command_Name, Com_Info[i, j].Para);
                            // Routine 0's end stays 231; the end of routines 1 to 3 is sent as
                            // 216.
                            if (val == "231" && i != 0)
                            {
                                ReturnList.Add("216");
                            }
                            else
                            {
                                ReturnList.Add(val);
                            }

                            string[] parts = Com_Info[i, j].Para.Split(new char[] { ',' });

                            // フルカラー発光 赤、ドーパミン、回転、タイマー、待ち時間、ループ、サブルーチン
                            if ((int.Parse(val) >= 130 && int.Parse(val) <= 147) ||
                                 val == "170" || val == "171" || val == "172" || val == "175" ||
                                 val == "181" || val == "182" || val == "194" || val == "195" ||
                                 val == "200" || val == "210")
                            {
                                // For loops, only the entry codes 200 and 210 carry the parameter;
                                // the exit codes 201 and 211 get none.
                                ReturnList.Add(parts[1]);
                            }
                            // タイマー開始・終了
                            else if (val == "173" || val == "174")
                            {
                                ReturnList.Add(parts[1]);
                                ReturnList.Add(parts[2]);
                            }
                            // モーター
                            else if (val == "150")
                            {
                                // Motor writes three parameters; the first goes through int.Parse,
                                // so a field such as 05 is sent as 5.
                                ReturnList.Add(int.Parse(parts[1]).ToString());
                                ReturnList.Add(parts[2]);
                                ReturnList.Add(parts[3]);
                            }
                            // Arduino命令
                            else if (val == "215")
                            {
                                // For 215, the parameter is the value Get_Byte_Adrress gives for
                                // slot 0 of the routine named in the second Para field.
                                ReturnList.Add(Get_Byte_Adrress(int.Parse(parts[1]), 0).ToString());
                            }
                            // end has no successor. Every other command gets the address of its
                            // Next_No command, or 0 when it has none.
                            if (Com_Info[i, j].Command_Name != "end")
                            {
                                if (!(string.IsNullOrEmpty(Com_Info[i, j].Next_No)))
                                {
                                    int address = Get_Byte_Adrress(i, int.Parse(Com_Info[i, j].Next_No));
                                    ReturnList.Add(address.ToString());
                                    Jikko_Address_List.Add(address.ToString() + "," + Com_Info[i, j].Next_No);
                                }
                                else
                                {
                                    ReturnList.Add("0");
                                }
                            }
                            // An if also gets the address of its second exit, again 0 when it is
                            // missing.
                            if (Com_Info[i, j].Command_Name == "if")
                            {
                                if (!(string.IsNullOrEmpty(Com_Info[i, j].Next_No2)))
                                {
                                    int address = Get_Byte_Adrress(i, int.Parse(Com_Info[i, j].Next_No2));
                                    ReturnList.Add(address.ToString());
                                    Jikko_Address_List.Add(address.ToString() + "," + Com_Info[i, j].Next_No2);
                                }
                                else
                                {
                                    ReturnList.Add("0");
                                }
                            }
                        }
                    }
                }
                // スタートコード
                ReturnList.Insert(0, "240");

                // 終了コード
                ReturnList.Add("250");

                // 微調整データ
                ReturnList.Add(AdjustTrackBar.Value.ToString());
                ////↑ここまでメインルーチン内のArduinoへのデータを作成 ////

                ////↓ここからサブルーチン内のArduinoへのデータを作成 ////
                for (int j = 0; j < Max_Command_No; j++)
                {
                    // Routine 4 is written after the main part with fewer parameter cases: only
                    // codes 140 to 147 and 210 carry one. Its next addresses are not added to
                    // Jikko_Address_List, and an if here gets no second address.
                    if (!(string.IsNullOrEmpty(Com_Info[4, j].Command_Name)))
                    {
                        string val = Get_ComSendNo(Com_Info[4, j].Command_Name, Com_Info[4, j].Para);
                        Sub_Data_List.Add(val);
                        string[] parts = Com_Info[4, j].Para.Split(new char[] { ',' });
                        if ((int.Parse(val) >= 140 && int.Parse(val) <= 147) || val == "210")
                        {
                            Sub_Data_List.Add(parts[1]);
                        }

                        if (Com_Info[4, j].Command_Name != "end")
                        {
                            if (!(string.IsNullOrEmpty(Com_Info[4, j].Next_No)))
                            {
                                int address = Get_Byte_Adrress(4, int.Parse(Com_Info[4, j].Next_No)) + 3;
                                Sub_Data_List.Add(address.ToString());
                            }
                            else
                            {
                                Sub_Data_List.Add("0");
                            }
                        }
                    }
                }
                ////↑ここまでサブルーチン内のArduinoへのデータを作成 ////

                // サブルーチン開始コード
                ReturnList.Add("251");

                // サブルーチンをArduinoへ送信
                if (Sub_Data_List.Count > 0)
                {
                    foreach (string str in Sub_Data_List)
                    {
                        ReturnList.Add(str);
                    }
                }

                // サブルーチン終了コード
                ReturnList.Add("252");

                // Each value goes on its own line in textBox2, which the transfer handler parses
                // and counts for the progress bar. The list always holds at least the five frame
                // codes here.
                if (ReturnList.Count != 0)
                {
                    textBox2.Clear();
                    foreach (string str in ReturnList)
                    {
                        textBox2.Text += str + Environment.NewLine;
                    }
                }

                // textBox4 gets the address,Next_No pairs; when the list is empty, the box keeps
                // its previous text.
                if (Jikko_Address_List.Count != 0)
                {
                    textBox4.Clear();
                    foreach (string str in Jikko_Address_List)
                    {
                        textBox4.Text += str + Environment.NewLine;
                    }
                }
                return ReturnList;
            }
            catch
            {
                // Any exception, such as a non-numeric Para field, gives an empty list, which
                // callers treat as nothing to send.
                ReturnList.Clear();
                Sub_Data_List.Clear();
                return ReturnList;
            }
        }

        ////////////////////
        // 機能概要　：　実行ボタン押下時の処理
        // 引　　　数：　
        // 　　　　　:　　
        ////////////////////
        private void プログラム実行ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                //上部のモーターチエック
                for (int i = 0; i < Max_Routine * Max_Command_No; i++)
                {
                    // モーター命令があり、かつ、アクティくんからUSBを抜いたモードの場合
                    if (Com_Info[i / Max_Command_No, i % Max_Command_No].Command_Name == "motor")
                    {
                        // The flat index covers every routine and slot: i / Max_Command_No is the
                        // routine and i % Max_Command_No the slot, so with 50 slots i = 123 is
                        // routine 2, slot 23. A motor command anywhere stops the run here; only
                        // the message differs when the device is attached.
                        if (device.IsPresent())
                        {
                            MessageBox.Show("モーター命令が含まれます。" +
                                             Environment.NewLine +
                                             "アクティくんからUSBコードを抜いて、スイッチONを確認しアクティくん背面のRUNボタンを押して実行して下さい。", "エラー");
                            return;
                        }
                        MessageBox.Show("スイッチONを確認しアクティくん背面のRUNボタンを押して実行して下さい。", "エラー");
                        return;
                    }
                }
                // With no motor command, the program runs over the USB link, so the device must be
                // present.
                if (!device.IsPresent())
                {
                    MessageBox.Show("アクティくんが接続されておりません。",
                                 "エラー",
                                 MessageBoxButtons.OK);
                    return;
                }

                プログラム転送ToolStripMenuItem.Enabled = false;
                プログラム実行ToolStripMenuItem.Enabled = false;

                SendBtn.Enabled = false;
                Playbtn.Enabled = false;

                Playpanel.Left = (int)Math.Floor((this.Width - Playpanel.Width) / 2d + 0.5) - panel1.Left;
                Playpanel.Top = (int)Math.Floor((this.Height - Playpanel.Height) / 2d + 0.5) - panel1.Top;
                Playpanel.Visible = true;
                timer1.Enabled = false;

                // These flags mark a run as in progress with routine 0 current. Nothing in this
                // handler re-enables the buttons or timer1 after a successful Execute.
                Jikko_Flag = true;
                Jikko_MainRoutine_Flag = true;
                Jikko_Routine = "0";
                device.Execute();
            }
            catch
            {
                // Clears the run flag first, so the failed run is not treated as active.
                Jikko_Flag = false;
                // 実行命令を送れなかったときは実行前の状態に戻す
                Playpanel.Visible = false;
                timer1.Enabled = true;
                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
                MessageBox.Show("本体との接続が確認出来ません。", "エラー");
            }
        }

        ////////////////////
        // 機能概要　：　コマンドをリセットする
        // 引　　　数：　-　
        // 　　　　　:　　　
        ////////////////////
        private void プログラム全削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("プログラムを全て消去します。よろしいですか？",
                                                   "情報",
                                                    MessageBoxButtons.YesNo);
            // Only Yes clears the program; any other answer leaves it untouched.
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Delete_Program();
            }
            else
            {
                return;
            }
        }

        ////////////////////
        // 機能概要　：　コマンドをリセットする
        // 引　　　数：　-　
        // 　　　　　:　　　
        ////////////////////
        private void Delete_Program()
        {
            // Resets every slot of all five routines. A null Command_Name marks a slot as empty
            // for every counting and building method in this file.
            for (int w_rNo = 0; w_rNo < 5; w_rNo++)
            {
                for (int i = 0; i < Max_Command_No; i++)
                {
                    Com_Info[w_rNo, i].Command_Name = null;
                    Com_Info[w_rNo, i].No = 0;
                    Com_Info[w_rNo, i].x = 0;
                    Com_Info[w_rNo, i].y = 0;
                    Com_Info[w_rNo, i].Next_No = null;
                    Com_Info[w_rNo, i].Next_No2 = null;
                    Com_Info[w_rNo, i].Before_No = null;
                    Com_Info[w_rNo, i].Para = null;
                }
            }

            // 画像を無しにする
            Drop_Image_Dispose();

            //パラメーターのコントロールを消す
            if (Delete_Compornent_No != -1)
            {
                // Parameter controls exist only while a component is selected, which
                // Delete_Compornent_No marks with a value other than -1.
                Dispose_Parameter();
                Dispose_Combo();
            }

            // Copy_List, Undo_List and Repair_List are emptied together with the selection state
            // below.
            Copy_List.Clear();
            Undo_List.Clear();
            Repair_List.Clear();

            Delete_Compornent_No = -1;
            Click_No.Clear();

            Re_Paint();

            DropPanel.Refresh();
            DropPanel_1.Refresh();

            // The editor returns to routine 0, with no image selected.
            Routine_Combo.SelectedIndex = 0;
            Access_Routine = 0;

            // 0未満ならデータが無い
            Access_Image_No = -1;

            this.Text = Form_Title;
        }

        private void ファイルへ保存toolStripMenuItem_Click(object sender, EventArgs e)
        {
            //プログラム転送と同様の処理をしてフアイルに保存

            try
            {
                // Create_Save_List fills the form's Save_List, which Save_File then writes; an
                // exception in either shows the single failure message.
                Create_Save_List();
                Save_File(Save_List);
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルの保存に失敗しました。",
                           "エラー",
                            MessageBoxButtons.OK);
            }
        }

        ////////////////////
        // 共通処理名：Create_Share_List
        // 機能概要　：　共有化、軽量化ファイルを作成
        // 引　　　数：
        // 戻　り　値：　List
        ////////////////////

        private List<string> Create_Share_List()
        {
            // textBox1 is cleared first, so a failed connection leaves it empty.
            textBox1.Clear();
            // 連結データ作成
            List<string> ReturnList = new List<string>();
            // Routine 0 with every called routine inlined. Any error code returns an empty list,
            // which Create_Save_List records as NG.
            string Con_Text = Connect_Routine();

            if (Con_Text == "-1" || Con_Text == "-2" || Con_Text == "-3" || Con_Text == "-4" || Con_Text == "-5" || Con_Text == "-6")
            {
                return ReturnList;
            }

            //継ぎ足しメインルーチン
            ReturnList.Add("START");
            string[] str_array = Con_Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in str_array)
            {
                string[] parts = str.Split(new char[] { ',' });
                // Tokens named start or end are left out; everything else, else and endif markers
                // included, becomes a line.
                if (parts[0] != "start" && parts[0] != "end")
                {
                    // Iconリソースより共有化ヘッダを作る　ここからパラメータ作る
                    string w_no = Get_AiconNo(parts[0]);

                    // Codes 20 and 21 are written with six fixed fields, the first 0 for sensor
                    // and 1 for cds. The sensor test matches the second field of the else and
                    // endif tokens written by Command_Connect, so no Com_Info slot is read for
                    // them.
                    if (w_no == "20" || w_no == "21")
                    {
                        if (parts[1] == "sensor")
                        {
                            w_no = w_no + ",0,0,0,0,0,0";
                        }
                        else
                        {
                            w_no = w_no + ",1,0,0,0,0,0";
                        }
                    }
                    else
                    {
                        // Other tokens fetch their parameters through their routine and number
                        // fields.
                        w_no = Get_Share_Para(w_no, Com_Info[int.Parse(parts[1]), int.Parse(parts[2])].Para);

                    }
                    ReturnList.Add(w_no);
                }
            }
            ReturnList.Add("END");
            //継ぎ足しメインルーチン終わり


            //継ぎ足しサブルーチン
            ReturnList.Add("START1");

            // Routine 4 is connected only when it holds commands; otherwise START1 is followed
            // directly by END1.
            if (Get_Com_Count(4) > 0)
            {
                //まずは全体を連結
                Con_Text = Connect_Routine(4);
                // An error in routine 4 discards everything, including the main part already
                // built.
                if (Con_Text == "-1" || Con_Text == "-2" || Con_Text == "-3" || Con_Text == "-4" || Con_Text == "-5" || Con_Text == "-6")
                {
                    ReturnList.Clear();
                    return ReturnList;
                }
                string[] str_array02 = Con_Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string str in str_array02)
                {
                    string[] parts = str.Split(new char[] { ',' });
                    if (parts[0] != "start" && parts[0] != "end")
                    {
                        string w_no = Get_AiconNo(parts[0]);

                        if (w_no == "20" || w_no == "21")
                        {
                            if (parts[1] == "sensor")
                            {
                                w_no = w_no + ",0,0,0,0,0,0";
                            }
                            else
                            {
                                w_no = w_no + ",1,0,0,0,0,0";
                            }
                        }
                        else
                        {
                            w_no = Get_Share_Para(w_no, Com_Info[int.Parse(parts[1]), int.Parse(parts[2])].Para);
                        }

                        ReturnList.Add(w_no);
                    }
                }
                //継ぎ足しサブルーチン終わり
            }

            ReturnList.Add("END1");


            textBox1.Text = "";

            // The same lines are shown in textBox1 one per line.
            foreach (string str in ReturnList)
            {
                textBox1.AppendText(str + Environment.NewLine);
            }

            return ReturnList;
        }

        // 共有化ファイルの1行（命令番号,パラメータ）。モーターの左右速度は、読み込み側
        // （Read_OKFile、アイコンステップ）と同じ 1/10 の単位で書く
        private string Get_Share_Para(string w_no, string para)
        {
            string[] p = para.Split(new char[] { ',' });
            // Integer division truncates toward zero. Example: Para 1,0,85,-37 with code 4 gives
            // 4,1,0,8,-3.
            if (w_no == "4") //OKの速度の単位変換
            {
                p[2] = (int.Parse(p[2]) / 10).ToString();
                p[3] = (int.Parse(p[3]) / 10).ToString();
            }
            return w_no + "," + string.Join(",", p);
        }

        ////////////////////
        // 共通処理名：Create_Save_List
        // 機能概要　：　軽量化ファイルへの保存処理
        // 引　　　数：
        // 戻　り　値：　List
        ////////////////////

        private List<string> Create_Save_List()
        {
            // 連結データ作成
            List<string> ShareList = new List<string>();
            // Save_List is form state, cleared and rebuilt on every call and also returned.
            Save_List.Clear();

            ShareList = Create_Share_List();

            // The first line records whether the program connected cleanly: NG when
            // Create_Share_List returned nothing, otherwise OK followed by the share lines. The
            // SEND part at the end is written only after OK.
            if (ShareList.Count == 0)
            {
                // 送信禁止
                Save_List.Add("NG");
            }
            else
            {
                // 送信OK
                Save_List.Add("OK");

                // マークで分けて保管済みの文字列を入れる
                foreach (string str in ShareList)
                {
                    Save_List.Add(str);
                }
            }

            //レポータイトルを入れて
            Save_List.Add("reponen=" + MyConst.reponen);
            Save_List.Add("repokumi=" + MyConst.repokumi);
            Save_List.Add("repoban=" + MyConst.repoban);
            Save_List.Add("reponame=" + MyConst.reponame);
            Save_List.Add("repotitle=" + MyConst.repotitle);
            Save_List.Add("repokoso=" + MyConst.repokoso);
            Save_List.Add("reposiyou=" + MyConst.reposiyou);
            Save_List.Add("repokuhu=" + MyConst.repokuhu);
            Save_List.Add("repokanso=" + MyConst.repokanso);

            //調整値
            Save_List.Add("ADJUST");
            // The same trackbar value that Create_Data_List sends after code 250.
            Save_List.Add(AdjustTrackBar.Value.ToString());

            Save_List.Add("ROUTINE");
            Save_List.Add("SUB");

            // Three subtitle lines follow ROUTINE and SUB.
            for (int i = 0; i < 3; i++)
            {
                Save_List.Add(MyConst.SubTitle[i]);
            }

            Save_List.Add("DATA");


            //オリジナルデータ
            for (int i = 0; i < 5; i++)
            {
                // Every slot of all five routines is saved, used or not, as eight dash-separated
                // fields: No, name, x, y, Before_No, Next_No, Next_No2, Para. An empty slot is
                // written with 0 for No, x and y and the other fields empty.
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (string.IsNullOrEmpty(Com_Info[i, j].Command_Name))
                    {
                        Save_List.Add("0--0-0----");
                    }
                    else
                    {
                        string str = Com_Info[i, j].No.ToString() + "-" +
                                      Com_Info[i, j].Command_Name + "-" +
                                       Com_Info[i, j].x.ToString() + "-" +
                                         Com_Info[i, j].y.ToString() + "-" +
                                          Com_Info[i, j].Before_No + "-" +
                                           Com_Info[i, j].Next_No + "-" +
                                           Com_Info[i, j].Next_No2 + "-" +
                                            Com_Info[i, j].Para;
                        Save_List.Add(str);
                    }
                }
            }

            if (Save_List[0] == "OK")
            {
                //送信データを保存する
                Save_List.Add("SEND");
                List<string> SendList = new List<string>();
                // Create_Data_List also rewrites textBox2, textBox4 and Jikko_Address_List, and
                // may show its error message during the save.
                SendList = Create_Data_List();

                // Drops the start code 240 (the first value) and the end code 250 that follows
                // the bytes of routines 0-3; address or parameter bytes equal to them stay.
                int End_Code_No = Get_Byte_Adrress(4, 0) + 1;
                for (int i = 0; i < SendList.Count; i++)
                {
                    if (i != 0 && i != End_Code_No)
                    {
                        Save_List.Add(SendList[i]);
                    }
                }
            }
            // The returned list is the same object as Save_List.
            return Save_List;
        }

    }
}
