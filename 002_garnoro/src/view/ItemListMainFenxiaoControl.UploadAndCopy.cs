/*
 * Runs the upload and copy actions for the items ticked in this control's grid, along with small
 * helpers for busy checks, combo box sizing, drive space and review. Three boolean fields act as
 * busy flags shared with the rest of the class: G563xAFqZF blocks both actions, sGD3i4UnmF is held
 * while an upload runs and ban329h3Pt while a copy runs. Both actions follow the same path: refuse
 * if busy, take their flag, read the selection and enforce a per-shop limit of five items for
 * probation shops using a remote count. They then hand the items to an upload or copy service and
 * report counts taken from its int array. The flags are released in finally blocks so that a
 * failure does not leave the control locked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonUtil;
using garnoro.entity;
using garnoro.service;
using garnoro;
using garnoro.view;
using PDDSDK.Request.Goods;
using PDDSDK.Response;

namespace garnoro.view
{
    public partial class ItemListMainFenxiaoControl : UserControl
    {
        /// <summary>
        /// Uploads the selected items after validation. uploadOption and desInit are passed
        /// straight to the upload service, and unusedOption is not read here. Any exception is
        /// logged rather than rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uploadClickCopy(bool uploadOption, bool unusedOption, Dictionary<int, string> desInit)
        {
            bool isException = false;
            try
            {
                if (G563xAFqZF)
                {
                    MessageBox.Show("当前正在进行抓取商品任务操作，请等待抓取商品任务后再进行上传商品操作！");
                    return;
                }

                if (sGD3i4UnmF)
                {
                    MessageBox.Show("当前正在进行上传商品操作，请等待上传商品完成后再继续进行上传其他商品！");
                    // isException marks that the flag belongs to an upload already in progress, so
                    // the finally block must not clear it.
                    isException = true;
                    return;
                }
                // Set before the selection is read so that a second click during this upload is
                // refused; every later return still reaches the finally block that clears it.
                sGD3i4UnmF = true;

                IList<Item> items = GetSelectedItems();

                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("请先选择商品再执行上传;");
                    return;
                }

                int allItemCount = items.Count;

                #region
                //试用版店铺判断最多上传5个商品
                Dictionary<int, int> shopItemCounts = new Dictionary<int, int>();
                // Counts the selected items per shop id, so items from shops 7, 7 and 9 give {7:
                // 2, 9: 1}, and each shop's quota is checked once against its own total.
                foreach (Item item in items)
                {
                    if (shopItemCounts.ContainsKey(item.Shopid))
                    {
                        shopItemCounts[item.Shopid]++;
                    }
                    else
                    {
                        shopItemCounts[item.Shopid] = 1;
                    }
                }

                foreach (int shopid in shopItemCounts.Keys)
                {
                    string token = "";
                    string openid = "";
                    bool isOnProbationShop = GetBLL().CheckShopOnprobation(shopid, out token, out openid);
                    // Only probation shops with a non-empty openid are checked, and that openid
                    // becomes the mallid of the remote count request.
                    if (isOnProbationShop && !string.IsNullOrEmpty(openid))
                    {
                        SxkShNumCheckResponse rsbody = APIUtil.SxkShNumCheck(new SxkShNumCheckRequest { mallid = DataConvert.ToLong(openid) });

                        // A null response or a negative TotalCount skips the limit for that shop
                        // instead of blocking it.
                        if (rsbody != null && rsbody.TotalCount >= 0)
                        {
                            // The remaining quota is five minus the items already on the shop.
                            // With TotalCount 3 the shop may take 2, so selecting 4 blocks the
                            // whole upload and opens the purchase page. With TotalCount 7 the
                            // value is -2, which is shown as 0.
                            int canUploadItemNum = 5 - DataConvert.ToInt(rsbody.TotalCount);
                            if (canUploadItemNum < shopItemCounts[shopid])
                            {
                                if (canUploadItemNum < 0)
                                {
                                    canUploadItemNum = 0;
                                }

                                MessageBox.Show("店铺" + token + "为试用版，试用版最多上传5个商品，当前剩余" + canUploadItemNum + "个商品，选择" + shopItemCounts[shopid] + "个商品。" + Environment.NewLine + "订购付费版本后将解除限制，并累加试用订购时间，高级版以上无需登录，更快抓取。");
                                UrlUtil.OpenUrlUseDefaultBrowser(ConstUtil.XKF_BUYLINK);
                                return;
                            }
                        }
                    }
                }
                #endregion

                string invalidMessage = string.Empty;
                // The check runs under a progress bar and returns a dictionary keyed by message.
                // Only the first key enumerated is used: its list replaces the selection and its
                // key is kept as the message. If the result is null or empty, the original
                // selection is uploaded unchanged.
                Dictionary<string, IList<Item>> msgDic = ExcuteUseProgessBar.Excute("检测商品信息", false, GetCheckBLL().Check, items) as Dictionary<string, IList<Item>>;

                if (msgDic != null && msgDic.Keys != null && msgDic.Keys.Count > 0)
                {
                    foreach (string key in msgDic.Keys)
                    {
                        items = msgDic[key];
                        invalidMessage = key;
                        break;
                    }
                }

                // items.Count here is the number left after checking, so the summary's filtered
                // count is the selection size minus this value.
                if (items.Count > 0)
                {
                    int[] result = GetUploadServer().Upload(items, uploadOption, desInit);
                    int successCount = 0;

                    // The success count is read from index 1 only when the array has more than two
                    // entries; otherwise it stays 0 and every uploaded item is reported as failed.
                    if (result.Length > 2)
                    {
                        successCount = result[1];
                    }
                    // A single-element array holding 0 means the service had nothing to upload, so
                    // no summary is shown.
                    if (result.Length == 1 && result[0] == 0)//对象为空，无上传数据，中断
                    {
                        return;
                    }

                    MessageBox.Show("共选择了" + allItemCount + "条商品，其中检测过滤了" + (allItemCount - items.Count) + "条，总共上传" + items.Count
                        + "条，成功" + successCount + "条，失败" + (items.Count - successCount) + "条" + Environment.NewLine
                        + Environment.NewLine + "请点击“确定”后根据错误信息进行修改后重新上传");
                }
                else
                {
                    // Trim removes leading and trailing commas, so an empty invalidMessage still
                    // yields a message without a stray comma.
                    MessageBox.Show((invalidMessage + ",请修改后再重新上传！").Trim(','));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                if (!isException)
                {
                    sGD3i4UnmF = false;
                }
                // Runs on every exit path, including early returns, so the list is refreshed with
                // KVi3WlOcoT even when nothing was uploaded.
                changeContentByCategoryEx(1, KVi3WlOcoT);
            }
        }

        /// <summary>
        /// Saves crawl tasks from an untyped argument array. Index 0 is read as a CatchInfo list
        /// and index 1 as a CatchCommonEntity, and a wrong type becomes null through the as casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object saveTaskForCatch(params object[] param)
        {
            try
            {
                IList<CatchInfo> urlInfos = param[0] as IList<CatchInfo>;
                CatchCommonEntity catchParam = param[1] as CatchCommonEntity;
                GetBLL().SaveTask(urlInfos, catchParam);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            // Returns true whether or not SaveTask succeeded; failures only reach the log.
            return true;
        }

        /// <summary>
        /// Copies the selected items through the copy service and refuses to start while a crawl,
        /// an upload or another copy is running. desc is passed unchanged to CopyItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyClick(Dictionary<int, string> desc)
        {
            // Records whether this call set ban329h3Pt, so a call refused because a copy was
            // already running leaves that copy's flag in place.
            bool copyLockTaken = false;
            try
            {
                if (G563xAFqZF)
                {
                    MessageBox.Show("当前正在进行抓取商品任务操作，请等待抓取商品任务后再进行复制商品操作！");
                    return;
                }

                if (sGD3i4UnmF)
                {
                    MessageBox.Show("当前正在进行上传商品操作，请等待上传商品完成后再继续进行复制商品操作！");
                    return;
                }

                if (ban329h3Pt)
                {
                    MessageBox.Show("当前正在进行复制商品操作，请等待复制商品完成后再继续进行复制商品操作！");
                    return;
                }

                ban329h3Pt = true;
                copyLockTaken = true;

                IList<Item> items = GetSelectedItems();

                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("请先选择商品再执行复制;");
                    return;
                }

                int allItemCount = items.Count;

                #region
                //试用版店铺判断最多复制5个商品
                Dictionary<int, int> shopItemCounts = new Dictionary<int, int>();
                foreach (Item item in items)
                {
                    if (shopItemCounts.ContainsKey(item.Shopid))
                    {
                        shopItemCounts[item.Shopid]++;
                    }
                    else
                    {
                        shopItemCounts[item.Shopid] = 1;
                    }
                }

                foreach (int shopid in shopItemCounts.Keys)
                {
                    string token = "";
                    string openid = "";
                    bool isOnProbationShop = GetBLL().CheckShopOnprobation(shopid, out token, out openid);
                    if (isOnProbationShop && !string.IsNullOrEmpty(openid))
                    {
                        SxkShNumCheckResponse rsbody = APIUtil.SxkShNumCheck(new SxkShNumCheckRequest { mallid = DataConvert.ToLong(openid) });

                        if (rsbody != null && rsbody.TotalCount >= 0)
                        {
                            int canUploadItemNum = 5 - DataConvert.ToInt(rsbody.TotalCount);
                            if (canUploadItemNum < shopItemCounts[shopid])
                            {
                                if (canUploadItemNum < 0)
                                {
                                    canUploadItemNum = 0;
                                }

                                MessageBox.Show("店铺" + token + "为试用版，试用版最多复制5个商品，当前剩余" + canUploadItemNum + "个商品，选择" + shopItemCounts[shopid] + "个商品。" + Environment.NewLine + "订购正式版或高级版后将解除限制，并累加试用订购时间，高级版无需登录，更快抓取。");
                                UrlUtil.OpenUrlUseDefaultBrowser(ConstUtil.XKF_BUYLINK);
                                return;
                            }
                        }
                    }
                }
                #endregion

                // Uses the same result convention as upload: index 1 holds the success count when
                // the array has more than two entries, and a lone 0 means there was nothing to
                // copy.
                int[] result = GetCopyServer().CopyItem(items, desc);
                int successCount = 0;
                if (result.Length > 2)
                {
                    successCount = result[1];
                }
                if (result.Length == 1 && result[0] == 0)//对象为空，无复制数据，中断
                {
                    return;
                }

                MessageBox.Show("共选择了" + allItemCount + "条商品进行复制，成功" + successCount + "条，失败" + (items.Count - successCount) + "条");
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                if (copyLockTaken)
                {
                    ban329h3Pt = false;
                }
            }
            // Sits after the finally block, so unlike upload the list is refreshed only when the
            // method reaches the end or an exception was caught and logged. Early returns skip it.
            changeContentByCategoryEx(1, KVi3WlOcoT);
        }

        /// <summary>
        /// Widens the drop-down to fit the longest Bean name among the items, measured in the combo
        /// box's font. Every item is cast to Bean, so an item of any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void caculateDropDownWidth(ComboBox comboBox)
        {
            Graphics g = comboBox.CreateGraphics();
            float maxWidth = 0f;
            foreach (Bean item in comboBox.Items)
            {
                if (maxWidth < g.MeasureString(item.Name, comboBox.Font).Width)
                {
                    maxWidth = g.MeasureString(item.Name, comboBox.Font).Width;
                }
            }

            // The width only grows: if every name already fits, DropDownWidth is left as it is.
            // Convert.ToInt32 rounds to the nearest integer, so 152.6 becomes 153.
            if (maxWidth > comboBox.DropDownWidth)
            {
                comboBox.DropDownWidth = Convert.ToInt32(maxWidth);
            }
            g.Dispose();
        }

        /// <summary>
        /// Returns true only when none of the three busy flags is set. Otherwise it shows a message
        /// naming taskName for the first flag found, checking in the order upload, copy, crawl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkRunningTask(string taskName)
        {
            if (sGD3i4UnmF)
            {
                MessageBox.Show("当前正在进行上传商品操作，请等待上传商品完成后再继续进行" + taskName + "！");
                return false;
            }

            if (ban329h3Pt)
            {
                MessageBox.Show("当前正在进行复制商品操作，请等待上传商品完成后再继续进行" + taskName + "！");
                return false;
            }

            if (G563xAFqZF)
            {
                MessageBox.Show("当前存在进行中的抓取任务，请等待任务完毕或重启软件后再进行" + taskName + "！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the free space in gigabytes for a drive letter, or 0 when no drive matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetHardDiskFreeSpace(string str_HardDiskName)
        {
            double freeSpace = 0;
            // Turns a letter such as "C" into C:\, the form DriveInfo.Name uses. The string
            // comparison is exact and case-sensitive.
            str_HardDiskName += ":\\";
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.Name == str_HardDiskName)
                {
                    // Divides bytes by 1024 cubed, so 53687091200 bytes gives 50.0.
                    freeSpace = DataConvert.ToDouble(drive.TotalFreeSpace) / (1024.0 * 1024.0 * 1024.0);
                }
            }
            return freeSpace;
        }

        /// <summary>
        /// Opens a modal review dialog for the selected items. Because ShowDialog blocks, the grid
        /// rows are refreshed only after the dialog closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void auditClick(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要审核的商品");
            }
            else
            {
                QuickReadView view = new QuickReadView();
                view.InitView(items);
                view.ShowDialog();
                RefreshDataGridView(items);
            }
        }

        /// <summary>
        /// Releases pAb3I6jlCH only when called from Dispose rather than from a finalizer, then
        /// lets the base control release the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (pAb3I6jlCH != null))
            {
                pAb3I6jlCH.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
