using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace garnoro.service
{
    /// <summary>
    /// 图片读取、下载、拼接与编码
    /// </summary>
    public static partial class ImageUtil
    {
        /// <summary>
        /// 本地图片文件转为Base64文本
        /// </summary>
        public static string ImgToBase64String(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 内存流中的图片转为Base64文本
        /// </summary>
        public static string ImgToBase64StringByMs(MemoryStream ms)
        {
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// 读取本地图片，不占用文件；路径为空（下载失败）为null
        /// </summary>
        public static Image GetImg(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            using (var ms = new MemoryStream(File.ReadAllBytes(path)))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 取网络图片（http/https地址）或本地图片为位图
        /// </summary>
        public static Bitmap GetImgBitmap(string url)
        {
            if (url.StartsWith("//"))
            {
                url = "https:" + url;
            }
            if (url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                using (var client = new WebClient())
                using (var ms = new MemoryStream(client.DownloadData(url)))
                {
                    return new Bitmap(Image.FromStream(ms));
                }
            }
            return new Bitmap(GetImg(url));
        }

        /// <summary>
        /// 下载图片到文件
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="fileName">保存的文件</param>
        /// <param name="timeout">连接超时（毫秒）</param>
        /// <param name="readWriteTimeout">读取超时（毫秒）</param>
        /// <returns>保存的文件，失败为空</returns>
        public static string DownLoadPicture(string url, string fileName, int timeout, int readWriteTimeout)
        {
            try
            {
                if (url.StartsWith("//"))
                {
                    url = "https:" + url;
                }
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                request.ReadWriteTimeout = readWriteTimeout;
                string dir = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var file = File.Create(fileName))
                {
                    stream.CopyTo(file);
                }
                return fileName;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("下载图片失败，" + url, ex);
                return "";
            }
        }

        /// <summary>
        /// 把四张图按2×2拼成一张800×800的方图（JPEG）
        /// </summary>
        public static MemoryStream CombineSquareImages(IList<Bitmap> images)
        {
            if (images == null || images.Count < 4)
            {
                return null;
            }
            const int side = 800;
            const int cell = side / 2;
            using (var canvas = new Bitmap(side, side))
            {
                using (var g = Graphics.FromImage(canvas))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    for (int i = 0; i < 4; i++)
                    {
                        g.DrawImage(images[i], new Rectangle((i % 2) * cell, (i / 2) * cell, cell, cell));
                    }
                }
                var ms = new MemoryStream();
                canvas.Save(ms, ImageFormat.Jpeg);
                return ms;
            }
        }
    }
}
