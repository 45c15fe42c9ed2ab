/*
 * Holds one form field: a key with a text value, or a file name with a content stream.
 */
using System.IO;
namespace DYXDSDK
{
    public class FormItemModel
    {
        private string key;
        private string value;
        private string fileName;
        private Stream fileContent;

        public string Key { get => key; set => key = value; }
        public string Value { get => value; set => this.value = value; }
        public bool IsFile
        {
            get
            {
                // True only when a stream is set and its Length is nonzero. Reading Length on a
                // non-seekable stream throws NotSupportedException.
                if (FileContent == null || FileContent.Length == 0) { return false; } return true;
            }
        }
        public string FileName { get => fileName; set => fileName = value; }
        public Stream FileContent { get => fileContent; set => fileContent = value; }
    }
}
