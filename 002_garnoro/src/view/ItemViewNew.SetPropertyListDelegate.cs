/*
 * Declares a private delegate type for the ItemViewNew form that takes a list of ItemPropertyInfo,
 * giving a signature for passing a property list to a method.
 */
using CCWin;
using CommonUtil;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class ItemViewNew : Skin_Mac
    {        
        private delegate void SetPropertyListDelegate(List<ItemPropertyInfo> propList);
    }
}
