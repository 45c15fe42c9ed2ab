/*
 * Applies one shipping template to many goods through the goods update API, working in parallel
 * with a progress bar and a summary box. BatchUpdateTemplate rejects a start while another
 * template batch runs and passes each item to UpdateTemplate with bounded parallelism. It counts
 * successes and failures with Interlocked, gathers failure reasons and clears its busy flag in a
 * finally block.
 */
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.service
{
    public class UpdateTemplateService
    {
        private EldaniaProgressBar _sxkProgressBar = new EldaniaProgressBar();
        private int _tasknum = 5;
        /// <summary>
        /// Static, so it is shared by all UpdateTemplateService instances but is separate from
        /// PreSaleService's flag.
        /// </summary>
        private static bool _isexcute = false;

        public UpdateTemplateService()
        {
            int coreCount = Environment.ProcessorCount;
            // Example: 8 logical processors allow 16 items in progress at once.
            _tasknum = coreCount * 2;
        }

        /// <summary>
        /// 批量修改运费模板
        /// </summary>
        public void BatchUpdateTemplate(System.Collections.Generic.IList<Good> goodList, string templateId)
        {
            if (_isexcute)
            {
                MessageBox.Show("当前存在进行中的修改运费模板任务，请等待任务完毕或重启软件后再进行修改。");
                return;
            }
            _isexcute = true;
            try
            {
                int successNum = 0;
                int failNum = 0;
                int currenIndex = 0;
                int totalNum = goodList.Count;
                _sxkProgressBar.InitProgressBarView(totalNum);

                ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
                // Every item gets the same templateId, and no detail lookup comes first.
                Parallel.ForEach(goodList, new ParallelOptions() { MaxDegreeOfParallelism = _tasknum }, good =>
                {
                    _sxkProgressBar.RunProgressBar(currenIndex, "共" + totalNum + "条,正在修改第" + (currenIndex + 1) + "条");

                    string errmsg = UpdateTemplate(good.GoodsId, templateId, good.ShopId);
                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        errMsgList.Add(errmsg);
                        Interlocked.Increment(ref failNum);
                    }
                    else
                    {
                        Interlocked.Increment(ref successNum);
                    }
                    Interlocked.Increment(ref currenIndex);
                });
                // All iterations have ended here, so the counts are final.
                _sxkProgressBar.CloseProgressBar();
                string tips = "";
                if (errMsgList.Count > 0)
                {
                    tips = "\r\n失败原因：" + string.Join("\r\n", errMsgList.ToArray());
                }
                MessageBox.Show(string.Format("共修改{0}条商品的运费模板，成功{1}条，失败{2}条", totalNum, successNum, failNum) + tips);
            }
            catch (Exception ex)
            {
                // An exception escaping the parallel loop ends the batch without the per-item
                // summary.
                CommonUtil.Log.WriteLog("批量修改运费模板失败，原因：", ex);
                MessageBox.Show($"批量修改运费模板失败，软件异常错误，请联系在线客服");
            }
            finally
            {
                // Clears the flag even after an exception, so the next batch can start.
                _isexcute = false;
            }
        }
        /// <summary>
        /// Returns an empty string on success, or an error message otherwise. An exception thrown
        /// by the API call is logged and yields an error message, so that item counts as a
        /// failure.
        /// </summary>
        public string UpdateTemplate(string goodId, string templateId, int shopId)
        {
            string str = string.Empty;
            try
            {
                // The request carries only the goods id, the template id and sync_goods_operate
                // "1", and leaves other fields unset.
                pddGoodsInformationUpdateResponse pddGoodsInformationUpdateResponse = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest()
                {
                    goods_id = goodId,
                    cost_template_id = templateId,
                    sync_goods_operate = "1"
                }, shopId);

                // Success needs a non-empty goods_commit_id; a null response or a missing commit
                // id is a failure.
                if (pddGoodsInformationUpdateResponse == null || pddGoodsInformationUpdateResponse.goods_update_response == null || string.IsNullOrEmpty(pddGoodsInformationUpdateResponse.goods_update_response.goods_commit_id))
                {
                    str = pddGoodsInformationUpdateResponse != null && pddGoodsInformationUpdateResponse.errorResponse != null ? pddGoodsInformationUpdateResponse.errorResponse.error_msg : "修改商品标题失败";
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("修改运费模板失败，原因：", ex);
                str = "修改运费模板失败：" + ex.Message;
            }
            return str;
        }
    }
}
