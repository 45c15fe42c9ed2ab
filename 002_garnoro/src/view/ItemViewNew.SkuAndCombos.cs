/*
 * Builds and maintains a SKU grid (dgvSku) from spec-value selections, and fills the item form's
 * property, image and combo-box controls. The spec handlers work on shared state. SpecDict maps
 * each spec name to its SpecControl. Each dgvSku row's Tag is a List<string> of the value ids that
 * make up that row. Foreach turns the checked values of the other specs into combinations, and
 * value ids shaped like "<spec>_<suffix>" map back to grid columns through their prefix. Every
 * spec handler ends by calling RefreshSpecFilter.
 */
using CCWin;
using CommonControl;
using CommonUtil;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace garnoro.view
{
	public partial class ItemViewNew : Skin_Mac
	{
		/// <summary>
		/// Copies an ItemSkuInfo into an existing grid row, then loads its thumbnail from a local
		/// file or an http URL. Any exception, such as a missing column or a failed download, is
		/// logged, and the cells not yet written stay unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawSku(DataGridViewRow dr_sku, ItemSkuInfo skuInfo)
		{
			try
			{
                dr_sku.Cells["库存"].Value = skuInfo.Quantity;
                dr_sku.Cells["团购价"].Value = skuInfo.Multi_price;
                dr_sku.Cells["单买价"].Value = skuInfo.Single_price;
                dr_sku.Cells["商家编码"].Value = skuInfo.Out_sku_sn;
                dr_sku.Cells["sku原价"].Value = skuInfo.OldPrice;
                // The on-sale cell is a bool, true only when Is_onsale is exactly 1.
                dr_sku.Cells["是否上架"].Value = skuInfo.Is_onsale == 1;
				// A null Thumb_url makes File.Exists return false, so the IndexOf call in the next
				// branch throws and the catch logs it.
				if (File.Exists(skuInfo.Thumb_url))
				{
					Image image = Image.FromFile(skuInfo.Thumb_url);
                    dr_sku.Cells["sku图"].Tag = skuInfo.Thumb_url;
                    // The image is drawn into a new 40x40 Bitmap so that the source Image can be
                    // disposed straight away, which releases the file lock Image.FromFile holds.
                    dr_sku.Cells["sku图"].Value = new Bitmap(image, new Size(40, 40));
					image.Dispose();
				}
				else if (skuInfo.Thumb_url.IndexOf("http") == 0)
				{
					using (Stream responseStream = WebRequest.Create(skuInfo.Thumb_url).GetResponse().GetResponseStream())
					{
						Image image2 = Image.FromStream(responseStream);
                        dr_sku.Cells["sku图"].Tag = skuInfo.Thumb_url;
                        dr_sku.Cells["sku图"].Value = new Bitmap(image2, new Size(40, 40));
						image2.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("加载sku列表失败，" + ((ex != null) ? ex.ToString() : null));
			}
		}

		/// <summary>
		/// Handles checking or unchecking one value of a spec, where the checkbox sits in a
		/// SpecDetailControl or a SpecDetailWithUnitControl, and adds or removes grid rows so they
		/// stay the cross product of all checked values. The value id used in row Tags is the
		/// detail control's ControlId. The cell shows GetValue(), with GetUnit() appended for the
		/// unit variant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ckb_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			SpecDetailControl specDetailControl = checkBox.Parent as SpecDetailControl;
			SpecDetailWithUnitControl specDetailWithUnitControl = null;
			if (specDetailControl == null)
			{
				specDetailWithUnitControl = (checkBox.Parent as SpecDetailWithUnitControl);
			}
			SpecControl specControl = null;
			Control control;
			if (specDetailControl != null)
			{
				control = specDetailControl.Parent;
			}
			else
			{
				control = specDetailWithUnitControl.Parent;
			}
			// Climbs at most ten parents to reach the owning SpecControl, so the layout must keep
			// it within that depth, or specControl.Name later throws.
			for (int i = 0; i < 10; i++)
			{
				specControl = (control as SpecControl);
				if (specControl != null)
				{
					break;
				}
				control = control.Parent;
			}
			// Only specs with at least one checked value are collected, so an empty spec does not
			// zero out the combinations.
			List<List<string>> list = new List<List<string>>();
			if (checkBox.Checked)
			{
				foreach (string text in this.SpecDict.Keys)
				{
					if (text != specControl.Name)
					{
						List<string> checkedValueList = this.SpecDict[text].GetCheckedValueList();
						if (checkedValueList.Count > 0)
						{
							list.Add(checkedValueList);
						}
					}
				}
				if (list.Count > 0)
				{
					List<string> list4 = new List<string>();
					// Foreach fills list4 with one "|a|b..." string per combination of the other
					// specs' checked values.
					this.Foreach(list, 0, list4, string.Empty);
					if (list4.Count > 0)
					{
						// A count of 1 means this is the spec's first checked value, so existing
						// rows already hold every combination of the other specs. The value
						// becomes a new column on each row instead of multiplying the rows.
						if (this.SpecDict[specControl.Name].GetCheckedValueList().Count == 1)
						{
							this.dgvSku.Columns[specControl.Name].Visible = true;
							foreach (DataGridViewRow dataGridViewRow3 in this.dgvSku.Rows)
							{
								// The row's own Tag list is appended to in place, so the row's id
								// set gains this control's id.
								List<string> list5 = dataGridViewRow3.Tag as List<string>;
								if (specDetailControl != null)
								{
									dataGridViewRow3.Cells[specControl.Name].Value = specDetailControl.GetValue();
									dataGridViewRow3.Cells[specControl.Name].Tag = specDetailControl.ControlId;
									list5.Add(specDetailControl.ControlId);
								}
								else
								{
									dataGridViewRow3.Cells[specControl.Name].Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
									dataGridViewRow3.Cells[specControl.Name].Tag = specDetailWithUnitControl.ControlId;
									list5.Add(specDetailWithUnitControl.ControlId);
								}
								// New or widened rows default their original price to
								// Item.MaxTeamPrice.
								dataGridViewRow3.Cells["sku原价"].Value = this.Item.MaxTeamPrice;
							}
						}
						else
						{
							// The spec already had other values, so one new row is added per
							// combination of the other specs, and the existing rows for earlier
							// values are kept. For example, with Size S and M checked and a second
							// colour checked, two rows are added: new colour with S, and new
							// colour with M.
							foreach (string text2 in list4)
							{
								DataGridViewRow dataGridViewRow4 = this.dgvSku.Rows[this.dgvSku.Rows.Add()];
								// Because every combination starts with "|", splitting yields an
								// empty first token, which the IsNullOrEmpty check below skips.
								string[] array = text2.Split(new char[]
								{
									'|'
								});
								List<string> list6 = new List<string>();
								if (specDetailControl != null)
								{
									dataGridViewRow4.Cells[specControl.Name].Value = specDetailControl.GetValue();
									dataGridViewRow4.Cells[specControl.Name].Tag = specDetailControl.ControlId;
									list6.Add(specDetailControl.ControlId);
								}
								else
								{
									dataGridViewRow4.Cells[specControl.Name].Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
									dataGridViewRow4.Cells[specControl.Name].Tag = specDetailWithUnitControl.ControlId;
									list6.Add(specDetailWithUnitControl.ControlId);
								}
								foreach (string text3 in array)
								{
									// Only tokens with exactly one underscore are used. The part
									// before it is the spec name, which doubles as the grid column
									// name, and the cell shows the text GetValueByControlName
									// resolves.
									if (!string.IsNullOrEmpty(text3) && text3.Contains("_") && text3.Trim().Split(new char[]
									{
										'_'
									}).Length == 2)
									{
										dataGridViewRow4.Cells[text3.Trim().Split(new char[]
										{
											'_'
										})[0]].Value = this.GetValueByControlName(text3);
										dataGridViewRow4.Cells[text3.Trim().Split(new char[]
										{
											'_'
										})[0]].Tag = text3;
										list6.Add(text3);
									}
								}
								dataGridViewRow4.Cells["sku原价"].Value = this.Item.MaxTeamPrice;
								dataGridViewRow4.Cells["是否上架"].Value = true;
								// The Tag holds this control's id first, then the other specs'
								// ids. The uncheck branches rely on this list to find and prune
								// rows.
								dataGridViewRow4.Tag = list6;
							}
						}
					}
				}
				else
				{
					// No other spec has a checked value. For this spec's first value, the grid is
					// cleared (dropping any placeholder row) before the single-value row is added.
					if (this.SpecDict[specControl.Name].GetCheckedValueList().Count == 1)
					{
						this.dgvSku.Rows.Clear();
					}
					this.dgvSku.Columns[specControl.Name].Visible = true;
					DataGridViewRow dataGridViewRow5 = this.dgvSku.Rows[this.dgvSku.Rows.Add()];
					List<string> list7 = new List<string>();
					if (specDetailControl != null)
					{
						dataGridViewRow5.Cells[specControl.Name].Value = specDetailControl.GetValue();
						dataGridViewRow5.Cells[specControl.Name].Tag = specDetailControl.ControlId;
						list7.Add(specDetailControl.ControlId);
					}
					else
					{
						dataGridViewRow5.Cells[specControl.Name].Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
						dataGridViewRow5.Cells[specControl.Name].Tag = specDetailWithUnitControl.ControlId;
						list7.Add(specDetailWithUnitControl.ControlId);
					}
					dataGridViewRow5.Cells["sku原价"].Value = this.Item.MaxTeamPrice;
					dataGridViewRow5.Cells["是否上架"].Value = true;
					dataGridViewRow5.Tag = list7;
				}
			}
			else
			{
				// Unchecking the spec's last value removes the spec from every row. Rows built on
				// other values only lose this id, rows whose only id is this one are deleted, and
				// the column is hidden.
				if (this.SpecDict[specControl.Name].GetCheckedValueList().Count == 0)
				{
					// Walks backwards so that removing a row does not shift the indexes still to
					// be visited.
					for (int j = this.dgvSku.Rows.Count - 1; j > -1; j--)
					{
						DataGridViewRow dataGridViewRow = this.dgvSku.Rows[j];
						List<string> list2 = dataGridViewRow.Tag as List<string>;
						// For rows that are kept, only the id is dropped from the Tag. The cell's
						// old value stays, hidden along with the column.
						if (list2.Count > 1)
						{
							if (specDetailControl != null)
							{
								if (list2.Contains(specDetailControl.ControlId))
								{
									list2.Remove(specDetailControl.ControlId);
									dataGridViewRow.Tag = list2;
								}
							}
							else if (list2.Contains(specDetailWithUnitControl.ControlId))
							{
								list2.Remove(specDetailWithUnitControl.ControlId);
								dataGridViewRow.Tag = list2;
							}
						}
						else if (list2.Count == 1)
						{
							if (specDetailControl != null)
							{
								if (list2.Contains(specDetailControl.ControlId))
								{
									this.dgvSku.Rows.Remove(dataGridViewRow);
								}
							}
							else if (list2.Contains(specDetailWithUnitControl.ControlId))
							{
								this.dgvSku.Rows.Remove(dataGridViewRow);
							}
						}
					}
					this.dgvSku.Columns[specControl.Name].Visible = false;
				}
				else
				{
					// Other values of this spec are still checked, so every row containing this id
					// is deleted. The rows for the remaining values already cover all
					// combinations.
					for (int k = this.dgvSku.Rows.Count - 1; k > -1; k--)
					{
						DataGridViewRow dataGridViewRow2 = this.dgvSku.Rows[k];
						List<string> list3 = dataGridViewRow2.Tag as List<string>;
						if (specDetailControl != null)
						{
							if (list3.Contains(specDetailControl.ControlId))
							{
								this.dgvSku.Rows.Remove(dataGridViewRow2);
							}
						}
						else if (list3.Contains(specDetailWithUnitControl.ControlId))
						{
							this.dgvSku.Rows.Remove(dataGridViewRow2);
						}
					}
				}
				// The grid never stays empty. A blank row with an empty id list is added so later
				// handlers can always cast a row Tag to List<string>.
				if (this.dgvSku.Rows.Count == 0)
				{
					int index = this.dgvSku.Rows.Add();
					this.dgvSku.Rows[index].Tag = new List<string>();
				}
			}
			this.RefreshSpecFilter();
		}

		/// <summary>
		/// Runs the same row-building algorithm as ckb_CheckedChanged for a plain CheckBox value.
		/// The checkbox's Text is the displayed value and its Name is the id stored in row Tags.
		/// Unlike ckb_CheckedChanged, new rows get no default original price or on-sale value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ckbAll_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			// Relies on a fixed nesting: the checkbox is two levels below a TabPage, and that
			// TabPage is four levels below the SpecControl. Any other layout throws or yields
			// null.
			SpecControl specControl = ((checkBox.Parent.Parent as TabPage).Parent.Parent.Parent.Parent as SpecControl);
			List<List<string>> list = new List<List<string>>();
			if (checkBox.Checked)
			{
				foreach (string text in this.SpecDict.Keys)
				{
					if (text != specControl.Name)
					{
						List<string> checkedValueList = this.SpecDict[text].GetCheckedValueList();
						if (checkedValueList.Count > 0)
						{
							list.Add(checkedValueList);
						}
					}
				}
				if (list.Count > 0)
				{
					List<string> list4 = new List<string>();
					this.Foreach(list, 0, list4, string.Empty);
					if (list4.Count > 0)
					{
						if (this.SpecDict[specControl.Name].GetCheckedValueList().Count == 1)
						{
							this.dgvSku.Columns[specControl.Name].Visible = true;
							foreach (DataGridViewRow dataGridViewRow3 in this.dgvSku.Rows)
							{
								dataGridViewRow3.Cells[specControl.Name].Value = checkBox.Text;
								dataGridViewRow3.Cells[specControl.Name].Tag = checkBox.Name;
								(dataGridViewRow3.Tag as List<string>).Add(checkBox.Name);
							}
						}
						else
						{
							foreach (string text2 in list4)
							{
								DataGridViewRow dataGridViewRow4 = this.dgvSku.Rows[this.dgvSku.Rows.Add()];
								string[] array = text2.Split(new char[]
								{
									'|'
								});
								// In the combination branch only the cell's Value is written here.
								// The id goes into the row's Tag list through list5.
								dataGridViewRow4.Cells[specControl.Name].Value = checkBox.Text;
								List<string> list5 = new List<string>();
								list5.Add(checkBox.Name);
								foreach (string text3 in array)
								{
									if (!string.IsNullOrEmpty(text3) && text3.Contains("_") && text3.Trim().Split(new char[]
									{
										'_'
									}).Length == 2)
									{
										dataGridViewRow4.Cells[text3.Trim().Split(new char[]
										{
											'_'
										})[0]].Value = this.GetValueByControlName(text3);
										dataGridViewRow4.Cells[text3.Trim().Split(new char[]
										{
											'_'
										})[0]].Tag = text3;
										list5.Add(text3);
									}
								}
								dataGridViewRow4.Tag = list5;
							}
						}
					}
				}
				else
				{
					// No other spec has checked values. The first checked value of this spec
					// clears the grid before adding its own single row.
					if (this.SpecDict[specControl.Name].GetCheckedValueList().Count == 1)
					{
						this.dgvSku.Rows.Clear();
					}
					this.dgvSku.Columns[specControl.Name].Visible = true;
					DataGridViewRow dataGridViewRow5 = this.dgvSku.Rows[this.dgvSku.Rows.Add()];
					dataGridViewRow5.Cells[specControl.Name].Value = checkBox.Text;
					dataGridViewRow5.Cells[specControl.Name].Tag = checkBox.Name;
					List<string> list6 = new List<string>();
					list6.Add(checkBox.Name);
					dataGridViewRow5.Tag = list6;
				}
			}
			else if (this.SpecDict[specControl.Name].GetCheckedValueList().Count == 0)
			{
				for (int i = this.dgvSku.Rows.Count - 1; i > -1; i--)
				{
					DataGridViewRow dataGridViewRow = this.dgvSku.Rows[i];
					List<string> list2 = dataGridViewRow.Tag as List<string>;
					if (list2.Count > 1)
					{
						if (list2.Contains(checkBox.Name))
						{
							list2.Remove(checkBox.Name);
							dataGridViewRow.Tag = list2;
						}
					}
					else if (list2.Count == 1 && list2.Contains(checkBox.Name))
					{
						this.dgvSku.Rows.Remove(dataGridViewRow);
					}
				}
				this.dgvSku.Columns[specControl.Name].Visible = false;
			}
			else
			{
				for (int j = this.dgvSku.Rows.Count - 1; j > -1; j--)
				{
					DataGridViewRow dataGridViewRow2 = this.dgvSku.Rows[j];
					List<string> list3 = dataGridViewRow2.Tag as List<string>;
					if (list3.Contains(checkBox.Name))
					{
						this.dgvSku.Rows.Remove(dataGridViewRow2);
					}
				}
			}
			this.RefreshSpecFilter();
		}

		/// <summary>
		/// Raised from a LinkLabel inside a detail control. It refreshes the grid text for that
		/// spec value after it has been edited. The control's Name must be
		/// "&lt;spec&gt;_&lt;suffix&gt;". For example, "Color_2" selects column "Color", and every
		/// cell in that column whose Tag equals "Color_2" is rewritten with the current value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txt_SK_CheckedChanged(object sender, EventArgs e)
		{
			LinkLabel linkLabel = sender as LinkLabel;
			SpecDetailControl specDetailControl = linkLabel.Parent as SpecDetailControl;
			SpecDetailWithUnitControl specDetailWithUnitControl = null;
			if (specDetailControl == null)
			{
				specDetailWithUnitControl = linkLabel.Parent as SpecDetailWithUnitControl;
			}
			string name = "";
			if (specDetailControl != null)
			{
				name = specDetailControl.Name;
			}
			else
			{
				name = specDetailWithUnitControl.Name;
			}
			if (name.Contains("_") && name.Split(new char[]{'_'}).Length == 2)
			{
				string text = name.Split(new char[]{'_'})[0];
				// A name whose prefix is not a grid column is ignored, but RefreshSpecFilter still
				// runs.
				if (this.dgvSku.Columns.Contains(text))
				{
					for (int i = 0; i < this.dgvSku.Rows.Count; i++)
					{
						DataGridViewCell dataGridViewCell = this.dgvSku.Rows[i].Cells[text];
						if (DataConvert.ToString(dataGridViewCell.Tag) == name)
						{
							if (specDetailControl != null)
							{
								dataGridViewCell.Value = specDetailControl.GetValue();
							}
							else
							{
								// The unit is appended, as row creation elsewhere does.
								dataGridViewCell.Value = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
							}
						}
					}
				}
			}
            this.RefreshSpecFilter();
		}

		/// <summary>
		/// Resolves a "&lt;spec&gt;_&lt;suffix&gt;" value id to its display text. It finds the spec
		/// in SpecDict, then its "flpSpecDetail" panel, then the control with that exact name,
		/// searching recursively both times. A SpecDetailControl gives GetValue(), a CheckBox gives
		/// its Text, and a unit control gives value plus unit. Any failed lookup returns "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetValueByControlName(string controlName)
		{
			string result = "";
			// For example, "Size_3" is looked up under SpecDict["Size"]. Leading and trailing
			// spaces are trimmed only for the key, while the later Find uses the untrimmed name.
			string text = controlName.Trim().Split(new char[]{'_'})[0];
			if (this.SpecDict.ContainsKey(text))
			{
				Control[] array = this.SpecDict[text].Controls.Find("flpSpecDetail", true);
				if (array.Length != 0)
				{
					FlowLayoutPanel flowLayoutPanel = array[0] as FlowLayoutPanel;
					if (flowLayoutPanel != null)
					{
						Control[] array2 = flowLayoutPanel.Controls.Find(controlName, true);
						if (array2.Length != 0)
						{
							SpecDetailControl specDetailControl = array2[0] as SpecDetailControl;
							if (specDetailControl != null)
							{
								result = specDetailControl.GetValue();
							}
							else
							{
								CheckBox checkBox = array2[0] as CheckBox;
								if (checkBox != null)
								{
									result = checkBox.Text;
								}
								else
								{
									SpecDetailWithUnitControl specDetailWithUnitControl = array2[0] as SpecDetailWithUnitControl;
									if (specDetailWithUnitControl != null)
									{
										result = specDetailWithUnitControl.GetValue() + specDetailWithUnitControl.GetUnit();
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Recursively builds the cross product of the inner lists and appends each result to
		/// listResult as "|" followed by the values joined with "|". For example, [[a,b],[x]]
		/// yields "|a|x" and "|b|x". The list must be non-empty, and an empty inner list yields no
		/// results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string Foreach(List<List<string>> list, int index, List<string> listResult, string preS)
		{
			string text = preS;
			foreach (string str in list[index])
			{
				// Recurses until the last inner list, where the completed prefix plus the current
				// value is stored.
				if (index + 1 < list.Count)
				{
					text += this.Foreach(list, index + 1, listResult, preS + "|" + str);
				}
				else
				{
					listResult.Add(preS + "|" + str);
				}
			}
			return text;
		}

		/// <summary>
		/// Reacts to a property combo change by updating the controls in flpProperty whose
		/// Property.parent_id equals the changed combo's property id. GetValue() is expected to
		/// return "id:text", and the part before ':' is the chosen value id. Child text and date
		/// controls are shown only when their show_vids contains that id. Child combos reload their
		/// options for that id and decide their own visibility.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ItemPropertyChange(object sender, object comboBox, EventArgs e)
		{
			cmbPropertyControl cmbPropertyControl = comboBox as cmbPropertyControl;
			ComboBox comboBox2 = sender as ComboBox;
			if (cmbPropertyControl != null && comboBox2 != null && this.flpProperty.Controls != null)
			{
				foreach (Control control in this.flpProperty.Controls)
				{
					// Matching on the full type name string accepts only that exact type, so
					// subclasses or a moved namespace no longer match.
					if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
					{
						textPropertyControl textPropertyControl = control as textPropertyControl;
						if (textPropertyControl != null && textPropertyControl.Property != null && textPropertyControl.Property.parent_id == cmbPropertyControl.Property.id)
						{
							string value = cmbPropertyControl.GetValue();
							// A value that does not split into exactly two parts leaves the
							// child's visibility unchanged.
							if (value.Split(new char[]{':'}).Length == 2)
							{
								if ((value.Split(new char[]{':'})[0] != "0" || value.Split(new char[]{':'})[0] != "-1") && !string.IsNullOrEmpty(value.Split(new char[]{':'})[0]))
								{
									if (textPropertyControl.Property.show_vids != null)
									{
										if (textPropertyControl.Property.show_vids.Contains(value.Split(new char[]{':'})[0]))
										{
											textPropertyControl.Visible = true;
											// continue moves straight to the next control once
											// visibility has been decided.
											continue;
										}
										textPropertyControl.Visible = false;
										continue;
									}
									else
									{
										textPropertyControl.Visible = false;
										continue;
									}
								}
								textPropertyControl.Visible = false;
							}
						}
					}
					else if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
					{
						dateTimePropertyControl dateTimePropertyControl = control as dateTimePropertyControl;
						if (dateTimePropertyControl != null && dateTimePropertyControl.Property != null && dateTimePropertyControl.Property.parent_id == cmbPropertyControl.Property.id)
						{
							string value2 = cmbPropertyControl.GetValue();
							if (value2.Split(new char[]{':'}).Length == 2)
							{
								if ((value2.Split(new char[]{':'})[0] != "0" || value2.Split(new char[]{':'})[0] != "-1") && !string.IsNullOrEmpty(value2.Split(new char[]{':'})[0]))
								{
									if (dateTimePropertyControl.Property.show_vids != null)
									{
										if (dateTimePropertyControl.Property.show_vids.Contains(value2.Split(new char[]{':'})[0]))
										{
											dateTimePropertyControl.Visible = true;
											continue;
										}
										dateTimePropertyControl.Visible = false;
										continue;
									}
									else
									{
										dateTimePropertyControl.Visible = false;
										continue;
									}
								}
								dateTimePropertyControl.Visible = false;
							}
						}
					}
					else if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
					{
						cmbPropertyControl cmbPropertyControl2 = control as cmbPropertyControl;
						if (cmbPropertyControl2 != null && cmbPropertyControl2.Property != null && cmbPropertyControl2.Property.parent_id == cmbPropertyControl.Property.id)
						{
							string value3 = cmbPropertyControl.GetValue();
							if (value3.Split(new char[]{':'}).Length == 2)
							{
								// For child combos, an id of "0", "-1" or empty counts as no
								// selection and hides the child.
								if ((value3.Split(new char[]{':'})[0] != "0" && value3.Split(new char[]{':'})[0] != "-1") && !string.IsNullOrEmpty(value3.Split(new char[]{':'})[0]))
								{
									// The child reloads its options for the chosen parent id
									// before isNeedVisible decides whether it shows.
									cmbPropertyControl2.InitCmbByParentValue(value3.Split(new char[]{':'})[0]);
									cmbPropertyControl2.Visible = cmbPropertyControl2.isNeedVisible();
									continue;
								}
								cmbPropertyControl2.Visible = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves an image one place later by swapping image locations with the next PicControlNew in
		/// the panel. Does nothing for the last image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDown_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				PicControlNew picControl = button.Parent as PicControlNew;
				if (picControl != null)
				{
					picControl.GetImg();
					FlowLayoutPanel flowLayoutPanel = picControl.Parent as FlowLayoutPanel;
					if (flowLayoutPanel != null)
					{
						// flag turns on at the clicked control. The next PicControlNew after it is
						// the swap partner, and controls of other types are skipped.
						bool flag = false;
						foreach (object obj in flowLayoutPanel.Controls)
						{
							PicControlNew picControl2 = obj as PicControlNew;
							if (picControl2 != null)
							{
								if (picControl2 == picControl)
								{
									flag = true;
								}
								else if (flag)
								{
									// Only the image locations are exchanged. Both controls keep
									// their positions in the panel.
									string location = picControl2.GetImg();
									picControl2.SetLocation(picControl.GetImg());
									picControl.SetLocation(location);
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves an image one place earlier by swapping with the previous PicControlNew. Does nothing
		/// for the first image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnUp_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				PicControlNew picControl = button.Parent as PicControlNew;
				if (picControl != null)
				{
					picControl.GetImg();
					FlowLayoutPanel flowLayoutPanel = picControl.Parent as FlowLayoutPanel;
					if (flowLayoutPanel != null)
					{
						// picControl2 always holds the last image control seen before the clicked
						// one, or null if the clicked control is first.
						PicControlNew picControl2 = null;
						foreach (object obj in flowLayoutPanel.Controls)
						{
							PicControlNew picControl3 = obj as PicControlNew;
							if (picControl3 != null)
							{
								if (picControl3 == picControl)
								{
									if (picControl2 != null)
									{
										string location = picControl3.GetImg();
										picControl3.SetLocation(picControl2.GetImg());
										picControl2.SetLocation(location);
										break;
									}
									break;
								}
								else
								{
									picControl2 = picControl3;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick a local image file to replace the one shown in the double-clicked
		/// PictureBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void picShow_DoubleClick(object sender, EventArgs e)
		{
			PictureBox pictureBox = sender as PictureBox;
			if (pictureBox != null)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openFileDialog.FileName;
					if (File.Exists(fileName))
					{
						// Replaces the image by uploading it as base64 through the shop selected
						// in cmbShop. The new URL is shown only if the upload returns one.
						pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest
						{
							image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(fileName)
						}, DataConvert.ToInt(this.cmbShop.SelectedValue));
						if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
						{
							pictureBox.ImageLocation = pddGoodsPictureUploadResponse.UploadResult.url;
							return;
						}
						// On a failed upload the old image stays and a message box is shown.
						MessageBox.Show("替换失败");
						return;
					}
				}
			}
		}

		/// <summary>
		/// Removes the clicked picture's parent control from its own parent, so the icon deletes
		/// the whole image entry it sits in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gota_Click(object sender, EventArgs e)
		{
			PictureBox pictureBox = sender as PictureBox;
			if (pictureBox != null)
			{
				pictureBox.Parent.Parent.Controls.Remove(pictureBox.Parent);
			}
		}

		/// <summary>
		/// Fills cmbShop with the shop list, which includes a "-1" placeholder entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InintComboboxMail()
		{
			IList<Bean> list = this.getShopComBoboxListByGuige();
			this.cmbShop.DrawPanel(list);
		}

		/// <summary>
		/// Fills the goods-type combo from a fixed list headed by a "-1" placeholder. It then
		/// restores the value saved under the "item"/"itemgoodstype" user setting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitComboboxType()
		{
			IList<Bean> list = new List<Bean>();
			list.Add(new Bean("请选择商品类型", "-1"));
			list.Add(new Bean("国内普通商品", "1"));
			list.Add(new Bean("进口", "2"));
			list.Add(new Bean("保税仓BBC直供", "3"));
			list.Add(new Bean("平台卡券", "19"));
			list.Add(new Bean("处方药", "20"));
			this.cmbGoodsType.DrawPanel(list);
			string userConfig = ConfigUtil.GetUserConfig("item", "itemgoodstype");
			this.cmbGoodsType.SelectedValue = userConfig;
		}

		/// <summary>
		/// Committing a shop choice rebuilds the shop list from the service.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmbShop_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IList<Bean> list = this.getShopComBoboxListByGuige();
			this.cmbShop.DrawPanel(list);
		}

		/// <summary>
		/// Lists the shops of the 拼多多 system, each as a Bean whose Value is the shop Id as a
		/// string, after a "-1" placeholder. A null result yields only the placeholder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IList<Bean> getShopComBoboxListByGuige()
		{
			IList<Shop> shopBySysid = new ShopService().GetShopBySysid((int)SysidEnum.拼多多);
			IList<Bean> list = new List<Bean>();
			Bean item = new Bean
			{
				Name = "未选择",
				Value = "-1"
			};
			list.Add(item);
			if (shopBySysid != null)
			{
				using (IEnumerator<Shop> enumerator = shopBySysid.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Shop shop = enumerator.Current;
						Bean item2 = new Bean(shop.ShopName, DataConvert.ToString(shop.Id));
						list.Add(item2);
					}
				}
			}
			return list;
		}

        /// <summary>
        /// Loads the freight templates for the selected shop into cmbTemplate. With no selection or
        /// the "-1" placeholder it returns and leaves the template list unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetYunfeiTemplete()
        {
            int num = 0;
            if (this.cmbShop.SelectedValue == null || this.cmbShop.SelectedValue.ToString() == "-1")
            {
                return;
            }
            Bean bean = this.cmbShop.SelectedItem as Bean;
            if (bean != null)
            {
                // num stays 0 if the selected item is not a Bean.
                num = DataConvert.ToInt(bean.Value);
            }
            IList<Bean> list = this.GetYunfeiList(num);
            this.cmbTemplate.DrawPanel(list);
        }

        /// <summary>
        /// Makes a single request for page 1 with a page size of 20, so at most the first 20
        /// templates are listed after the "-1" placeholder. A failed or empty response yields only
        /// the placeholder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private IList<Bean> GetYunfeiList(int shopId)
		{
			IList<Bean> list = new List<Bean>();
			Bean item = new Bean("请选择运费模板", "-1");
			list.Add(item);
			pddLogisticsTemplateGetResponse pddLogisticsTemplateGetResponse = APIUtil.pddLogisticsTemplateGet(new pddLogisticsTemplateGetRequest
			{
				page = 1,
				page_size = 20,
				goods_status = 1
			}, shopId);
			if (pddLogisticsTemplateGetResponse != null && pddLogisticsTemplateGetResponse.UploadResult != null && pddLogisticsTemplateGetResponse.UploadResult.costTemplateList != null && pddLogisticsTemplateGetResponse.UploadResult.costTemplateList.Count > 0)
			{
				foreach (CostTemplate costTemplate in pddLogisticsTemplateGetResponse.UploadResult.costTemplateList)
				{
					Bean item2 = new Bean
					{
						Name = costTemplate.costTemplateName,
						Value = costTemplate.costTemplateId
					};
					list.Add(item2);
				}
			}
			return list;
		}

		/// <summary>
		/// Fills cmbCountry with the countries the API returns for the shop, after a "-1"
		/// placeholder. A failed or empty response draws only the placeholder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InintComboboxOrigin_country(int shopId)
		{
			IList<Bean> list = new List<Bean>();
			Bean item = new Bean("请选择国家", "-1");
			list.Add(item);
			pddGoodsCountryGetResponse pddGoodsCountryGetResponse = APIUtil.pddGoodsCountryGet(new pddGoodsCountryGetRequest(), shopId);
			if (pddGoodsCountryGetResponse != null && pddGoodsCountryGetResponse.goods_country_get_response != null && pddGoodsCountryGetResponse.goods_country_get_response.countryInfoList != null && pddGoodsCountryGetResponse.goods_country_get_response.countryInfoList.Count > 0)
			{
				foreach (countryInfo countryInfo in pddGoodsCountryGetResponse.goods_country_get_response.countryInfoList)
				{
					Bean item2 = new Bean
					{
						Name = countryInfo.country_name,
						Value = countryInfo.country_id
					};
					list.Add(item2);
				}
			}
			if (list.Count > 0)
			{
				this.cmbCountry.DrawPanel(list);
			}
		}
    }
}
