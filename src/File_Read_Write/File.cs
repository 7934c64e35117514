using System;
using System.Text;
using System.IO;
namespace File_Read_Write
{
    public class File
    {
        public void File_Save(string[] Save_List, string Path)
        {
            //ファイルに保存する
            try
            {
                // Overwrites any existing file and writes one line per element, in the system's
                // default ANSI code page.
                System.IO.StreamWriter fs = new System.IO.StreamWriter(Path, false, System.Text.Encoding.Default);

                for (int i = 0; i < Save_List.Length; i++)
                {
                    fs.WriteLine(Save_List[i]);
                }

                //閉じる
                fs.Close();
            }
            catch (Exception)
            {

            }
        }
    }
}
