/*
 * Describes one form field: a key with either a text value or a named file stream.
 */
using System.IO;

namespace PDDSDK
{
    public class FormItemModel
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public bool IsFile
        {
            get
            {
                // A null or zero-length stream counts as no file.
                if (this.FileContent == null || this.FileContent.Length == 0) return false;
                return true;
            }
        }

        public string FileName { get; set; }

        public Stream FileContent { get; set; }
    }
}
