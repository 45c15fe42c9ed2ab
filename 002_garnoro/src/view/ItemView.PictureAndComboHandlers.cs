/*
 * Event handlers and helpers for the item editing form, which share the form's controls and the
 * DFQBbz8Rfrg object (CatId, IsSpu, SpuDetail, PostFee, Shopid). Picture handlers create 160x200
 * PicControl tiles, upload chosen files through APIUtil.pddGoodsPictureUpload, and add a tile only
 * when a URL comes back. The spec dropdown s1nBtF4NhJw is filled from checked SpecControl values
 * and can be extended through SelectSpecView. The SPUCheckView result either fills the property
 * controls in CQNBMToCuIR by ref_pid or replaces them with a plain label. Group prices in the SKU
 * grid are checked against an 8% markup plus postage, and an authorization image is size- and
 * ratio-checked before upload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CCWin;
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.Properties;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
	public partial class ItemView : Skin_Mac
	{
		/// <summary>
		/// Returns true when ch equals one of the listed full-width punctuation characters; ASCII
		/// punctuation such as ',' or '?' returns false.
		/// </summary>
		public static bool isChineseSign(char ch)
		{
			string[] array = new string[]
			{
				"，",
				"。",
				"？",
				"！",
				"：",
				"、",
				"‘",
				"’",
				"“",
				"”",
				"（",
				"）",
				"【",
				"】",
				"「",
				"」",
				"『",
				"』",
				"〔",
				"〕",
				"；"
			};
			foreach (string value in array)
			{
				// Each entry is a single character, so IndexOf finding ch means ch is exactly that
				// character.
				if (value.IndexOf(ch) >= 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Adds an empty tile with no image location to xj7BMUVkOr8, with its delete, click and
		/// move events wired to this form's handlers; nothing is uploaded.
		/// </summary>
		private void picAddPicLocal_Click(object sender, EventArgs e)
		{
			PicControl picControl = new PicControl();
			picControl.SetWidth(160);
			picControl.SetHeight(200);
			picControl.SetLocation("");
			picControl.picDelClicked += this.picDel_Click;
			picControl.picBoxClicked += this.picBox_Click;
			picControl.btnToLeftClicked += this.PicStory_btnToLeftClicked;
			picControl.btnToRightClicked += this.PicStory_btnToRightClicked;
			this.xj7BMUVkOr8.Controls.Add(picControl);
		}

		/// <summary>
		/// Rebuilds the s1nBtF4NhJw dropdown: a fixed first entry with value "0", then one entry
		/// per checked value in every SpecControl under TJGBM9JaWHR, in control order.
		/// </summary>
		private void initSkuControl()
		{
			List<Bean> list = new List<Bean>();
			Bean item = new Bean
			{
				Name = "全部规格",
				Value = "0"
			};
			list.Add(item);
			foreach (object obj in this.TJGBM9JaWHR.Controls)
			{
				// Children of TJGBM9JaWHR that are not SpecControl are skipped; the same value
				// checked in two SpecControls appears twice in the list.
				SpecControl specControl = obj as SpecControl;
				if (specControl != null)
				{
					List<string> checkedValueList = specControl.GetCheckedValueList();
					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					foreach (string text in checkedValueList)
					{
						dictionary[text] = this.GetSpecName(text);
						Bean item2 = new Bean
						{
							Name = this.GetSpecName(text),
							Value = text
						};
						list.Add(item2);
					}
				}
			}
			this.s1nBtF4NhJw.DrawPanel(list);
		}

		private void cmbParentCat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RefreshSpecification();
		}

		/// <summary>
		/// Copies the dropdown's current items, lets SelectSpecView pick one more, and appends it
		/// only when the dialog returns OK with a non-empty ResultValue; otherwise the dropdown is
		/// left unchanged.
		/// </summary>
		private void btnSelectSpec_Click(object sender, EventArgs e)
		{
			ComboBox.ObjectCollection items = this.s1nBtF4NhJw.Items;
			IList<Bean> list = new List<Bean>();
			for (int idx = 0; idx < items.Count; idx++)
			{
				// Items that are not Bean become null entries because of the as-cast.
				Bean bean = items[idx] as Bean;
				list.Add(bean);
			}
			SelectSpecView selectSpecView = new SelectSpecView();
			selectSpecView.InitPanel(list);
			if (selectSpecView.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(selectSpecView.ResultValue))
			{
				Bean item = new Bean
				{
					Name = selectSpecView.ResultName,
					Value = selectSpecView.ResultValue
				};
				// The new entry goes last, after all existing items, and is then made the selected
				// item.
				list.Add(item);
				this.s1nBtF4NhJw.DrawPanel(list);
				this.s1nBtF4NhJw.SelectedItem = item;
				this.s1nBtF4NhJw.SelectedItem = item;
			}
		}

		/// <summary>
		/// Opens SPUCheckView for the current category, using the first non-empty text property
		/// whose name or alias contains "批准文号", or JMqBMhReqF6.Text when none matches.
		/// </summary>
		private void lnkDemo_Click(object sender, EventArgs e)
		{
			string catId = this.DFQBbz8Rfrg.CatId;
			int num = DataConvert.ToInt(this.sd0BMJUwM1N.SelectedValue);
			string text = "";
			if (this.CQNBMToCuIR.Controls != null)
			{
				foreach (object obj in this.CQNBMToCuIR.Controls)
				{
					Control control = (Control)obj;
					// Matching is by full type-name string, so a subclass of textPropertyControl
					// would not match here or in the fill loops below.
					if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
					{
						textPropertyControl textPropertyControl = control as textPropertyControl;
						if (textPropertyControl != null && textPropertyControl.Property != null && !string.IsNullOrEmpty(textPropertyControl.GetValue()) && (textPropertyControl.Property.name_alias.IndexOf("批准文号") >= 0 || textPropertyControl.Property.name.IndexOf("批准文号") >= 0))
						{
							text = textPropertyControl.GetValue();
							break;
						}
					}
				}
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.JMqBMhReqF6.Text;
			}
			SPUCheckView spucheckView = new SPUCheckView(catId, num, text);
			DialogResult dialogResult = spucheckView.ShowDialog();
			// When the user accepts but isOnlyUserSpu is false, the SPU flag and detail are
			// cleared and the key and spec panels are redrawn before any values are filled in, so
			// the fill below works on whatever controls the redraw leaves in CQNBMToCuIR.
			if (dialogResult == DialogResult.OK && !spucheckView.isOnlyUserSpu)
			{
				this.DFQBbz8Rfrg.IsSpu = 0;
				this.DFQBbz8Rfrg.SpuDetail = "";
				this.DrawPanelKey(this.DFQBbz8Rfrg.CatId);
				this.DrawPanelSpec();
			}
			if (dialogResult == DialogResult.OK && spucheckView.PddGoodsSpuGetResponse != null && spucheckView.PddGoodsSpuGetResponse.spu_get_response != null)
			{
				// In this mode the property controls are removed and replaced by one label listing
				// every bind_prop and then every key_prop as "pname:value", one per line; the full
				// response is stored as JSON in SpuDetail and the method returns.
				if (spucheckView.isOnlyUserSpu)
				{
					this.DFQBbz8Rfrg.IsSpu = 1;
					this.DFQBbz8Rfrg.SpuDetail = JsonConvert.SerializeObject(spucheckView.PddGoodsSpuGetResponse);
					this.CQNBMToCuIR.Controls.Clear();
					Label label = new Label();
					label.AutoSize = true;
					string str = "";
					str += "标品属性:";
					str += Environment.NewLine;
					foreach (bind_prop bind_prop in spucheckView.PddGoodsSpuGetResponse.spu_get_response.bind_prop)
					{
						str = str + bind_prop.pname + ":" + bind_prop.value;
						str += Environment.NewLine;
					}
					foreach (key_prop key_prop in spucheckView.PddGoodsSpuGetResponse.spu_get_response.key_prop)
					{
						str = str + key_prop.pname + ":" + key_prop.value;
						str += Environment.NewLine;
					}
					label.Text = str;
					this.CQNBMToCuIR.Controls.Add(label);
					return;
				}
				// Otherwise each bind_prop, then each key_prop, is written into the first control
				// whose Property.ref_pid matches. Text and date controls take value, while combo
				// and checkbox controls take vid. Because key_prop runs second, it overwrites a
				// bind_prop that has the same ref_pid.
				foreach (bind_prop bind_prop2 in spucheckView.PddGoodsSpuGetResponse.spu_get_response.bind_prop)
				{
					foreach (object obj2 in this.CQNBMToCuIR.Controls)
					{
						Control control2 = (Control)obj2;
						if (control2.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
						{
							textPropertyControl textPropertyControl2 = control2 as textPropertyControl;
							if (textPropertyControl2 != null && textPropertyControl2.Property != null && textPropertyControl2.Property.ref_pid == bind_prop2.ref_pid)
							{
								textPropertyControl2.SetPropertyValue(bind_prop2.value);
								// A unit is set only when value_unit is non-empty; both branches
								// break, so at most one control per prop is written.
								if (!string.IsNullOrEmpty(bind_prop2.value_unit))
								{
									textPropertyControl2.SetUnit(bind_prop2.value_unit);
									break;
								}
								break;
							}
						}
						else if (control2.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
						{
							dateTimePropertyControl dateTimePropertyControl = control2 as dateTimePropertyControl;
							if (dateTimePropertyControl != null && dateTimePropertyControl.Property != null && dateTimePropertyControl.Property.ref_pid == bind_prop2.ref_pid)
							{
								dateTimePropertyControl.SetPropertyValue(bind_prop2.value);
								break;
							}
						}
						else if (control2.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
						{
							cmbPropertyControl cmbPropertyControl = control2 as cmbPropertyControl;
							if (cmbPropertyControl != null && cmbPropertyControl.Property != null && cmbPropertyControl.Property.ref_pid == bind_prop2.ref_pid)
							{
								cmbPropertyControl.SetPropertyValue(bind_prop2.vid);
								break;
							}
						}
						else if (control2.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
						{
							ckbPropertyControl ckbPropertyControl = control2 as ckbPropertyControl;
							if (ckbPropertyControl != null && ckbPropertyControl.Property != null && ckbPropertyControl.Property.ref_pid == bind_prop2.ref_pid)
							{
								ckbPropertyControl.SetPropertyValue(bind_prop2.vid);
								break;
							}
						}
					}
				}
				foreach (key_prop prop in spucheckView.PddGoodsSpuGetResponse.spu_get_response.key_prop)
				{
					foreach (object obj3 in this.CQNBMToCuIR.Controls)
					{
						Control control3 = (Control)obj3;
						if (control3.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
						{
							textPropertyControl textPropertyControl3 = control3 as textPropertyControl;
							if (textPropertyControl3 != null && textPropertyControl3.Property != null && textPropertyControl3.Property.ref_pid == prop.ref_pid)
							{
								textPropertyControl3.SetPropertyValue(prop.value);
								if (!string.IsNullOrEmpty(prop.value_unit))
								{
									textPropertyControl3.SetUnit(prop.value_unit);
									break;
								}
								break;
							}
						}
						else if (control3.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
						{
							dateTimePropertyControl dateTimePropertyControl2 = control3 as dateTimePropertyControl;
							if (dateTimePropertyControl2 != null && dateTimePropertyControl2.Property != null && dateTimePropertyControl2.Property.ref_pid == prop.ref_pid)
							{
								dateTimePropertyControl2.SetPropertyValue(prop.value);
								break;
							}
						}
						else if (control3.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
						{
							cmbPropertyControl cmbPropertyControl2 = control3 as cmbPropertyControl;
							if (cmbPropertyControl2 != null && cmbPropertyControl2.Property != null && cmbPropertyControl2.Property.ref_pid == prop.ref_pid)
							{
								cmbPropertyControl2.SetPropertyValue(prop.vid);
								break;
							}
						}
						else if (control3.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
						{
							ckbPropertyControl ckbPropertyControl2 = control3 as ckbPropertyControl;
							if (ckbPropertyControl2 != null && ckbPropertyControl2.Property != null && ckbPropertyControl2.Property.ref_pid == prop.ref_pid)
							{
								ckbPropertyControl2.SetPropertyValue(prop.vid);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick several image files, uploads each existing file, and adds a tile to
		/// llVBMvFH7Sc for each upload that returns a URL.
		/// </summary>
		private void picAddPicNet_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
			openFileDialog.Multiselect = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileNames.Length != 0)
			{
				foreach (string text in openFileDialog.FileNames)
				{
					PicControl picControl = new PicControl();
					picControl.SetWidth(160);
					picControl.SetHeight(200);
					if (File.Exists(text))
					{
						string imgFile = text;
						// The file is sent as a base64 data URI with a jpeg prefix, together with
						// sd0BMJUwM1N's selected value converted to an int.
						pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest
						{
							image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(imgFile)
						}, DataConvert.ToInt(this.sd0BMJUwM1N.SelectedValue));
						if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
						{
							picControl.SetLocation(pddGoodsPictureUploadResponse.UploadResult.url);
						}
						else
						{
							// A failed upload is logged and the file is skipped, so no tile is
							// added for it.
							Log.WriteLog("替换失败");
							continue;
						}
					}
					picControl.picDelClicked += this.picDel_Click;
					picControl.picBoxClicked += this.picBox_Click;
					picControl.btnToLeftClicked += this.PicStory_btnToLeftClicked;
					picControl.btnToRightClicked += this.PicStory_btnToRightClicked;
					this.llVBMvFH7Sc.Controls.Add(picControl);
				}
			}
		}

		/// <summary>
		/// Same flow as picAddPicNet_Click, but successful tiles go to xj7BMUVkOr8.
		/// </summary>
		private void btnAddPicLocal_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
			openFileDialog.Multiselect = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileNames.Length != 0)
			{
				foreach (string text in openFileDialog.FileNames)
				{
					PicControl picControl = new PicControl();
					picControl.SetWidth(160);
					picControl.SetHeight(200);
					if (File.Exists(text))
					{
						string imgFile = text;
						pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest
						{
							image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(imgFile)
						}, DataConvert.ToInt(this.sd0BMJUwM1N.SelectedValue));
						if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
						{
							picControl.SetLocation(pddGoodsPictureUploadResponse.UploadResult.url);
						}
						else
						{
							Log.WriteLog("替换失败");
							continue;
						}
					}
					picControl.picDelClicked += this.picDel_Click;
					picControl.picBoxClicked += this.picBox_Click;
					picControl.btnToLeftClicked += this.PicStory_btnToLeftClicked;
					picControl.btnToRightClicked += this.PicStory_btnToRightClicked;
					this.xj7BMUVkOr8.Controls.Add(picControl);
				}
			}
		}

		/// <summary>
		/// LMIBtPQVCK7 is enabled exactly when Ke6BtAV9sqT is checked. Exactly one of GdOBMMFausp
		/// and zcuBtJ4pPiE is visible afterward, depending on BASBtNEL2tq.
		/// </summary>
		private void radioBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (this.Ke6BtAV9sqT.Checked)
			{
				this.LMIBtPQVCK7.Enabled = true;
			}
			else
			{
				this.LMIBtPQVCK7.Enabled = false;
			}
			if (this.BASBtNEL2tq.Checked)
			{
				this.GdOBMMFausp.Visible = false;
				this.zcuBtJ4pPiE.Visible = true;
				return;
			}
			this.GdOBMMFausp.Visible = true;
			this.zcuBtJ4pPiE.Visible = false;
		}

		/// <summary>
		/// This handler and the combo DrawItem handlers below all delegate to
		/// CommonHelper.CmbDrawItem, so every one of those combos is drawn the same way.
		/// </summary>
		private void cmbPublishPlat_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void cmbParentCat_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void cmbCatProperty_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void cmbFreightTemplateId_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void cmbOriginalCity_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void cmbOriginalProvince_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void cmbMarketPrice_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a form shown with ShowDialog; the caller receives Abort,
			// not Cancel.
			this.DialogResult = DialogResult.Abort;
		}

		/// <summary>
		/// Flags every SKU row whose "团购价" exceeds "sku原价" × 1.08 plus PostFee. For example, with
		/// an original price of 100 and PostFee of 5 the limit is 113, so 114 turns the row red and
		/// 113 passes.
		/// </summary>
		private bool CheckGroupPrice()
		{
			bool result = true;
			foreach (object obj in this.xJrBMoFl9Zj.Rows)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
				// Rows whose "sku原价" converts to 0 or less are skipped and keep their current
				// colours.
				if (DataConvert.ToDecimal(dataGridViewRow.Cells["sku原价"].Value) > 0m)
				{
					if (DataConvert.ToDecimal(dataGridViewRow.Cells["团购价"].Value) > DataConvert.ToDecimal(dataGridViewRow.Cells["sku原价"].Value) * DataConvert.ToDecimal(1.08) + DataConvert.ToDecimal(this.DFQBbz8Rfrg.PostFee))
					{
						dataGridViewRow.DefaultCellStyle.ForeColor = Color.Red;
						result = false;
					}
					else
					{
						// A row that passes is reset to black and its "sku原价" cell turns gray,
						// which clears red left by an earlier check.
						dataGridViewRow.DefaultCellStyle.ForeColor = Color.Black;
						dataGridViewRow.Cells["sku原价"].Style = new DataGridViewCellStyle
						{
							ForeColor = Color.Gray
						};
					}
				}
			}
			if (!result)
			{
				// Shown once per call, however many rows failed.
				MessageBox.Show("部分sku团购价加价幅度超过原商品8%，请修改标红行价格");
			}
			return result;
		}

		private void dgvSKU_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Runs the full price check only after the "团购价" column is edited; the returned flag
			// is ignored here.
			if (this.xJrBMoFl9Zj.Columns[e.ColumnIndex].Name == "团购价")
			{
				this.CheckGroupPrice();
			}
		}

		/// <summary>
		/// Uploads one authorization image and shows its URL in XMfBtg0hSOP. Unlike the picture
		/// handlers, it uses DFQBbz8Rfrg.Shopid as the second upload argument.
		/// </summary>
		private void btnAuthFileUpload_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				Image image = Image.FromFile(fileName);
				FileInfo fileInfo = new FileInfo(fileName);
				// The limit is 2,048,000 bytes. The message reports whole kilobytes by integer
				// division, so a 3,000,000-byte file shows 2929k.
				if (fileInfo != null && fileInfo.Length > 2048000L)
				{
					MessageBox.Show("上传的图片大小为" + (fileInfo.Length / 1024L).ToString() + "k, 要求图片大小应该为小于2M");
					return;
				}
				// Accepts square images or width:height of 3:4. For example, 600x800 passes
				// because 600×4 = 800×3 = 2400, while 800x600 fails.
				if (image.Width != image.Height && image.Width * 4 != image.Height * 3)
				{
					MessageBox.Show("上传的图片宽高必须是1：1或者3：4");
					return;
				}
				pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest
				{
					image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(fileName)
				}, DataConvert.ToInt(this.DFQBbz8Rfrg.Shopid));
				if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
				{
					this.XMfBtg0hSOP.ImageLocation = pddGoodsPictureUploadResponse.UploadResult.url;
					return;
				}
				MessageBox.Show("上传失败");
			}
		}

		protected override void Dispose(bool disposing)
		{
			// BAOBM2VQqKy is disposed only on an explicit dispose, before the base form releases
			// its own resources.
			if (disposing && this.BAOBM2VQqKy != null)
			{
				this.BAOBM2VQqKy.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
