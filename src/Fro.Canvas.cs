/*
 * Draws and edits a block-based flowchart program held in the two-dimensional Com_Info table,
 * indexed by routine and slot. Access_Routine selects the routine, and it also selects the
 * surface: routine 4 draws on grfx_1 and DropPanel_1, and every other routine draws on grfx and
 * DropPanel. A left press on a drop panel starts a rubber-band rectangle, moves update it and
 * repaint, and release hit-tests every occupied slot and stores the selected slot numbers as
 * strings in Click_No before Re_Paint. Edits and routine switches push string records onto
 * Undo_List, which UndoList_Adjust caps and which also empties Repair_List. Per-command byte sizes
 * feed the memory total and the byte addresses of slots.
 */
namespace TORVELIX
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Fro : Form
    {
        /// <summary>
        /// Routes a connector from (x1,y1) to (x2,y2) as up to six "x,y" waypoint strings and draws
        /// each consecutive pair as one line, with an arrow cap on the last segment. Unused slots
        /// are set to "" and end the list, so two points give one straight line and four points
        /// give an L-shaped route with three segments.
        /// </summary>
        private void Coordinates_Paint(int i, int next, int x1, int y1, int x2, int y2)
        {
            // Six slots allow at most five segments; every branch below fills all six, using ""
            // for the unused tail.
            string[] array = new string[6];
            // The target top is less than 40 px below the source point, so a plain drop into it
            // would be too short or would go upward, and a detour is needed.
            if (y2 < (y1 + 40))
            {
                // Target slightly lower, between y1+1 and y1+39: the route drops 20, steps 60
                // sideways, goes to 20 above the target, and then across and down into it.
                if (y2 > y1)
                {
                    if (x2 < (x1 - 50))
                    {
                        // Example: (100,100) to (20,130) gives 100,100 → 100,120 → 40,120 → 40,110
                        // → 20,110 → 20,130, a detour to the left.
                        array[0] = x1.ToString() + "," + y1.ToString();
                        array[1] = x1.ToString() + "," + (y1 + 20).ToString();
                        array[2] = (x1 - 60).ToString() + "," + (y1 + 20).ToString();
                        array[3] = (x1 - 60).ToString() + "," + (y2 - 20).ToString();
                        array[4] = x2.ToString() + "," + (y2 - 20).ToString();
                        array[5] = x2.ToString() + "," + y2.ToString();
                    }
                    else if (x2 > (x1 + 50))
                    {
                        array[0] = x1.ToString() + "," + y1.ToString();
                        array[1] = x1.ToString() + "," + (y1 + 20).ToString();
                        array[2] = (x1 + 60).ToString() + "," + (y1 + 20).ToString();
                        array[3] = (x1 + 60).ToString() + "," + (y2 - 20).ToString();
                        array[4] = x2.ToString() + "," + (y2 - 20).ToString();
                        array[5] = x2.ToString() + "," + y2.ToString();
                    }
                    else
                    {
                        // Within 50 px horizontally the offsets would crowd together, so a single
                        // straight segment is drawn instead.
                        array[0] = x1.ToString() + "," + y1.ToString();
                        array[1] = x2.ToString() + "," + y2.ToString();
                        array[2] = "";
                        array[3] = "";
                        array[4] = "";
                        array[5] = "";
                    }
                }
                else if (Math.Abs(x2 - x1) > this.graphic_width)
                {
                    // Target at or above the source and more than one block width away sideways:
                    // the 60 px detour goes toward the target's side, and the path then climbs to
                    // 20 above the target.
                    if (x2 > x1)
                    {
                        array[0] = x1.ToString() + "," + y1.ToString();
                        array[1] = x1.ToString() + "," + (y1 + 20).ToString();
                        array[2] = (x1 + 60).ToString() + "," + (y1 + 20).ToString();
                        array[3] = (x1 + 60).ToString() + "," + (y2 - 20).ToString();
                        array[4] = x2.ToString() + "," + (y2 - 20).ToString();
                        array[5] = x2.ToString() + "," + y2.ToString();
                    }
                    else
                    {
                        array[0] = x1.ToString() + "," + y1.ToString();
                        array[1] = x1.ToString() + "," + (y1 + 20).ToString();
                        array[2] = (x1 - 60).ToString() + "," + (y1 + 20).ToString();
                        array[3] = (x1 - 60).ToString() + "," + (y2 - 20).ToString();
                        array[4] = x2.ToString() + "," + (y2 - 20).ToString();
                        array[5] = x2.ToString() + "," + y2.ToString();
                    }
                }
                else if (x2 > x1)
                {
                    // Target at or above the source and within one block width, to the right: the
                    // detour goes left instead, to x1-60, so the vertical run stays clear of the
                    // overlapping blocks.
                    array[0] = x1.ToString() + "," + y1.ToString();
                    array[1] = x1.ToString() + "," + (y1 + 20).ToString();
                    array[2] = (x1 - 60).ToString() + "," + (y1 + 20).ToString();
                    array[3] = (x1 - 60).ToString() + "," + (y2 - 20).ToString();
                    array[4] = x2.ToString() + "," + (y2 - 20).ToString();
                    array[5] = x2.ToString() + "," + y2.ToString();
                }
                else
                {
                    // Same overlap case with x2 <= x1: the detour goes right, to x1+60.
                    array[0] = x1.ToString() + "," + y1.ToString();
                    array[1] = x1.ToString() + "," + (y1 + 20).ToString();
                    array[2] = (x1 + 60).ToString() + "," + (y1 + 20).ToString();
                    array[3] = (x1 + 60).ToString() + "," + (y2 - 20).ToString();
                    array[4] = x2.ToString() + "," + (y2 - 20).ToString();
                    array[5] = x2.ToString() + "," + y2.ToString();
                }
            }
            else if (((x1 + 25) >= x2) && ((x1 - 25) <= x2))
            {
                // The target is at least 40 below and its x is within 25 of the source, so one
                // straight segment is close enough.
                array[0] = x1.ToString() + "," + y1.ToString();
                array[1] = x2.ToString() + "," + y2.ToString();
                array[2] = "";
                array[3] = "";
                array[4] = "";
                array[5] = "";
            }
            else
            {
                // Far below but offset sideways: the route drops to 20 above the target, crosses
                // to x2, then goes down, giving three segments.
                array[0] = x1.ToString() + "," + y1.ToString();
                array[1] = x1.ToString() + "," + (y2 - 20).ToString();
                array[2] = x2.ToString() + "," + (y2 - 20).ToString();
                array[3] = x2.ToString() + "," + y2.ToString();
                array[4] = "";
                array[5] = "";
            }
            // Stops before the last index because each pass needs the point at j+1, and it breaks
            // at the first "" terminator.
            for (int j = 0; j < (array.Length - 1); j++)
            {
                if (array[j + 1] == "")
                {
                    break;
                }
                string[] seg_Start = array[j].Split(new char[] { ',' });
                string[] seg_End = array[j + 1].Split(new char[] { ',' });
                // The arrow cap is set only just before the final segment: either the pair 4→5, or
                // a pair whose following slot is "". The cap is assigned on the shared blackPen
                // and stays on it after this method returns.
                if (j == (array.Length - 2))
                {
                    this.blackPen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
                }
                else if (array[j + 2] == "")
                {
                    this.blackPen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
                }
                // Routine 4 draws through grfx_1, and all other routines draw through grfx.
                if (this.Access_Routine == 4)
                {
                    // The waypoint strings are parsed back into integers here, so every filled
                    // slot must stay in "int,int" form.
                    this.grfx_1.DrawLine(this.blackPen, int.Parse(seg_Start[0]), int.Parse(seg_Start[1]), int.Parse(seg_End[0]), int.Parse(seg_End[1]));
                }
                else
                {
                    this.grfx.DrawLine(this.blackPen, int.Parse(seg_Start[0]), int.Parse(seg_Start[1]), int.Parse(seg_End[0]), int.Parse(seg_End[1]));
                }
            }
        }

        /// <summary>
        /// Routes a second connector that leaves the source sideways, first going horizontally from
        /// (x1,y1). It builds up to seven "x,y" waypoints, with "" ending the list, and then draws
        /// them the same way as Coordinates_Paint.
        /// </summary>
        private void Coordinates_Paint_Next2(int i, int next, int x1, int y1, int x2, int y2)
        {
            string[] array = new string[7];
            // The target is less than 25 px below the source, so the path cannot simply turn down
            // into it.
            if (y2 < (y1 + 25))
            {
                if (x2 < (x1 - 30))
                {
                    // Target more than 30 px to the left: the path steps 20 right, climbs or drops
                    // to 20 above the target, crosses left and goes down.
                    array[0] = x1.ToString() + "," + y1.ToString();
                    array[1] = (x1 + 20).ToString() + "," + y1.ToString();
                    array[2] = (x1 + 20).ToString() + "," + (y2 - 20).ToString();
                    array[3] = x2.ToString() + "," + (y2 - 20).ToString();
                    array[4] = x2.ToString() + "," + y2.ToString();
                    array[5] = "";
                    array[6] = "";
                }
                else if (x2 > (x1 + 55))
                {
                    // The vertical run is placed halfway between x1 and x2-50. Example: x1=100,
                    // x2=300 gives (300-50-100)/2 = 75, so mid_x is 175. The division is integer
                    // division, so the floor of quotient plus 0.5 leaves the quotient unchanged.
                    int mid_x = x1 + ((int) Math.Floor((((x2 - 50) - x1) / 2) + 0.5));
                    array[0] = x1.ToString() + "," + y1.ToString();
                    array[1] = mid_x.ToString() + "," + y1.ToString();
                    array[2] = mid_x.ToString() + "," + (y2 - 20).ToString();
                    array[3] = x2.ToString() + "," + (y2 - 20).ToString();
                    array[4] = x2.ToString() + "," + y2.ToString();
                    array[5] = "";
                    array[6] = "";
                }
                else
                {
                    // Target close sideways, between x1-30 and x1+55: the path detours through a
                    // horizontal run at mid_y. Example: y1=200, y2=180, graphic_height=40 gives
                    // (175-230)/2 = -27 after truncation, floor(-26.5) = -27, so mid_y = 220-27 =
                    // 193.
                    int mid_y = (y2 + this.graphic_height) + ((int) Math.Floor((((y1 - 25) - (y2 + 50)) / 2) + 0.5));
                    array[0] = x1.ToString() + "," + y1.ToString();
                    array[1] = (x1 + 20).ToString() + "," + y1.ToString();
                    array[2] = (x1 + 20).ToString() + "," + mid_y.ToString();
                    // After the horizontal run the path goes to 60 left of the target, climbs to
                    // 20 above it, crosses to x2 and drops in. This is the only branch that fills
                    // all seven slots.
                    array[3] = (x2 - 60).ToString() + "," + mid_y.ToString();
                    array[4] = (x2 - 60).ToString() + "," + (y2 - 20).ToString();
                    array[5] = x2.ToString() + "," + (y2 - 20).ToString();
                    array[6] = x2.ToString() + "," + y2.ToString();
                }
            }
            else if (x2 <= (x1 + 20))
            {
                // The target is well below but not right of x1+20: step 20 right, drop to 20 above
                // the target, cross back, then go down.
                array[0] = x1.ToString() + "," + y1.ToString();
                array[1] = (x1 + 20).ToString() + "," + y1.ToString();
                array[2] = (x1 + 20).ToString() + "," + (y2 - 20).ToString();
                array[3] = x2.ToString() + "," + (y2 - 20).ToString();
                array[4] = x2.ToString() + "," + y2.ToString();
                array[5] = "";
                array[6] = "";
            }
            else
            {
                // The target is below and to the right, so an L shape is used: horizontal at y1 to
                // x2, then straight down.
                array[0] = x1.ToString() + "," + y1.ToString();
                array[1] = x2.ToString() + "," + y1.ToString();
                array[2] = x2.ToString() + "," + y2.ToString();
                array[3] = "";
                array[4] = "";
                array[5] = "";
                array[6] = "";
            }
            // The same drawing loop as in Coordinates_Paint, sized for seven slots, so the last
            // possible pair is 5→6.
            for (int j = 0; j < (array.Length - 1); j++)
            {
                if (array[j + 1] == "")
                {
                    break;
                }
                string[] seg_Start = array[j].Split(new char[] { ',' });
                string[] seg_End = array[j + 1].Split(new char[] { ',' });
                if (j == (array.Length - 2))
                {
                    this.blackPen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
                }
                else if (array[j + 2] == "")
                {
                    this.blackPen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
                }
                if (this.Access_Routine == 4)
                {
                    this.grfx_1.DrawLine(this.blackPen, int.Parse(seg_Start[0]), int.Parse(seg_Start[1]), int.Parse(seg_End[0]), int.Parse(seg_End[1]));
                }
                else
                {
                    this.grfx.DrawLine(this.blackPen, int.Parse(seg_Start[0]), int.Parse(seg_Start[1]), int.Parse(seg_End[0]), int.Parse(seg_End[1]));
                }
            }
        }

        /// <summary>
        /// Outlines every block listed in Click_No with a 3 px aqua rectangle on the current
        /// routine's surface. Each entry is parsed as a slot number into Com_Info for
        /// Access_Routine.
        /// </summary>
        private void Draw_Com_Line()
        {
            Pen pen = new Pen(Color.Aqua, 3f);
            if (this.Click_No.Count != -1)
            {
                foreach (string no in this.Click_No)
                {
                    if (this.Access_Routine == 4)
                    {
                        // The frame starts 2 px up and to the left of the block and is 3 px
                        // larger. Example: x=100 and graphic_width=40 give a frame from 98 to 141.
                        this.grfx_1.DrawRectangle(pen, this.Com_Info[this.Access_Routine, int.Parse(no)].x - 2, this.Com_Info[this.Access_Routine, int.Parse(no)].y - 2, this.graphic_width + 3, this.graphic_height + 3);
                    }
                    else
                    {
                        this.grfx.DrawRectangle(pen, this.Com_Info[this.Access_Routine, int.Parse(no)].x - 2, this.Com_Info[this.Access_Routine, int.Parse(no)].y - 2, this.graphic_width + 3, this.graphic_height + 3);
                    }
                }
            }
            // The pen is created for each call, so it is disposed here after all the frames are
            // drawn.
            pen.Dispose();
        }

        /// <summary>
        /// Panel paint handler. While a rubber-band drag is active it draws the dashed selection
        /// rectangle; otherwise, when isLineEnd is set, it draws a straight line from startX,startY
        /// to endX,endY with blackPen.
        /// </summary>
        private void DropPanel_Paint(object sender, PaintEventArgs e)
        {
            if (this.isLineEnd || this.tankei_isLineEnd)
            {
                if (this.tankei_isLineStart)
                {
                    Pen pen = new Pen(Color.Gray, 1f) {
                        DashStyle = DashStyle.DashDot
                    };
                    // sX..eX and sY..eY are already normalized by MouseDown and MouseMove, so the
                    // width and height are never negative.
                    e.Graphics.DrawRectangle(pen, this.sX, this.sY, this.eX - this.sX, this.eY - this.sY);
                    pen.Dispose();
                }
                else
                {
                    e.Graphics.DrawLine(this.blackPen, this.startX, this.startY, this.endX, this.endY);
                }
            }
        }

        /// <summary>
        /// Starts a rubber-band selection on a left press. The rectangle is collapsed to the press
        /// point, any open parameter editor is closed, the selection is cleared, and the routine is
        /// chosen from the panel that was pressed.
        /// </summary>
        private void DropPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // These are set for any button, so a later paint never uses a rectangle left over from
            // an earlier drag.
            this.sX = e.X;
            this.eX = e.X;
            this.sY = e.Y;
            this.eY = e.Y;
            if (e.Button == MouseButtons.Left)
            {
                // -1 means no block editor is open; the editor controls are disposed before the
                // new selection starts.
                if (this.Delete_Compornent_No != -1)
                {
                    this.Dispose_Parameter();
                    this.Dispose_Combo();
                    this.Delete_Compornent_No = -1;
                }
                this.tankei_startX = e.X;
                this.tankei_startY = e.Y;
                this.tankei_isLineStart = true;
                this.Click_No.Clear();
                // The sender's control name decides the routine: DropPanel_1 always maps to
                // routine 4, and any other panel takes the routine chosen in Routine_Combo.
                if (((PictureBox) sender).Name == "DropPanel_1")
                {
                    this.Access_Routine = 4;
                }
                else
                {
                    this.Access_Routine = this.Routine_Combo.SelectedIndex;
                }
                if (this.Access_Routine == 4)
                {
                    // Refresh repaints at once so the cleared selection shows, and Focus moves
                    // keyboard input to that panel.
                    this.DropPanel_1.Refresh();
                    this.DropPanel_1.Focus();
                }
                else
                {
                    this.DropPanel.Refresh();
                    this.DropPanel.Focus();
                }
            }
        }

        /// <summary>
        /// While a drag is active, records the current point and rebuilds sX/sY/eX/eY so that the
        /// start is always the smaller corner. Example: start (50,80) and current (20,100) give
        /// sX=20, eX=50, sY=80, eY=100.
        /// </summary>
        private void DropPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.tankei_isLineStart)
            {
                this.tankei_endX = e.X;
                this.tankei_endY = e.Y;
                this.tankei_isLineEnd = true;
                if (this.tankei_startX > this.tankei_endX)
                {
                    this.sX = this.tankei_endX;
                    this.eX = this.tankei_startX;
                }
                else
                {
                    this.sX = this.tankei_startX;
                    this.eX = this.tankei_endX;
                }
                if (this.tankei_startY > this.tankei_endY)
                {
                    this.sY = this.tankei_endY;
                    this.eY = this.tankei_startY;
                }
                else
                {
                    this.sY = this.tankei_startY;
                    this.eY = this.tankei_endY;
                }
            }
            // The panel is repainted on every move, whether or not a drag is active.
            if (this.Access_Routine == 4)
            {
                this.DropPanel_1.Refresh();
            }
            else
            {
                this.DropPanel.Refresh();
            }
        }

        /// <summary>
        /// Ends a rubber-band drag by selecting every occupied slot whose block rectangle overlaps
        /// the normalized drag rectangle, then repaints.
        /// </summary>
        private void DropPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.tankei_isLineStart)
            {
                this.Click_No.Clear();
                this.tankei_isLineStart = false;
                this.tankei_isLineEnd = false;
                for (int i = 0; i < Max_Command_No; i++)
                {
                    // A slot counts as occupied only if it has a non-negative x and a command
                    // name.
                    if ((this.Com_Info[this.Access_Routine, i].x >= 0) && !string.IsNullOrEmpty(this.Com_Info[this.Access_Routine, i].Command_Name))
                    {
                        int right = this.Com_Info[this.Access_Routine, i].x + this.graphic_width;
                        int x = this.Com_Info[this.Access_Routine, i].x;
                        int bottom = this.Com_Info[this.Access_Routine, i].y + this.graphic_height;
                        int y = this.Com_Info[this.Access_Routine, i].y;
                        // Strict overlap test, so touching an edge does not select. Because
                        // MouseDown sets sX=eX to the click point, a plain click with no drag
                        // selects a block when the click lies strictly inside it. Example: a block
                        // at x=100 with width 40 and a click at x=120 gives 100<120 and 140>120.
                        if (((x < this.eX) && (right > this.sX)) && ((y < this.eY) && (bottom > this.sY)))
                        {
                            this.Click_No.Add(i.ToString());
                        }
                    }
                }
                this.Re_Paint();
            }
        }

        /// <summary>
        /// When the command kind changes, the parameter controls for the edited block are rebuilt,
        /// and any Motor_Combo found anywhere in the control tree is reset to no selection.
        /// </summary>
        private void Command_Kind_Combo_Changed(object sender, EventArgs e)
        {
            this.Dispose_Parameter();
            this.Create_Parameter(this.Access_Image_No);
            Control[] controlArray = base.Controls.Find("Motor_Combo", true);
            if (controlArray.Length != 0)
            {
                ((ComboBox) controlArray[0]).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Commits the parameter editor for block Access_Image_No. It builds a comma-separated Para
        /// string from the kind combo and the track bars, closes the editor, redraws the block and
        /// recolors its image for the two colored command types.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // The undo record is built before Para is overwritten, so it holds the block's
            // previous state as "3=" followed by routine, number, name, x, y, Before_No, Next_No,
            // Next_No2 and Para, joined by '-'.
            this.Undo_List.Add("3=" + this.Access_Routine.ToString() + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].No.ToString() + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].Command_Name + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].x.ToString() + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].y.ToString() + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].Before_No + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].Next_No + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].Next_No2 + "-" + this.Com_Info[this.Access_Routine, this.Access_Image_No].Para);
            this.UndoList_Adjust();
            string para = "";
            string commandName = this.Com_Info[this.Access_Routine, this.Access_Image_No].Command_Name;
            if (commandName == "routine")
            {
                Control[] number_Bar = base.Controls.Find("Para_TrackBar0", true);
                if (number_Bar.Length != 0)
                {
                    Control[] name_Edit = base.Controls.Find("Para_Edit2", true);
                    if (name_Edit.Length != 0)
                    {
                        // For a routine block, the track bar value is 1-based and indexes
                        // MyConst.SubTitle, so the value 1 writes SubTitle[0]. Other routine
                        // blocks are then redrawn with the new name.
                        MyConst.SubTitle[((TrackBar) number_Bar[0]).Value - 1] = ((TextBox) name_Edit[0]).Text;
                        this.Change_RoutineName_Edit();
                    }
                }
            }
            MyFunction function = new MyFunction();
            // The number of parameter fields depends on both the command and the selected kind,
            // and it drives both the track-bar loop and the padding below.
            int para_Count = function.Get_Para_Count(this.Get_ComNo(commandName), this.Command_Kind_Combo.SelectedIndex);
            para = this.Command_Kind_Combo.SelectedIndex.ToString();
            // For full_time_r with kind 8 or 9 the second field is the chosen color number rather
            // than track bar values.
            if ((commandName == "full_time_r") && ((this.Command_Kind_Combo.SelectedIndex == 8) || (this.Command_Kind_Combo.SelectedIndex == 9)))
            {
                para = para + "," + this.Get_ColorNo();
            }
            else
            {
                // Reads Para_TrackBar0 through Para_TrackBar(count-1) in order and skips any bar
                // that does not exist, so a missing bar shortens the string.
                for (int i = 0; i < para_Count; i++)
                {
                    Control[] para_Bar = base.Controls.Find("Para_TrackBar" + i.ToString(), true);
                    if (para_Bar.Length != 0)
                    {
                        para = para + "," + ((TrackBar) para_Bar[0]).Value.ToString();
                    }
                }
            }
            // Pads with ",0" up to five fields after the kind. Example: kind 2, a count of 2, and
            // bars 30 and 70 give "2,30,70,0,0,0". If the count is 5 or more, no padding is added.
            for (int j = 0; j < (5 - para_Count); j++)
            {
                para = para + ",0";
            }
            this.Com_Info[this.Access_Routine, this.Access_Image_No].Para = para;
            this.Dispose_Parameter();
            this.Dispose_Combo();
            this.Delete_Compornent_No = -1;
            // The block is redrawn after Para is stored and after the editor controls are gone.
            this.Zukei_Output(this.Access_Image_No);
            if (commandName == "full_time_r")
            {
                Control[] block_Image = base.Controls.Find("Drop_Image" + this.Access_Image_No.ToString(), true);
                if (block_Image.Length != 0)
                {
                    string[] para_Fields = this.Com_Info[this.Access_Routine, this.Access_Image_No].Para.Split(new char[] { ',' });
                    // Kinds 8 and 9 keep their color in field 1, and other kinds use field 0 for
                    // the color lookup.
                    if ((para_Fields[0] == "8") || (para_Fields[0] == "9"))
                    {
                        ((PictureBox) block_Image[0]).BackColor = MyFunction.Get_ColorName(para_Fields[1]);
                    }
                    else
                    {
                        ((PictureBox) block_Image[0]).BackColor = MyFunction.Get_ColorName(para_Fields[0]);
                    }
                }
            }
            if (commandName == "full_time_d")
            {
                // full_time_d blocks are looked up under the "Drop_Image_1" prefix plus the slot
                // number, and their color always comes from field 0.
                Control[] block_Image = base.Controls.Find("Drop_Image_1" + this.Access_Image_No.ToString(), true);
                if (block_Image.Length != 0)
                {
                    string[] para_Fields = this.Com_Info[this.Access_Routine, this.Access_Image_No].Para.Split(new char[] { ',' });
                    ((PictureBox) block_Image[0]).BackColor = MyFunction.Get_ColorName(para_Fields[0]);
                }
            }
            this.Click_No.Clear();
            this.panel2.Focus();
        }

        /// <summary>
        /// Redraws every routine block in the current routine except the one being edited, so that
        /// they show a renamed routine. OK_Button_Click redraws the edited block itself afterwards.
        /// </summary>
        public void Change_RoutineName_Edit()
        {
            for (int i = 0; i < Max_Command_No; i++)
            {
                if ((this.Com_Info[this.Access_Routine, i].Command_Name == "routine") && (i != this.Access_Image_No))
                {
                    this.Zukei_Output(i);
                }
            }
        }

        /// <summary>
        /// Presets the two motor track bars from the Motor_Combo index. Each bar is set to its
        /// Maximum, to (Maximum-Minimum)/2, or to its Minimum, and each bar has its own table of
        /// indexes. With Minimum 0 and Maximum 100 the middle setting is 50. An index of -1, as set
        /// by Command_Kind_Combo_Changed, falls to the default branch and sets both bars to
        /// Minimum.
        /// </summary>
        private void Motor_Combo_Changed(object sender, EventArgs e)
        {
            int selectedIndex = this.Motor_Combo.SelectedIndex;
            Control[] left_Bar = base.Controls.Find("Para_TrackBar1", true);
            if (left_Bar.Length != 0)
            {
                switch (selectedIndex)
                {
                    case 0:
                    case 5:
                    case 8:
                        ((TrackBar) left_Bar[0]).Value = ((TrackBar) left_Bar[0]).Maximum;
                        break;

                    case 2:
                    case 3:
                    case 4:
                        ((TrackBar) left_Bar[0]).Value = (((TrackBar) left_Bar[0]).Maximum - ((TrackBar) left_Bar[0]).Minimum) / 2;
                        break;

                    default:
                        ((TrackBar) left_Bar[0]).Value = ((TrackBar) left_Bar[0]).Minimum;
                        break;
                }
            }
            Control[] right_Bar = base.Controls.Find("Para_TrackBar2", true);
            if (right_Bar.Length != 0)
            {
                switch (selectedIndex)
                {
                    case 0:
                    case 3:
                    case 7:
                        ((TrackBar) right_Bar[0]).Value = ((TrackBar) right_Bar[0]).Maximum;
                        break;

                    case 2:
                    case 5:
                    case 6:
                        ((TrackBar) right_Bar[0]).Value = (((TrackBar) right_Bar[0]).Maximum - ((TrackBar) right_Bar[0]).Minimum) / 2;
                        break;

                    default:
                        ((TrackBar) right_Bar[0]).Value = ((TrackBar) right_Bar[0]).Minimum;
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the clicked swatch's color into Color_Panel; Get_ColorNo later reads it back from
        /// there.
        /// </summary>
        private void Color_Disp_Click(object sender, EventArgs e)
        {
            this.Color_Panel.BackColor = ((Panel) sender).BackColor;
        }

        /// <summary>
        /// Keeps Undo_List at no more than 10 entries by dropping the oldest entry when there are
        /// 11. Only one entry is removed per call, so each add must be followed by this call.
        /// Repair_List is emptied on every recorded change.
        /// </summary>
        private void UndoList_Adjust()
        {
            if (this.Undo_List.Count > 10)
            {
                this.Undo_List.RemoveAt(0);
            }
            this.Repair_List.Clear();
        }

        private void Routine_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Access_Routine still names the routine being left, because Change_Routine
                // updates it afterwards, so the "10=" record stores the previous routine.
                this.Undo_List.Add("10=" + this.Access_Routine.ToString());
                this.UndoList_Adjust();
                this.Change_Routine(this.Routine_Combo.SelectedIndex);
                // The tab caption is the combo text padded with full-width spaces. Any exception
                // in the switch is reported in a message box rather than passed on.
                this.Program_tab.TabPages[0].Text = "　" + this.Routine_Combo.SelectedItem.ToString() + "　";
            }
            catch (Exception)
            {
                MessageBox.Show("エラーが発生しました。", "エラー");
            }
        }

        /// <summary>
        /// Switches the canvas to routine Rou_No. The open editor is closed, the old block images
        /// are disposed while Access_Routine still holds the old routine, the routine is changed,
        /// both panels are scrolled to the origin, new images are created, and the selection is
        /// reset before repainting.
        /// </summary>
        private void Change_Routine(int Rou_No)
        {
            if (this.Delete_Compornent_No != -1)
            {
                this.Dispose_Parameter();
                this.Dispose_Combo();
            }
            this.Drop_Image_Dispose();
            this.Access_Routine = Rou_No;
            this.panel1.AutoScrollPosition = new Point(0, 0);
            this.panel2.AutoScrollPosition = new Point(0, 0);
            this.Drop_Image_Create();
            this.Click_No.Clear();
            this.Delete_Compornent_No = -1;
            this.Re_Paint();
        }

        /// <summary>
        /// Runs the same action as the matching menu item by triggering its click.
        /// </summary>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            this.プログラム転送ToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Runs the same action as the matching menu item by triggering its click.
        /// </summary>
        private void Playbtn_Click(object sender, EventArgs e)
        {
            this.プログラム実行ToolStripMenuItem.PerformClick();
        }

        private void 消費メモリの表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the summed command size from Get_Total_Byte_Count against a fixed 240.
            MessageBox.Show("総命令数は　" + this.Get_Total_Byte_Count().ToString() + " / " + 240.ToString() + "　です。", "確認", MessageBoxButtons.OK);
        }

        private void 送信データの表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The share list is built at click time and shown in a modal Dataview owned by this
            // form.
            Dataview view = new Dataview {
                Data_List = this.Create_Share_List()
            };
            view.ShowDialog(this);
        }

        /// <summary>
        /// Decides a yes/no result for a comma-separated item from its first field and, for some
        /// codes, its second. True for "2", "9", "4,0", "5,0", "5,1", "5,2", "6,0", "12,0", and "7"
        /// with any second field except "6". Every other code, including unknown ones, gives false.
        /// An item with codes 4, 5, 6, 7 or 12 and no comma throws IndexOutOfRangeException.
        /// </summary>
        private bool step1okng(string item)
        {
            string[] strArray = item.Split(',');
            if (strArray[0] == "2")
            {
                return true;
            }
            if (strArray[0] == "3")
            {
                return false;
            }
            if (strArray[0] == "4")
            {
                if (strArray[1] != "0")
                {
                    return false;
                }
                return true;
            }
            if (strArray[0] == "5")
            {
                if (((strArray[1] != "0") && (strArray[1] != "1")) && (strArray[1] != "2"))
                {
                    return false;
                }
                return true;
            }
            if (strArray[0] == "6")
            {
                if (strArray[1] != "0")
                {
                    return false;
                }
                return true;
            }
            if (strArray[0] == "7")
            {
                if (strArray[1] != "6")
                {
                    return true;
                }
                return false;
            }
            if (strArray[0] == "8")
            {
                return false;
            }
            if (strArray[0] == "9")
            {
                return true;
            }
            if (strArray[0] == "10")
            {
                return false;
            }
            if (strArray[0] == "11")
            {
                return false;
            }
            if (strArray[0] != "12")
            {
                return false;
            }
            if (strArray[1] != "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts dragging a panel with the left button and remembers the grab point in the panel's
        /// own coordinates.
        /// </summary>
        private void Playpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isDraggable = true;
                this.Dragpoint.X = e.X;
                this.Dragpoint.Y = e.Y;
            }
        }

        /// <summary>
        /// Moves the panel by the distance between the mouse and the grab point. Because mouse
        /// coordinates are relative to the panel, this keeps the grab point under the cursor.
        /// </summary>
        private void Playpanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (!this.isDraggable)
            {
                return;
            }
            ((Panel) sender).Left += e.X - this.Dragpoint.X;
            ((Panel) sender).Top += e.Y - this.Dragpoint.Y;
        }

        private void Playpanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag.
            this.isDraggable = false;
        }

        private void ヘルプToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an HTML help page under the application's startup folder through
            // MyFunction.Start_Page; the Process object is disposed straight afterwards.
            Process process = new Process();
            process.StartInfo.FileName = Application.StartupPath + "/HTML/Navi/SF-19navi.html";
            MyFunction.Start_Page(process);
            process.Dispose();
        }

        /// <summary>
        /// Tab 0 edits the routine chosen in Routine_Combo, and any other tab edits routine 4.
        /// </summary>
        private void Program_tab_Click(object sender, EventArgs e)
        {
            if (this.Program_tab.SelectedIndex == 0)
            {
                this.Access_Routine = this.Routine_Combo.SelectedIndex;
                this.show_main();
            }
            else
            {
                this.Access_Routine = 4;
                this.show_ledprogram();
            }
        }

        /// <summary>
        /// Sums the byte sizes of every named slot in routines 0 to Max_Routine-1; empty slots add
        /// nothing.
        /// </summary>
        private int Get_Total_Byte_Count()
        {
            int total = 0;
            for (int i = 0; i < Max_Routine; i++)
            {
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (!string.IsNullOrEmpty(this.Com_Info[i, j].Command_Name))
                    {
                        total += this.Get_Command_Byte(this.Com_Info[i, j].Command_Name, this.Com_Info[i, j].Para);
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Returns the byte size of one command from its name and, for some commands, the first
        /// Para field. Para is split before the name is checked, so para must be non-null even for
        /// start and end. Examples: timer "3,..." gives 4, wait "1,..." gives 3, loop_r "0,..."
        /// gives 3, and any unlisted name such as routine gives 3.
        /// </summary>
        private int Get_Command_Byte(string comname, string para)
        {
            string[] para_Fields = para.Split(',');
            if ((comname == "full_time_r") || (comname == "full_time_d"))
            {
                return 3;
            }
            if (comname == "motor")
            {
                return 5;
            }
            if ((comname == "sound") || (comname == "start"))
            {
                return 2;
            }
            if (comname == "end")
            {
                return 1;
            }
            if (comname == "timer")
            {
                if ((para_Fields[0] == "3") || (para_Fields[0] == "4"))
                {
                    return 4;
                }
                return 3;
            }
            if (comname == "wait")
            {
                if ((para_Fields[0] == "1") || (para_Fields[0] == "2"))
                {
                    return 3;
                }
                return 2;
            }
            if (comname == "if")
            {
                if ((para_Fields[0] == "4") || (para_Fields[0] == "5"))
                {
                    return 4;
                }
                return 3;
            }
            if ((comname == "loop_r") || (comname == "loop_d"))
            {
                if (para_Fields[0] == "0")
                {
                    return 3;
                }
                return 2;
            }
            if (comname == "output")
            {
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// Finds the first free slot in routine RNo, starting at 1 so that slot 0 is never handed
        /// out; returns -1 when every slot is used.
        /// </summary>
        private int Get_Image_No(int RNo)
        {
            for (int i = 1; i < Max_Command_No; i++)
            {
                if (string.IsNullOrEmpty(this.Com_Info[RNo, i].Command_Name))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a command code string to its name; "30" and "31" also give start and end. Any other
        /// code, including null, gives "routine".
        /// </summary>
        private string Get_ComName(string No)
        {
            switch (No)
            {
                case "0":
                    return "start";

                case "1":
                    return "end";

                case "2":
                    return "full_time_r";

                case "3":
                    return "full_time_d";

                case "4":
                    return "motor";

                case "5":
                    return "sound";

                case "6":
                    return "timer";

                case "7":
                    return "wait";

                case "8":
                    return "if";

                case "9":
                    return "loop_r";

                case "10":
                    return "loop_d";

                case "11":
                    return "output";

                case "30":
                    return "start";

                case "31":
                    return "end";
            }
            return "routine";
        }

        /// <summary>
        /// Maps a name back to its command number. start and end give -1, and any unlisted name
        /// gives 12, so this is not an exact inverse of Get_ComName.
        /// </summary>
        private int Get_ComNo(string ComName)
        {
            if (ComName == "start")
            {
                return -1;
            }
            if (ComName == "end")
            {
                return -1;
            }
            if (ComName == "full_time_r")
            {
                return 2;
            }
            if (ComName == "full_time_d")
            {
                return 3;
            }
            if (ComName == "motor")
            {
                return 4;
            }
            if (ComName == "sound")
            {
                return 5;
            }
            if (ComName == "timer")
            {
                return 6;
            }
            if (ComName == "wait")
            {
                return 7;
            }
            if (ComName == "if")
            {
                return 8;
            }
            if (ComName == "loop_r")
            {
                return 9;
            }
            if (ComName == "loop_d")
            {
                return 10;
            }
            if (ComName == "output")
            {
                return 11;
            }
            return 12;
        }

        /// <summary>
        /// Turns Color_Panel's back color into a code from "0" to "6", or "7" for any other color,
        /// and "0" when no Color_Panel exists. Color equality in System.Drawing also compares
        /// known-color identity, so an equal ARGB value built by other means would fall to "7".
        /// </summary>
        private string Get_ColorNo()
        {
            Control[] controlArray = base.Controls.Find("Color_Panel", true);
            if (controlArray.Length != 0)
            {
                Color backColor = ((Panel) controlArray[0]).BackColor;
                if (backColor == Color.Red)
                {
                    return "0";
                }
                if (backColor == Color.Lime)
                {
                    return "1";
                }
                if (backColor == Color.Blue)
                {
                    return "2";
                }
                if (backColor == Color.Yellow)
                {
                    return "3";
                }
                if (backColor == Color.Fuchsia)
                {
                    return "4";
                }
                if (backColor == Color.Aqua)
                {
                    return "5";
                }
                if (backColor == Color.White)
                {
                    return "6";
                }
                return "7";
            }
            return "0";
        }

        /// <summary>
        /// True only when Add_No equals one whole comma-separated field. Example: "3,12" with "1"
        /// gives false.
        /// </summary>
        private bool Check_Before_No(string Before_St, string Add_No)
        {
            foreach (string before_No in Before_St.Split(','))
            {
                if (before_No == Add_No)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a name to its icon code; "else" gives "20", and any unlisted name, including start
        /// and end, gives "21".
        /// </summary>
        private string Get_AiconNo(string Com)
        {
            if (Com == "full_time_r")
            {
                return "2";
            }
            if (Com == "full_time_d")
            {
                return "3";
            }
            if (Com == "motor")
            {
                return "4";
            }
            if (Com == "sound")
            {
                return "5";
            }
            if (Com == "timer")
            {
                return "6";
            }
            if (Com == "wait")
            {
                return "7";
            }
            if (Com == "if")
            {
                return "8";
            }
            if (Com == "loop_r")
            {
                return "9";
            }
            if (Com == "loop_d")
            {
                return "10";
            }
            if (Com == "output")
            {
                return "11";
            }
            if (Com == "routine")
            {
                return "12";
            }
            if (Com == "else")
            {
                return "20";
            }
            return "21";
        }

        /// <summary>
        /// Splits Data into '-' separated records and reports whether any record's third comma
        /// field equals Check_St. A record with fewer than three fields, including an empty Data
        /// string, throws IndexOutOfRangeException.
        /// </summary>
        private bool Check_All_Data(string Data, string Check_St)
        {
            foreach (string record in Data.Split('-'))
            {
                if (record.Split(',')[2] == Check_St)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks backward breadth-first from block FromNo through Before_No links. It returns true if
        /// FromNo is met again as a predecessor or if NextNo is reached. It returns false when the
        /// queue empties or block 0 is reached. After 100 steps it stops and returns true, so a
        /// long chain counts as found.
        /// </summary>
        private bool Get_Searched(int rNo, int FromNo, int NextNo)
        {
            List<string> queue = new List<string>();
            int block_No = FromNo;
            queue.Add(block_No.ToString());
            int step_Count = 0;
            while (true)
            {
                if (step_Count > 100)
                {
                    return true;
                }
                step_Count++;
                // Predecessors of the current block are queued; if any of them is FromNo itself,
                // the walk has come back to where it started.
                if (!string.IsNullOrEmpty(this.Com_Info[rNo, block_No].Before_No))
                {
                    foreach (string before_No in this.Com_Info[rNo, block_No].Before_No.Split(','))
                    {
                        if (before_No != FromNo.ToString())
                        {
                            queue.Add(before_No);
                            continue;
                        }
                        return true;
                    }
                }
                // The block is compared with NextNo only after its predecessors are queued, so
                // FromNo == NextNo returns true on the first step.
                if (NextNo == block_No)
                {
                    return true;
                }
                // Drops the current block, which sits at the head of the queue.
                queue.Remove(queue[0]);
                // The walk stops as soon as block 0 has been processed, even if other entries are
                // still queued. Example: FromNo=5 with predecessor "3", block 3 with predecessor
                // "0", and NextNo=9: 5, 3 and 0 are visited and the result is false.
                if ((queue.Count == 0) || (block_No == 0))
                {
                    return false;
                }
                // A trailing comma in Before_No queues an empty entry, which is skipped here; only
                // one empty entry is skipped per step.
                if (queue[0] == "")
                {
                    queue.Remove(queue[0]);
                }
                block_No = int.Parse(queue[0]);
            }
        }

        /// <summary>
        /// Returns the byte offset of slot (Rou, No) when every routine is laid out in order and
        /// each routine's slots in order, counting only named slots before it. Example: routine 0
        /// holding start (2) in slot 0 and motor (5) in slot 1 puts slot 2 at address 7. A slot
        /// outside the table gives the total size.
        /// </summary>
        private int Get_Byte_Adrress(int Rou, int No)
        {
            int address = 0;
            for (int i = 0; i < Max_Routine; i++)
            {
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if ((i == Rou) && (j == No))
                    {
                        return address;
                    }
                    if (!string.IsNullOrEmpty(this.Com_Info[i, j].Command_Name))
                    {
                        address += this.Get_Command_Byte(this.Com_Info[i, j].Command_Name, this.Com_Info[i, j].Para);
                    }
                }
            }
            return address;
        }

        /// <summary>
        /// Rewrites only the exact string "11111010": No == 1 selects the first replacement and any
        /// other No selects the second. All other strings are returned unchanged.
        /// </summary>
        private string Change_2Bit(string data, int No)
        {
            if (data == "11111010")
            {
                if (No == 1)
                {
                    return "11110010";
                }
                return "11011010";
            }
            return data;
        }

        /// <summary>
        /// Counts the slots in routine Rou that have a command name.
        /// </summary>
        private int Get_ComCount_Rou(int Rou)
        {
            int count = 0;
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (!string.IsNullOrEmpty(this.Com_Info[Rou, i].Command_Name))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Checks routine 0, and routine 4 if it has any commands, through Program_Check, working
        /// from the front of SubRoutineList. The count is re-read on each pass, so entries appended
        /// while it runs are checked too. Codes -1 to -4 return a fixed message at once; otherwise
        /// the last check's result is returned.
        /// </summary>
        private string Get_Error_St()
        {
            this.SubRoutineList.Clear();
            this.SubRoutineList.Add("0");
            if (this.Get_ComCount_Rou(4) > 0)
            {
                this.SubRoutineList.Add("4");
            }
            string result = "";
            while (this.SubRoutineList.Count > 0)
            {
                result = this.Program_Check(int.Parse(this.SubRoutineList[0]));
                if (result == "-1")
                {
                    return "プログラムがきちんと結ばれておりません。プログラムを確認して下さい。";
                }
                if (result == "-2")
                {
                    return "プログラム開始命令がありません。プログラムを確認して下さい。";
                }
                if (result == "-3")
                {
                    return "繰り返し命令の位置関係が間違っております。プログラムを確認して下さい。";
                }
                if (result == "-4")
                {
                    return "変数x,yを使った条件分岐命令は事前に変数に代入する命令が必要です。プログラムを確認して下さい。";
                }
                this.SubRoutineList.RemoveAt(0);
            }
            return result;
        }
    }
}
