using CommonUtil;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// The members the other pieces of ItemListMainControl use and none of them declares.
    /// </summary>
    public partial class ItemListMainControl : UserControl
    {
        /// <summary>
        /// Set while selected items are copied to other shops or uploaded.
        /// </summary>
        private bool isCopying = false;

        private bool isUploading = false;

        private SourceSelectService sourceSelectService;

        private UploadSourceService uploadSourceService;

        private SourceSelectService GetSourceSelectService()
        {
            if (sourceSelectService == null)
            {
                sourceSelectService = new SourceSelectService();
            }
            return sourceSelectService;
        }

        private UploadSourceService GetUploadSourceService()
        {
            if (uploadSourceService == null)
            {
                uploadSourceService = new UploadSourceService();
            }
            return uploadSourceService;
        }

        /// <summary>
        /// Uploads the selected items: to the drafts when isToEdit, off sale when isOffsale, to the
        /// shops of dicShopIdAndTemplateId when isToMore.
        /// </summary>
        private void ExcuteUpload(bool isToEdit, bool isToMore, Dictionary<int, string> dicShopIdAndTemplateId, bool isOffsale)
        {
            UploadProce(isToEdit, isToMore ? dicShopIdAndTemplateId : null, isOffsale);
        }

        /// <summary>
        /// Empties the four category boxes.
        /// </summary>
        private void SetAllComboxNull()
        {
            foreach (CommonControl.EldaniaCombox cmb in new[] { cmbCat1, cmbCat2, cmbCat3, cmbCat4 })
            {
                cmb.DrawPanel(new List<Bean>());
            }
        }

        /// <summary>
        /// Another shop: its top categories and its freight templates.
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetCategories(sender, e);
            InitLogisticsTemplates();
        }

        private void btnTMPGet_Click(object sender, EventArgs e)
        {
            InitLogisticsTemplates();
        }
    }
}
