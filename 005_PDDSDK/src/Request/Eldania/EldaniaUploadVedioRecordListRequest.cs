using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaUploadVedioRecordListRequest : IPDDRequest<EldaniaUploadVedioRecordListResponse>
    {


        //<summary>
        // Gets or sets mallId
        // 商户ID
        //</summary>


        public long MallId{ get; set; }

        //<summary>
        // Gets or sets goodId
        // 商品ID
        //</summary>


        public long GoodId{ get; set; }

        //<summary>
        // Gets or sets status
        //视频合成状态：0草稿 1合成中 2成功 3失败 4已暂停 5已取消
        //</summary>


        public int Status{ get; set; }

        //<summary>
        // Gets and sets startTime
        //</summary>


        public DateTime StartTime{ get; set; }

        //<summary>
        // Gets and sets endTime
        //</summary>


        public DateTime EndTime{ get; set; }

        //<summary>
        // Gets or sets page
        //</summary>


        public int Page{ get; set; }

        //<summary>
        // Gets or sets pageSize
        //</summary>


        public int PageSize{ get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.upload.vedio.record.list";

        }

        public string GetMethod()
        {
            return "POST";

        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

            parameters.Add("mall_id", MallId);
            parameters.Add("goodId", GoodId);
            parameters.Add("status", Status);
            // Page and PageSize are always sent, so leaving them unset sends 0.
            parameters.Add("page", Page);
            parameters.Add("pageSize", PageSize);
            // An unset DateTime equals DateTime.MinValue, so this check drops an unset StartTime
            // instead of sending year 0001 as a filter.
            if (StartTime > DateTime.MinValue)
            {
                // HH is the 24-hour clock, so 2:05:09 PM becomes "14:05:09". The ':' in a custom
                // format takes the current culture's time separator.
                parameters.Add("startTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // Same rule as StartTime: the end bound is sent only when set.
            if (EndTime > DateTime.MinValue)
            {
                parameters.Add("endTime", EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return parameters;

        }
    }
}
