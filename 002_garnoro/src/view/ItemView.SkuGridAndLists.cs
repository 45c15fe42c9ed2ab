/*
 * Keeps the SKU grid dgList in step with the specification checkboxes, and also handles a set of
 * item-editor controls. When a spec value is checked, the handlers form the Cartesian product of
 * the values already checked in the other specs (AssignroopGoods) and either extend the existing
 * rows or add new ones. When a value is unchecked, they trim or remove rows. Every row's Tag holds
 * a List<string> of the spec-detail control ids that the row stands for, and the removal logic
 * depends on that list. The remaining handlers link property controls to their parent combo,
 * reorder, replace or delete picture controls, and fill the shop, goods-type, freight-template and
 * country combos from config and the PDDSDK calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CefSharp.WinForms;
using CommonUtil;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using PDDSDK.Request;
using PDDSDK.Response;

namespace garnoro.view
{
    partial class ItemView
    {
        #region 填写完商品规格之后，点击【管理商品SKU】
        /// <summary>
        /// Copies one SKU's fields into an existing grid row by column name, so dgList must already
        /// have columns with these exact names.
        /// </summary>
        private void ReflashSkuDataGridView(DataGridViewRow row, ItemSkuInfo sku)
        {
            try
            {
                row.Cells["库存"].Value = sku.Quantity;
                row.Cells["团购价"].Value = sku.Multi_price;
                row.Cells["单买价"].Value = sku.Single_price;
                row.Cells["商家编码"].Value =sku.Out_sku_sn;
                // A path to an existing local file is loaded from disk. File.Exists returns false
                // for a null path, so a null Thumb_url moves on to the IndexOf call below, which
                // throws into the catch.
                if (File.Exists(sku.Thumb_url))  //本地文件
                {
                    // Image.FromFile keeps the file locked until the image is disposed. A 40x40
                    // Bitmap copy is stored in the cell and the source is released, while the Tag
                    // keeps the full path.
                    Image img = Image.FromFile(sku.Thumb_url);
                    row.Cells["sku图"].Tag = sku.Thumb_url;
                    row.Cells["sku图"].Value = new Bitmap(img, new Size(40, 40));//图像缩放
                    img.Dispose();
                }
                else
                {
                    // Only a string that begins with "http" is downloaded. Any other string that
                    // is not a local file leaves the image cell unchanged.
                    if (sku.Thumb_url.IndexOf("http")==0)//网络图片
                    {
                        // The download runs synchronously on the calling thread. A network or
                        // decode failure throws and is handled by the catch below.
                        using (Stream stream = WebRequest.Create(sku.Thumb_url).GetResponse().GetResponseStream())
                        {
                            Image image = Image.FromStream(stream);
                            row.Cells["sku图"].Tag = sku.Thumb_url;
                            row.Cells["sku图"].Value = new Bitmap(image, new Size(40, 40));//图像缩放
                            image.Dispose();
                        }
                    }
                }
                
                // These two assignments run only if the image step did not throw, so an image
                // failure leaves them with their previous values.
                row.Cells["sku原价"].Value = sku.OldPrice;
                // The checkbox cell is ticked only when Is_onsale equals 1. Every other value
                // shows as off the shelf.
                row.Cells["是否上架"].Value = sku.Is_onsale == 1;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the row can be left partly refreshed.
                Log.WriteLog("加载sku列表失败，" + ex);
            }
        }


        //生成sku规格
        //勾选后增加sku列
        //取消勾选后删除sku列
        private void EnableOrDisableChanged(object sender, System.EventArgs e)
        {
            //最有可能存在类的顺序：父对象->从格类对象->孙格类对象
            CheckBox chkbox = sender as CheckBox;
            // The checkbox sits directly inside one of two detail control kinds. After these
            // casts, exactly one of specDetailControl and specDetailWithUnitControl is set, and
            // every later branch chooses its value, unit and ControlId on that.
            SpecDetailControl specDetailControl = chkbox.Parent as SpecDetailControl;
            SpecDetailWithUnitControl specDetailWithUnitControl = null;
            if (specDetailControl == null)
            {
                specDetailWithUnitControl = chkbox.Parent as SpecDetailWithUnitControl;
            }

            SpecControl specControl =  null;
            Control parent = null;
            if (specDetailControl != null)
            {
                parent = specDetailControl.Parent;
            }
            else
            {
                parent = specDetailWithUnitControl.Parent;
            }

            // Walks up at most ten ancestors from the detail control until a SpecControl is found.
            // Its Name serves as both the grid column name and the _dictSpecControl key.
            for (int i = 0; i < 10; i++)
            {
                specControl = parent as SpecControl;
                if (specControl != null)
                {
                    break;
                }
                else
                {
                    parent = parent.Parent;
                }

            }

            
            
            // Collects one list per other spec that has checked values. The product of these lists
            // gives the rows that the new value must join.
            List<List<string>> goodsCombineInfo = new List<List<string>>();
            
            if (chkbox.Checked)
            {
                #region 勾选

                    //获取其他规格下，已选择的所有项
                    foreach (string key in _dictSpecControl.Keys)
                    {
                        // The spec that owns the clicked checkbox is excluded, because its value
                        // is added to each row separately.
                        if (key != specControl.Name)
                        {
                            
                            var values = _dictSpecControl[key].GetCheckedValueList();
                            // Specs with nothing checked are left out, so an empty spec does not
                            // reduce the product to zero combinations.
                            if (values.Count > 0)
                                goodsCombineInfo.Add(values);
                        }
                    }
                    if (goodsCombineInfo.Count > 0)
                    {
                        List<string> combines = new List<string>();
                        // Fills combines with strings such as "|A_1|B_2", one for each way of
                        // picking a single checked value from every other spec.
                        AssignroopGoods(goodsCombineInfo, 0, combines, string.Empty);
                        if (combines.Count > 0)
                        {
                            // A count of 1 means the value just checked is the first in its spec.
                            // The existing rows already cover every combination of the other
                            // specs, so they are extended in place. Example: with A_1 and A_2
                            // checked there are two rows, and checking the first value of spec B
                            // writes B into both rows.
                            if (_dictSpecControl[specControl.Name].GetCheckedValueList().Count == 1)
                            {
                                dgList.Columns[specControl.Name].Visible = true;
                                foreach (DataGridViewRow dr in dgList.Rows)
                                {
                                    List<String> combineId = dr.Tag as List<string>;
                                    //如果是输入
                                    if (specDetailControl != null)
                                    {
                                        dr.Cells[specControl.Name].Value = specDetailControl.GetValue();
                                        dr.Cells[specControl.Name].Tag = specDetailControl.ControlId;
                                        // Adding the id to the row's Tag list is what lets the
                                        // uncheck branch later find and trim this row.
                                        combineId.Add(specDetailControl.ControlId);
                                    }
                                    else
                                    {
                                        dr.Cells[specControl.Name].Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
                                        dr.Cells[specControl.Name].Tag = specDetailWithUnitControl.ControlId;
                                        combineId.Add(specDetailWithUnitControl.ControlId);
                                    }

                                    // The SKU original price of each row is seeded from the goods'
                                    // MaxTeamPrice.
                                    dr.Cells["sku原价"].Value = _goods.MaxTeamPrice;
                                }
                            }
                            else
                            {
                                // This spec already has rows for its other checked values, so one
                                // new row is added per combination of the other specs. Example:
                                // with A_1, A_2 and B_1 checked there are two rows, and checking
                                // B_2 adds the rows B_2+A_1 and B_2+A_2, giving four.
                                foreach (string s in combines)
                                {
                                    DataGridViewRow dr = dgList.Rows[dgList.Rows.Add()];
                                    // The leading '|' yields an empty first element, which the
                                    // IsNullOrEmpty test below skips.
                                    string[] comb = s.Split('|');
                                    List<string> combineId = new List<string>();
                                    //如果是输入
                                    if (specDetailControl != null)
                                    {
                                        dr.Cells[specControl.Name].Value = specDetailControl.GetValue();
                                        dr.Cells[specControl.Name].Tag = specDetailControl.ControlId;
                                        combineId.Add(specDetailControl.ControlId);
                                    }
                                    else
                                    {
                                        dr.Cells[specControl.Name].Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
                                        dr.Cells[specControl.Name].Tag = specDetailWithUnitControl.ControlId;
                                        combineId.Add(specDetailWithUnitControl.ControlId);
                                    }

                                    foreach (var control in comb)
                                    {
                                        // A token is used only if it splits on '_' into exactly
                                        // two parts. The part before the underscore names both the
                                        // grid column and the spec that GetSpecControlValue looks
                                        // up.
                                        if (!string.IsNullOrEmpty(control) && control.Contains("_") &&
                                            control.Trim().Split('_').Length == 2)
                                        {
                                            dr.Cells[control.Trim().Split('_')[0]].Value =
                                                GetSpecControlValue(control);
                                            dr.Cells[control.Trim().Split('_')[0]].Tag = control;
                                            combineId.Add(control);
                                        }
                                    }

                                    dr.Cells["sku原价"].Value = _goods.MaxTeamPrice;
                                    dr.Cells["是否上架"].Value = true;
                                    // The row's Tag is set only after the ids of the new value and
                                    // of every combined value have been collected.
                                    dr.Tag = combineId;
                                }
                            }
                        }
                    }
                    else
                    {
                        //判断所有规则的勾选状态
                        if (_dictSpecControl[specControl.Name].GetCheckedValueList().Count == 1)//
                        {
                            //这是唯一勾选，情况下，先清空表格
                            dgList.Rows.Clear();
                        }

                        //如果是单个规格的情况
                        dgList.Columns[specControl.Name].Visible = true;
                        // No other spec has a checked value, so each checked value of this spec
                        // gets a row of its own. When this is the first value, the grid is cleared
                        // first, which also drops the empty placeholder row.
                        DataGridViewRow dr = dgList.Rows[dgList.Rows.Add()];
                        List<string> combineId = new List<string>();
                        //如果是输入
                        if (specDetailControl != null)
                        {
                            dr.Cells[specControl.Name].Value = specDetailControl.GetValue();
                            dr.Cells[specControl.Name].Tag = specDetailControl.ControlId;
                            combineId.Add(specDetailControl.ControlId);
                        }
                        else
                        {
                            dr.Cells[specControl.Name].Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
                            dr.Cells[specControl.Name].Tag = specDetailWithUnitControl.ControlId;
                            combineId.Add(specDetailWithUnitControl.ControlId);
                        }

                        dr.Cells["sku原价"].Value = _goods.MaxTeamPrice;
                        dr.Cells["是否上架"].Value =true;
                        dr.Tag = combineId;
                    }


                #endregion
            }
            else
            {
                // No value of this spec remains checked. Rows that also carry other specs' ids
                // survive and only lose this id, while rows made of this value alone are deleted.
                // The loop runs backwards so that removing a row does not shift rows it has not
                // visited yet.
                if (_dictSpecControl[specControl.Name].GetCheckedValueList().Count == 0)
                {
                    //删除行
                    for (int i = dgList.Rows.Count - 1; i > -1; i--)
                    {
                        DataGridViewRow drow = dgList.Rows[i];
                        List<string> combineId = drow.Tag as List<string>;
                        // The id is taken out of the Tag list, but the cell's displayed value is
                        // left as it is. Hiding the column below keeps it out of view.
                        if (combineId.Count > 1)
                        {
                            if (specDetailControl != null)
                            {
                                if (combineId.Contains(specDetailControl.ControlId))
                                {
                                    combineId.Remove(specDetailControl.ControlId);
                                    drow.Tag = combineId;
                                }
                            }
                            else
                            {
                                if (combineId.Contains(specDetailWithUnitControl.ControlId))
                                {
                                    combineId.Remove(specDetailWithUnitControl.ControlId);
                                    drow.Tag = combineId;
                                }
                            }
                        }
                        else if (combineId.Count == 1)
                        {
                            if (specDetailControl != null)
                            {
                                if (combineId.Contains(specDetailControl.ControlId))
                                {
                                    dgList.Rows.Remove(drow);
                                }
                            }
                            else
                            {
                                if (combineId.Contains(specDetailWithUnitControl.ControlId))
                                {
                                    dgList.Rows.Remove(drow);
                                }
                            }

                        }



                    }

                    // With none of its values checked, the spec's column is hidden again.
                    dgList.Columns[specControl.Name].Visible = false;
                }
                else
                {
                    //删除行
                    for (int i = dgList.Rows.Count - 1; i > -1; i--)
                    {
                        // Other values of this spec are still checked and each has its own rows,
                        // so every row whose Tag list contains this id is deleted outright.
                        DataGridViewRow drow = dgList.Rows[i];
                        List<string> combineId = drow.Tag as List<string>;
                        if (specDetailControl != null)
                        {
                            if (combineId.Contains(specDetailControl.ControlId))
                            {
                                dgList.Rows.Remove(drow);
                            }
                        }
                        else
                        {
                            if (combineId.Contains(specDetailWithUnitControl.ControlId))
                            {
                                dgList.Rows.Remove(drow);
                            }
                        }

                    }
                }

                // If no rows are left, one empty row with an empty id list is added, so every row
                // still carries a List<string> Tag for the casts above.
                if (dgList.Rows.Count == 0)
                {
                    int index=dgList.Rows.Add();
                    dgList.Rows[index].Tag=new List<string>();
                }

            }

            // RefreshItemSkuInfo runs after every check or uncheck, whichever branch changed the
            // grid.
            RefreshItemSkuInfo();
        }
        /// <summary>
        /// 三级的下规格属性生成功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkbThirdLevel_EnabledOrDisableChanged(object sender, EventArgs e)
        {
            // Follows the same row-building and row-removal rules as EnableOrDisableChanged, but
            // for plain checkboxes placed on tab pages. The checkbox Text becomes the cell value
            // and its Name is the id stored in the row's Tag list.
            CheckBox chkbox = sender as CheckBox;
            // Relies on a fixed nesting: the checkbox's grandparent is a TabPage, and the
            // SpecControl sits four parents above that TabPage. If the layout changes, these casts
            // yield null.
            TabPage tbpage = chkbox.Parent.Parent as TabPage;
            SpecControl specControl = tbpage.Parent.Parent.Parent.Parent as SpecControl;


            List<List<string>> goodsCombineInfo = new List<List<string>>();

            // The checked path collects the other specs' checked values and builds combines, the
            // same way as in EnableOrDisableChanged.
            if (chkbox.Checked)
            {
                #region 勾选

                //获取其他规格下，已选择的所有项
                foreach (string key in _dictSpecControl.Keys)
                {
                    if (key != specControl.Name)
                    {

                        var values = _dictSpecControl[key].GetCheckedValueList();
                        if (values.Count > 0)
                            goodsCombineInfo.Add(values);
                    }
                }
                if (goodsCombineInfo.Count > 0)
                {
                    List<string> combines = new List<string>();
                    AssignroopGoods(goodsCombineInfo, 0, combines, string.Empty);
                    if (combines.Count > 0)
                    {
                        // Because this is the first checked value of the spec, every existing row
                        // gets this value and the checkbox name is added to its id list.
                        if (_dictSpecControl[specControl.Name].GetCheckedValueList().Count == 1)
                        {
                            dgList.Columns[specControl.Name].Visible = true;
                            foreach (DataGridViewRow dr in dgList.Rows)
                            {
                                //如果是输入
                                dr.Cells[specControl.Name].Value = chkbox.Text;
                                dr.Cells[specControl.Name].Tag = chkbox.Name;
                                List<String> combineId = dr.Tag as List<string>;
                               
                                combineId.Add(chkbox.Name);
                            }
                        }
                        else
                        {
                            // This spec already has other checked values, so one new row is added
                            // per combination of the other specs, each led by this checkbox's name
                            // in its id list.
                            foreach (string s in combines)
                            {
                                DataGridViewRow dr = dgList.Rows[dgList.Rows.Add()];
                                string[] comb = s.Split('|');
                              
                                //如果是输入
                                dr.Cells[specControl.Name].Value = chkbox.Text;
                                List<string> combineId = new List<string>();
                                combineId.Add(chkbox.Name);
                               

                                foreach (var control in comb)
                                {
                                    if (!string.IsNullOrEmpty(control) && control.Contains("_") &&
                                        control.Trim().Split('_').Length == 2)
                                    {
                                        dr.Cells[control.Trim().Split('_')[0]].Value =
                                            GetSpecControlValue(control);
                                        dr.Cells[control.Trim().Split('_')[0]].Tag = control;
                                        combineId.Add(control);
                                    }
                                }

                                dr.Cells["sku原价"].Value = _goods.MaxTeamPrice;
                                dr.Cells["是否上架"].Value = true;
                                dr.Tag = combineId;
                              
                            }
                        }
                    }
                }
                else
                {
                    //判断所有规则的勾选状态
                    if (_dictSpecControl[specControl.Name].GetCheckedValueList().Count == 1)//
                    {
                        //这是唯一勾选，情况下，先清空表格
                        dgList.Rows.Clear();
                    }

                    //如果是单个规格的情况
                    dgList.Columns[specControl.Name].Visible = true;
                    // No other spec is checked, so this value gets a single row of its own. The
                    // grid was cleared above when this is the spec's only checked value.
                    DataGridViewRow dr = dgList.Rows[dgList.Rows.Add()];

                    //如果是输入
                    dr.Cells[specControl.Name].Value = chkbox.Text;
                    dr.Cells[specControl.Name].Tag = chkbox.Name;
                    List<string> combineId = new List<string>();
                    combineId.Add(chkbox.Name);
                    dr.Cells["sku原价"].Value = _goods.MaxTeamPrice;
                    dr.Cells["是否上架"].Value = true;
                    dr.Tag = combineId;
                   
                }


                #endregion
            }
            else
            {
                // With none of the spec's values left checked, rows with several ids lose this
                // name, and rows made of this name alone are removed. The loop runs backwards so
                // that removals are safe.
                if (_dictSpecControl[specControl.Name].GetCheckedValueList().Count == 0)
                {
                    //删除行
                    for (int i = dgList.Rows.Count - 1; i > -1; i--)
                    {
                        DataGridViewRow drow = dgList.Rows[i];
                        List<string> combineId = drow.Tag as List<string>;
                        if (combineId.Count > 1)
                        {
                            if (combineId.Contains(chkbox.Name))
                            {
                                combineId.Remove(chkbox.Name);
                                drow.Tag = combineId;
                            }
                        }
                        else if (combineId.Count == 1)
                        {
                            if (combineId.Contains(chkbox.Name))
                            {
                                dgList.Rows.Remove(drow);
                            }
                        }

                    }

                    dgList.Columns[specControl.Name].Visible = false;
                }
                else
                {
                    //删除行
                    for (int i = dgList.Rows.Count - 1; i > -1; i--)
                    {
                        // The spec still has other checked values, so every row that contains this
                        // checkbox name is deleted.
                        DataGridViewRow drow = dgList.Rows[i];
                        List<string> combineId = drow.Tag as List<string>;
                        if (combineId.Contains(chkbox.Name))
                        {
                            dgList.Rows.Remove(drow);
                        }
                    }
                }


            }
            // As with the other handler, RefreshItemSkuInfo runs after every change to the grid.
            RefreshItemSkuInfo();
        }

        /// <summary>
        /// 规格值修改后，同步更新sku表格中对应的规格值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkSpecDetail_Click(object sender, EventArgs e)
        {
            // The link sits inside one of the two detail control kinds, and the owning control's
            // Name identifies which grid cells show its value.
            LinkLabel lnk = sender as LinkLabel;
            SpecDetailControl specDetailControl = lnk.Parent as SpecDetailControl;
            SpecDetailWithUnitControl specDetailWithUnitControl = null;
            if (specDetailControl == null)
            {
                specDetailWithUnitControl = lnk.Parent as SpecDetailWithUnitControl;
            }

            string controlName = "";
            if (specDetailControl != null)
            {
                controlName = specDetailControl.Name;
            }
            else
            {
                controlName = specDetailWithUnitControl.Name;
            }

            // Only names with exactly one underscore are handled. Example: a control named "A_3"
            // updates column "A" in every row whose cell Tag is "A_3". Names with no underscore or
            // with several are ignored.
            if (controlName.Contains("_") && controlName.Split('_').Length == 2)
            {
                string columnName = controlName.Split('_')[0];
                if (dgList.Columns.Contains(columnName))
                {
                    for (int i = 0; i < dgList.Rows.Count; i++)
                    {
                        DataGridViewCell cell = dgList.Rows[i].Cells[columnName];
                        // Matching on the cell Tag rather than on the shown text means rows
                        // holding other values of the same spec are left unchanged.
                        if (DataConvert.ToString(cell.Tag) == controlName)
                        {
                            if (specDetailControl != null)
                            {
                                cell.Value = specDetailControl.GetValue();
                            }
                            else
                            {
                                cell.Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
                            }
                        }
                    }
                }
            }

            // RefreshItemSkuInfo is called even when no cell matched.
            RefreshItemSkuInfo();
        }

        /// <summary>
        /// 根据规格明细控件名称获取规格值
        /// </summary>
        /// <param name="controlName"></param>
        /// <returns></returns>
        private string GetSpecControlValue(string controlName)
        {
            // Returns the display text of a detail control found by name, or an empty string when
            // the spec, the panel or the control cannot be found.
            string value = "";
            // The text before the first underscore selects the SpecControl from _dictSpecControl.
            string specName = controlName.Trim().Split('_')[0];
            if (_dictSpecControl.ContainsKey(specName))
            {
                // Both Find calls search all descendants, so detail controls nested deeper, such
                // as checkboxes on tab pages, are still reached.
                Control[] panels = _dictSpecControl[specName].Controls.Find("flpSpecDetail", true);
                if (panels.Length != 0)
                {
                    FlowLayoutPanel flp = panels[0] as FlowLayoutPanel;
                    if (flp != null)
                    {
                        Control[] controls = flp.Controls.Find(controlName, true);
                        if (controls.Length != 0)
                        {
                            // The result depends on the control kind: SpecDetailControl gives
                            // GetValue, CheckBox gives its Text, and SpecDetailWithUnitControl
                            // gives the value followed by the unit. Any other kind gives an empty
                            // string.
                            SpecDetailControl specDetailControl = controls[0] as SpecDetailControl;
                            if (specDetailControl != null)
                            {
                                value = specDetailControl.GetValue();
                            }
                            else
                            {
                                CheckBox chkbox = controls[0] as CheckBox;
                                if (chkbox != null)
                                {
                                    value = chkbox.Text;
                                }
                                else
                                {
                                    SpecDetailWithUnitControl specDetailWithUnitControl = controls[0] as SpecDetailWithUnitControl;
                                    if (specDetailWithUnitControl != null)
                                    {
                                        value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 生成各规格已选项的所有组合
        /// </summary>
        /// <param name="goodsCombineInfo"></param>
        /// <param name="index"></param>
        /// <param name="combines"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        private string AssignroopGoods(List<List<string>> goodsCombineInfo, int index, List<string> combines, string prefix)
        {
            // Builds the Cartesian product of the lists by recursion, adding one level per list.
            // The output is the combines list. Both callers ignore the returned string.
            string result = prefix;
            // Each value at this level is appended to the prefix with a '|' separator and then
            // passed down to the next list.
            foreach (string value in goodsCombineInfo[index])
            {
                // Only the last list adds finished strings. Example: [[a,b],[c,d]] adds "|a|c",
                // "|a|d", "|b|c" and "|b|d" in that order. The callers never pass an empty outer
                // list or an empty inner list, so index 0 is always valid.
                if (index + 1 < goodsCombineInfo.Count)
                {
                    result += AssignroopGoods(goodsCombineInfo, index + 1, combines, prefix + "|" + value);
                }
                else
                {
                    // Every finished combination starts with '|', which is why the callers skip
                    // the empty first piece after splitting.
                    combines.Add(prefix + "|" + value);
                }
            }
            return result;
        }
        #endregion


        #region 控件事件方法

        #region 单张图片操作

        /// <summary>
        /// 属性对应值有联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="types"></param>
        /// <param name="e"></param>
        private void cmbValueChanged(object sender, object types, EventArgs e)
        {
            // Runs when a property combo changes. It updates only the controls in flpBaseInfo
            // whose Property.parent_id equals the changed combo's Property.id, and leaves every
            // other control alone.
            cmbPropertyControl conbo = types as cmbPropertyControl;
            ComboBox cmb = sender as ComboBox;

            if (conbo != null && cmb != null)
            {
                if (flpBaseInfo.Controls == null)
                {
                    return;
                }
                // Control kinds are matched by their full type name, so only these exact types are
                // handled, not subclasses of them.
                foreach (Control c in flpBaseInfo.Controls)
                {
                    if (c.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                    {
                        var txtcontrol = c as textPropertyControl;
                        if (txtcontrol != null)
                        {
                            //只对联动的属性控件进行处理
                            if (txtcontrol.Property == null || txtcontrol.Property.parent_id != conbo.Property.id)
                            {
                                continue;
                            }

                            // The combo value is expected in the form "id:text". Values without
                            // exactly one colon are skipped, and the child keeps its current
                            // visibility.
                            string value = conbo.GetValue();
                            if (value.Split(':').Length != 2)
                                continue;

                            //过滤掉父属性值不满足条件的情况
                            if (value.Split(':')[0] == "0" || value.Split(':')[0] == "-1")
                            {
                                // A parent id of "0" or "-1", or an empty one, hides the child
                                // control.
                                txtcontrol.Visible = false;
                                continue;
                            }

                            if (string.IsNullOrEmpty(value.Split(':')[0]))
                            {
                                txtcontrol.Visible = false;
                                continue;
                            }


                            // A text child is shown only when its show_vids contains the parent
                            // id. If show_vids is null, the child stays hidden.
                            if (txtcontrol.Property.show_vids != null)
                            {
                                if (txtcontrol.Property.show_vids.Contains(value.Split(':')[0]))
                                {
                                    txtcontrol.Visible = true;
                                }
                                else
                                {
                                    txtcontrol.Visible = false;
                                }
                            }
                            else
                            {
                                txtcontrol.Visible = false;
                            }
                        }
                    }
                    else if (c.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                    {
                        var dtcontrol = c as dateTimePropertyControl;
                        if (dtcontrol != null)
                        {
                            //只对联动的属性控件进行处理
                            if (dtcontrol.Property == null || dtcontrol.Property.parent_id != conbo.Property.id)
                            {
                                continue;
                            }

                            // Date children follow the same rules as text children: the same value
                            // parsing and hiding, and visibility from show_vids.
                            string value = conbo.GetValue();

                            if (value.Split(':').Length != 2)
                                continue;

                            //过滤掉父属性值不满足条件的情况
                            if (value.Split(':')[0] == "0" || value.Split(':')[0] == "-1")
                            {
                                dtcontrol.Visible = false;
                                continue;
                            }

                            if (string.IsNullOrEmpty(value.Split(':')[0]))
                            {
                                dtcontrol.Visible = false;
                                continue;
                            }

                            if (dtcontrol.Property.show_vids != null)
                            {
                                if (dtcontrol.Property.show_vids.Contains(value.Split(':')[0]))
                                {
                                    dtcontrol.Visible = true;
                                }
                                else
                                {
                                    dtcontrol.Visible = false;
                                }
                            }
                            else
                            {
                                dtcontrol.Visible = false;
                            }
                        }
                    }
                    else if (c.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                    {
                        var cmbcontrol = c as cmbPropertyControl;
                        if (cmbcontrol != null)
                        {
                            //只对联动的属性控件进行处理
                            if (cmbcontrol.Property == null || cmbcontrol.Property.parent_id != conbo.Property.id)
                            {
                                continue;
                            }

                            string value = conbo.GetValue();
                            if (value.Split(':').Length != 2)
                                continue;

                            //过滤掉父属性值不满足条件的情况
                            if (value.Split(':')[0] == "0" || value.Split(':')[0] == "-1")
                            {
                                cmbcontrol.Visible = false;
                                continue;
                            }

                            if (string.IsNullOrEmpty(value.Split(':')[0]))
                            {
                                cmbcontrol.Visible = false;
                                continue;
                            }

                            // A combo child first reloads its options for the chosen parent id,
                            // and then decides its own visibility through isNeedVisible.
                            cmbcontrol.InitCmbByParentValue(value.Split(':')[0]);
                            cmbcontrol.Visible = cmbcontrol.isNeedVisible();

                        }
                    }


                }
            }

        }


        /// <summary>
        /// Swaps the image of the clicked picture with that of the next PicControl in the same
        /// panel, so the image moves one place later. Children of the panel that are not PicControl
        /// are skipped. On the last picture nothing changes.
        /// </summary>
        private void btnMoveforward_Click(object sender, EventArgs e)
        {
            //1.获取当前按钮
            Button btn = sender as Button;
            if (btn != null)
            {

                //2.获取当前按钮的父类型：图片控件
                PicControl attr = btn.Parent as PicControl;
                if (attr != null)
                {

                    //3.获取当前图片控件的图片地址
                    string curShippingFeePdd = attr.GetImg();
                    //4.获取当前控件的父类型：图片容器
                    FlowLayoutPanel flp = attr.Parent as FlowLayoutPanel;
                    if (flp != null)
                    {
                        // isFind is set when the loop reaches the clicked control, and the first
                        // PicControl after it becomes the swap partner.
                        bool isFind = false;
                        foreach (object c in flp.Controls)
                        {
                            //6.如果这个控件类型是 图片控件 才进行操作。必须加，因为该容器可能还包含其它子控件类型
                            PicControl curPic = c as PicControl;
                            if (curPic != null)
                            {
                                if (curPic == attr)
                                {
                                    isFind = true;
                                }
                                else if (isFind)
                                {
                                    //7.如果找到当前控件，那么它的下一个控件的图片地址，赋值给当前控件
                                    string sg = curPic.GetImg();

                                    //8.把刚刚找到的当前控件的图片地址赋值给下一个图片控件
                                    curPic.SetLocation(attr.GetImg());

                                    //9.那么它的下一个控件的图片地址，赋值给当前控件
                                    attr.SetLocation(sg);
                                    // The loop stops after one swap, so each click moves the image
                                    // only one place.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the image of the clicked picture with that of the PicControl just before it, so
        /// the image moves one place earlier. On the first picture nothing changes.
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            //1.获取当前按钮
            Button btn = sender as Button;
            if (btn != null)
            {

                //2.获取当前按钮的父类型：图片控件
                PicControl curPic = btn.Parent as PicControl;
                if (curPic != null)
                {
                    //3.获取当前图片控件的图片地址
                    string curShippingFeePdd = curPic.GetImg();

                    //4.获取当前控件的父类型：图片容器
                    FlowLayoutPanel flp = curPic.Parent as FlowLayoutPanel;
                    if (flp != null)
                    {
                        // beforeProp tracks the last PicControl seen before the clicked one. It
                        // stays null when the clicked control is first, which blocks the swap.
                        PicControl beforeProp = null;
                        foreach (object c in flp.Controls)
                        {
                            //6.如果这个控件类型是 图片控件 才进行操作。必须加，因为该容器可能还包含其它子控件类型
                            PicControl prop = c as PicControl;
                            if (prop != null)
                            {
                                if (prop == curPic)
                                {
                                    if (beforeProp != null)
                                    {
                                        //7.如果找到当前控件，那么它的下一个控件的图片地址，赋值给当前控件
                                        string sg = prop.GetImg();

                                        //8.把刚刚找到的当前控件的图片地址赋值给下一个图片控件
                                        prop.SetLocation(beforeProp.GetImg());

                                        //9.那么它的下一个控件的图片地址，赋值给当前控件
                                        beforeProp.SetLocation(sg);
                                    }
                                    // The loop ends as soon as the clicked control is reached,
                                    // whether or not a swap took place.
                                    break;
                                }
                                else
                                {
                                    //如果进行了6.7步，不能像上一路径方法，break，因为break之后，beforeProp = null
                                    //所以开始if else  5 6 7 8 9 步，会进入this 的else分支
                                    //如果进入该分支，那么作为上一个控件的赋值来模板
                                    beforeProp = prop;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 点击图片替换本地图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_click(object sender, EventArgs e)
        {


            // Replaces the clicked picture with a file the user picks. The file is uploaded first,
            // and the picture then points at the returned remote url, not at the local path.
            PictureBox pic = sender as PictureBox;
            if (pic != null)
            {

                OpenFileDialog openfile = new OpenFileDialog();
                // The first filter entry accepts every listed image extension, and the later
                // entries narrow the choice to a single type.
                openfile.Filter =
                    "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                DialogResult dr = openfile.ShowDialog();
                if (dr == DialogResult.OK && System.IO.File.Exists(openfile.FileName))
                {
                    string fileNewPath = openfile.FileName;

                    #region 上传图片到图片空间
                    pddGoodsPictureUploadRequest request1 = new pddGoodsPictureUploadRequest();
                   
                    // The image is sent as a base64 data URI that always carries the jpeg media
                    // type, whatever the extension of the file.
                    request1.image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(fileNewPath);

                    // The upload uses the shop selected in cmbShopSysTypeId and runs synchronously
                    // on the UI thread.
                    var respon = APIUtil.pddGoodsPictureUpload(request1, CommonUtil.DataConvert.ToInt(cmbShopSysTypeId.SelectedValue));
                    #endregion

                    // The picture changes only when the response has a non-empty url. Otherwise
                    // the old image stays and a failure message is shown.
                    if (respon != null && respon.UploadResult != null && !string.IsNullOrEmpty(respon.UploadResult.url))
                    {
                        pic.ImageLocation = respon.UploadResult.url;
                    }
                    else
                    {
                        MessageBox.Show("替换失败");
                    }
                }

            }

        }

        /// <summary>
        /// 删除本地图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_del(object sender, EventArgs e)
        {


            PictureBox pic = sender as PictureBox;
            if (pic != null)
            {
                // Removes the picture's parent control, not just the PictureBox, from the
                // grandparent container, so the whole picture item disappears.
                pic.Parent.Parent.Controls.Remove(pic.Parent);
            }

        }
        #endregion

        /// <summary>
        /// 初始化店铺可选列表
        /// </summary>
        private void InitStoreTypeIdList()
        {
         

            // Fills the shop combo from GetShopBeanList.
            IList<CommonUtil.Bean> beans = GetShopBeanList();
            cmbShopSysTypeId.DrawPanel(beans);
        }

        /// <summary>
        /// 初始化商品类型集合
        /// </summary>
        private void InitItemTypeList()
        {
            // The item types are a fixed list led by a "-1" placeholder. The values of the other
            // entries are passed on as they are.
            IList<CommonUtil.Bean> beans = new List<Bean>();
            CommonUtil.Bean b = new CommonUtil.Bean("请选择商品类型", "-1");
            beans.Add(b);
            CommonUtil.Bean b1 = new CommonUtil.Bean("国内普通商品", "1");
            CommonUtil.Bean b2 = new CommonUtil.Bean("进口", "2");
            CommonUtil.Bean b3 = new CommonUtil.Bean("保税仓BBC直供", "3");
            CommonUtil.Bean b4 = new CommonUtil.Bean("平台卡券", "19");
            CommonUtil.Bean b5 = new CommonUtil.Bean("处方药", "20");
            beans.Add(b1);
            beans.Add(b2);
            beans.Add(b3);
            beans.Add(b4);
            beans.Add(b5);

            cmbGoodsType.DrawPanel(beans);


            //考虑登录前已经也许要保持记住上一次登录选择的商品类型
            string config = ConfigUtil.GetUserConfig("item", "itemgoodstype");
            // Restores the goods type saved in the user config under item/itemgoodstype. This must
            // run after DrawPanel so the values exist to match against.
            cmbGoodsType.SelectedValue = config;

        }



        /// <summary>
        /// 切换店铺之后，重新加载店铺列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopSysTypeId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selected shop reloads the list of this same combo from the shop
            // service.
            IList<CommonUtil.Bean> beans = GetShopBeanList();
            cmbShopSysTypeId.DrawPanel(beans);
        }
        #endregion
        #region 初始化可选数据集合源

        /// <summary>
        /// 店铺类型
        /// </summary>
        /// <returns></returns>
        private IList<CommonUtil.Bean> GetShopBeanList()
        {
            // Loads the shops for one sysid from the shop service and turns each one into a Bean
            // with ShopName and the Id as a string.
            IList<Shop> shops = GetShopService().GetShopBySysid((int)SysidEnum.拼多多);
            IList<CommonUtil.Bean> beans = new List<CommonUtil.Bean>();
            CommonUtil.Bean b = new CommonUtil.Bean();
            b.Name = "未选择";
            b.Value = "-1";
            beans.Add(b);
            // The "-1" placeholder always comes first. When the service returns null, the list
            // holds only that placeholder.
            if (shops != null)
            {
                foreach (var s in shops)
                {
                    CommonUtil.Bean b1 = new CommonUtil.Bean(s.ShopName, DataConvert.ToString(s.Id));
                    beans.Add(b1);
                }
            }
            return beans;
        }


        /// <summary>
        /// 根据选择的店铺加载运费模板
        /// </summary>
        private void InitCostTemplateList()
        {
            // Nothing is loaded while no shop or the "-1" placeholder is selected, so the freight
            // template combo keeps whatever it showed before.
            int shopId = 0;
            if (cmbShopSysTypeId.SelectedValue == null || cmbShopSysTypeId.SelectedValue.ToString() == "-1")
            {
                return;
            }

            // shopId stays 0 if the selected item is not a Bean.
            CommonUtil.Bean shop = cmbShopSysTypeId.SelectedItem as CommonUtil.Bean;
            if (shop != null)
            {
                shopId = DataConvert.ToInt(shop.Value);
            }

            // The freight templates for the shop are fetched and drawn into cmbCostTemplate.
            IList<CommonUtil.Bean> templates = InitSkyTypeIdCodeList(shopId);
            cmbCostTemplate.DrawPanel(templates);
        }


        /// <summary>
        /// 获取店铺的运费模板列表
        /// </summary>
        /// <returns></returns>
        private IList<CommonUtil.Bean> InitSkyTypeIdCodeList(int shopId)
        {
            // Returns a "-1" placeholder followed by the shop's freight templates. A failed or
            // empty response leaves only the placeholder.
            IList<CommonUtil.Bean> shopSkuAttrList = new List<CommonUtil.Bean>();
            CommonUtil.Bean b = new CommonUtil.Bean("请选择运费模板", "-1");
            shopSkuAttrList.Add(b);

            pddLogisticsTemplateGetRequest request = new pddLogisticsTemplateGetRequest();
            // Only page 1 with a page size of 20 is requested, so at most 20 templates are listed.
            request.page = 1;
            request.page_size = 20;
            request.goods_status = 1;

            pddLogisticsTemplateGetResponse respoon = APIUtil.pddLogisticsTemplateGet(request, shopId);
            // Each level of the response is checked for null before the templates are read.
            if (respoon != null && respoon.UploadResult != null && respoon.UploadResult.costTemplateList != null&&respoon.UploadResult.costTemplateList.Count>0)
            {
                foreach (CostTemplate p in respoon.UploadResult.costTemplateList)
                {
                    CommonUtil.Bean bean = new CommonUtil.Bean();
                    bean.Name = p.costTemplateName;
                    bean.Value = p.costTemplateId;
                    shopSkuAttrList.Add(bean);
                }

            }

            return shopSkuAttrList;
        }

        /// <summary>
        /// 初始化商品国家下拉
        /// </summary>
        /// <param name="shopId"></param>
        private void InitGoodsCountryList(int shopId)
        {
            // The country list starts with a "-1" placeholder and then adds each country returned
            // for the shop.
            IList<CommonUtil.Bean> countryList = new List<CommonUtil.Bean>();
            CommonUtil.Bean b = new CommonUtil.Bean("请选择国家", "-1");
            countryList.Add(b);
            pddGoodsCountryGetRequest request = new pddGoodsCountryGetRequest();
            pddGoodsCountryGetResponse respoon = APIUtil.pddGoodsCountryGet(request, shopId);
            if (respoon != null && respoon.goods_country_get_response != null && respoon.goods_country_get_response.countryInfoList != null && respoon.goods_country_get_response.countryInfoList.Count > 0)
            {
                foreach (countryInfo p in respoon.goods_country_get_response.countryInfoList)
                {
                    CommonUtil.Bean bean = new CommonUtil.Bean();
                    bean.Name = p.country_name;
                    bean.Value = p.country_id;
                    countryList.Add(bean);
                }
            }

            // The placeholder is always in the list, so the count is always above zero and the
            // combo is always redrawn, even when the API call fails.
            if (countryList.Count > 0)
            {
                cmbGoodsCountry.DrawPanel(countryList);
            }

        }






        #endregion
    }
}
