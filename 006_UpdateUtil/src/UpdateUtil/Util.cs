/*
 * Helpers used by the updater: a readable file-size string and clearing the read-only flag before
 * files are overwritten, backed up or deleted.
 */
using System;
using System.IO;

namespace UpdateUtil
{
    public class Util
    {
        public Util()
        { 
        }

        /// <summary>
        /// 得到文件手大小
        /// </summary>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static string GetFileSize(int fileSize)
        {
            string strFileSize = "0";
            // Zero or negative sizes give "0" with no unit.
            if (fileSize > 0)
            {
                if (fileSize > 0 && fileSize < 1024)
                {
                    strFileSize = fileSize.ToString() + " B";
                }
                else if (fileSize >= 1024 && fileSize < 1048576)//1048576 = 1024 * 1024
                {
                    // Example: 1536 becomes 1.5 formatted with "n", "1.50 K" under an English
                    // culture; 1048576 reaches the next branch as "1.00 M".
                    strFileSize = (fileSize / 1024f).ToString("n") + " K";
                }
                else if (fileSize >= 1048576)
                {
                    strFileSize = (fileSize / (1024f * 1024f)).ToString("n") + " M";
                }
            }
            return strFileSize;
        }

        public static void SetFileAttribute(string fullFileName)
        {
            if (File.Exists(fullFileName))
            {
                FileInfo fi = new FileInfo(fullFileName);
                if (fi.Attributes.ToString().IndexOf("ReadOnly") > -1)
                {
                    // All attributes are reset to Normal, so hidden or system flags are cleared
                    // along with read-only; a missing file is left untouched.
                    fi.Attributes = FileAttributes.Normal;
                }
            }
        }
    }
}
