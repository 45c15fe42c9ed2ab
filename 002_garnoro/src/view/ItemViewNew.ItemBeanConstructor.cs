using garnoro.bean;
using garnoro.control;
using garnoro.Properties;
using garnoro.util;
using garnoro.view.ItemControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Common;
using CommonUtil;
using System.Security.Cryptography.X509Certificates;
using LanMaoDataControl;
using LMTopSdk;
using DYSDKOpenApi;
using System.Net.Http;
using garnoro.OtherForm;

namespace garnoro.view
{
    // Left out of the build (garnoro.csproj says why): first-commit members of ItemViewNew.Layout.cs.
    public partial class ItemViewNew : CCWin.Skin_Mac
    {
        /// <summary>
        /// Defaults to New until the constructor overwrites it with the type passed in.
        /// </summary>
        public EnumType.EnumItemViewType itemType = EnumType.EnumItemViewType.New;
        public ItemBean item;
        MainView parentView;
        private HttpUtil http = new HttpUtil();

        /// <summary>
        /// The caller supplies the parent view, whether the form creates or edits a listing, and
        /// the item bean. The item is stored as given, and the constructor does not check it for
        /// null.
        /// </summary>
        public ItemViewNew(MainView view, EnumType.EnumItemViewType type, ItemBean item)
        {
            // This must run first, because every control field stays null until it does. Setting
            // txbItemCode.Text earlier would throw a NullReferenceException.
            InitializeComponent();
            parentView = view;
            itemType = type;
            // This flag is raised only after InitializeComponent has finished building and wiring
            // the controls.
            isViewLoad = true;
            this.item = item;
            // The merchant code is blanked on open for every view type, including edits of an
            // existing item.
            this.txbItemCode.Text = ""; //商家编码

        }

        /// <summary>
        /// Designer-built layout. Some controls share a spot: panelSendTime and panelGroupSendTime
        /// both sit at (407,110), and panelGroupSendTime starts hidden, so showing both at once
    }
}
