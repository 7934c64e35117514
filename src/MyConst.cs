/*
 * Static fields keep values shared by all forms for the life of the process. Report copies the
 * report items into its text boxes, writes every edit straight back, and reads SubTitle for its
 * image labels.
 */
namespace TORVELIX
{
    /// <summary>
    /// 画面間で共有する値
    /// </summary>
    public static class MyConst
    {
        public static bool Change_Step = false;                       //ステップモードを変更したかどうか
        /// <summary>
        /// Has three entries. Report reads them with index i - 1 for routine images 1 to 3.
        /// </summary>
        public static string[] SubTitle = new string[] { "", "", "" }; //サブルーチン１～３の名前

        #region レポートの項目
        public static string reponen = "";   //年
        public static string repokumi = "";  //組
        public static string repoban = "";   //番
        public static string reponame = "";  //名前
        public static string repotitle = ""; //題名
        public static string repokoso = "";  //構想
        public static string reposiyou = ""; //仕様
        public static string repokuhu = "";  //工夫
        public static string repokanso = ""; //感想
        #endregion
    }
}
