/*
 * Holds process-wide static settings that the rest of the program reads and writes. AppType is the
 * switch. When it equals 1, the name, icon and caption colours take the first branch. Any other
 * value, including the default 0, takes the second. MultiThreadedMessageLoop and IsClose are plain
 * static flags with no logic behind them. MallServiceUrl only forwards CommonInfo.GoodBuyUrl.
 */
namespace garnoro.common
{
    public class CommonData
    {
        /// <summary>
        /// Set this before the dependent properties below are read. They recompute from it on every
        /// get, so a later change shows up on the next read.
        /// </summary>
        public static int AppType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return CommonData.appType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                CommonData.appType = value;
            }
        }

        public static string AppName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Only the exact value 1 selects the first name. The values 0, 2 and any negative
                // number all fall through to the second name.
                if (CommonData.AppType == 1)
                {
                    return "大侠商品优化";
                }
                return "上货大侠";
            }
        }

        public static System.Drawing.Icon Icon
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The icon choice follows the same AppType test as AppName, so the name and the
                // icon always change together.
                if (CommonData.AppType == 1)
                {
                    return garnoro.Properties.Resources.shyh;
                }
                return garnoro.Properties.Resources.logo;
            }
        }

        public static bool MultiThreadedMessageLoop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return CommonData.multiThreadedMessageLoop;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                CommonData.multiThreadedMessageLoop = value;
            }
        }

        public static System.Drawing.Color CaptionBackColorBottom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (CommonData.AppType == 1)
                {
                    // The bottom caption colour is a blue-grey tone when AppType is 1. Otherwise
                    // it is a light grey (205,205,205), paired with the lighter top colour below.
                    return System.Drawing.Color.FromArgb(139, 143, 194);
                }
                return System.Drawing.Color.FromArgb(205, 205, 205);
            }
        }

        public static System.Drawing.Color CaptionBackColorTop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (CommonData.AppType == 1)
                {
                    // With AppType 1 the top of the caption is transparent, so only the bottom
                    // colour shows. Otherwise the top is a slightly lighter grey than the bottom:
                    // (230,230,230) against (205,205,205).
                    return System.Drawing.Color.Transparent;
                }
                return System.Drawing.Color.FromArgb(230, 230, 230);
            }
        }

        public static bool IsClose
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return CommonData.isClose;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                CommonData.isClose = value;
            }
        }

        /// <summary>
        /// 服务市场订购（续费）页面：the configured purchase page
        /// </summary>
        public static string MallServiceUrl
        {
            // This value is read-only and is not stored here. Each get returns whatever
            // CommonInfo.GoodBuyUrl holds at that moment.
            get { return CommonInfo.GoodBuyUrl; }
        }

        /// <summary>
        /// Backing field for AppType. It starts at 0, which takes the non-1 branch in every
        /// property that checks it.
        /// </summary>
        private static int appType;

        /// <summary>
        /// Backing field for MultiThreadedMessageLoop; it defaults to false.
        /// </summary>
        private static bool multiThreadedMessageLoop;

        /// <summary>
        /// Backing field for IsClose; it defaults to false.
        /// </summary>
        private static bool isClose;
    }
}
