/*
 * Provides static helpers used across the program. They cover a public-IP lookup over HTTP,
 * reading a network adapter's MAC address, and an e-mail pattern check. They also convert between
 * DateTime and Unix-epoch timestamps, draw owner-drawn combo box items, shuffle lists and double
 * quotes for SQL literals. The methods keep no state of their own. The shuffle draws from the
 * shared CommonUtil.SxkRandom generator, and the IP lookup reads its address from
 * CommonInfo.IpUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

using Common;

using System.Net;
using Newtonsoft.Json;
using garnoro.entity;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace garnoro.common
{
    public class CommonHelper
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetClientIP()
        {

            // Sends a request to CommonInfo.IpUrl with a 5-second timeout and returns the whole
            // response body as text, decoded with the system default encoding. Network errors and
            // timeouts are not caught here, so they reach the caller.
            System.Net.WebRequest request = WebRequest.Create(new Uri(CommonInfo.IpUrl));
            request.Timeout = 5000;
            return new StreamReader(request.GetResponse().GetResponseStream(), System.Text.Encoding.Default).ReadToEnd();

        }

        //获取客户端网卡Mac地址
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetCustomerMac()
        {
            string mac = "";
            try
            {
                // Takes the first adapter, in the order the system lists them, whose physical
                // address is not empty. Any exception ends the search and returns whatever mac
                // holds at that point.
                foreach (NetworkInterface nif in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (!nif.GetPhysicalAddress().ToString().Equals(""))
                    {
                        mac = nif.GetPhysicalAddress().ToString();

                        for (int i = 1; i < 6; i++)
                        {
                            // Turns the 12 hex digits into colon-separated pairs. The offsets 2,
                            // 5, 8, 11 and 14 allow for each colon already inserted, so
                            // 001A2B3C4D5E becomes 00:1A:2B:3C:4D:5E.
                            mac = mac.Insert(3 * i - 1, ":");
                        }
                        break;
                    }
                }
            }
            catch { }
            return mac;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsEmail(string inputData)
        {
            Regex RegEmail = new Regex(@"^[\w-]+@[\w-]+\.(com|net|org|edu|mil|tv|biz|info)$");//w 英文字母或数字的字符串，和 [a-zA-Z0-9] 语法一样 
            return RegEmail.Match(inputData).Success;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ConvertDateTimeInt(DateTime time)
        {
            // The epoch is passed through the current time zone's ToLocalTime, so the subtraction
            // is done between local clock values. Convert.ToInt64 rounds the seconds to the
            // nearest whole number instead of truncating them.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return Convert.ToInt64((time - startTime).TotalSeconds).ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ReplaceSpecialStr(string str)
        {
            string setting = "";
            if (!string.IsNullOrEmpty(setting))
            {
                str = str.Replace("◆", "");
            }
            return str;
        }



        //将时间戳转换为时间
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.DateTime GetTime(long timeStamp)
        {

            // Uses the same local-time epoch as ConvertDateTimeInt, but reads the input as
            // milliseconds. For example, 1000 gives the epoch plus one second.
            System.DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

            return dt.AddMilliseconds(timeStamp);
        }

        //将时间戳转换为时间-拼多多
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.DateTime GetTimeS(long timeStamp)
        {

            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Counterpart to GetTime for timestamps given in seconds. Here 1000 adds 1000 seconds,
            // not one.
            return dt.AddSeconds(timeStamp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CmbDrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            // A negative index has no item to draw, so the method returns. Each item is painted in
            // black on a white fill, with the text placed 3 pixels below the top of its bounds.
            // The sender must be a ComboBox, because its Items supply the text.
            if (e.Index < 0) return;
            Pen p = new Pen(Color.Black);
            Pen p1 = new Pen(Color.White);
            e.Graphics.FillRectangle(p1.Brush, e.Bounds);
            e.Graphics.DrawString(cmb.Items[e.Index].ToString(), e.Font, p.Brush, (float)e.Bounds.X, (float)(e.Bounds.Y + 3));
        }

        //随机排序
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> DisorderItems(List<string> TList)
        {
            List<string> TList1 = new List<string>();
            foreach (string item in TList)
            {
                // Each item goes in at a random position from 0 to Count of the list built so
                // far.
                TList1.Insert(CommonUtil.SxkRandom.Next(TList1.Count() + 1), item);
            }
            return TList1;
        }

        //转义SQL字符串中的单引号
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EscapeSqlText(string value)
        {
            // Null passes through unchanged. Otherwise each single quote is doubled, so it's
            // becomes it''s, ready to sit inside the single-quoted SQL literals built by the DAO
            // classes.
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }

}
