using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace garnoro.service
{
    /// <summary>
    /// 抓取商品时的图片处理：读取、缩放成规定尺寸、长图切段、编码
    /// </summary>
    public static partial class ImageUtil
    {
        /// <summary>
        /// 读取本地图片（不占用文件），读不了为null
        /// </summary>
        public static Image GetImgByStream(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return null;
                }
                return GetImg(path);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("读取图片失败，" + path, ex);
                return null;
            }
        }

        /// <summary>
        /// 把图片画到 width×height 的白底画布上（mode "W" 按宽、"H" 按高等比缩放，居中），
        /// 存为JPEG（超过 maxBytes 时降低质量），返回新图；失败为null
        /// </summary>
        public static Image MakeThumbnailNew(string sourcePath, string savePath, int width, int height, long maxBytes, string mode)
        {
            try
            {
                using (Image source = GetImg(sourcePath))
                using (Bitmap canvas = new Bitmap(width, height))
                {
                    int w = width;
                    int h = height;
                    if (mode == "H")
                    {
                        w = source.Width * height / source.Height;
                    }
                    else
                    {
                        h = source.Height * width / source.Width;
                    }
                    using (Graphics g = Graphics.FromImage(canvas))
                    {
                        g.Clear(Color.White);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(source, new Rectangle((width - w) / 2, (height - h) / 2, w, h));
                    }
                    SaveJpeg(canvas, savePath, maxBytes);
                }
                return GetImg(savePath);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("处理图片失败，" + sourcePath, ex);
                return null;
            }
        }

        /// <summary>
        /// 把长图按 pieceHeight 高度切成多段（宽度缩放为 width），每段存为JPEG（不超过 maxBytes），
        /// 文件名为 savePath 加序号（从 startIndex 起），返回各段文件；count 为段数
        /// </summary>
        public static IList<string> PDDCatchCompressJpeg(string sourcePath, string savePath, int width, int pieceHeight, long maxBytes, out int count, int startIndex)
        {
            IList<string> files = new List<string>();
            count = 0;
            try
            {
                using (Image source = GetImg(sourcePath))
                {
                    int height = source.Height * width / source.Width;
                    for (int top = 0, index = startIndex; top < height; top += pieceHeight, index++)
                    {
                        int h = Math.Min(pieceHeight, height - top);
                        using (Bitmap piece = new Bitmap(width, h))
                        {
                            using (Graphics g = Graphics.FromImage(piece))
                            {
                                g.Clear(Color.White);
                                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                g.DrawImage(source, new Rectangle(0, -top, width, height));
                            }
                            string file = savePath.Replace(".jpg", index + ".jpg");
                            SaveJpeg(piece, file, maxBytes);
                            files.Add(file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("切分长图失败，" + sourcePath, ex);
            }
            count = files.Count;
            return files;
        }

        /// <summary>
        /// 图片（JPEG）转为Base64文本
        /// </summary>
        public static string ImgToBase64StringNew(Image img)
        {
            return Convert.ToBase64String(ImgToBytes(img));
        }

        /// <summary>
        /// 图片（JPEG）字节
        /// </summary>
        public static byte[] ImgToBytes(Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 文件字节，文件不存在为null
        /// </summary>
        public static byte[] GetFilebytes(string path)
        {
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        private static void SaveJpeg(Image img, string path, long maxBytes)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            for (long quality = 95; ; quality -= 10)
            {
                using (EncoderParameters parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                    using (FileStream stream = new FileStream(path, FileMode.Create))
                    {
                        img.Save(stream, codec, parameters);
                    }
                }
                if (maxBytes <= 0 || new FileInfo(path).Length <= maxBytes || quality <= 15)
                {
                    return;
                }
            }
        }
    }
}
