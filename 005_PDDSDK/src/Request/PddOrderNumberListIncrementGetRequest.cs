/*
 * Describes a paged API call over an update-time window. GetParameters clamps the paging values
 * before adding them, and it adds each date bound only when that date passes two checks. It writes
 * the clamped Page and PageSize back to the properties, so calling it changes the object it reads.
 */
using System;
using System.Collections.Generic;
using PDDSDK.Response;
using PDDSDK.Util;
using CommonUtil;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;
namespace PDDSDK.Request
{
    public class PddOrderNumberListIncrementGetRequest : IPDDRequest<PddOrderNumberListIncrementGetResponse>
    {
        public int Is_Lucky_Flag { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public int OrderStatus { get; set; }

        public int Refund_Status { get; set; }

        public string Trade_Type { get; set; }

        public DateTime Start_updated_at { get; set; }

        public DateTime End_updated_at { get; set; }

        public bool Use_Has_Next { get; set; }

        public PddOrderNumberListIncrementGetRequest()
        {
            zXtF3qnzdj96T();
        }

        public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17672);
        }

        public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary result = new PDDDictionary();
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17746), OrderStatus);
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17774), Trade_Type);
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17798), Is_Lucky_Flag);
            // A Page below 1, such as 0 or -3, becomes 1 before it is added.
            if (Page < 1)
            {
                Page = 1;
            }
            // PageSize must end up in 1..100. For example, 250 becomes 100, 0 or -5 also becomes
            // 100 rather than 1, and 50 is kept.
            if (PageSize > 100 || PageSize <= 0)
            {
                PageSize = 100;
            }
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6750), Page);
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6762), PageSize);
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17828), Refund_Status);
            // The start date is added only if two tests hold: its text formatted with lookup key
            // 2684 must differ from lookup string 9368, and it must be later than the date parsed
            // from lookup string 9392. If either test fails, the key is left out; otherwise the
            // value sent is PDDUtil.ConvertDateTimeInt of the date.
            if (Start_updated_at.ToString(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(2684)) != Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9368)
                && Start_updated_at > DataConvert.ToDateTime(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9392)))
            {
                result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(16824), PDDUtil.ConvertDateTimeInt(Start_updated_at));
            }
            // The end date goes through the same two tests and is dropped on its own, so either
            // bound can be sent without the other.
            if (End_updated_at.ToString(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(2684)) != Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9368)
                 && End_updated_at > DataConvert.ToDateTime(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9392)))
            {
                result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(16860), PDDUtil.ConvertDateTimeInt(End_updated_at));
            }
            result.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17858), Use_Has_Next);
            return result;
        }
    }
}
