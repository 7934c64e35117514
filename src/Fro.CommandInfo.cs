/*
 * Declares a private struct nested in the Fro form that holds one command's number, name, x/y
 * position, linked command strings and parameter text.
 */
using System;
using System.Windows.Forms;

namespace TORVELIX
{
    public partial class Fro : Form
    {
        private struct Command_Info
        {
            public Int32 No; //コマンド種類別No
            public string Command_Name; //「式」「計算」「メモリ取り出し」「矢印移動」
            public Int32 x; //位置
            public Int32 y;
            /// <summary>
            /// Stored as a string, whereas No is an Int32.
            /// </summary>
            public string Next_No; //次の候補
            public string Before_No;//００始めの前
            public string Next_No2;//Next_No「式」→「計算」等の分岐があったら代入する
            public string Para;//文字列
        }
    }
}
