using CommonUtil;
using pddMiaoXing;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;

namespace garnoro.view
{
	// Left out of the build (garnoro.csproj says why): first-commit members of ItemListMainControl.cs.
	public partial class ItemListMainControl : UserControl
	{
		private UpdateOrAddItemService updateOrAddItemService;

		private UpdateOrAddItemService UpdateOrAddItemService
		{
			get
			{
				if (updateOrAddItemService == null)
				{
					updateOrAddItemService = new UpdateOrAddItemService();
				}
				return updateOrAddItemService;
			}
			set
			{
				updateOrAddItemService = value;
			}
		}
	}
}
