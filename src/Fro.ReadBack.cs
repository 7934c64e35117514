/*
 * Rebuilds a flowchart program from hex byte text in textBox5, takes in a dropped .torvelix file,
 * and saves routine pictures for a report. GetProgramTimer_Tick walks the bytes by following each
 * command's next-offset operand. It fills the shared Com_Info grid, indexed by routine and node
 * slot, with names, parameters, links and positions, and then redraws. Save_Picture reads the same
 * Com_Info positions to crop each non-empty routine's panel image into Report\RoutineN.jpg. The
 * report menu handler calls it first and opens the Report form only when at least one of those
 * files exists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using HidSharp;
using System.Media;

namespace TORVELIX
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Runs once per start. It takes the bytes from the first "E6" line on and follows each
        /// path in turn: first branches now, second branches after the path ends, called routines
        /// after their caller. Commands met again become links to the existing node, not new nodes.
        /// Each node's parameters are stored as six comma-separated fields.
        /// </summary>
        private void GetProgramTimer_Tick(object sender, EventArgs e)
        {
            // Any failure, such as nothing received, an operand offset that points past the
            // captured bytes or a hex text that does not parse, deletes the partly built program
            // and is reported; the finally hides GetDataPanel and restarts timer1 on every path.
            try
            {
                // Stops this timer first so the rebuild runs only once. The finally re-enables
                // timer1, not this timer.
                GetProgramTimer.Enabled = false;

                // Each line of textBox5 is taken as one byte written in hex.
                List<string> lines = new List<string>(textBox5.Lines);
                List<string> hex_bytes = new List<string>();

                bool start_flag = false;
                int e_start_no = 0;
                foreach (string str in lines)
                {
                    // Spaces are removed only for the "E6" test. hex_bytes stores the line as it
                    // was.
                    string temp = str.Replace(" ", "");
                    // Capture starts at the first line reading "E6" and includes that line, so
                    // index 0 of hex_bytes is that byte. Lines before it are ignored.
                    if (!start_flag && temp == "E6")
                    {
                        start_flag = true;
                    }
                    if (start_flag)
                    {
                        // Because the test is > 256, up to 257 lines are kept, offsets 0 to 256,
                        // which covers any offset a one-byte operand can hold.
                        if (e_start_no > 256)
                        {
                            break;
                        }
                        else
                        {
                            hex_bytes.Add(str);
                            e_start_no++;
                        }
                    }
                }

                // pending_ifs holds pending "if" branches as "routine,node,offset". The offset is where the
                // second branch starts, and it is taken up once the current path ends.
                List<string> pending_ifs = new List<string>();
                // routine_queue holds the start offsets of called routines still to be laid out, in call
                // order. Entries are removed from the front as each routine is laid out.
                List<string> routine_queue = new List<string>();
                // routine_starts keeps every called routine's start offset in call order. Routine number k
                // in a node's parameters is entry k-1 here.
                List<string> routine_starts = new List<string>();

                // placed_nodes gets "routine,offset" for each created node, in creation order. It
                // is the only record of which offsets already have a node.
                List<string> placed_nodes = new List<string>();
                // pos is the byte offset into hex_bytes of the command being read. Every command ends with
                // one operand byte that gives the offset of the next command, and pos jumps there.
                int pos = 0;
                // routine_no is the routine being filled, the first index of Com_Info. prev_node is the previous
                // node, as text, that the next node links back to. node_no is the slot for the next
                // new node.
                int routine_no = 0;
                string prev_node = "0";
                int node_no = 0;
                // node_x and node_y are the x and y of the next node. A new routine starts at (50,10).
                // Each node moves y down by 80, and a second branch starts at 150 right and 80
                // below its "if".
                int node_x = 50;
                int node_y = 10;
                // assert_no counts loop passes for the guard at the top of the loop.
                int assert_no = 0;
                // c_yes_no_flag is true while the first branch of the latest "if" is followed and
                // false once its second branch is resumed. A rejoin uses it to decide whether the
                // "if" node's Next_No or Next_No2 is written.
                bool c_yes_no_flag = true;
                string hex_code = ""; string code = ""; string operand1=""; string operand2=""; string operand3=""; string com_name="";
                while (true)
                {
                    // More than 129 passes is taken as a malformed or looping program. The partly
                    // built program is deleted and the rest of the rebuild is skipped.
                    if (assert_no > 128)
                    {
                        Delete_Program();
                        return;
                    }
                    assert_no++;
                    // pos indexes hex_bytes directly, so an offset past the captured lines throws
                    // and ends in the catch.
                    hex_code = hex_bytes[pos];
                    // code is the byte as decimal text, so "E6" gives "230". All command tests
                    // below compare this decimal text.
                    code = Convert.ToUInt32(hex_code, 16).ToString();
                    // Code "250" stops the whole walk at once, even with branches or routines
                    // still pending.
                    if (code == "250")
                    {
                        break;
                    }
                    // The returned name selects which parameter layout and operand count the
                    // command gets below.
                    com_name = Get_Command_Name(code);
                    // hyouji_nogazoaru becomes true when the command at pos already has a node in
                    // this routine, so the path joins it instead of making a copy.
                    bool hyouji_nogazoaru = false;
                    int hyouji_counter = 0;
                    // This looks in placed_nodes for an entry whose first field is the current routine and
                    // whose second is the current offset. hyouji_counter counts the same-routine
                    // entries passed, and that count becomes the node index linked to.
                    for (int i = 0; i < placed_nodes.Count; i++)
                    {
                        if (MyFunction.CutData(placed_nodes[i], 1, ',') == routine_no.ToString())
                        {
                            if (MyFunction.CutData(placed_nodes[i], 2, ',') == pos.ToString())
                            {
                                hyouji_nogazoaru = true;

                                // The link comes from prev_node. When that node is an "if" whose
                                // second branch is being resumed, the branch target is Next_No2.
                                // Otherwise it is Next_No, which replaces the guessed node_no+1
                                // value.
                                if (Com_Info[routine_no, int.Parse(prev_node)].Command_Name == "if" && !c_yes_no_flag)
                                {
                                    Com_Info[routine_no, int.Parse(prev_node)].Next_No2 = hyouji_counter.ToString();
                                }
                                else
                                {
                                    Com_Info[routine_no, int.Parse(prev_node)].Next_No = hyouji_counter.ToString();
                                }

                                // The existing node gets prev_node added to its comma-separated
                                // Before_No. For example, "1" becomes "1,4" when node 4 rejoins
                                // it.
                                if (Com_Info[routine_no, hyouji_counter].Before_No != "")
                                {
                                    Com_Info[routine_no, hyouji_counter].Before_No = Com_Info[routine_no, hyouji_counter].Before_No + ",";
                                }
                                Com_Info[routine_no, hyouji_counter].Before_No = Com_Info[routine_no, hyouji_counter].Before_No + prev_node;
                                break;
                            }
                            else
                            {
                                hyouji_counter++;
                            }
                        }
                    }

                    // syori_sumi is true when this pass only moved pos to another path. No node is
                    // created, and the next pass reads the command there.
                    bool syori_sumi = false;
                    if (hyouji_nogazoaru)
                    {
                        // A rejoin ends the current path the same way an end node does: take a
                        // pending branch, else the next queued routine, else stop.
                        if (pending_ifs.Count == 0)
                        {
                            if (routine_queue.Count == 0)
                            {
                                break;
                            }
                            else
                            {
                                // Routines are filled in queue order, so the k-th queued start
                                // becomes Com_Info routine k. This matches the numbers given to
                                // the routine calls.
                                pos = int.Parse(routine_queue[0]);
                                routine_no++;
                                node_no = 0;
                                prev_node = "0";
                                node_x = 50;
                                node_y = 10;
                                syori_sumi = true;
                                routine_queue.RemoveAt(0);
                            }
                        }
                        else
                        {
                            // Only a pending branch of the current routine is taken. The earliest
                            // one added is used and removed.
                            for (int i = 0; i < pending_ifs.Count; i++)
                            {
                                if (MyFunction.CutData(pending_ifs[i], 1, ',') == routine_no.ToString())
                                {
                                    pos = int.Parse(MyFunction.CutData(pending_ifs[i], 3, ','));
                                    prev_node = MyFunction.CutData(pending_ifs[i], 2, ',');
                                    c_yes_no_flag = false;
                                    syori_sumi = true;
                                    // The second branch's first node takes slot node_no, the slot
                                    // already chosen for the next new node.
                                    Com_Info[routine_no, int.Parse(prev_node)].Next_No2 = node_no.ToString();
                                    pending_ifs.RemoveAt(i);

                                    // For example, an "if" at (50,170) starts its second branch at
                                    // (200,250).
                                    node_x = Com_Info[routine_no, int.Parse(prev_node)].x + 150;
                                    node_y = Com_Info[routine_no, int.Parse(prev_node)].y + 80;

                                    break;
                                }
                            }
                        }
                    }
                    // From here a new node is created at slot node_no for the command at offset pos.
                    if (!syori_sumi)
                    {
                        // The node is registered before pos moves to the next command, so the
                        // entry holds this command's own offset.
                        placed_nodes.Add(routine_no.ToString() + "," + pos.ToString());
                        Com_Info[routine_no, node_no].No = node_no;
                        Com_Info[routine_no, node_no].Command_Name = com_name;
                        if (com_name == "start")
                        {
                            // A start node has no parameters. The byte after its code gives the
                            // offset of the first real command.
                            Com_Info[routine_no, node_no].Para = "0,0,0,0,0,0";
                            pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                        }
                        else if (com_name == "end")
                        {
                            // An end node leaves pos alone. The end handling below chooses where
                            // reading resumes.
                            Com_Info[routine_no, node_no].Para = "0,0,0,0,0,0";
                        }
                        else if (com_name == "full_time_r")
                        {
                            // Both forms read one operand at pos+1 and the next offset at pos+2.
                            // The first field is the code minus 130, so code 138 gives
                            // "8,operand,0,0,0,0".
                            if (code == "138" || code == "139")
                            {
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 130).ToString() + "," + operand1 + ",0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                            }
                            else
                            {
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 130).ToString() + "," + operand1 + ",0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                            }
                        }
                        else if (com_name == "full_time_d")
                        {
                            // The first field is the code minus 140, and the operand is kept as
                            // the second field.
                            operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                            Com_Info[routine_no, node_no].Para = (int.Parse(code) - 140).ToString() + "," + operand1 + ",0,0,0,0";
                            pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                        }
                        else if (com_name == "motor")
                        {
                            // Motor commands take three operands, so the next offset sits at
                            // pos+4. For example, code 151 with operands a, b and c gives
                            // "1,a,b,c,0,0".
                            operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                            operand2 = Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString();
                            operand3 = Convert.ToUInt32(hex_bytes[pos + 3], 16).ToString();
                            Com_Info[routine_no, node_no].Para = (int.Parse(code) - 150).ToString() + "," + operand1 + "," + operand2 + "," + operand3 + ",0,0";
                            pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 4], 16).ToString());
                        }
                        else if (com_name == "routine")
                        {
                            // A routine call stores the routine's number, not its offset. A start
                            // offset already in routine_starts reuses its number. A new one is appended, so
                            // the first new routine is 1, the next 2, and so on.
                            string call_start = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                            // i_suzaiari records whether this start offset was already called, so
                            // a routine called twice is laid out once.
                            bool i_suzaiari = false;
                            for (int i = 0; i < routine_starts.Count; i++)
                            {
                                if (routine_starts[i] == call_start)
                                {
                                    i_suzaiari = true;
                                    Com_Info[routine_no, node_no].Para = "0," + (i + 1).ToString() + ",0,0,0,0";
                                    break;
                                }
                            }
                            if (!i_suzaiari)
                            {
                                Com_Info[routine_no, node_no].Para = "0," + (routine_starts.Count + 1).ToString() + ",0,0,0,0";
                                // The routine's offset is queued for layout after the current
                                // paths end.
                                routine_queue.Add(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                                routine_starts.Add(call_start);
                            }
                            // The walk carries on in the calling routine after the call node. It
                            // does not step into the called routine.
                            pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                        }
                        else if (com_name == "timer")
                        {
                            // Codes 173 and 174 carry two operands with the next offset at pos+3.
                            // Other timer codes carry one with the next offset at pos+2. The first
                            // field is the code minus 170.
                            if (code == "173" || code == "174")
                            {
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                operand2 = Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString();
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 170).ToString() + "," + operand1 + "," + operand2 + ",0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 3], 16).ToString());
                            }
                            else
                            {
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 170).ToString() + "," + operand1 + ",0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                            }
                        }
                        else if (com_name == "wait")
                        {
                            // Codes 181 and 182 carry one operand. Other wait codes carry none, so
                            // their next offset is the byte right after the code.
                            if (code == "181" || code == "182")
                            {
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 180).ToString() + "," + operand1 + ",0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                            }
                            else
                            {
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 180).ToString() + ",0,0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                            }
                        }
                        else if (com_name == "sound")
                        {
                            // Sound commands have no operand. The first field is the code minus
                            // 160.
                            Com_Info[routine_no, node_no].Para = (int.Parse(code) - 160).ToString() + ",0,0,0,0,0";
                            pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                        }
                        else if (com_name == "if")
                        {
                            if (code == "194" || code == "195")
                            {
                                // For the two-operand forms, the byte at pos+3 is the second-branch
                                // offset and pos+2 the first. For the other forms, pos+2 is the second
                                // and pos+1 the first. The first branch is followed now and the
                                // second is queued in pending_ifs.
                                pending_ifs.Add(routine_no.ToString() + "," + node_no.ToString() + "," + Convert.ToUInt32(hex_bytes[pos + 3], 16).ToString());
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                // Only the first operand is kept as a parameter. The two offset
                                // bytes become links, not parameters.
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 190).ToString() + "," + operand1 + ",0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                            }
                            else
                            {
                                pending_ifs.Add(routine_no.ToString() + "," + node_no.ToString() + "," + Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                                Com_Info[routine_no, node_no].Para = (int.Parse(code) - 190).ToString() + ",0,0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                            }
                            // Set so that a later rejoin from this node's first branch writes
                            // Next_No.
                            c_yes_no_flag = true;
                        }
                        else if (com_name == "loop_r" || com_name == "loop_d")
                        {
                            // Codes 200 and 210 carry a count operand and store "0,count". Other
                            // loop codes carry no operand and store a first field of 1.
                            if (code == "200" || code == "210")
                            {
                                operand1 = Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString();
                                Com_Info[routine_no, node_no].Para = "0," + operand1 + ",0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 2], 16).ToString());
                            }
                            else
                            {
                                Com_Info[routine_no, node_no].Para = "1,0,0,0,0,0";
                                pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                            }
                        }
                        else if (com_name == "output")
                        {
                            // Output commands have no operand. The first field is the code minus
                            // 220.
                            Com_Info[routine_no, node_no].Para = (int.Parse(code) - 220).ToString() + ",0,0,0,0,0";
                            pos = int.Parse(Convert.ToUInt32(hex_bytes[pos + 1], 16).ToString());
                        }

                        // start is the first node of a routine, so it gets no back link. Every
                        // other node appends the previous node prev_node to its comma-separated Before_No.
                        if (com_name != "start")
                        {
                            if (!string.IsNullOrEmpty(Com_Info[routine_no, node_no].Before_No))
                            {
                                Com_Info[routine_no, node_no].Before_No = Com_Info[routine_no, node_no].Before_No + ",";
                            }
                            Com_Info[routine_no, node_no].Before_No = Com_Info[routine_no, node_no].Before_No + prev_node;
                        }
                        // The node just made becomes the link source for whatever is read next.
                        prev_node = node_no.ToString();
                        // Next_No is set on the assumption that the following node takes slot
                        // node_no+1. A rejoin or branch resume overwrites it. end nodes keep it unset.
                        if (com_name != "end")
                        {
                            Com_Info[routine_no, node_no].Next_No = (node_no + 1).ToString();
                        }

                        // Nodes on one path stack downward: y goes 10, 90, 170 and so on, with x
                        // unchanged.
                        Com_Info[routine_no, node_no].x = node_x;
                        Com_Info[routine_no, node_no].y = node_y;
                        node_y = Com_Info[routine_no, node_no].y + 80;
                        // An end node closes the current path. Reading resumes at a pending second
                        // branch or at the next queued routine.
                        if (com_name == "end")
                        {
                            if (pending_ifs.Count == 0)
                            {
                                if (routine_queue.Count == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    // The next routine starts fresh at slot 0 and position
                                    // (50,10). The continue skips Get_Image_No so that its start
                                    // node takes slot 0.
                                    pos = int.Parse(routine_queue[0]);
                                    routine_no++;
                                    prev_node = "0";
                                    node_x = 50;
                                    node_y = 10;
                                    routine_queue.RemoveAt(0);
                                    node_no = 0;
                                    continue;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < pending_ifs.Count; i++)
                                {
                                    if (MyFunction.CutData(pending_ifs[i], 1, ',') == routine_no.ToString())
                                    {
                                        pos = int.Parse(MyFunction.CutData(pending_ifs[i], 3, ','));
                                        prev_node = MyFunction.CutData(pending_ifs[i], 2, ',');
                                        pending_ifs.RemoveAt(i);
                                        // The second branch's first node is linked as slot
                                        // node_no+1, and the "if" node's position sets the
                                        // branch's x and y.
                                        Com_Info[routine_no, int.Parse(prev_node)].Next_No2 = (node_no + 1).ToString();
                                        c_yes_no_flag = false;
                                        node_x = Com_Info[routine_no, int.Parse(prev_node)].x + 150;
                                        node_y = Com_Info[routine_no, int.Parse(prev_node)].y + 80;
                                        break;
                                    }
                                }
                            }
                        }
                        // The next free slot is asked for, not computed as node_no+1.
                        node_no = Get_Image_No(routine_no);
                    }
                }
                // A rebuilt program replaces any history, so both undo lists are cleared and both
                // panels are scrolled to the top before redrawing.
                Undo_List.Clear();
                Repair_List.Clear();
                panel1.AutoScrollPosition = new Point(0, 0);
                panel2.AutoScrollPosition = new Point(0, 0);

                Drop_Image_Create();
                Re_Paint();

                Click_No.Clear();
            }
            catch
            {
                // Any exception lands here. The partial program is removed and an error dialog is
                // shown.
                Delete_Program();
                MessageBox.Show("本体との接続が確認出来ません。", "エラー");
            }
            finally
            {
                // These run on success, on failure and on the early return from the pass guard.
                GetDataPanel.Visible = false;
                GetProgram_Flag = false;
                timer1.Enabled = true;
            }
        }
    
    /// <summary>
    /// The copy effect is shown only when every dropped path is an existing file. Otherwise the
    /// drop is left refused.
    /// </summary>
    private void Fro_DragEnter(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileNames != null)
            {
                foreach (string fileName in fileNames)
                    if (!File.Exists(fileName)) { return; }

                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Opens a single dropped .torvelix file with Read_File. The window title shows the path
        /// only if the read succeeds.
        /// </summary>
        private void Fro_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only one file can be opened. The extension test is an exact, case-sensitive
            // comparison with ".torvelix".
            if (fileNames.Length > 1)
            {
                MessageBox.Show("複数のファイルは開けません。ドロップするファイルは１つにして下さい。", "エラー");
                return;
            }
            if (Path.GetExtension(fileNames[0]) != ".torvelix")
            {
                MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー");
                return;
            }

            try
            {
                Read_File(fileNames[0]);
                // The title is Form_Title followed by the full path of the opened file.
                this.Text = Form_Title + fileNames[0];
            }
            catch (Exception)
            {
                // Any exception from Read_File is reported, and the title keeps its earlier text.
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
            }
        }

        /// <summary>
        /// Switches to the first tab, then saves the routine pictures and opens the report if at
        /// least one was written.
        /// </summary>
        private void レポート作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Program_tab.SelectedIndex != 0)
            {
                Program_tab.SelectedIndex = 0;
            }
            Save_Picture();


            bool exist_report_flag = false;

            // Checks Routine0.jpg to Routine4.jpg. Save_Picture writes one only for a routine that
            // holds commands.
            for (int i = 0; i < 5; i++)
            {
                string str = MyFunction.Base_Folder_Name() + "Report\\Routine" + i +".jpg";
                if (File.Exists(str))
                {
                    exist_report_flag = true;
                    break;
                }
            }

            if(exist_report_flag)
            {
                Report form = new Report();
                // Print_Mode is set to 1 before the report form is shown.
                form.Print_Mode = 1;
                form.Show();
            }
            else
            {
                MessageBox.Show("プログラムがない為レポート作成出来ません。", "エラー");
            }
        }

        /// <summary>
        /// Renders each of Com_Info routines 0 to 4 that holds at least one named command to its
        /// panel. It crops the picture to the commands' bounding box plus a 22-pixel margin and
        /// saves it as RoutineN.jpg, then returns to routine 0.
        /// </summary>
        private void Save_Picture()
        {
            MyFunction.Report_Folder_Create();
            try
            {
                // Old pictures are deleted first, so an emptied routine leaves no picture. A
                // failed delete is swallowed, and the save loop still runs.
                for (int i = 0; i < 5; i++)
                {
                    if (File.Exists(MyFunction.Base_Folder_Name() + "Report\\Routine" + i.ToString() + ".jpg"))
                    {
                        File.Delete(MyFunction.Base_Folder_Name() + "Report\\Routine" + i.ToString() + ".jpg");
                    }
                }
            }
            catch
            {

            }
            for (int i = 0; i < 5; i++)
            {
                bool saisyono_command_jyouhoari = false;

                // A routine counts as present when any slot up to Max_Command_No has a command
                // name.
                for (int c = 0; c < Max_Command_No; c++)
                {
                    if (!string.IsNullOrEmpty(Com_Info[i, c].Command_Name))
                    {
                        saisyono_command_jyouhoari = true;
                        break;
                    }
                }

                if (saisyono_command_jyouhoari)
                {
                    // Routines 0 to 3 are shown on DropPanel by selecting them. Routine 4 lives on
                    // the second tab's DropPanel_1.
                    if (i != 4)
                    {
                        Routine_Combo.SelectedIndex = i;
                        Change_Routine(i);
                    }
                    else
                    {
                        Program_tab.SelectedIndex = 1;
                    }

                    // These four passes find the largest and smallest x and y over named slots.
                    // Each minimum starts from the maximum, so empty slots never pull it to 0.
                    int x_m = 0;
                    for (int c = 0; c < Max_Command_No; c++)
                    {
                        if (!string.IsNullOrEmpty(Com_Info[i, c].Command_Name))
                        {
                            if (x_m < Com_Info[i, c].x)
                            {
                                x_m = Com_Info[i, c].x;
                            }
                        }
                    }
                    int m_x_m = x_m;
                    for (int c = 0; c < Max_Command_No; c++)
                    {
                        if (!string.IsNullOrEmpty(Com_Info[i, c].Command_Name))
                        {
                            if (m_x_m > Com_Info[i, c].x)
                            {
                                m_x_m = Com_Info[i, c].x;
                            }
                        }
                    }

                    int y_m = 0;

                    for (int c = 0; c < Max_Command_No; c++)
                    {
                        if (!string.IsNullOrEmpty(Com_Info[i, c].Command_Name))
                        {
                            if (y_m < Com_Info[i, c].y)
                            {
                                y_m = Com_Info[i, c].y;
                            }
                        }
                    }
                    int m_y_m = y_m;
                    for (int c = 0; c < Max_Command_No; c++)
                    {
                        if (!string.IsNullOrEmpty(Com_Info[i, c].Command_Name))
                        {
                            if (m_y_m > Com_Info[i, c].y)
                            {
                                m_y_m = Com_Info[i, c].y;
                            }
                        }
                    }
                    if (i != 4)
                    {
                        // The whole panel is drawn to a bitmap before cropping.
                        Bitmap picture = new Bitmap(DropPanel.Width, DropPanel.Height);
                        DropPanel.DrawToBitmap(picture, new Rectangle(0, 0, DropPanel.Width, DropPanel.Height));

                        // The left margin is taken only when it stays at or above 0. For example,
                        // a minimum x of 50 gives 28, while a minimum y of 10 stays 10.
                        if (m_x_m >= 22)
                        {
                            m_x_m = m_x_m - 22;
                        }
                        // The right edge is the rightmost node's left edge plus one node width
                        // plus 22, capped at the panel width. For example, x 200 gives 222 +
                        // graphic_width when that fits.
                        if (x_m + graphic_width + 22 < DropPanel.Width)
                        {
                            x_m = x_m + graphic_width + 22;
                        }
                        else
                        {
                            x_m = DropPanel.Width;
                        }

                        if (m_y_m >= 22)
                        {
                            m_y_m = m_y_m - 22;
                        }

                        if (y_m + graphic_height + 22 < DropPanel.Height)
                        {
                            y_m = y_m + graphic_height + 22;
                        }
                        else
                        {
                            y_m = DropPanel.Height;
                        }
                        // Commands that all lie past the right or bottom edge are cropped from
                        // the panel's last graphic_width + 22 or graphic_height + 22 pixels, so the
                        // crop stays inside the picture.
                        if (m_x_m >= x_m)
                        {
                            m_x_m = x_m - graphic_width - 22;
                        }
                        if (m_y_m >= y_m)
                        {
                            m_y_m = y_m - graphic_height - 22;
                        }
                        
                        Bitmap full = picture;
                        // The crop is copied at 24 bits per pixel. The full-panel bitmap is then
                        // disposed, since only the copy is saved.
                        picture = picture.Clone(new Rectangle(m_x_m, m_y_m, x_m - m_x_m, y_m - m_y_m), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        full.Dispose();
                        picture.Save(MyFunction.Base_Folder_Name() + "Report/Routine" + i + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                        picture.Dispose();
                    }
                    else
                    {
                        // Here x_m and y_m stay node left and top edges, and the node size and
                        // margin are added at the crop, with the edges clamped so the sum stays
                        // inside DropPanel_1.
                        Bitmap picture = new Bitmap(DropPanel_1.Width, DropPanel_1.Height);
                        DropPanel_1.DrawToBitmap(picture, new Rectangle(0, 0, DropPanel_1.Width, DropPanel_1.Height));
                        if (m_x_m >= 22)
                        {
                            m_x_m = m_x_m - 22;
                        }
                        // For example, with a panel width of 800 and a rightmost node at 780, x_m
                        // becomes 800 - graphic_width - 22.
                        if (x_m + graphic_width + 22 >= DropPanel_1.Width)
                        {
                            x_m = DropPanel_1.Width - graphic_width - 22;
                        }

                        if (m_y_m >= 22)
                        {
                            m_y_m = m_y_m - 22;
                        }

                        if (y_m + graphic_height + 22 >= DropPanel_1.Height)
                        {
                            y_m = DropPanel_1.Height - graphic_height - 22;
                        }
                        // The start is clamped as the maximum is, so that commands past the
                        // right or bottom edge still give a crop inside the picture.
                        if (m_x_m > x_m)
                        {
                            m_x_m = x_m;
                        }
                        if (m_y_m > y_m)
                        {
                            m_y_m = y_m;
                        }
                        // Here the width and height add graphic_width + 22 and graphic_height + 22
                        // to the maximum, which the clamps above keep inside DropPanel_1.
                        Bitmap full = picture;
                        picture = picture.Clone(new Rectangle(m_x_m, m_y_m, x_m - m_x_m + graphic_width + 22, y_m - m_y_m + graphic_height + 22), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        full.Dispose();
                        picture.Save(MyFunction.Base_Folder_Name() + "Report/Routine" + i + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                        picture.Dispose();
                    }
                }
            }
            // Routine 0 and the first tab are restored, because the loop left the view on the last
            // routine it drew.
            Change_Routine(0);
            Routine_Combo.SelectedIndex = 0;
            Program_tab.SelectedIndex = 0;
            show_main();
        }
        
        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
