/*
 * Provides a fixed list of product categories and fetches industry data for a category and data
 * type through PDDClient. GetBigData asks for today's date first, and if that fails it steps back
 * one day at a time, reporting which day's data it returned.
 */
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.BigData;
using garnoro.entity;
using System;
using System.Collections.Generic;

namespace garnoro.service
{
    public class IndustryDataService
    {
        /// <summary>
        /// Builds display-name/id pairs in a fixed order; each id is the CategoryEnum value cast to
        /// int and written as a string.
        /// </summary>
        public IList<Bean> GetCategory()
        {
            List<Bean> beanList = new List<Bean>();
            beanList.Add(new Bean("家居生活", ((int)CategoryEnum.JJSH).ToString()));
            beanList.Add(new Bean("数码电器", ((int)CategoryEnum.SMDQ).ToString()));
            beanList.Add(new Bean("美容个护", ((int)CategoryEnum.MRGH).ToString()));
            beanList.Add(new Bean("服饰箱包", ((int)CategoryEnum.FSXB).ToString()));
            beanList.Add(new Bean("母婴玩具", ((int)CategoryEnum.MYWJ).ToString()));
            beanList.Add(new Bean("家纺家具家装", ((int)CategoryEnum.JFJJJZ).ToString()));
            beanList.Add(new Bean("食品保健", ((int)CategoryEnum.SPBJ).ToString()));
            beanList.Add(new Bean("运动户外", ((int)CategoryEnum.HYYD).ToString()));
            beanList.Add(new Bean("水果生鲜", ((int)CategoryEnum.SGSX).ToString()));
         
            beanList.Add(new Bean("健康医药", ((int)CategoryEnum.JKYY).ToString()));
            beanList.Add(new Bean("虚拟海淘医药", ((int)CategoryEnum.XNHTYY).ToString()));

            beanList.Add(new Bean("汽配摩托", ((int)CategoryEnum.QPMT).ToString()));
            return beanList;
        }

        /// <summary>
        /// Returns the data from the first day that succeeds, with updateTime set to that day as
        /// yyyy-MM-dd; if today and the ten days before it all fail, both are empty. For example,
        /// if today fails and yesterday succeeds, updateTime is yesterday's date.
        /// </summary>
        public string GetBigData(int categoryId, int type, out string updateTime)
        {
            updateTime = string.Empty;
            string data = string.Empty;
            DateTime dateTime = DateTime.Now;
            var request = new EldaniaBigDataGetRequest();
            request.Category = categoryId;
            request.Datatype = type;
            request.DateTime = dateTime.ToString("yyyy-MM-dd");

            var client = new PDDClient("https://pddt.example/trans/PddTrans", "YOUR_CLIENT_ID",
                            "YOUR_CLIENT_SECRET", "", "");
            
            var info = client.Execute(request);
            if (info != null && info.Success)
            {
                data = info.Data;
                updateTime = dateTime.ToString("yyyy-MM-dd");
            }
            else
            {
                // Up to ten retries, so at most eleven requests in total, each one day earlier
                // than the last.
                for (int i = 0; i < 10; i++)
                {
                    dateTime = dateTime.AddDays(-1);
                    request.DateTime = dateTime.ToString("yyyy-MM-dd");
                    info = client.Execute(request);
                    if (info != null && info.Success)
                    {
                        data = info.Data;
                        updateTime = dateTime.ToString("yyyy-MM-dd");
                        break;
                    }
                }
            }
            return data;
        }
    }
}
