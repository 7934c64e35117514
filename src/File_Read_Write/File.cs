/*
 * Writes each string of Save_List as one line of the file at Path, replacing any existing content,
 * in Encoding.Default. If the writer cannot be created, or a write fails partway, the exception
 * propagates to the caller; the writer is closed first if it was opened.
 */
using System;
namespace File_Read_Write
{
    public class File
    {
        public void File_Save(string[] Save_List, string Path)
        {
            //ファイルに保存する
            System.IO.StreamWriter fs = null;
            try
            {
                // false selects overwrite, so the file is truncated before anything is written,
                // and a failure afterwards leaves it partly written.
                fs = new System.IO.StreamWriter(Path, false, System.Text.Encoding.Default);

                for (int i = 0; i < Save_List.Length; i++)
                {
                    fs.WriteLine(Save_List[i]);
                }

                //閉じる
                fs.Close();
            }
            catch (Exception)
            {
                // 閉じてから呼び出し元へ(呼び出し元が書き込みの失敗を表示する)
                if (fs != null) fs.Close();
                throw;
            }
        }
    }
}
