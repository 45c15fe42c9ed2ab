using System.IO;
using System.IO.Compression;
using System.Text;

namespace garnoro.Upgrade
{
    /// <summary>
    /// GZip 解压
    /// </summary>
    public class GZip
    {
        /// <summary>
        /// 解压为UTF-8文本
        /// </summary>
        public string Decompress(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var reader = new StreamReader(input, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
