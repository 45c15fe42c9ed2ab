/*
 * Picks one value for each dependent property in a category template and returns the picks as a
 * flat list, recursing into each pick. A property qualifies when its parent_id equals parentId and
 * its control_type is "1". Only values whose parent_vids contain parentValueId can be chosen. Each
 * entry is followed directly by the entries built beneath it, so the list reads depth first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;
using CommonControl;
using System.Web;
using HtmlAgilityPack;
using GetShopUrlUtil;
using CatchUtil;
using GetShopUrlUtil.Entity;
using garnoro.entity;
using CatchUtil.Entity;

namespace garnoro.service
{
public partial class ItemListMainService
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private System.Collections.Generic.IList<garnoro.entity.ItemPropertyInfo> BuildChildProperties(PDDSDK.Response.pddGoodsCatTemplateGetResponse templateResponse, string title, string parentId, string parentValueId, System.Collections.Generic.List<CatchUtil.Entity.CatchProp> catchProps)
	{
		// Stays empty, and is returned as is, when the response, its open_api_response or its
		// properties is null.
		System.Collections.Generic.IList<garnoro.entity.ItemPropertyInfo> result = new System.Collections.Generic.List<garnoro.entity.ItemPropertyInfo>();
		if (((templateResponse != null) && (templateResponse.open_api_response != null)) && (templateResponse.open_api_response.properties != null))
		{
			foreach (PDDSDK.Response.PDDProperty property in templateResponse.open_api_response.properties)
			{
				if ((property.parent_id == parentId) && (property.control_type == "1"))
				{
					foreach (PDDSDK.Response.PropertyValue value in property.values)
					{
						// The first eligible value only starts the choice; it is kept as the
						// fallback when no candidate below matches.
						if ((value.parent_vids != null) && value.parent_vids.Contains(parentValueId))
						{
							PDDSDK.Response.PropertyValue selected = null;
							foreach (PDDSDK.Response.PropertyValue candidate in property.values)
							{
								// A scraped property matches when it is marked Issell and its
								// Value contains or equals the candidate's text.
								CatchUtil.Entity.CatchProp matchedProp = catchProps.Find((CatchUtil.Entity.CatchProp prop) => ((prop.Value.IndexOf(candidate.value) >= 0) || (prop.Value == candidate.value)) && prop.Issell);
								if ((candidate.parent_vids != null) && candidate.parent_vids.Contains(parentValueId))
								{
									// The first eligible candidate in template order wins if the
									// title contains its text or a sell property matched it. For
									// example, if the title contains "B", value "B" is chosen over
									// an earlier eligible "A".
									if ((title.IndexOf(candidate.value) >= 0) || (matchedProp != null))
									{
										selected = candidate;
										break;
									}
								}
							}
							if (selected == null)
							{
								selected = value;
							}
							// For aliases with this marker, an eligible value containing "90"
							// overrides the pick. A sell property containing "100" then overrides
							// again with the first value containing "100", found without the
							// parent_vids filter.
							if (!string.IsNullOrEmpty(property.name_alias) && (property.name_alias.IndexOf("含量") >= 0))
							{
								foreach (PDDSDK.Response.PropertyValue contentValue in property.values)
								{
									if ((contentValue.parent_vids != null) && contentValue.parent_vids.Contains(parentValueId) && (contentValue.value.IndexOf("90") >= 0))
									{
										selected = contentValue;
										break;
									}
								}
								CatchUtil.Entity.CatchProp sellProp = catchProps.Find(prop => prop.Issell);
								if ((sellProp != null) && (sellProp.Value.IndexOf("100") >= 0))
								{
									foreach (PDDSDK.Response.PropertyValue fullValue in property.values)
									{
										if (fullValue.value.IndexOf("100") >= 0)
										{
											selected = fullValue;
											break;
										}
									}
								}
							}
							garnoro.entity.ItemPropertyInfo info = new garnoro.entity.ItemPropertyInfo();
							info.Property_name = string.IsNullOrEmpty(property.name_alias) ? property.name : property.name_alias;
							info.Property_value = selected.value;
							info.Property_value_Unit = property.value_unit;
							info.Property_id = property.id;
							info.Property_valueid = selected.vid;
							// Every entry built here is flagged 0, whatever matched.
							info.Issellprop = 0L;
							result.Add(info);
							// The chosen property id and vid become the parent pair for the next
							// level.
							System.Collections.Generic.IList<garnoro.entity.ItemPropertyInfo> children = BuildChildProperties(templateResponse, title, property.id, selected.vid, catchProps);
							if ((children != null) && (children.Count > 0))
							{
								foreach (garnoro.entity.ItemPropertyInfo child in children)
								{
									result.Add(child);
								}
							}
							// Leaving the value loop keeps one entry per qualifying property.
							break;
						}
					}
				}
			}
		}
		return result;
	}
}
}
