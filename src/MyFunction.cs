/*
 * Static helpers used across screens: splitting a delimited record, mapping a colour number to a
 * Color, and giving a writable folder under the user's local application data. Also starts a
 * process, routing it through xdg-open on Unix, and counts the slider values a command carries.
 * Get_Para_Count is an instance method, unlike the others, so callers need an instance for it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORVELIX
{
    /// <summary>
    /// 画面間で共有する処理
    /// </summary>
    public class MyFunction
    {
        /// <summary>
        /// 区切り文字で分けたn番目(1から)の項目を返す。なければ""
        /// </summary>
        public static string CutData(string s, int n, char sep)
        {
            // Split keeps empty items, so ("12,Forward", 2, ',') gives "Forward", ("a,,b", 2, ',')
            // gives "", and n = 3 on "12,Forward" fails the range check below.
            string[] items = s.Split(sep);
            if (n < 1 || n > items.Length)
            {
                return "";
            }
            return items[n - 1];
        }

        /// <summary>
        /// 色番号(0～6)から色を返す。7は消灯
        /// </summary>
        public static Color Get_ColorName(string no)
        {
            // Matches whole strings, so "07" or " 0" are not matched and give Black.
            switch (no)
            {
                case "0": return Color.Red;
                case "1": return Color.Lime;
                case "2": return Color.Blue;
                case "3": return Color.Yellow;
                case "4": return Color.Fuchsia;
                case "5": return Color.Aqua;
                case "6": return Color.White;
                default: return Color.Black; //消灯
            }
        }

        /// <summary>
        /// 書き込みできるフォルダ(最後に区切り文字つき)
        /// </summary>
        public static string Base_Folder_Name()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TORVELIX");
            // CreateDirectory does nothing when the folder already exists, so every caller can
            // rely on the folder being there.
            Directory.CreateDirectory(folder);
            // The trailing separator lets callers append a name directly, as Report_Folder_Create
            // does with "Report".
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// レポート用の画像フォルダを作る
        /// </summary>
        public static void Report_Folder_Create()
        {
            Directory.CreateDirectory(Base_Folder_Name() + "Report");
        }

        /// <summary>
        /// ページを開く。開けなければ知らせる。Mono はページを xdg-open に渡さず拒否する
        /// ("Access denied")ので、Windows 以外では xdg-open に渡す
        /// </summary>
        public static void Start_Page(Process p)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The original target becomes the single argument in quotes, so a path with spaces
                // stays one argument to xdg-open.
                p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                p.StartInfo.FileName = "xdg-open";
            }
            try
            {
                p.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
            }
        }

        /// <summary>
        /// 命令の種類ごとに、Paraに入るスライダの値の数
        /// </summary>
        public int Get_Para_Count(int family, int kind)
        {
            // Example: family 6 with kind 3 gives 2, family 6 with kind 0 gives 1, and family 7
            // with kind 0 gives 0. Any family not listed gives 0.
            switch (family)
            {
                case 2:
                case 3:
                case 12:
                    return 1;
                case 4:
                    return 3;
                case 6:
                    return (kind == 3 || kind == 4) ? 2 : 1;
                case 7:
                    return (kind == 1 || kind == 2) ? 1 : 0;
                case 8:
                    return (kind == 4 || kind == 5) ? 1 : 0;
                case 9:
                case 10:
                    return (kind == 0) ? 1 : 0;
                default:
                    return 0;
            }
        }
    }
}
