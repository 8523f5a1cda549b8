using System;
using System.IO;

namespace CommonLib
{
    public class FilesOperate
    {
        /// <summary>
        /// 追加一行文本，文件不存在时创建
        /// </summary>
        public static void writeFile2(string path, string text)
        {
            File.AppendAllText(path, text + Environment.NewLine);
        }
    }
}
