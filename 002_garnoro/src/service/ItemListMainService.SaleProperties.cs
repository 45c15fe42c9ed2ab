/*
 * Builds the list of sale-property entries for one scraped item in category cid. It maps each
 * scraped spec key and its values either onto the category template's sale properties or onto the
 * category's spec list. GetSpecProperty first loads the template's sale properties and sends the
 * item's property pictures through UploadPics. It then picks one of three branches: the spec-list
 * branch when there are no sale properties or one is named "净含量", "只数" or "假发重量", a
 * single-property branch, or a multi-property branch. Each branch runs ordered matching passes
 * that share the lists of placed keys and used ids, so earlier passes claim targets first. The out
 * flag isNewSellPro tells the caller which kind of mapping was produced.
 */
using CatchUtil;
using CatchUtil.Entity;
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace garnoro.service
{
    public partial class ItemListMainService
    {
        /// <summary>
        /// Returns one ItemPropertyInfo per scraped spec value, each flagged as a sale property
        /// (Issellprop 1) and numbered by a running Property_index. Matching is by name: a scraped
        /// key goes under the template property or parent spec whose name or alias equals it,
        /// contains it or is contained in it, and keys left over go through fallback passes. The
        /// returned list is a new list and is never null; it is empty when specDic is null or
        /// nothing matches. isNewSellPro ends false for the spec-list branch and true for both
        /// template branches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<ItemPropertyInfo> GetSpecProperty(CatchUtil.Entity.CatchEntity catchEntity, CatchCommonEntity commonEntity, CatchSetEntity catchSetEntity, string cid, out bool isNewSellPro, string firstCname, GetCatRuleResponse getCatRuleResponse)
        {
            // An out parameter must be assigned before any return. This default stands for the
            // spec-list branch, and the two template branches overwrite it with true.
            isNewSellPro = false;
            // Running 1-based index shared by every entry in every pass. A key with three values
            // followed by a key with two values yields indexes 1, 2, 3, 4 and 5.
            int propertyIndex = 1;
            // Set once per scraped value. It is true when that value was found in the property's
            // own value list, so the entry can carry that value's vid and spec_id instead of "0".
            bool bl = false;
            // Group fixed by the first matched value of a property whose feature is "2"; later
            // values of such properties then only accept a match in this group. It is shared
            // across keys and properties and cleared only before the last pass of the
            // multi-property branch.
            string groupId = string.Empty;
            ItemPropertyInfo itemPropertyInfo = null;
            // Holds the value found by the latest successful lookup. It is read only when bl is
            // true for the current value, so a stale pv from an earlier value is never used.
            PropertyValue pv = null;
         
            // Ids of template properties or spec-list parents already given to a key. The fallback
            // passes skip any id listed here, so a leftover key only takes a free target.
            List<string> addedProStr = new List<string>();
            // Scraped keys already placed. Later passes skip them, and several passes stop once it
            // holds two keys.
            List<string> addedSpecKeyList = new List<string>();
            IList<ItemPropertyInfo> iList = new List<ItemPropertyInfo>();
            // Maps each scraped spec key to its sequence of scraped values; each value becomes one
            // result entry. Keys are visited in the dictionary's enumeration order, and that order
            // decides which keys claim limited slots first.
            var specDic = catchEntity.SkuPropertyDic;

            // Loads the category template for cid in the context of the shop; only its sale
            // properties are used below.
            pddGoodsCatTemplateGetResponse cat_template = APIUtil.pddGoodsCatTemplateGet(new pddGoodsCatTemplateGetRequest
            {
                cat_id = cid
            }, commonEntity.ShopId);
            var properties = new List<PDDProperty>();
            // A failed call or an empty template leaves properties empty, and an empty list routes
            // everything to the spec-list branch.
            if (cat_template != null && cat_template.open_api_response != null && cat_template.open_api_response.properties != null && cat_template.open_api_response.properties.Count > 0)
            {
                foreach (var item in cat_template.open_api_response.properties)
                {
                    // Only properties flagged as sale properties are kept, and their count later
                    // chooses the branch.
                    if (DataConvert.ToBoolean(item.is_sale))
                    {
                        properties.Add(item);
                    }
                }
            }

            var isJinghanliang = catchSetEntity.IsUsingJinghanliang;
            // Maps each picture data string from PropertyPicDic to the result of uploading it. It
            // stays empty when the item has no property pictures, and every picture lookup below
            // then finds nothing and leaves Imgurl unset.
            Dictionary<string, string> propDic = new Dictionary<string, string>();
            if (catchEntity.PropertyPicDic != null && catchEntity.PropertyPicDic.Count > 0)
            {
                Dictionary<string, string> imgPath = new Dictionary<string, string>();
                // PropertyPicDic maps a scraped property value to its picture data. The data
                // strings are collected as distinct keys, so a picture shared by several values is
                // uploaded only once.
                foreach (var item in catchEntity.PropertyPicDic.Keys)
                {
                    string base64Data = catchEntity.PropertyPicDic[item];
                    if (!imgPath.ContainsKey(base64Data))
                    {
                        imgPath.Add(base64Data, "");
                    }
                }
                if (imgPath.Count > 0)
                {
                    // UploadPics returns an entry for every key it was given, with "" left for any
                    // upload that did not run before a failure.
                    propDic = UploadPics(imgPath, commonEntity.ShopId, catchSetEntity);
                }
            }
            // If any sale property is named or aliased with one of these three strings, the
            // spec-list branch is used even though the template has sale properties.
            string[] specStrings = new string[3] { "净含量", "只数", "假发重量" };
            bool isContainNet = false;
            if (properties != null && properties.Count > 0)
            {
                foreach (var item in specStrings)
                {
                    foreach (var pdp in properties)
                    {
                        // Name and alias are compared by exact equality, and the flag is never
                        // reset, so a single hit across all three strings is enough.
                        if (pdp.name == item || pdp.name_alias == item)
                        {
                            isContainNet = true;
                        }
                    }
                }
            }
            // Spec-list branch. Each entry uses the matched parent spec id as both property id and
            // spec id, and values carry id "0" because they are not looked up in any value list.
            if (properties.Count == 0 || isContainNet)
            {
                isNewSellPro = false;
                // The spec list is fetched once and reused by all three passes below. A null or
                // empty response makes every pass add nothing, so the result is then empty.
                pddGoodsSpecGetResponse specGetResponse = APIUtil.pddGoodsSpecGet(new PDDSDK.Request.pddGoodsSpecGetRequest
                {
                    cat_id = cid
                }, commonEntity.ShopId);
                if (specDic != null)
                {
                    // Pass one runs only with more than two keys, so keys passing the name test
                    // below claim the two available slots before any other key.
                    if (specDic.Keys.Count > 2)
                    {
                        foreach (var ss in specDic.Keys)
                        {
                            // At most two keys are placed in this branch. Each placed key adds
                            // itself once before breaking out of the spec loop, so the count grows
                            // by exactly one per placed key.
                            if (addedSpecKeyList.Count >= 2)
                            {
                                break;
                            }
                            // "尺" already covers "尺寸" and "尺码", and "码" covers "尺码", so the test
                            // reduces to the key containing "颜色", "尺" or "码".
                            if (ss == "颜色" || ss == "尺寸" || ss == "尺码" || ss.Contains("颜色") || ss.Contains("尺寸") || ss.Contains("尺码") || ss.Contains("尺") || ss.Contains("码"))
                            {
                                if (specGetResponse != null && specGetResponse.goods_spec_get_response != null && specGetResponse.goods_spec_get_response.SpecList != null && specGetResponse.goods_spec_get_response.SpecList.Count > 0)
                                {
                                    foreach (var spec in specGetResponse.goods_spec_get_response.SpecList)
                                    {
                                        // Two-way containment: a key equal to a spec's parent name
                                        // matches, and so does a key that contains the parent name
                                        // or is contained in it.
                                        if (spec.parent_spec_name == ss || spec.parent_spec_name.Contains(ss) || ss.Contains(spec.parent_spec_name))
                                        {
                                            addedSpecKeyList.Add(ss);
                                            // Recording the parent spec id lets the third pass
                                            // avoid handing this spec to another key.
                                            addedProStr.Add(spec.Parent_spec_id);
                                            // One entry per scraped value, all under the matched
                                            // parent spec.
                                            foreach (var sp in specDic[ss])
                                            {
                                                itemPropertyInfo = new ItemPropertyInfo();
                                                itemPropertyInfo.Property_id = spec.Parent_spec_id;
                                                itemPropertyInfo.Property_spec_id = spec.Parent_spec_id;
                                                itemPropertyInfo.Property_name = spec.parent_spec_name;
                                                itemPropertyInfo.Issellprop = 1L;
                                                itemPropertyInfo.Property_value = sp;
                                                itemPropertyInfo.Property_valueid = "0";
                                                itemPropertyInfo.Property_value_spec_id = "0";
                                                // The index is stamped before the entry is added and
                                                // bumped right after, keeping indexes consecutive
                                                // across keys and passes.
                                                itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                                if (catchEntity.PropertyPicDic != null)
                                                {
                                                    // Finds the PropertyPicDic key equal to this value
                                                    // and looks its picture data up in propDic, first as
                                                    // is and then with an "http:" prefix. The loop stops
                                                    // at that key whether or not a result was found, and
                                                    // Imgurl stays unset in the latter case.
                                                    foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                                    {
                                                        if (zs == itemPropertyInfo.Property_value)
                                                        {
                                                            string base64Data = catchEntity.PropertyPicDic[zs];
                                                            if (propDic != null && propDic.Count > 0)
                                                            {
                                                                if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                                {
                                                                    if (propDic.ContainsKey(base64Data))
                                                                    {
                                                                        itemPropertyInfo.Imgurl = propDic[base64Data];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (propDic.ContainsKey("http:" + base64Data))
                                                                        {
                                                                            itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                                else { break; }
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                        }

                                                    }
                                                }
                                                iList.Add(itemPropertyInfo);
                                                propertyIndex++;
                                            }
                                            // Only the first matching spec is used, so one key
                                            // never lands under two specs.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Pass two runs whatever the key count: any key not placed yet is matched to a
                    // spec by the same two-way containment, still within the two-key cap.
                    foreach (var ss in specDic.Keys)
                    {
                        if (addedSpecKeyList.Count >= 2) { break; }
                        if (!addedSpecKeyList.Contains(ss))
                        {
                            if (specGetResponse != null && specGetResponse.goods_spec_get_response != null && specGetResponse.goods_spec_get_response.SpecList != null && specGetResponse.goods_spec_get_response.SpecList.Count > 0)
                            {
                                foreach (var spec in specGetResponse.goods_spec_get_response.SpecList)
                                {
                                    if (spec.parent_spec_name == ss || spec.parent_spec_name.Contains(ss) || ss.Contains(spec.parent_spec_name))
                                    {
                                        addedSpecKeyList.Add(ss);
                                        addedProStr.Add(spec.Parent_spec_id);
                                        foreach (var sp in specDic[ss])
                                        {
                                            itemPropertyInfo = new ItemPropertyInfo();
                                            itemPropertyInfo.Property_id = spec.Parent_spec_id;
                                            itemPropertyInfo.Property_spec_id = spec.Parent_spec_id;
                                            itemPropertyInfo.Property_name = spec.parent_spec_name;
                                            itemPropertyInfo.Issellprop = 1L;
                                            itemPropertyInfo.Property_value = sp;
                                            itemPropertyInfo.Property_valueid = "0";
                                            itemPropertyInfo.Property_value_spec_id = "0";
                                            itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                            if (catchEntity.PropertyPicDic != null)
                                            {
                                                foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                                {
                                                    if (zs == itemPropertyInfo.Property_value)
                                                    {
                                                        string base64Data = catchEntity.PropertyPicDic[zs];
                                                        if (propDic != null && propDic.Count > 0)
                                                        {
                                                            if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                            {
                                                                if (propDic.ContainsKey(base64Data))
                                                                {
                                                                    itemPropertyInfo.Imgurl = propDic[base64Data];
                                                                }
                                                                else
                                                                {
                                                                    if (propDic.ContainsKey("http:" + base64Data))
                                                                    {
                                                                        itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            else { break; }
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }

                                                }
                                            }
                                            iList.Add(itemPropertyInfo);
                                            propertyIndex++;
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    // Pass three places keys that matched no spec by name, and it runs only while
                    // fewer than two keys are placed.
                    foreach (var ss in specDic.Keys)
                    {
                        if (addedSpecKeyList.Count >= 2) { break; }
                        if (!addedSpecKeyList.Contains(ss))
                        {
                            if (specGetResponse != null && specGetResponse.goods_spec_get_response != null && specGetResponse.goods_spec_get_response.SpecList != null && specGetResponse.goods_spec_get_response.SpecList.Count > 0)
                            {
                                // The last four clauses reduce to a name containing "尺" or "码",
                                // and a null element or null name also satisfies the predicate.
                                // Example: keys K1 and K2 match nothing, and the list holds "颜色"
                                // (id 1) then "尺码" (id 2). K1 takes id 2 here, while K2 finds id 2
                                // used and takes id 1 in the loop below.
                                var sp2 = specGetResponse.goods_spec_get_response.SpecList.FirstOrDefault(x => x == null || x.parent_spec_name == null || ((x.parent_spec_name != "尺寸" && x.parent_spec_name.Contains("尺")) || (x.parent_spec_name != "尺码" && x.parent_spec_name.Contains("码")) || (x.parent_spec_name.Contains("尺")) || (x.parent_spec_name.Contains("码"))));
                                // A found spec is used only if no earlier key claimed its id;
                                // otherwise the key falls through to the first free spec.
                                if (sp2 != null && !addedProStr.Contains(sp2.Parent_spec_id))
                                {
                                    addedSpecKeyList.Add(ss);
                                    addedProStr.Add(sp2.Parent_spec_id);
                                    foreach (var sp in specDic[ss])
                                    {
                                        itemPropertyInfo = new ItemPropertyInfo();
                                        itemPropertyInfo.Property_id = sp2.Parent_spec_id;
                                        itemPropertyInfo.Property_spec_id = sp2.Parent_spec_id;
                                        itemPropertyInfo.Property_name = sp2.parent_spec_name;
                                        itemPropertyInfo.Issellprop = 1L;
                                        itemPropertyInfo.Property_value = sp;
                                        itemPropertyInfo.Property_valueid = "0";
                                        itemPropertyInfo.Property_value_spec_id = "0";
                                        itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                        if (catchEntity.PropertyPicDic != null)
                                        {
                                            foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                            {
                                                if (zs == itemPropertyInfo.Property_value)
                                                {
                                                    string base64Data = catchEntity.PropertyPicDic[zs];
                                                    if (propDic != null && propDic.Count > 0)
                                                    {
                                                        if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                        {
                                                            if (propDic.ContainsKey(base64Data))
                                                            {
                                                                itemPropertyInfo.Imgurl = propDic[base64Data];
                                                            }
                                                            else
                                                            {
                                                                if (propDic.ContainsKey("http:" + base64Data))
                                                                {
                                                                    itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        else { break; }
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                        iList.Add(itemPropertyInfo);
                                        propertyIndex++;
                                    }
                                }
                                else
                                {
                                    // Takes the first spec in list order whose parent id is still
                                    // free, and the break below stops after that one spec. If
                                    // every parent id is already used, the key is dropped.
                                    foreach (var spec in specGetResponse.goods_spec_get_response.SpecList)
                                    {
                                        if (!addedProStr.Contains(spec.Parent_spec_id))
                                        {
                                            addedSpecKeyList.Add(ss);
                                            addedProStr.Add(spec.Parent_spec_id);
                                            foreach (var sp in specDic[ss])
                                            {
                                                itemPropertyInfo = new ItemPropertyInfo();
                                                itemPropertyInfo.Property_id = spec.Parent_spec_id;
                                                itemPropertyInfo.Property_spec_id = spec.Parent_spec_id;
                                                itemPropertyInfo.Property_name = spec.parent_spec_name;
                                                itemPropertyInfo.Issellprop = 1L;
                                                itemPropertyInfo.Property_value = sp;
                                                itemPropertyInfo.Property_valueid = "0";
                                                itemPropertyInfo.Property_value_spec_id = "0";
                                                itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                                if (catchEntity.PropertyPicDic != null)
                                                {
                                                    foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                                    {
                                                        if (zs == itemPropertyInfo.Property_value)
                                                        {
                                                            string base64Data = catchEntity.PropertyPicDic[zs];
                                                            if (propDic != null && propDic.Count > 0)
                                                            {
                                                                if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                                {
                                                                    if (propDic.ContainsKey(base64Data))
                                                                    {
                                                                        itemPropertyInfo.Imgurl = propDic[base64Data];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (propDic.ContainsKey("http:" + base64Data))
                                                                        {
                                                                            itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                                else { break; }
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                        }

                                                    }
                                                }
                                                iList.Add(itemPropertyInfo);
                                                propertyIndex++;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            else if (properties.Count == 1 && getCatRuleResponse.GoodsPropertiesRule.input_max_spec_num >= 1)
            {
                // Single-property branch: reached when there is exactly one sale property, none of
                // the three names appeared, and the category rule allows at least one input spec.
                // Because && short-circuits, getCatRuleResponse is read only when properties.Count
                // is 1.
                isNewSellPro = true;
                // Spec list for keys that do not go to the sole sale property, fetched before the
                // loop and reused for each such key.
                pddGoodsSpecGetResponse resp1 = APIUtil.pddGoodsSpecGet(new PDDSDK.Request.pddGoodsSpecGetRequest
                {
                    cat_id = cid
                }, commonEntity.ShopId);

                PDDProperty pdd = properties[0];
                bool b = false;
                // With no scraped specs, the method returns an empty list with isNewSellPro
                // already true.
                if (specDic == null) { return iList; }
                // Each key goes to the sole sale property while it is free and the name test
                // passes; otherwise the key tries the spec list.
                foreach (var ss in specDic.Keys)
                {
                    // Once one key has failed to match, b stays true. A later key is then
                    // forced onto the sale property only while it has not been taken.
                    if (!addedProStr.Contains(pdd.id) && (b || pdd.name == ss || pdd.name_alias == ss || pdd.name_alias.Contains(ss) || ss.Contains(pdd.name_alias)))
                    {
                        // The property id is recorded at once, so at most one key is ever mapped
                        // to the sole sale property.
                        addedSpecKeyList.Add(ss);
                        addedProStr.Add(pdd.id);
                        foreach (var sp in specDic[ss])
                        {
                            // Reset for each value, so the previous value's match does not hide a
                            // miss.
                            bl = false;

                            // Looks the scraped value up in the property's value list by exact
                            // text. For feature "2" the first match fixes groupId, and later
                            // values accept only a match in that group. Example: values S (group
                            // 1), M (group 2) and M (group 1), scraped S then M: S sets group 1,
                            // and M skips the group-2 entry and matches the group-1 entry.
                            foreach (var sp2 in pdd.values)
                            {
                                if (sp2.value == sp)
                                {
                                    // A feature other than "2" takes the first exact match, with
                                    // no group check.
                                    if (pdd.feature == "2")
                                    {
                                        if (string.IsNullOrEmpty(groupId))
                                        {
                                            groupId = sp2.group.id;
                                            bl = true;
                                            pv = sp2;
                                            break;
                                        }
                                        else
                                        {
                                            if (groupId == sp2.group.id)
                                            {
                                                bl = true;
                                                pv = sp2;
                                                break;
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        bl = true;
                                        pv = sp2;
                                        break;
                                    }
                                }
                            }
                            itemPropertyInfo = new ItemPropertyInfo();
                            itemPropertyInfo.Property_id = pdd.id;
                            // Unlike spec-list entries, the property id and its spec_id are
                            // separate fields here.
                            itemPropertyInfo.Property_spec_id = pdd.spec_id;
                            // Falls back to the alias when the property has no name.
                            itemPropertyInfo.Property_name = string.IsNullOrEmpty(pdd.name) ? pdd.name_alias : pdd.name;
                            itemPropertyInfo.Issellprop = 1L;
                            // An unmatched value under feature "2" with no group yet takes the
                            // group of the property's first listed value, so later unmatched
                            // values share it. This reads pdd.values[0], so the list must not be
                            // empty on this path.
                            if (!bl && pdd.feature == "2" && string.IsNullOrEmpty(groupId))
                            {
                                groupId = pdd.values[0].group.id;
                            }
                            // A matched value carries the property's own vid, spec_id and group.
                            // Its text equals the scraped text, since the match was exact.
                            if (bl)
                            {
                                itemPropertyInfo.Property_value = pv.value;
                                itemPropertyInfo.Property_valueid = pv.vid;
                                itemPropertyInfo.Property_value_spec_id = pv.spec_id;
                                // A matched value without a group gets an empty GroupId rather
                                // than null.
                                itemPropertyInfo.GroupId = pv.group == null ? string.Empty : pv.group.id;
                            }
                            else
                            {
                                // An unmatched value is sent as free text with id "0". It is
                                // tagged with the current group only for feature "2".
                                itemPropertyInfo.Property_value = sp;
                                itemPropertyInfo.Property_valueid = "0";
                                itemPropertyInfo.Property_value_spec_id = "0";
                                if (pdd.feature == "2")
                                {
                                    itemPropertyInfo.GroupId = groupId;
                                }
                            }
                            // In this branch the picture lookup uses the full value, before any
                            // unit is stripped below.
                            if (catchEntity.PropertyPicDic != null)
                            {
                                foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                {
                                    if (zs == itemPropertyInfo.Property_value)
                                    {
                                        string base64Data = catchEntity.PropertyPicDic[zs];
                                        if (propDic != null && propDic.Count > 0)
                                        {
                                            if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                            {
                                                if (propDic.ContainsKey(base64Data))
                                                {
                                                    itemPropertyInfo.Imgurl = propDic[base64Data];
                                                }
                                                else
                                                {
                                                    if (propDic.ContainsKey("http:" + base64Data))
                                                    {
                                                        itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                    }
                                                }
                                                break;
                                            }
                                            else { break; }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }

                                }
                            }
                            // When the property declares comma-separated units, a matching suffix
                            // is split off into Property_value_Unit. Example: units "cm,mm" and
                            // value "30cm" give "30" with unit "cm"; value "M" has no such suffix
                            // and gets the first unit, "cm".
                            if (!string.IsNullOrEmpty(pdd.value_unit))
                            {
                                bool bl2 = false;
                                foreach (var value_unit in pdd.value_unit.Split(','))
                                {
                                    // The value must be longer than the unit, so a value that is
                                    // only the unit is kept whole. The suffix compare is
                                    // case-sensitive here, and units are tried in declared order.
                                    if (itemPropertyInfo.Property_value.Length > value_unit.Length && (itemPropertyInfo.Property_value.Substring(itemPropertyInfo.Property_value.Length - value_unit.Length)) == value_unit)
                                    {
                                        bl2 = true;
                                        itemPropertyInfo.Property_value = itemPropertyInfo.Property_value.Substring(0, itemPropertyInfo.Property_value.Length - value_unit.Length);
                                        itemPropertyInfo.Property_value_Unit = value_unit;
                                        break;
                                    }
                                }
                                // No suffix matched; the value text is kept and the first declared
                                // unit is attached.
                                if (!bl2)
                                {
                                    itemPropertyInfo.Property_value_Unit = pdd.value_unit.Split(',')[0];
                                }
                            }
                            // The index is stamped only after unit handling, just before the entry
                            // is added.
                            itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                            iList.Add(itemPropertyInfo);
                            propertyIndex++;
                        }
                        // The key is placed, so the spec-list lookup is skipped for it.
                        continue;
                    }
                    b = true;
                    // A key not placed on the sale property is tried against the spec list by
                    // two-way name containment and goes under the first matching spec; this path
                    // does not check the two-key count.
                    if (resp1 != null && resp1.goods_spec_get_response != null && resp1.goods_spec_get_response.SpecList != null && resp1.goods_spec_get_response.SpecList.Count > 0)
                    {
                        bool bl2 = false;
                        foreach (var spec in resp1.goods_spec_get_response.SpecList)
                        {
                            if (spec.parent_spec_name == ss || spec.parent_spec_name.Contains(ss) || ss.Contains(spec.parent_spec_name))
                            {
                                bl2 = true;
                                addedSpecKeyList.Add(ss);
                                // The parent id is recorded so the fallback below does not give
                                // this spec to another key.
                                addedProStr.Add(spec.Parent_spec_id);
                                foreach (var sp in specDic[ss])
                                {
                                    itemPropertyInfo = new ItemPropertyInfo();
                                    itemPropertyInfo.Property_id = spec.Parent_spec_id;
                                    itemPropertyInfo.Property_spec_id = spec.Parent_spec_id;
                                    itemPropertyInfo.Property_name = spec.parent_spec_name;
                                    itemPropertyInfo.Issellprop = 1L;
                                    itemPropertyInfo.Property_value = sp;
                                    itemPropertyInfo.Property_valueid = "0";
                                    itemPropertyInfo.Property_value_spec_id = "0";
                                    itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                    if (catchEntity.PropertyPicDic != null)
                                    {
                                        foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                        {
                                            if (zs == itemPropertyInfo.Property_value)
                                            {
                                                string base64Data = catchEntity.PropertyPicDic[zs];
                                                if (propDic != null && propDic.Count > 0)
                                                {
                                                    if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                    {
                                                        if (propDic.ContainsKey(base64Data))
                                                        {
                                                            itemPropertyInfo.Imgurl = propDic[base64Data];
                                                        }
                                                        else
                                                        {
                                                            if (propDic.ContainsKey("http:" + base64Data))
                                                            {
                                                                itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                            }
                                                        }
                                                        break;
                                                    }
                                                    else { break; }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                    iList.Add(itemPropertyInfo);
                                    propertyIndex++;
                                }
                                // Only the first matching spec takes the key.
                                break;
                            }
                        }
                        // No spec name matched; fall back to the first spec whose parent id is
                        // still free.
                        if (!bl2)
                        {
                            // This break leaves the whole key loop, so once two keys are placed, a
                            // non-matching key ends the mapping and the keys after it are not
                            // processed, even ones that would match by name.
                            if (addedSpecKeyList.Count >= 2) { break; }
                            if (!addedSpecKeyList.Contains(ss))
                            {
                                if (resp1 != null && resp1.goods_spec_get_response != null && resp1.goods_spec_get_response.SpecList != null && resp1.goods_spec_get_response.SpecList.Count > 0)
                                {
                                    foreach (var spec in resp1.goods_spec_get_response.SpecList)
                                    {
                                        // Takes the first free spec in list order and stops after
                                        // it; with no free spec, the key is dropped.
                                        if (!addedProStr.Contains(spec.Parent_spec_id))
                                        {
                                            addedSpecKeyList.Add(ss);
                                            addedProStr.Add(spec.Parent_spec_id);
                                            foreach (var sp in specDic[ss])
                                            {
                                                itemPropertyInfo = new ItemPropertyInfo();
                                                itemPropertyInfo.Property_id = spec.Parent_spec_id;
                                                itemPropertyInfo.Property_spec_id = spec.Parent_spec_id;
                                                itemPropertyInfo.Property_name = spec.parent_spec_name;
                                                itemPropertyInfo.Issellprop = 1L;
                                                itemPropertyInfo.Property_value = sp;
                                                itemPropertyInfo.Property_valueid = "0";
                                                itemPropertyInfo.Property_value_spec_id = "0";
                                                itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                                if (catchEntity.PropertyPicDic != null)
                                                {
                                                    foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                                    {
                                                        if (zs == itemPropertyInfo.Property_value)
                                                        {
                                                            string base64Data = catchEntity.PropertyPicDic[zs];
                                                            if (propDic != null && propDic.Count > 0)
                                                            {
                                                                if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                                {
                                                                    if (propDic.ContainsKey(base64Data))
                                                                    {
                                                                        itemPropertyInfo.Imgurl = propDic[base64Data];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (propDic.ContainsKey("http:" + base64Data))
                                                                        {
                                                                            itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                                else { break; }
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                        }

                                                    }
                                                }
                                                iList.Add(itemPropertyInfo);
                                                propertyIndex++;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                // Multi-property branch: reached when more than one sale property exists, or
                // exactly one when the rule allows fewer than one input spec, and none of the
                // three names appeared. Keys are matched to template properties in three passes
                // and never to the spec list.
                isNewSellPro = true;
                // With no scraped specs, the method returns an empty list with isNewSellPro
                // already true.
                if (specDic == null) { return iList; }
                // Pass one runs only with more than two keys, and lets keys containing "颜色", "尺"
                // or "码" take properties before other keys.
                if (specDic.Keys.Count > 2)
                {
                    foreach (var ss in specDic.Keys)
                    {
                        // Stops this pass once two keys are placed; the later passes still place
                        // the remaining keys.
                        if (addedSpecKeyList.Count >= 2)
                        {
                            break;
                        }
                        if (ss == "颜色" || ss == "尺寸" || ss == "尺码" || ss.Contains("颜色") || ss.Contains("尺寸") || ss.Contains("尺码") || ss.Contains("尺") || ss.Contains("码"))
                        {
                            foreach (var pdd in properties)
                            {
                                // Besides name or alias equality and two-way containment, an alias
                                // and a key that both contain "码", or both contain "尺", also
                                // match. Example: alias "尺码" and key "尺寸" do not contain each
                                // other but share "尺".
                                if (pdd.name == ss || pdd.name_alias == ss || pdd.name_alias.Contains(ss) || ss.Contains(pdd.name_alias) || (pdd.name_alias.Contains("码") && ss.Contains("码")) || (pdd.name_alias.Contains("尺") && ss.Contains("尺")))
                                {
                                    addedSpecKeyList.Add(ss);
                                    addedProStr.Add(pdd.id);
                                    // The properties loop stops after a match, so one key
                                    // produces entries under a single property.
                                    foreach (var sp in specDic[ss])
                                    {
                                        bl = false;
                                        // Same value lookup as in the single-property branch.
                                        // groupId here carries over from earlier keys and
                                        // properties, since it is cleared only before pass three.
                                        foreach (var sp2 in pdd.values)
                                        {
                                            if (sp2.value == sp)
                                            {
                                                if (pdd.feature == "2")
                                                {
                                                    if (string.IsNullOrEmpty(groupId))
                                                    {
                                                        groupId = sp2.group.id;
                                                        bl = true;
                                                        pv = sp2;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (groupId == sp2.group.id)
                                                        {
                                                            bl = true;
                                                            pv = sp2;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    bl = true;
                                                    pv = sp2;
                                                    break;
                                                }
                                            }
                                        }
                                        itemPropertyInfo = new ItemPropertyInfo();
                                        itemPropertyInfo.Property_id = pdd.id;
                                        itemPropertyInfo.Property_spec_id = pdd.spec_id;
                                        // Falls back to the alias when the property has no name.
                                        itemPropertyInfo.Property_name = string.IsNullOrEmpty(pdd.name) ? pdd.name_alias : pdd.name;
                                        itemPropertyInfo.Issellprop = 1L;
                                        if (!bl && pdd.feature == "2" && string.IsNullOrEmpty(groupId))
                                        {
                                            // Same first-value group fallback as the
                                            // single-property branch, and it likewise needs a
                                            // non-empty values list.
                                            groupId = pdd.values[0].group.id;
                                        }
                                        if (bl)
                                        {
                                            itemPropertyInfo.Property_value = pv.value;
                                            itemPropertyInfo.Property_valueid = pv.vid;
                                            itemPropertyInfo.Property_value_spec_id = pv.spec_id;
                                            itemPropertyInfo.GroupId = pv.group == null ? string.Empty : pv.group.id;
                                        }
                                        else
                                        {
                                            itemPropertyInfo.Property_value = sp;
                                            itemPropertyInfo.Property_valueid = "0";
                                            itemPropertyInfo.Property_value_spec_id = "0";
                                            if (pdd.feature == "2")
                                            {
                                                itemPropertyInfo.GroupId = groupId;
                                            }
                                        }
                                        // In this pass the picture lookup runs on the full value,
                                        // before unit stripping.
                                        if (catchEntity.PropertyPicDic != null)
                                        {
                                            foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                            {
                                                if (zs == itemPropertyInfo.Property_value)
                                                {
                                                    string base64Data = catchEntity.PropertyPicDic[zs];
                                                    if (propDic != null && propDic.Count > 0)
                                                    {
                                                        if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                        {
                                                            if (propDic.ContainsKey(base64Data))
                                                            {
                                                                itemPropertyInfo.Imgurl = propDic[base64Data];
                                                            }
                                                            else
                                                            {
                                                                if (propDic.ContainsKey("http:" + base64Data))
                                                                {
                                                                    itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        else { break; }
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                        // Unit split as in the single-property branch, with a
                                        // case-sensitive suffix compare; a value with no matching
                                        // suffix gets the first declared unit.
                                        if (!string.IsNullOrEmpty(pdd.value_unit))
                                        {
                                            bool bl3 = false;
                                            foreach (var value_unit in pdd.value_unit.Split(','))
                                            {
                                                if (itemPropertyInfo.Property_value.Length > value_unit.Length && (itemPropertyInfo.Property_value.Substring(itemPropertyInfo.Property_value.Length - value_unit.Length)) == value_unit)
                                                {
                                                    bl3 = true;
                                                    itemPropertyInfo.Property_value = itemPropertyInfo.Property_value.Substring(0, itemPropertyInfo.Property_value.Length - value_unit.Length);
                                                    itemPropertyInfo.Property_value_Unit = value_unit;
                                                    break;
                                                }
                                            }
                                            if (!bl3)
                                            {
                                                itemPropertyInfo.Property_value_Unit = pdd.value_unit.Split(',')[0];
                                            }
                                        }
                                        itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                        iList.Add(itemPropertyInfo);
                                        propertyIndex++;
                                    }
                                    // The first matching property ends the search for this key.
                                    break;
                                }
                            }
                        }
                    }
                }
                // Pass two: every key not yet placed is tried against the properties by name or
                // alias equality or two-way containment only. It uses neither the shared-character
                // rule nor the two-key count, so any number of keys can be placed here.
                foreach (var ss in specDic.Keys)
                {
                    if (!addedSpecKeyList.Contains(ss))
                    {
                        foreach (var pdd in properties)
                        {
                            if (pdd.name == ss || pdd.name_alias == ss || pdd.name_alias.Contains(ss) || ss.Contains(pdd.name_alias))
                            {
                                // Recording the property id keeps pass three from giving this
                                // property to another key.
                                addedSpecKeyList.Add(ss);
                                addedProStr.Add(pdd.id);
                                foreach (var sp in specDic[ss])
                                {
                                    bl = false;
                                    foreach (var sp2 in pdd.values)
                                    {
                                        if (sp2.value == sp)
                                        {
                                            if (pdd.feature == "2")
                                            {
                                                if (string.IsNullOrEmpty(groupId))
                                                {
                                                    groupId = sp2.group.id;
                                                    bl = true;
                                                    pv = sp2;
                                                    break;
                                                }
                                                else
                                                {
                                                    if (groupId == sp2.group.id)
                                                    {
                                                        bl = true;
                                                        pv = sp2;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                bl = true;
                                                pv = sp2;
                                                break;
                                            }
                                        }
                                    }
                                    itemPropertyInfo = new ItemPropertyInfo();
                                    itemPropertyInfo.Property_id = pdd.id;
                                    itemPropertyInfo.Property_spec_id = pdd.spec_id;
                                    itemPropertyInfo.Property_name = string.IsNullOrEmpty(pdd.name) ? pdd.name_alias : pdd.name;
                                    itemPropertyInfo.Issellprop = 1L;
                                    // Same first-value group fallback as above, needing a
                                    // non-empty values list.
                                    if (!bl && pdd.feature == "2" && string.IsNullOrEmpty(groupId))
                                    {
                                        groupId = pdd.values[0].group.id;
                                    }
                                    if (bl)
                                    {
                                        itemPropertyInfo.Property_value = pv.value;
                                        itemPropertyInfo.Property_valueid = pv.vid;
                                        itemPropertyInfo.Property_value_spec_id = pv.spec_id;
                                        itemPropertyInfo.GroupId = pv.group == null ? string.Empty : pv.group.id;
                                    }
                                    else
                                    {
                                        itemPropertyInfo.Property_value = sp;
                                        itemPropertyInfo.Property_valueid = "0";
                                        itemPropertyInfo.Property_value_spec_id = "0";
                                        if (pdd.feature == "2")
                                        {
                                            itemPropertyInfo.GroupId = groupId;
                                        }
                                    }

                                    // This pass compares unit suffixes case-insensitively. Value
                                    // "30CM" with unit "cm" becomes "30" with unit "cm", keeping
                                    // the unit as declared.
                                    if (!string.IsNullOrEmpty(pdd.value_unit))
                                    {
                                        bool bl3 = false;
                                        foreach (var value_unit in pdd.value_unit.Split(','))
                                        {
                                            if (itemPropertyInfo.Property_value.Length > value_unit.Length && (itemPropertyInfo.Property_value.Substring(itemPropertyInfo.Property_value.Length - value_unit.Length)).ToLower() == value_unit.ToLower())
                                            {
                                                bl3 = true;
                                                itemPropertyInfo.Property_value = itemPropertyInfo.Property_value.Substring(0, itemPropertyInfo.Property_value.Length - value_unit.Length);
                                                itemPropertyInfo.Property_value_Unit = value_unit;
                                                break;
                                            }
                                        }
                                        if (!bl3)
                                        {
                                            itemPropertyInfo.Property_value_Unit = pdd.value_unit.Split(',')[0];
                                        }
                                    }

                                    // Here the unit is stripped first, so the picture lookup
                                    // compares PropertyPicDic keys with the value minus its unit.
                                    if (catchEntity.PropertyPicDic != null)
                                    {
                                        foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                        {
                                            if (zs == itemPropertyInfo.Property_value)
                                            {
                                                string base64Data = catchEntity.PropertyPicDic[zs];
                                                if (propDic != null && propDic.Count > 0)
                                                {
                                                    if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                    {
                                                        if (propDic.ContainsKey(base64Data))
                                                        {
                                                            itemPropertyInfo.Imgurl = propDic[base64Data];
                                                        }
                                                        else
                                                        {
                                                            if (propDic.ContainsKey("http:" + base64Data))
                                                            {
                                                                itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                            }
                                                        }
                                                        break;
                                                    }
                                                    else { break; }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                    // The index is stamped last in this pass, after units and
                                    // picture.
                                    itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                    iList.Add(itemPropertyInfo);
                                    propertyIndex++;
                                }
                                // The first matching property ends the search for this key.
                                break;
                            }
                        }
                    }
                }

             
                // Clears the lookup state before pass three, so its first feature "2" match picks
                // a fresh group instead of one fixed by earlier passes.
                bl = false;
                groupId = string.Empty;
                pv = new PropertyValue();

                // A property whose name contains "工艺" is moved to the end of the list, so pass
                // three offers it to a leftover key only after every other free property.
                var xiaofeiPDD = properties.Find(x => x.name != null && x.name.Contains("工艺"));
                if (xiaofeiPDD != null)
                {
                    properties.Remove(xiaofeiPDD);
                    properties.Add(xiaofeiPDD);
                }
                // Pass three: each key still unplaced gets the first property, in list order,
                // whose id is not yet used, with no name check at all. Keys beyond the number of
                // free properties are dropped.
                foreach (var ss in specDic.Keys)
                {
                        if (!addedSpecKeyList.Contains(ss))
                        {
                        foreach (var pdd in properties)
                        {
                            // The id is recorded only while the key is still unplaced, so each
                            // key uses exactly one property and the rest stay free.
                            if (!addedProStr.Contains(pdd.id))
                            {
                                if (!addedSpecKeyList.Contains(ss))
                                {
                                    // The id is claimed before any value is handled, so the
                                    // property is used even if the key yields no entries.
                                    addedProStr.Add(pdd.id);
                                    foreach (var sp in specDic[ss])
                                    {
                                        bl = false;
                                        foreach (var sp2 in pdd.values)
                                        {
                                            if (sp2.value == sp)
                                            {
                                                if (pdd.feature == "2")
                                                {
                                                    if (string.IsNullOrEmpty(groupId))
                                                    {
                                                        groupId = sp2.group.id;
                                                        bl = true;
                                                        pv = sp2;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (groupId == sp2.group.id)
                                                        {
                                                            bl = true;
                                                            pv = sp2;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    bl = true;
                                                    pv = sp2;
                                                    break;
                                                }
                                            }
                                        }
                                        // The key is recorded inside the value loop, once per
                                        // value. A key with no values is never recorded, so the
                                        // properties loop goes on and marks every remaining free
                                        // property id as used without producing entries.
                                        addedSpecKeyList.Add(ss);
                                        itemPropertyInfo = new ItemPropertyInfo();
                                        itemPropertyInfo.Property_id = pdd.id;
                                        itemPropertyInfo.Property_spec_id = pdd.spec_id;
                                        itemPropertyInfo.Property_name = string.IsNullOrEmpty(pdd.name) ? pdd.name_alias : pdd.name;
                                        itemPropertyInfo.Issellprop = 1L;
                                        // Same first-value group fallback as in the earlier
                                        // passes; the group here is the fresh one started by the
                                        // reset above.
                                        if (!bl && pdd.feature == "2" && string.IsNullOrEmpty(groupId))
                                        {
                                            groupId = pdd.values[0].group.id;
                                        }
                                        if (bl)
                                        {
                                            itemPropertyInfo.Property_value = pv.value;
                                            itemPropertyInfo.Property_valueid = pv.vid;
                                            itemPropertyInfo.Property_value_spec_id = pv.spec_id;
                                            itemPropertyInfo.GroupId = pv.group == null ? string.Empty : pv.group.id;
                                        }
                                        else
                                        {
                                            itemPropertyInfo.Property_value = sp;
                                            itemPropertyInfo.Property_valueid = "0";
                                            itemPropertyInfo.Property_value_spec_id = "0";
                                            if (pdd.feature == "2")
                                            {
                                                itemPropertyInfo.GroupId = groupId;
                                            }
                                        }
                                        // Unit split with a case-sensitive suffix compare. It runs
                                        // before the picture lookup below, which therefore sees
                                        // the value without its unit.
                                        if (!string.IsNullOrEmpty(pdd.value_unit))
                                        {
                                            bool bl3 = false;
                                            foreach (var value_unit in pdd.value_unit.Split(','))
                                            {
                                                if (itemPropertyInfo.Property_value.Length > value_unit.Length && (itemPropertyInfo.Property_value.Substring(itemPropertyInfo.Property_value.Length - value_unit.Length)) == value_unit)
                                                {
                                                    bl3 = true;
                                                    itemPropertyInfo.Property_value = itemPropertyInfo.Property_value.Substring(0, itemPropertyInfo.Property_value.Length - value_unit.Length);
                                                    itemPropertyInfo.Property_value_Unit = value_unit;
                                                    break;
                                                }
                                            }
                                            if (!bl3)
                                            {
                                                itemPropertyInfo.Property_value_Unit = pdd.value_unit.Split(',')[0];
                                            }
                                        }
                                        if (catchEntity.PropertyPicDic != null)
                                        {
                                            foreach (var zs in catchEntity.PropertyPicDic.Keys)
                                            {
                                                if (zs == itemPropertyInfo.Property_value)
                                                {
                                                    string base64Data = catchEntity.PropertyPicDic[zs];
                                                    if (propDic != null && propDic.Count > 0)
                                                    {
                                                        if ((propDic.ContainsKey(base64Data) || propDic.ContainsKey("http:" + base64Data)))
                                                        {
                                                            if (propDic.ContainsKey(base64Data))
                                                            {
                                                                itemPropertyInfo.Imgurl = propDic[base64Data];
                                                            }
                                                            else
                                                            {
                                                                if (propDic.ContainsKey("http:" + base64Data))
                                                                {
                                                                    itemPropertyInfo.Imgurl = propDic["http:" + base64Data];
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        else { break; }
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                        // Index stamped last, after units and picture, keeping
                                        // numbering continuous from the earlier passes.
                                        itemPropertyInfo.Property_index = DataConvert.ToString(propertyIndex);
                                        iList.Add(itemPropertyInfo);
                                        propertyIndex++;
                                    }
                                }
                            }
                        }
                    }
                    }

            }
            // Every branch ends here. The list holds entries from all passes in the order they
            // were added, which is also Property_index order.
            return iList;
        }

        /// <summary>
        /// Uploads each key of pics through APIUtil.UploadPicFromBase64 for the shop and returns a
        /// map from that key to the upload result; the values of pics are not read. Up to five
        /// uploads run at once. Any exception is logged and not rethrown, and the partly filled map
        /// is still returned. Callers therefore always get a non-null dictionary, with every key
        /// present whenever pics is not null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<string, string> UploadPics(Dictionary<string, string> pics, int shopId, CatchSetEntity catchSetEntity)
        {
            // Result map keyed by the same picture data strings the caller later looks up.
            Dictionary<string, string> imgs = new Dictionary<string, string>();
            try
            {
                // All keys are added before the parallel loop, so the loop only overwrites values
                // of existing entries and the dictionary never grows while several threads write
                // to it. An entry left at "" marks an upload that never ran.
                foreach (var item in pics.Keys)
                {
                    if (!imgs.ContainsKey(item))
                        imgs.Add(item, "");
                }
                // Runs the uploads concurrently, at most five at a time. If an upload throws, no
                // new iterations start, and an AggregateException reaches the catch below once the
                // running ones end.
                Parallel.ForEach(pics.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 5 }, (item) =>
                {
                    // Each iteration writes only the value for its own key.
                    imgs[item] = APIUtil.UploadPicFromBase64(shopId, item);
                });
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed. Pictures that were not uploaded keep "" in
                // the map, and the caller then sets that empty string as Imgurl for their values.
                Log.WriteLog(ex);
            }
            return imgs;
        }
    }
}
