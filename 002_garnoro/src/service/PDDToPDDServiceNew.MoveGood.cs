/*
 * Copies one goods listing from a source shop into each target shop. It fetches the source goods
 * detail, runs a series of skip filters, and builds one add-goods request from the detail and the
 * move settings. It then walks the target shops, adapts the request for each shop and submits it.
 * The request object and the source detail's SKU list are built once and then reused and altered
 * inside the shop loop; only goods_properties is restored at the start of each pass. Each shop's
 * outcome is written through SaveMoveResult, and category rules, bonded-warehouse lists and
 * per-shop stop messages live in class fields that persist from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Request.Eldania;
using PDDSDK.Response;
using PDDSDK.Response.Eldania;
using CommonUtil;
using garnoro.entity;
using garnoro.common;

namespace garnoro.service
{
    public partial class PDDToPDDServiceNew
    {
        #region 商品信息采集
        /// <summary>
        /// Moves one source goods into every target shop listed in moveTask.ToShopIdAndTemplateID.
        /// spyhGood supplies the source goods id. shop supplies the source ShopCode sent with the
        /// detail request, and the Id used for the material query and the brand value search.
        /// Nothing is returned: each target shop's outcome goes through SaveMoveResult, either with
        /// an empty message and the new goods id, or with a failure text and an empty id.
        /// </summary>
        private void MoveProduceInfo(garnoro.entity.SpyhGood spyhGood, garnoro.entity.Shop shop)
        {
            try
            {
                //所有迁入店铺都已有错误信息时直接记录
                if (moveTask.ToShopIdAndTemplateID.Count == shopErrorMessages.Count)
                {
                    // Only the counts are compared, not the keys, so this branch also runs when
                    // shopErrorMessages holds entries for other shops. Target shops without an
                    // entry then get the fallback software-error text. With no target shops and no
                    // stored errors, both counts are zero, the loop records nothing and the method
                    // returns, so the first-key lookup further down never sees an empty key list
                    // in that case.
                    foreach (int newShopId in moveTask.ToShopIdAndTemplateID.Keys)
                    {
                        string failMessage = shopErrorMessages.ContainsKey(newShopId) ? shopErrorMessages[newShopId] : "软件异常，代码0001";
                        SaveMoveResult(spyhGood, newShopId, failMessage, "");
                    }
                    return;
                }

                // Records the same failure text for every target shop. Each filter below calls it
                // and then returns, so a goods that fails any filter never reaches the per-shop
                // loop and is submitted to no shop.
                Action<string> saveAllShopsResult = failMessage =>
                {
                    foreach (int shopId in moveTask.ToShopIdAndTemplateID.Keys)
                    {
                        SaveMoveResult(spyhGood, shopId, failMessage, "");
                    }
                };

                // Category-rule lookups and the package-label upload made before the shop loop are
                // all sent with this first target shop's id; Keys.ToList()[0] takes whichever key
                // the dictionary enumerates first.
                int firstShopId = moveTask.ToShopIdAndTemplateID.Keys.ToList()[0];
                // Effective category id. It is set from the source category when the request is
                // filled, and replaced by moveTask.Catid when IsEditCat is on. It keys the
                // property presets and most category-rule lookups made inside the shop loop.
                int cateId = 0;
                PddGoodsDetailGetRequest goodsDetailRequest = new PddGoodsDetailGetRequest();
                goodsDetailRequest.goods_id = spyhGood.GoodsId;
                goodsDetailRequest.mallid = shop.ShopCode;
                // The detail is read with the source shop's credentials (moveTask.FromShopId) and
                // the source ShopCode as mallid.
                var goodsDetailResponse = APIUtil.PddGoodsDetailGet(goodsDetailRequest, moveTask.FromShopId);
                // A null response or a null payload counts as failure for every target shop. The
                // message comes from the error part of the shared PDDResponse base when present;
                // otherwise an empty message is recorded.
                if (goodsDetailResponse == null || goodsDetailResponse.Response == null)
                {
                    string errorMessage = "";
                    if (goodsDetailResponse != null && ((PDDResponse)goodsDetailResponse).errorResponse != null)
                    {
                        errorMessage = ((PDDResponse)goodsDetailResponse).errorResponse.error_msg;
                    }
                    saveAllShopsResult(errorMessage);
                    return;
                }
                // goodsDetail is changed in place further down: SKU prices, quantities and spec
                // lists, and the detail gallery, are rewritten on this object. Later steps read
                // those changed values, not the fetched ones.
                var goodsDetail = goodsDetailResponse.Response;

                //过滤
                if (forbiddenWords != null && forbiddenWords.Count > 0)
                {
                    // Word and id filters run on the untouched source title and id, before any
                    // title prefix, suffix or replacement. The match is a plain substring test, so
                    // a word found anywhere in the title filters the goods. For example, forbidden
                    // word "ab" filters the title "xaby".
                    foreach (string word in forbiddenWords)
                    {
                        if (goodsDetail.goods_name.Contains(word))
                        {
                            saveAllShopsResult("商品已过滤，包含违禁词:" + word);
                            return;
                        }
                    }
                }
                // Goods ids are compared as exact strings against the source goods_id; the first
                // match filters the goods for all target shops.
                if (filterGoodsIds != null && filterGoodsIds.Count > 0)
                {
                    foreach (string filterGoodsId in filterGoodsIds)
                    {
                        if (goodsDetail.goods_id == filterGoodsId)
                        {
                            saveAllShopsResult("商品已过滤，包含过滤商品id:" + filterGoodsId);
                            return;
                        }
                    }
                }
                // PassHasCode skips goods that carry a merchant outer code, and PassNotHasCode
                // skips goods without one. Both read the source outer_goods_id before the
                // outer-code settings below rewrite the request's copy.
                if (moveSetting.PassHasCode && !string.IsNullOrEmpty(goodsDetail.outer_goods_id))
                {
                    saveAllShopsResult("商品已过滤，原因:商品编码不为空");
                    return;
                }
                if (moveSetting.PassNotHasCode && string.IsNullOrEmpty(goodsDetail.outer_goods_id))
                {
                    saveAllShopsResult("商品已过滤，原因:商品编码为空");
                    return;
                }
                // The presale filters come from user configuration rather than moveSetting. An
                // empty value disables the check, and a set value is parsed with
                // DataConvert.ToBoolean. The source flags are compared with the string "1".
                string passPreSaleItem = ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem");
                if (!string.IsNullOrEmpty(passPreSaleItem) && DataConvert.ToBoolean(passPreSaleItem) && goodsDetail.is_pre_sale == "1")
                {
                    saveAllShopsResult("商品已过滤，原因:过滤预售");
                    return;
                }
                string passGroupPreSaleItem = ConfigUtil.GetUserConfig("ItemMove", "PassGroupPreSaleItem");
                if (!string.IsNullOrEmpty(passGroupPreSaleItem) && DataConvert.ToBoolean(passGroupPreSaleItem) && goodsDetail.is_group_pre_sale == "1")
                {
                    saveAllShopsResult("商品已过滤，原因:过滤时段预售");
                    return;
                }

                //类目规则缓存
                Func<string, int, int, GetGoodsCatRuleResponse> getCatRule = (catId, shopId, cacheKey) =>
                {
                    // Caches category rules by the integer key the caller passes, not by shop.
                    // Once a category's rule is stored, every later lookup of that category, for
                    // any shop and in later calls, gets the response fetched through the shop that
                    // asked first. A null result is not reused: TryGetValue yields null again and
                    // the API is called again on the next lookup.
                    GetGoodsCatRuleResponse cachedRule;
                    catRuleCache.TryGetValue(cacheKey, out cachedRule);
                    if (cachedRule == null)
                    {
                        cachedRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = catId }, shopId);
                        catRuleCache.TryAdd(cacheKey, cachedRule);
                    }
                    return cachedRule;
                };
                // Picks the service rule for this goods type out of the category rule's
                // GoodsServiceRuleMap, keyed by goods_type parsed to an int. A missing level in
                // the response, or no entry for the type, gives null. Every caller treats null as
                // having no rule and keeps its default.
                Func<GetGoodsCatRuleResponse, GoodsServiceRuleValue> getServiceRule = cachedRule =>
                {
                    int goodsType = DataConvert.ToInt(goodsDetail.goods_type);
                    if (cachedRule != null && cachedRule.Response != null && cachedRule.Response.GoodsServiceRule != null
                        && cachedRule.Response.GoodsServiceRule.GoodsServiceRuleMap != null
                        && cachedRule.Response.GoodsServiceRule.GoodsServiceRuleMap.ContainsKey(goodsType))
                    {
                        return cachedRule.Response.GoodsServiceRule.GoodsServiceRuleMap[goodsType];
                    }
                    return null;
                };

                // One request object is built here and reused for every target shop. Fields
                // assigned inside the shop loop, other than goods_properties, carry over into the
                // next shop's pass unless that pass assigns them again.
                pddGoodsAddRequest goodsAddRequest = new pddGoodsAddRequest();
                goodsAddRequest.bad_fruit_claim = goodsDetail.bad_fruit_claim;
                goodsAddRequest.buy_limit = goodsDetail.buy_limit;
                goodsAddRequest.cat_id = goodsDetail.cat_id;
                cateId = DataConvert.ToInt(goodsAddRequest.cat_id);
                // The freight template is left empty here and filled per target shop from
                // moveTask.ToShopIdAndTemplateID inside the loop.
                goodsAddRequest.cost_template_id = "";
                goodsAddRequest.country_id = goodsDetail.country_id;
                goodsAddRequest.customer_num = goodsDetail.customer_num;
                goodsAddRequest.customs = goodsDetail.customs;
                goodsAddRequest.delivery_one_day = goodsDetail.delivery_one_day;
                goodsAddRequest.delivery_type = goodsDetail.delivery_type;
                // Galleries longer than 50 entries are cut to their first 49, so 60 images become
                // 49; a gallery of exactly 50 is kept whole. The cut is written back into
                // goodsDetail before serializing, so the JSON array holds the shortened list.
                if (goodsDetail.detail_gallery_list != null && goodsDetail.detail_gallery_list.Length > 50)
                {
                    goodsDetail.detail_gallery_list = goodsDetail.detail_gallery_list.Take(49).ToArray();
                }
                goodsAddRequest.detail_gallery = JsonConvert.SerializeObject(goodsDetail.detail_gallery_list);
                // DescType chooses the description. Type 1 sends a single space. Type 2 reuses the
                // source title, before any title edits below. Type 3 reads GoodDescSet/GoodDesc
                // from user configuration. Any other value copies the source description.
                if (moveSetting.DescType == 1)
                {
                    goodsAddRequest.goods_desc = " ";
                }
                else if (moveSetting.DescType == 2)
                {
                    goodsAddRequest.goods_desc = goodsDetail.goods_name;
                }
                else if (moveSetting.DescType == 3)
                {
                    goodsAddRequest.goods_desc = ConfigUtil.GetUserConfig("GoodDescSet", "GoodDesc");
                }
                else
                {
                    goodsAddRequest.goods_desc = goodsDetail.goods_desc;
                }

                //医疗器械
                if (goodsDetail.goods_property_list != null && goodsDetail.goods_property_list.Count > 0)
                {
                    // When any source property value contains the medical-device phrase 医疗器械, the
                    // certificate stored for this source goods id is looked up. Its image url is
                    // sent as a one-element JSON array built by string concatenation. With no
                    // stored record the field stays unset.
                    if (goodsDetail.goods_property_list.FirstOrDefault(prop => prop.vvalue != null && prop.vvalue.Contains("医疗器械")) != null)
                    {
                        MedicalDevice medicalDevice = GetMedicalDeviceService().GetMedicalDeviceByGoodsid(spyhGood.GoodsId);
                        if (medicalDevice != null)
                        {
                            goodsAddRequest.medical_device_certificate_gallery = "[\"" + medicalDevice.ImageUrl + "\"]";
                        }
                    }
                    // This second test matches any value that contains the single character 械. It
                    // is therefore true whenever the test above is, and it is also true for values
                    // that contain only that character.
                    if (goodsDetail.goods_property_list.FirstOrDefault(prop => prop.vvalue != null && prop.vvalue.Contains("械")) != null)
                    {
                        goodsAddRequest.medical_device_confirm = 1;
                    }
                }

                //包装标签图
                bool needPackageLabel = true;
                // PassPackageTitle lets the category's service rule decide:
                // need_upload_package_label_required replaces the default of true. When no rule is
                // found, a label is still prepared.
                if (moveSetting.PassPackageTitle)
                {
                    GoodsServiceRuleValue serviceRule = getServiceRule(getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id)));
                    if (serviceRule != null)
                    {
                        needPackageLabel = DataConvert.ToBoolean(serviceRule.need_upload_package_label_required);
                    }
                }
                // One of two label sources runs. If auto labels are set up, a generated text image
                // is used. Otherwise the source's own label images, the first carousel image, or a
                // configured image is used.
                if (needPackageLabel)
                {
                    if (moveSetting.AutoSetPackageTitleImage && !string.IsNullOrEmpty(moveSetting.AutoSetPackageTitleImagePropertyName))
                    {
                        Dictionary<string, string> labelPropertyDic = new Dictionary<string, string>();
                        // AutoSetPackageTitleImagePropertyName is a ';'-separated list of
                        // "name:default" pairs. Items that do not split into exactly two parts on
                        // ':' are ignored, and a repeated name keeps its last default. For
                        // example, "Material:Cotton;Origin:" gives Material with default Cotton
                        // and Origin with an empty default.
                        foreach (string labelItem in moveSetting.AutoSetPackageTitleImagePropertyName.Split(';'))
                        {
                            if (labelItem.Split(':').Length == 2)
                            {
                                labelPropertyDic[labelItem.Split(':')[0]] = labelItem.Split(':')[1];
                            }
                        }
                        string labelText = "";
                        GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id));
                        IList<PddGoodResponseProperty> goodPropertyList = goodsDetail.goods_property_list;
                        // For each configured name, the category rule maps the name to a ref_pid,
                        // and the source property with that ref_pid supplies the value. In the
                        // example, if the goods has Material = Wool the line is "Material:Wool".
                        // If it has no Origin property and Origin's default is empty, Origin is
                        // left out. Lines are joined with Environment.NewLine.
                        foreach (string keyName in labelPropertyDic.Keys)
                        {
                            bool found = false;
                            if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null)
                            {
                                GoodsProperty ruleProperty = catRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(rule => rule.name == keyName);
                                if (ruleProperty != null)
                                {
                                    PddGoodResponseProperty goodProperty = goodPropertyList.FirstOrDefault(prop => prop.ref_pid == ruleProperty.ref_pid);
                                    if (goodProperty != null)
                                    {
                                        found = true;
                                        labelText = labelText + keyName + ":" + goodProperty.vvalue + Environment.NewLine;
                                    }
                                }
                            }
                            // The configured default is used only when no source value was found;
                            // a found value always wins.
                            if (!found && !string.IsNullOrEmpty(labelPropertyDic[keyName]))
                            {
                                labelText = labelText + keyName + ":" + labelPropertyDic[keyName] + Environment.NewLine;
                            }
                        }
                        // The text is drawn into an image 480 wide and passed to
                        // MakeThumbnailNewNotSave with 800, 800 and mode "W". The result is
                        // uploaded as a base64 JPEG data URI through the first target shop. Any
                        // null along the way, or an upload without a url, leaves
                        // package_label_gallery unset without failing the goods.
                        labelText = labelText.Trim();
                        Bitmap labelBitmap = ImageUtil.GetImageByText(labelText, 480);
                        if (labelBitmap != null)
                        {
                            Image labelImage = ImageUtil.MakeThumbnailNewNotSave(labelBitmap, 800, 800, "W", 1048576);
                            if (labelImage != null)
                            {
                                pddGoodsPictureUploadResponse labelUpload = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest() { image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringNew(labelImage) }, firstShopId);
                                if (labelUpload != null && labelUpload.UploadResult != null && !string.IsNullOrEmpty(labelUpload.UploadResult.url))
                                {
                                    IList<string> labelGallery = new List<string>();
                                    labelGallery.Add(labelUpload.UploadResult.url);
                                    goodsAddRequest.package_label_gallery = JsonConvert.SerializeObject(labelGallery);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The source's own label images are copied unchanged when present. Only
                        // when there are none is the first carousel image used, and only if
                        // UseLunboToPackageTitle is set and the category's service rule says
                        // need_upload_package_label.
                        if (goodsDetail.package_label_gallery_list != null && goodsDetail.package_label_gallery_list.Length != 0)
                        {
                            goodsAddRequest.package_label_gallery = JsonConvert.SerializeObject(goodsDetail.package_label_gallery_list);
                        }
                        else if (moveSetting.UseLunboToPackageTitle)
                        {
                            GoodsServiceRuleValue serviceRule = getServiceRule(getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id)));
                            if (serviceRule != null && DataConvert.ToBoolean(serviceRule.need_upload_package_label))
                            {
                                IList<string> labelGallery = new List<string>();
                                labelGallery.Add(goodsDetail.carousel_gallery_list[0]);
                                goodsAddRequest.package_label_gallery = JsonConvert.SerializeObject(labelGallery);
                            }
                        }
                        // When the big-data configuration value itemMovePackageTitleImage is set
                        // and the service rule asks for a label, it overrides whichever label was
                        // chosen above. It is assigned as-is, not wrapped in a JSON array like the
                        // other two sources.
                        string packageTitleImage = ConfigUtil.GetBigDataConfig("itemMovePackageTitleImage");
                        if (!string.IsNullOrEmpty(packageTitleImage))
                        {
                            GoodsServiceRuleValue serviceRule = getServiceRule(getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id)));
                            if (serviceRule != null && DataConvert.ToBoolean(serviceRule.need_upload_package_label))
                            {
                                goodsAddRequest.package_label_gallery = packageTitleImage;
                            }
                        }
                    }
                }

                //过滤3C产品
                if (moveSetting.Filter3C)
                {
                    // A category counts as 3C when any property name in its rule contains "3C".
                    // This runs before IsEditCat replaces cat_id, so it checks the source
                    // category's rule, fetched through the first target shop.
                    GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id));
                    if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null && catRule.Response.GoodsPropertiesRule.properties.Count > 0)
                    {
                        if (catRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(rule => rule.name != null && rule.name.Contains("3C")) != null)
                        {
                            saveAllShopsResult("商品已过滤，原因:过滤3C产品");
                            return;
                        }
                    }
                }

                //标题
                Encoding gbk = Encoding.GetEncoding("GBK");
                // Title editing runs in this order: prefix, suffix, word replacements, then the
                // 60-byte cut. Lengths are measured in GBK bytes, where a Chinese character counts
                // as two bytes and an ASCII character as one.
                goodsAddRequest.goods_name = goodsDetail.goods_name;
                if (!string.IsNullOrEmpty(moveSetting.TitleStart))
                {
                    // With ReplaceTitleStart, the prefix overwrites the start of the title instead
                    // of lengthening it. keepLength is the title's byte count minus the prefix's,
                    // and GetSubString with "Behind" keeps that many bytes. For example, a 40-byte
                    // title and an 8-byte prefix keep 32 bytes, so the result is again 40 bytes.
                    // The guard compares character counts, so a prefix at least as many characters
                    // long as the title is simply prepended.
                    if (moveSetting.ReplaceTitleStart && goodsAddRequest.goods_name.Length > moveSetting.TitleStart.Length)
                    {
                        int keepLength = gbk.GetByteCount(goodsAddRequest.goods_name) - gbk.GetByteCount(moveSetting.TitleStart);
                        string keepName = CommUtil.GetSubString(goodsAddRequest.goods_name, keepLength, "Behind");
                        goodsAddRequest.goods_name = moveSetting.TitleStart + keepName;
                    }
                    else
                    {
                        goodsAddRequest.goods_name = moveSetting.TitleStart + goodsAddRequest.goods_name;
                    }
                }
                if (!string.IsNullOrEmpty(moveSetting.TitleEnd))
                {
                    // ReplaceTitleEnd mirrors the prefix case. The byte budget is the title minus
                    // the suffix, the kept part comes from GetSubString with "Front", and the
                    // suffix is appended after it.
                    if (moveSetting.ReplaceTitleEnd && goodsAddRequest.goods_name.Length > moveSetting.TitleEnd.Length)
                    {
                        int keepLength = gbk.GetByteCount(goodsAddRequest.goods_name) - gbk.GetByteCount(moveSetting.TitleEnd);
                        string keepName = CommUtil.GetSubString(goodsAddRequest.goods_name, keepLength, "Front");
                        goodsAddRequest.goods_name = keepName + moveSetting.TitleEnd;
                    }
                    else
                    {
                        goodsAddRequest.goods_name = goodsAddRequest.goods_name + moveSetting.TitleEnd;
                    }
                }
                // Replacements are applied in the dictionary's enumeration order, each to the
                // output of the previous one, so a later entry can change text inserted by an
                // earlier one.
                if (titleReplaceWords != null && titleReplaceWords.Count > 0)
                {
                    foreach (string word in titleReplaceWords.Keys)
                    {
                        goodsAddRequest.goods_name = goodsAddRequest.goods_name.Replace(word, titleReplaceWords[word]);
                    }
                }
                // A title still over 60 GBK bytes (about 30 Chinese characters) is cut to 60 bytes
                // by GetSubString only when GoodsNameCutType is CutFisrt30 or CutEnd30. Any other
                // value leaves the title long; the per-shop step that drops key-property words may
                // shorten it later.
                if (gbk.GetByteCount(goodsAddRequest.goods_name) > 60)
                {
                    if (moveSetting.GoodsNameCutType == "CutFisrt30")
                    {
                        goodsAddRequest.goods_name = CommUtil.GetSubString(goodsAddRequest.goods_name, 60, "Front");
                    }
                    else if (moveSetting.GoodsNameCutType == "CutEnd30")
                    {
                        goodsAddRequest.goods_name = CommUtil.GetSubString(goodsAddRequest.goods_name, 60, "Behind");
                    }
                }

                //属性
                if (moveTask.IsEditCat)
                {
                    // IsEditCat moves the goods to moveTask.Catid and keeps only source properties
                    // whose ref_pid appears in the new category's rule, in the rule's order. Each
                    // rule entry takes only the first matching source property. If the rule cannot
                    // be read, goods_properties is not assigned on this path.
                    goodsAddRequest.cat_id = moveTask.Catid;
                    cateId = DataConvert.ToInt(goodsAddRequest.cat_id);
                    GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(moveTask.Catid));
                    if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null)
                    {
                        IList<PddGoodResponseProperty> oldPropertyList = goodsDetail.goods_property_list;
                        IList<PddGoodResponseProperty> newPropertyList = new List<PddGoodResponseProperty>();
                        foreach (GoodsProperty ruleProperty in catRule.Response.GoodsPropertiesRule.properties)
                        {
                            PddGoodResponseProperty oldProperty = oldPropertyList.FirstOrDefault(prop => prop.ref_pid == ruleProperty.ref_pid);
                            if (oldProperty != null)
                            {
                                newPropertyList.Add(oldProperty);
                            }
                        }
                        goodsAddRequest.goods_properties = JsonConvert.SerializeObject(newPropertyList);
                    }
                }
                else
                {
                    // Without IsEditCat, all source properties are copied unchanged.
                    goodsAddRequest.goods_properties = JsonConvert.SerializeObject(goodsDetail.goods_property_list);
                }
                goodsAddRequest.goods_type = goodsDetail.goods_type;

                //假一罚十
                if (moveSetting.IsFoltType == 1)
                {
                    // IsFoltType 1 forces is_folt on. Type 2 turns it off unless the category
                    // service rule has FoltRule 2. Any other value copies the source flag, where
                    // "1" becomes "true". The second-hand setting below can overwrite this choice.
                    goodsAddRequest.is_folt = "true";
                }
                else if (moveSetting.IsFoltType == 2)
                {
                    goodsAddRequest.is_folt = "false";
                    GoodsServiceRuleValue serviceRule = getServiceRule(getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id)));
                    if (serviceRule != null && serviceRule.FoltRule == 2)
                    {
                        goodsAddRequest.is_folt = "true";
                    }
                }
                else
                {
                    goodsAddRequest.is_folt = goodsDetail.is_folt == "1" ? "true" : "false";
                }
                // Source flags arrive as "1"/"0" strings and the add request takes "true"/"false";
                // any value other than "1" becomes "false".
                goodsAddRequest.is_refundable = goodsDetail.is_refundable == "1" ? "true" : "false";
                goodsAddRequest.market_price = goodsDetail.market_price;
                goodsAddRequest.order_limit = goodsDetail.order_limit;

                //商品编码
                if (moveSetting.NotCopyGoodsCode)
                {
                    // NotCopyGoodsCode takes priority over GoodOuterCodeType. Type 0 copies the
                    // source code, 1 clears it, 2 builds "pdd-" plus the source goods id, 3 makes
                    // a random code and 4 uses CustomOuterCode. Any other type leaves
                    // outer_goods_id unset.
                    goodsAddRequest.outer_goods_id = "";
                }
                else if (moveSetting.GoodOuterCodeType == 0)
                {
                    goodsAddRequest.outer_goods_id = goodsDetail.outer_goods_id;
                }
                else if (moveSetting.GoodOuterCodeType == 1)
                {
                    goodsAddRequest.outer_goods_id = "";
                }
                else if (moveSetting.GoodOuterCodeType == 2)
                {
                    goodsAddRequest.outer_goods_id = "pdd-" + spyhGood.GoodsId;
                }
                else if (moveSetting.GoodOuterCodeType == 3)
                {
                    // Random.Next(3, 15) excludes its upper bound, so the generated code is 3 to
                    // 14 characters long.
                    int codeLength = new Random().Next(3, 15);
                    goodsAddRequest.outer_goods_id = MakePassword(codeLength);
                }
                else if (moveSetting.GoodOuterCodeType == 4)
                {
                    goodsAddRequest.outer_goods_id = moveSetting.CustomOuterCode;
                }

                //二手
                if (moveSetting.IsSecondType == 0)
                {
                    // IsSecondType 0 copies the source second-hand flag. Type 1 forces second-hand
                    // and turns is_folt off. Type 2 forces new goods, then sets is_folt and
                    // is_refundable to "true" where the category service rule has value 2 for
                    // them, and otherwise keeps them as set above. Other values leave second_hand
                    // unset.
                    goodsAddRequest.second_hand = goodsDetail.second_hand == "1" ? "true" : "false";
                }
                else if (moveSetting.IsSecondType == 1)
                {
                    goodsAddRequest.second_hand = "true";
                    goodsAddRequest.is_folt = "false";
                }
                else if (moveSetting.IsSecondType == 2)
                {
                    goodsAddRequest.second_hand = "false";
                    GoodsServiceRuleValue serviceRule = getServiceRule(getCatRule(goodsAddRequest.cat_id, firstShopId, DataConvert.ToInt(goodsAddRequest.cat_id)));
                    if (serviceRule != null)
                    {
                        goodsAddRequest.is_folt = serviceRule.FoltRule == 2 ? "true" : goodsAddRequest.is_folt;
                        goodsAddRequest.is_refundable = serviceRule.RefundableRule == 2 ? "true" : goodsAddRequest.is_refundable;
                    }
                }
                goodsAddRequest.shipment_limit_second = goodsDetail.shipment_limit_second;
                // TwoPiecesDiscountType 1 takes the configured discount; any other value copies
                // the source discount.
                if (moveSetting.TwoPiecesDiscountType == 1)
                {
                    goodsAddRequest.two_pieces_discount = moveSetting.TwoPiecesDiscountValue;
                }
                else
                {
                    goodsAddRequest.two_pieces_discount = goodsDetail.two_pieces_discount;
                }
                // The video is copied only when the Video setting is on and the source has at
                // least one video entry.
                if (moveSetting.Video && goodsDetail.video_gallery != null && goodsDetail.video_gallery.Count > 0)
                {
                    goodsAddRequest.carousel_video = JsonConvert.SerializeObject(goodsDetail.video_gallery);
                }

                //卡券
                if (goodsAddRequest.goods_type == "15" || goodsAddRequest.goods_type == "19")
                {
                    // For goods_type 15 or 19, the electronic-goods time attributes come from user
                    // configuration. KaquanPropType picks which fields are kept: 1 clears the day
                    // count, 2 keeps only the end time, and 3 keeps only the day count. The JSON
                    // object is built by string concatenation, with the values inserted as they
                    // are.
                    string timeType = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropType");
                    string beginTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropBeginTime");
                    string endTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropEndTime");
                    string dayTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropDayTime");
                    if (timeType == "1")
                    {
                        dayTime = "";
                    }
                    else if (timeType == "2")
                    {
                        beginTime = "";
                        dayTime = "";
                    }
                    else if (timeType == "3")
                    {
                        beginTime = "";
                        endTime = "";
                    }
                    goodsAddRequest.elec_goods_attributes = "{\"begin_time\":\"" + beginTime + "\",\"days_time\":\"" + dayTime + "\",\"end_time\":\"" + endTime + "\",\"time_type\":\"" + timeType + "\"}";
                }

                //预售
                if (string.IsNullOrEmpty(moveSetting.PreSaleType) || moveSetting.PreSaleType == "NotChange")
                {
                    // NotChange, or an empty setting, copies the presale state. A time-slot
                    // presale copies is_group_pre_sale and the plain presale flag; an ordinary
                    // presale also copies pre_sale_time.
                    if (goodsDetail.is_group_pre_sale == "1")
                    {
                        goodsAddRequest.is_group_pre_sale = goodsDetail.is_group_pre_sale;
                        goodsAddRequest.is_pre_sale = goodsDetail.is_pre_sale == "1" ? "true" : "false";
                    }
                    else
                    {
                        goodsAddRequest.is_pre_sale = goodsDetail.is_pre_sale == "1" ? "true" : "false";
                        if (goodsDetail.is_pre_sale == "1")
                        {
                            goodsAddRequest.pre_sale_time = goodsDetail.pre_sale_time;
                        }
                    }
                }
                else if (moveSetting.PreSaleType == "NotPresale")
                {
                    // NotPresale turns presale off and replaces the shipment limit with
                    // ShipmentLimitSecond.
                    goodsAddRequest.is_pre_sale = "false";
                    goodsAddRequest.shipment_limit_second = moveSetting.ShipmentLimitSecond;
                }
                else if (moveSetting.PreSaleType == "Presale")
                {
                    goodsAddRequest.is_pre_sale = "true";
                    // Presale sets the presale time to the last second of the configured day: one
                    // day is added to PreSaleData and one second taken off, so a date parsed as
                    // midnight becomes 23:59:59 of that same day. The shipment limit is then
                    // capped at 172800 seconds, which is 48 hours.
                    DateTime preSaleDate = DataConvert.ToDateTime(moveSetting.PreSaleData).AddDays(1d);
                    goodsAddRequest.pre_sale_time = CommonHelper.ConvertDateTimeInt(preSaleDate.AddSeconds(-1d)).ToString();
                    if (DataConvert.ToLong(goodsDetail.shipment_limit_second) > 172800L)
                    {
                        goodsAddRequest.shipment_limit_second = "172800";
                    }
                }
                else if (moveSetting.PreSaleType == "GroupPresale")
                {
                    // GroupPresale switches plain presale off, flags a time-slot presale, and
                    // takes the shipment limit from PreSaleDay.
                    goodsAddRequest.is_pre_sale = "false";
                    goodsAddRequest.is_group_pre_sale = "1";
                    goodsAddRequest.shipment_limit_second = moveSetting.PreSaleDay;
                }

                //规格图片
                Dictionary<string, string> specImageDic = new Dictionary<string, string>();
                // For SKU4To1, specImageDic maps each spec id to its property image, and
                // specImageList holds the distinct image urls. Both are used later to build a
                // four-image thumbnail for each SKU in every target shop.
                IList<string> specImageList = new List<string>();
                if (moveSetting.SKU4To1)
                {
                    foreach (PddGoodResponseProperty goodProperty in goodsDetail.goods_property_list)
                    {
                        if (!string.IsNullOrEmpty(goodProperty.img_url))
                        {
                            specImageDic[goodProperty.spec_id] = goodProperty.img_url;
                            if (!specImageList.Contains(goodProperty.img_url))
                            {
                                specImageList.Add(goodProperty.img_url);
                            }
                        }
                    }
                }

                //价格过滤
                if (moveSetting.UsePassByMinMaxPrice)
                {
                    // SKU prices are integers in hundredths of the currency unit, so the
                    // configured limit is multiplied by 100: a limit of 50 becomes 5000.
                    // pricePassed being true means the goods is skipped. With SKU prices 3000 and
                    // 6000 against 5000, MinGreater and MaxLess keep the goods, while MaxGreater
                    // and MinLess skip it. A null or empty SKU list makes Min or Max throw, which
                    // the outer catch turns into a failure for all shops.
                    decimal limitPrice = DataConvert.ToDecimal(moveSetting.PassByMinMaxPriceValue) * 100;
                    bool pricePassed = false;
                    if (moveSetting.PassByMinMaxPriceType == "MinGreater")
                    {
                        pricePassed = goodsDetail.sku_list.Select(skuItem => DataConvert.ToLong(skuItem.multi_price)).Min() > limitPrice;
                    }
                    else if (moveSetting.PassByMinMaxPriceType == "MaxGreater")
                    {
                        pricePassed = goodsDetail.sku_list.Select(skuItem => DataConvert.ToLong(skuItem.multi_price)).Max() > limitPrice;
                    }
                    else if (moveSetting.PassByMinMaxPriceType == "MinLess")
                    {
                        pricePassed = goodsDetail.sku_list.Select(skuItem => DataConvert.ToLong(skuItem.multi_price)).Min() < limitPrice;
                    }
                    else if (moveSetting.PassByMinMaxPriceType == "MaxLess")
                    {
                        pricePassed = goodsDetail.sku_list.Select(skuItem => DataConvert.ToLong(skuItem.multi_price)).Max() < limitPrice;
                    }
                    if (pricePassed)
                    {
                        saveAllShopsResult("商品已过滤，原因:价格过滤");
                        return;
                    }
                }

                // Each SKU's price is rebuilt from its multi_price plus the configured amount in
                // hundredths, so multi_price 1000 with 2.5 added gives price 1250. This runs
                // before MinusPrice and rounding change multi_price, so those later changes do not
                // reach price.
                if (moveSetting.AutoSetSinglePrice)
                {
                    int addPrice = DataConvert.ToInt(DataConvert.ToDecimal(moveSetting.AutoSetSinglePriceAddValue) * 100);
                    foreach (PddGoodResponseSkus sku in goodsDetail.sku_list)
                    {
                        sku.price = DataConvert.ToString(DataConvert.ToInt(sku.multi_price) + addPrice);
                    }
                }
                // The market price is capped at the highest SKU price times the ratio. For
                // example, highest price 2000 and ratio 1.5 give 3000: a source market price of
                // 5000 becomes 3000, while one of 2500 is left alone.
                if (moveSetting.AutoSetMarketPrice)
                {
                    decimal marketRatio = DataConvert.ToDecimal(moveSetting.AutoSetMarketPriceValue);
                    int highestPrice = 0;
                    foreach (PddGoodResponseSkus sku in goodsDetail.sku_list)
                    {
                        if (DataConvert.ToInt(sku.price) > highestPrice)
                        {
                            highestPrice = DataConvert.ToInt(sku.price);
                        }
                    }
                    if ((decimal)DataConvert.ToInt(goodsDetail.market_price) > highestPrice * marketRatio)
                    {
                        goodsAddRequest.market_price = DataConvert.ToString(DataConvert.ToInt(highestPrice * marketRatio));
                    }
                }
                // MinusPriceNum is converted to hundredths (1.5 becomes 150) and subtracted from
                // every SKU priced above it. A SKU at or below the amount keeps its price, so 1000
                // becomes 850 while 120 stays 120. The amount is also sent as minus. skus_list is
                // serialized here and again after the SKU processing below.
                if (moveTask.MinusPrice && goodsDetail.sku_list != null && goodsDetail.sku_list.Count > 0)
                {
                    int minusPrice = DataConvert.ToInt(DataConvert.ToDouble(moveTask.MinusPriceNum) * 100d);
                    if (minusPrice > 0)
                    {
                        goodsAddRequest.minus = DataConvert.ToString(minusPrice);
                        foreach (PddGoodResponseSkus sku in goodsDetail.sku_list)
                        {
                            if (DataConvert.ToInt(sku.multi_price) > minusPrice)
                            {
                                sku.multi_price = DataConvert.ToString(DataConvert.ToInt(sku.multi_price) - minusPrice);
                            }
                        }
                        goodsAddRequest.skus_list = JsonConvert.SerializeObject(goodsDetail.sku_list);
                    }
                }

                //删除规格
                Action<string> removeSpec = delSpec =>
                {
                    // Removes one spec value from the goods. The first property entry with that
                    // spec_id is dropped from goods_properties, and every SKU in
                    // goodsDetail.sku_list that uses the spec is removed, whether on sale or not.
                    // Callers check afterwards whether any SKUs remain.
                    List<PddGoodResponseProperty> specProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                    if (specProperties != null && specProperties.Count > 0)
                    {
                        PddGoodResponseProperty specProperty = specProperties.FirstOrDefault(prop => prop.spec_id == delSpec);
                        if (specProperty != null)
                        {
                            specProperties.Remove(specProperty);
                        }
                    }
                    goodsAddRequest.goods_properties = JsonConvert.SerializeObject(specProperties);
                    List<PddGoodResponseSkus> removeSkus = goodsDetail.sku_list.Where(skuItem => skuItem.spec != null && skuItem.spec.Any(specItem => specItem.spec_id == delSpec)).ToList();
                    foreach (PddGoodResponseSkus removeSku in removeSkus)
                    {
                        goodsDetail.sku_list.Remove(removeSku);
                    }
                };

                //SKU处理
                if (goodsDetail.sku_list != null && goodsDetail.sku_list.Count > 0)
                {
                    // With PassOneSku, a goods with exactly one SKU is skipped before any SKU is
                    // changed.
                    if (moveSetting.PassOneSku && goodsDetail.sku_list.Count == 1)
                    {
                        saveAllShopsResult("商品已过滤，设置过滤单SKU商品。");
                        return;
                    }
                    // Each SKU is adjusted in place in one pass, in this order: spec_id_list,
                    // quantity, outer code, price rounding, then the price-interval filter.
                    foreach (PddGoodResponseSkus sku in goodsDetail.sku_list)
                    {
                        // spec_id_list is rebuilt from the SKU's specs as a bracketed,
                        // comma-separated list: specs 11 and 22 give "[11,22]", and a SKU with no
                        // specs gives "[]". Later steps parse this field and string-replace ids in
                        // it.
                        string specIdList = "[";
                        if (sku.spec != null && sku.spec.Count > 0)
                        {
                            foreach (PddGoodResponseSpec spec in sku.spec)
                            {
                                specIdList = specIdList + spec.spec_id + ",";
                            }
                        }
                        specIdList = specIdList.Trim(',') + "]";
                        sku.spec_id_list = specIdList;
                        // KucunSet MoreSet replaces quantities above KucunMoreNum with
                        // KucunMoreSetNum. LessSet replaces quantities below KucunLessNum with
                        // KucunLessSetNum. For example, with MoreSet, 100 and 50, quantity 300
                        // becomes 50 and quantity 80 stays 80.
                        if (moveSetting.KucunSet == "MoreSet")
                        {
                            if (DataConvert.ToInt(sku.quantity) > DataConvert.ToInt(moveSetting.KucunMoreNum))
                            {
                                sku.quantity = moveSetting.KucunMoreSetNum;
                            }
                        }
                        else if (moveSetting.KucunSet == "LessSet" && DataConvert.ToInt(sku.quantity) < DataConvert.ToInt(moveSetting.KucunLessNum))
                        {
                            sku.quantity = moveSetting.KucunLessSetNum;
                        }
                        // SKU outer codes follow the same scheme as the goods outer code, except
                        // that type 0 and unknown types keep the source out_sku_sn. Type 3 draws a
                        // fresh random code for each SKU.
                        if (moveSetting.NotCopySKUGoodsCode)
                        {
                            sku.out_sku_sn = "";
                        }
                        else if (moveSetting.GoodSkuOuterCodeType == 1)
                        {
                            sku.out_sku_sn = "";
                        }
                        else if (moveSetting.GoodSkuOuterCodeType == 2)
                        {
                            sku.out_sku_sn = "pdd-" + spyhGood.GoodsId;
                        }
                        else if (moveSetting.GoodSkuOuterCodeType == 3)
                        {
                            int codeLength = new Random().Next(3, 15);
                            sku.out_sku_sn = MakePassword(codeLength);
                        }
                        else if (moveSetting.GoodSkuOuterCodeType == 4)
                        {
                            sku.out_sku_sn = moveSetting.CustomGoodSkuCode;
                        }
                        // Rounding truncates through integer division. Type 1 drops to whole units
                        // (1299 becomes 1200), and type 2 drops to tens of hundredths (1299
                        // becomes 1290). It runs after MinusPrice, so the reduced price is what
                        // gets rounded.
                        if (moveSetting.PriceRoundingType == 1)
                        {
                            sku.multi_price = DataConvert.ToString(DataConvert.ToInt(sku.multi_price) / 100 * 100);
                        }
                        else if (moveSetting.PriceRoundingType == 2)
                        {
                            sku.multi_price = DataConvert.ToString(DataConvert.ToInt(sku.multi_price) / 10 * 10);
                        }
                        // UsePassByPrice takes individual on-sale SKUs off sale by price instead
                        // of skipping the goods. IN takes off SKUs strictly inside the interval,
                        // and OUT those strictly outside it. The bounds are in whole units and
                        // scaled by 100. For example, with IN from 10 to 20, a SKU at 1500 goes
                        // off sale while one at exactly 1000 stays.
                        if (moveSetting.UsePassByPrice && sku.is_onsale == "1")
                        {
                            decimal skuPrice = DataConvert.ToInt(sku.multi_price);
                            decimal intervalMinPrice = DataConvert.ToDecimal(moveSetting.IntervalMinPrice) * 100;
                            decimal intervalMaxPrice = DataConvert.ToDecimal(moveSetting.IntervalMaxPrice) * 100;
                            if (moveSetting.PassPriceType == "IN")
                            {
                                if (skuPrice > intervalMinPrice && skuPrice < intervalMaxPrice)
                                {
                                    sku.is_onsale = "0";
                                }
                            }
                            else if (moveSetting.PassPriceType == "OUT")
                            {
                                if (skuPrice < intervalMinPrice || skuPrice > intervalMaxPrice)
                                {
                                    sku.is_onsale = "0";
                                }
                            }
                        }
                    }
                    // After the price pass, a goods with no on-sale SKUs left is skipped. With
                    // PassOneSku, so is a goods with only one on-sale SKU left.
                    if (moveSetting.UsePassByPrice)
                    {
                        int onSaleCount = goodsDetail.sku_list.Count(skuItem => skuItem.is_onsale == "1");
                        if (onSaleCount == 0)
                        {
                            saveAllShopsResult("商品已过滤，该商品由于价格过滤，所有SKU均已经被下架");
                            return;
                        }
                        if (moveSetting.PassOneSku && onSaleCount == 1)
                        {
                            saveAllShopsResult("商品已过滤，该商品由于价格过滤，仅剩单SKU在售，被过滤");
                            return;
                        }
                    }

                    // specDeleted records whether count-based removal deleted anything; random
                    // removal below runs only when it did not.
                    bool specDeleted = false;
                    if (moveSetting.DelSpecByCount)
                    {
                        // DelSpecByCount collects SKUs that are off sale, have no on-sale flag, or
                        // have zero quantity, then counts how often each spec id appears among
                        // them.
                        List<PddGoodResponseSkus> unsoldSkus = new List<PddGoodResponseSkus>();
                        foreach (PddGoodResponseSkus sku in goodsDetail.sku_list)
                        {
                            if (string.IsNullOrEmpty(sku.is_onsale) || sku.is_onsale == "0" || DataConvert.ToInt(sku.quantity) == 0)
                            {
                                unsoldSkus.Add(sku);
                            }
                        }
                        if (unsoldSkus.Count > 0)
                        {
                            Dictionary<string, int> totalSpecList = new Dictionary<string, int>();
                            foreach (PddGoodResponseSkus sku in unsoldSkus)
                            {
                                foreach (PddGoodResponseSpec spec in sku.spec)
                                {
                                    if (totalSpecList.ContainsKey(spec.spec_id))
                                    {
                                        totalSpecList[spec.spec_id] += 1;
                                    }
                                    else
                                    {
                                        totalSpecList[spec.spec_id] = 1;
                                    }
                                }
                            }
                            IList<string> delSpecList = new List<string>();
                            // Greedy choice: take the spec with the highest count (on a tie, the
                            // first entry the dictionary yields), drop every unsold SKU that has
                            // it, and remove it from the counts. Repeat until no counts or no
                            // unsold SKUs remain; counts are not recomputed after each pick.
                            // Example: unsold {A,X}, {A,Y} and {B,X} give A 2, X 2, B 1, Y 1. If A
                            // is yielded first it is picked, leaving {B,X}. X is picked next,
                            // nothing is left, and A and X are deleted.
                            while (totalSpecList.Count > 0 && unsoldSkus.Count > 0)
                            {
                                KeyValuePair<string, int> mostSpec = totalSpecList.FirstOrDefault(pair => pair.Value == totalSpecList.Values.Max());
                                delSpecList.Add(mostSpec.Key);
                                // The unsold list is walked backwards, so removing an entry does
                                // not shift the entries still to be visited.
                                for (int index = unsoldSkus.Count - 1; index > -1; index--)
                                {
                                    if (unsoldSkus[index].spec.FirstOrDefault(specItem => specItem.spec_id == mostSpec.Key) != null)
                                    {
                                        unsoldSkus.Remove(unsoldSkus[index]);
                                    }
                                }
                                totalSpecList.Remove(mostSpec.Key);
                            }
                            // Each chosen spec is removed through removeSpec, which drops every
                            // SKU carrying it, including on-sale ones. If no SKU is left, the
                            // goods is recorded as having all SKUs removed.
                            if (delSpecList.Count > 0)
                            {
                                specDeleted = true;
                                foreach (string delSpec in delSpecList)
                                {
                                    removeSpec(delSpec);
                                }
                            }
                        }
                        if (goodsDetail.sku_list.Count == 0)
                        {
                            saveAllShopsResult("商品SKU被全部移除");
                            return;
                        }
                    }
                    if (moveSetting.RandomDelSpec && !specDeleted)
                    {
                        // RandomDelSpec groups spec ids by parent_id across all SKUs. For each
                        // parent with more than three values, it deletes a tenth of them at
                        // random, at least one and at most five. For example, 4 values lose 1, 25
                        // lose 2, and 80 lose 5.
                        Dictionary<string, IList<string>> parentSpecDic = new Dictionary<string, IList<string>>();
                        foreach (PddGoodResponseSkus sku in goodsDetail.sku_list)
                        {
                            foreach (PddGoodResponseSpec spec in sku.spec)
                            {
                                if (!parentSpecDic.ContainsKey(spec.parent_id))
                                {
                                    parentSpecDic[spec.parent_id] = new List<string>();
                                }
                                if (!parentSpecDic[spec.parent_id].Contains(spec.spec_id))
                                {
                                    parentSpecDic[spec.parent_id].Add(spec.spec_id);
                                }
                            }
                        }
                        IList<string> delSpecList = new List<string>();
                        foreach (string parentId in parentSpecDic.Keys)
                        {
                            if (parentSpecDic[parentId].Count > 3)
                            {
                                int delCount = parentSpecDic[parentId].Count / 10;
                                if (delCount == 0)
                                {
                                    delCount = 1;
                                }
                                else if (delCount > 5)
                                {
                                    delCount = 5;
                                }
                                // The parent's id list is shuffled and its first delCount entries
                                // are taken, so which values are removed varies between runs.
                                ListExtensions.Shuffle(parentSpecDic[parentId]);
                                for (int index = 0; index < delCount; index++)
                                {
                                    delSpecList.Add(parentSpecDic[parentId][index]);
                                }
                            }
                        }
                        foreach (string delSpec in delSpecList)
                        {
                            removeSpec(delSpec);
                        }
                        if (goodsDetail.sku_list.Count == 0)
                        {
                            saveAllShopsResult("商品SKU被全部移除");
                            return;
                        }
                    }
                    // The processed SKU list is serialized here. When goodsDetail has no SKUs,
                    // skus_list keeps whatever was set earlier, which may be nothing.
                    goodsAddRequest.skus_list = JsonConvert.SerializeObject(goodsDetail.sku_list);
                }

                // PassSameItem defaults to on. An empty configuration value enables the per-shop
                // duplicate check; only a value that parses as false disables it.
                string passSameItemConfig = ConfigUtil.GetUserConfig("ItemMove", "PassSameItem");
                bool passSameItem = string.IsNullOrEmpty(passSameItemConfig) || DataConvert.ToBoolean(passSameItemConfig);

                //拼图上传
                Func<MemoryStream, int, string> uploadCombinedImage = (imageStream, shopId) =>
                {
                    // Uploads a combined image stream to the given shop as a base64 JPEG data URI
                    // and returns its url. On failure it logs the platform error text, or a
                    // generic message, and returns null; callers then keep the original image.
                    pddGoodsPictureUploadResponse combinedUpload = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest() { image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringByMs(imageStream) }, shopId);
                    if (combinedUpload != null && combinedUpload.UploadResult != null && !string.IsNullOrEmpty(combinedUpload.UploadResult.url))
                    {
                        return combinedUpload.UploadResult.url;
                    }
                    if (combinedUpload != null && ((PDDResponse)combinedUpload).errorResponse != null)
                    {
                        Log.WriteLog(((PDDResponse)combinedUpload).errorResponse.error_msg);
                    }
                    else
                    {
                        Log.WriteLog("AI拼图失败");
                    }
                    return null;
                };

                //规格名称处理
                Func<string, string> buildSpecName = specName =>
                {
                    // Spec names get the prefix, the suffix and the specReplaceWords replacements,
                    // in that order, and then a character-count cut. Over 30 characters, only the
                    // 30-character modes cut; from 19 to 30 characters, only the 18-character
                    // modes cut. For example, a 25-character name with CutFisrt18 keeps its first
                    // 18 characters, but a 35-character name with CutFisrt18 is returned whole.
                    if (!string.IsNullOrEmpty(moveSetting.SpecStart))
                    {
                        specName = moveSetting.SpecStart + specName;
                    }
                    if (!string.IsNullOrEmpty(moveSetting.SpecEnd))
                    {
                        specName += moveSetting.SpecEnd;
                    }
                    if (specReplaceWords != null)
                    {
                        foreach (string word in specReplaceWords.Keys)
                        {
                            specName = specName.Replace(word, specReplaceWords[word]);
                        }
                    }
                    if (specName.Length > 30)
                    {
                        if (moveSetting.SpecCutType == "CutFisrt30")
                        {
                            specName = specName.Substring(0, 30);
                        }
                        else if (moveSetting.SpecCutType == "CutEnd30")
                        {
                            specName = specName.Substring(specName.Length - 30, 30);
                        }
                    }
                    else if (specName.Length > 18)
                    {
                        if (moveSetting.SpecCutType == "CutFisrt18")
                        {
                            specName = specName.Substring(0, 18);
                        }
                        else if (moveSetting.SpecCutType == "CutEnd18")
                        {
                            specName = specName.Substring(specName.Length - 18, 18);
                        }
                    }
                    return specName;
                };
                // Renames spec values directly on the SKUs. It is used when the category has no
                // sale properties, or when property-based renaming changed nothing. It works on a
                // JSON round-trip copy of goodsDetail.sku_list, so the source SKUs are untouched,
                // and the result replaces whatever skus_list held for this shop.
                Action<int> renameSkuSpecs = shopId =>
                {
                    IList<PddGoodResponseSkus> renameSkuList = JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(JsonConvert.SerializeObject(goodsDetail.sku_list));
                    if (renameSkuList == null || renameSkuList.Count == 0)
                    {
                        return;
                    }
                    Dictionary<string, string> newSpecIdDic = new Dictionary<string, string>();
                    Dictionary<string, string> newSpecNameDic = new Dictionary<string, string>();
                    foreach (PddGoodResponseSkus renameSku in renameSkuList)
                    {
                        foreach (PddGoodResponseSpec renameSpec in renameSku.spec)
                        {
                            // Each distinct spec id is renamed once. The new name is built, and
                            // only if it differs is a spec id fetched for that name, under the
                            // same parent, from the target shop. Both maps are filled only when
                            // the call returns a spec, so a failed lookup leaves that spec
                            // unchanged.
                            if (!newSpecIdDic.ContainsKey(renameSpec.spec_id))
                            {
                                string oldSpecName = renameSpec.spec_name;
                                if (string.IsNullOrEmpty(oldSpecName))
                                {
                                    // An empty spec name is skipped without renaming; continue
                                    // also skips the id and name replacement for that spec entry.
                                    continue;
                                }
                                string newSpecName = buildSpecName(oldSpecName);
                                if (oldSpecName != newSpecName)
                                {
                                    pddGoodsSpecIdGetResponse specIdResponse = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest() { parent_spec_id = renameSpec.parent_id, spec_name = newSpecName }, shopId);
                                    if (specIdResponse != null && specIdResponse.goods_spec_get_response != null)
                                    {
                                        newSpecIdDic[renameSpec.spec_id] = specIdResponse.goods_spec_get_response.spec_id;
                                        newSpecNameDic[renameSpec.spec_name] = specIdResponse.goods_spec_get_response.spec_name;
                                    }
                                }
                            }
                            if (newSpecIdDic.ContainsKey(renameSpec.spec_id))
                            {
                                renameSpec.spec_id = newSpecIdDic[renameSpec.spec_id];
                            }
                            if (newSpecNameDic.ContainsKey(renameSpec.spec_name))
                            {
                                renameSpec.spec_name = newSpecNameDic[renameSpec.spec_name];
                            }
                        }
                        // Ids in spec_id_list are swapped by plain string replacement on the
                        // bracketed list, using every mapping found so far, including those from
                        // earlier SKUs.
                        foreach (string oldSpecId in newSpecIdDic.Keys)
                        {
                            renameSku.spec_id_list = renameSku.spec_id_list.Replace(oldSpecId, newSpecIdDic[oldSpecId]);
                        }
                    }
                    goodsAddRequest.skus_list = JsonConvert.SerializeObject(renameSkuList);
                };

                //逐个迁入店铺上新
                string sourceProperties = goodsAddRequest.goods_properties;
                foreach (int newShopId in moveTask.ToShopIdAndTemplateID.Keys)
                {
                    // goods_properties is restored from the value built before the loop. Without
                    // this, the brand, preset, removal and spec steps below, and the final key
                    // rename, would leave the next shop starting from this shop's rewritten list.
                    goodsAddRequest.goods_properties = sourceProperties;
                    // Bonded-warehouse goods (goods_type "3" with oversea data) need the target
                    // shop's own warehouse entry. The warehouse list is cached per shop id in
                    // bondedWarehouseCache, and a null response is fetched again next time. When
                    // the source warehouse key is not in the target shop's list, no warehouse
                    // fields are set.
                    if (goodsAddRequest.goods_type == "3" && goodsDetail.oversea_goods != null)
                    {
                        pddMallInfoBondedWarehouseGetResponse warehouseResponse;
                        bondedWarehouseCache.TryGetValue(newShopId, out warehouseResponse);
                        if (warehouseResponse == null)
                        {
                            warehouseResponse = APIUtil.pddMallInfoBondedWarehouseGet(new pddMallInfoBondedWarehouseGetRequest(), newShopId);
                            bondedWarehouseCache.TryAdd(newShopId, warehouseResponse);
                        }
                        if (warehouseResponse != null && warehouseResponse.mall_info_bonded_warehouse_get_response != null && warehouseResponse.mall_info_bonded_warehouse_get_response.info_list != null)
                        {
                            BondedWarehouseInfo warehouse = warehouseResponse.mall_info_bonded_warehouse_get_response.info_list.FirstOrDefault(info => info.bonded_warehouse_key == goodsDetail.oversea_goods.bonded_warehouse_key);
                            if (warehouse != null)
                            {
                                goodsAddRequest.shipment_limit_second = goodsDetail.shipment_limit_second;
                                goodsAddRequest.warehouse = warehouse.bonded_warehouse_name;
                                goodsAddRequest.origin_country_id = goodsDetail.country_id;
                                goodsAddRequest.oversea_goods = "{\"bonded_warehouse_key\":\"" + warehouse.bonded_warehouse_key + "\"}";
                            }
                        }
                    }
                    else if (goodsAddRequest.goods_type == "4")
                    {
                        // goods_type "4" copies the source shipment limit and sets
                        // origin_country_id from the source country.
                        goodsAddRequest.shipment_limit_second = goodsDetail.shipment_limit_second;
                        goodsAddRequest.origin_country_id = goodsDetail.country_id;
                    }

                    string[] carouselGallery = goodsDetail.carousel_gallery_list;
                    // carouselGallery is the same array reference as
                    // goodsDetail.carousel_gallery_list, so any reordering by Shuffle is also seen
                    // by the later image steps.
                    if (moveSetting.IsLunboRandom)
                    {
                        ListExtensions.Shuffle(carouselGallery);
                        goodsAddRequest.carousel_gallery = JsonConvert.SerializeObject(carouselGallery);
                    }

                    //SKU四合一图
                    if (moveSetting.SKU4To1)
                    {
                        // Four-in-one thumbnails are built per target shop from the current
                        // skus_list, so each shop gets its own uploaded image. For each SKU, a
                        // main image is picked first, then other spec images in random order, then
                        // random carousel images, until four bitmaps are collected. With fewer
                        // than four, the SKU keeps its thumbnail.
                        IList<PddGoodResponseSkus> imageSkuList = JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(goodsAddRequest.skus_list);
                        foreach (PddGoodResponseSkus sku in imageSkuList)
                        {
                            IList<Bitmap> bitmapList = new List<Bitmap>();
                            string usedImage = "";
                            if (!string.IsNullOrEmpty(sku.spec_id_list))
                            {
                                // With no spec images at all, the SKU's own thumbnail is the main
                                // image. Otherwise the first id in spec_id_list that has a spec
                                // image supplies it, and a SKU whose ids have none starts with no
                                // main image.
                                if (specImageList.Count == 0 && !string.IsNullOrEmpty(sku.thumb_url))
                                {
                                    usedImage = sku.thumb_url;
                                    bitmapList.Add(ImageUtil.GetImgBitmap(usedImage));
                                }
                                else
                                {
                                    // spec_id_list is read back by trimming the brackets and
                                    // splitting on commas, the format written during SKU
                                    // processing.
                                    foreach (string specId in sku.spec_id_list.Trim('[', ']').Split(','))
                                    {
                                        if (specImageDic.ContainsKey(specId))
                                        {
                                            usedImage = specImageDic[specId];
                                            bitmapList.Add(ImageUtil.GetImgBitmap(specImageDic[specId]));
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(sku.thumb_url))
                            {
                                usedImage = sku.thumb_url;
                                bitmapList.Add(ImageUtil.GetImgBitmap(usedImage));
                            }
                            // usedImage is skipped so the main image is not repeated. Carousel
                            // images added below are not compared with the images already chosen.
                            ListExtensions.Shuffle(specImageList);
                            foreach (string specImage in specImageList)
                            {
                                if (specImage == usedImage)
                                {
                                    continue;
                                }
                                if (bitmapList.Count >= 4)
                                {
                                    break;
                                }
                                bitmapList.Add(ImageUtil.GetImgBitmap(specImage));
                            }
                            // When spec images run short, the source carousel is shuffled and its
                            // first images fill the remaining places, stopping at four.
                            if (bitmapList.Count < 4)
                            {
                                ListExtensions.Shuffle(goodsDetail.carousel_gallery_list);
                                for (int index = 0; index < 4 && index < goodsDetail.carousel_gallery_list.Length; index++)
                                {
                                    bitmapList.Add(ImageUtil.GetImgBitmap(goodsDetail.carousel_gallery_list[index]));
                                    if (bitmapList.Count >= 4)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Only a full set of four is combined. The combined image is uploaded
                            // to this target shop, and it replaces thumb_url only when the upload
                            // returns a url.
                            if (bitmapList.Count >= 4)
                            {
                                MemoryStream combinedStream = ImageUtil.CombineSquareImages(bitmapList);
                                if (combinedStream != null)
                                {
                                    string combinedUrl = uploadCombinedImage(combinedStream, newShopId);
                                    if (combinedUrl != null)
                                    {
                                        sku.thumb_url = combinedUrl;
                                    }
                                }
                            }
                        }
                        goodsAddRequest.skus_list = JsonConvert.SerializeObject(imageSkuList);
                    }

                    //轮播图
                    IList<string> carouselList = goodsDetail.carousel_gallery_list.ToList();
                    // carouselList is a copy made by ToList, so removing or inserting here does
                    // not change goodsDetail. DelFirstLunbo drops the first image only when at
                    // least one other image remains.
                    if (moveSetting.DelFirstLunbo && carouselList.Count > 1)
                    {
                        carouselList.RemoveAt(0);
                    }
                    // Lunbo4To1 needs more than four source images. Four random ones are combined,
                    // uploaded to this shop and put first. If that makes eleven entries, the last
                    // one is dropped, so ten source images still give a list of ten.
                    if (moveSetting.Lunbo4To1 && goodsDetail.carousel_gallery_list.Length > 4)
                    {
                        IList<Bitmap> bitmapList = new List<Bitmap>();
                        ListExtensions.Shuffle(goodsDetail.carousel_gallery_list);
                        for (int index = 0; index < 4; index++)
                        {
                            bitmapList.Add(ImageUtil.GetImgBitmap(goodsDetail.carousel_gallery_list[index]));
                        }
                        MemoryStream combinedStream = ImageUtil.CombineSquareImages(bitmapList);
                        if (combinedStream != null)
                        {
                            string combinedUrl = uploadCombinedImage(combinedStream, newShopId);
                            if (combinedUrl != null)
                            {
                                carouselList.Insert(0, combinedUrl);
                            }
                        }
                        if (carouselList.Count > 10)
                        {
                            carouselList.RemoveAt(carouselList.Count - 1);
                        }
                    }
                    // AddlunboTo10 pads the list to ten by appending source images again, starting
                    // from the first and wrapping back to index 0.
                    if (moveSetting.AddlunboTo10 && carouselList.Count < 10)
                    {
                        int imageIndex = 0;
                        while (carouselList.Count < 10)
                        {
                            imageIndex = imageIndex >= goodsDetail.carousel_gallery_list.Length - 1 ? 0 : imageIndex;
                            carouselList.Add(goodsDetail.carousel_gallery_list[imageIndex]);
                            imageIndex++;
                        }
                    }
                    goodsAddRequest.carousel_gallery = JsonConvert.SerializeObject(carouselList);

                    //标题过长时去掉关键属性词
                    if (gbk.GetByteCount(goodsAddRequest.goods_name) > 60 && goodsDetail.goods_property_list != null)
                    {
                        // A title still over 60 GBK bytes loses words equal to the values of the
                        // category's key properties. The title is split on single spaces, and one
                        // exact-match word is removed per key value, so a title without spaces is
                        // shortened only if the whole title equals a value. The rule lookup uses
                        // the source cat_id even when IsEditCat changed the category.
                        GetGoodsCatRuleResponse catRule = getCatRule(goodsDetail.cat_id, newShopId, DataConvert.ToInt(goodsDetail.cat_id));
                        if (catRule != null && catRule.Response != null && catRule.Response.SpuRule != null && catRule.Response.SpuRule.KeyProps != null && catRule.Response.SpuRule.KeyProps.Count > 0)
                        {
                            IList<string> keyPropValues = new List<string>();
                            foreach (KeyProp keyProp in catRule.Response.SpuRule.KeyProps)
                            {
                                PddGoodResponseProperty keyProperty = goodsDetail.goods_property_list.FirstOrDefault(prop => prop.ref_pid == DataConvert.ToString(keyProp.RefPid));
                                if (keyProperty != null)
                                {
                                    keyPropValues.Add(keyProperty.vvalue);
                                }
                            }
                            IList<string> nameWords = goodsAddRequest.goods_name.Split(' ').ToList();
                            foreach (string keyPropValue in keyPropValues)
                            {
                                if (nameWords.Contains(keyPropValue))
                                {
                                    nameWords.Remove(keyPropValue);
                                }
                            }
                            goodsAddRequest.goods_name = string.Join(" ", nameWords);
                        }
                    }

                    // A target shop with no entry in newShops, or with an empty ShopCode, is
                    // recorded as missing shop information and skipped.
                    string newMallId = newShops.ContainsKey(newShopId) ? newShops[newShopId].ShopCode : "";
                    if (string.IsNullOrEmpty(newMallId))
                    {
                        SaveMoveResult(spyhGood, newShopId, "新店信息不存在", "");
                        continue;
                    }
                    // The title shuffle is sent with the target mall id, and an empty reply keeps
                    // the current title. goods_name is not reset per shop, so a later shop's
                    // shuffle starts from the previous shop's title.
                    if (moveSetting.ShuffleGoodsName)
                    {
                        EldaniaWordAIShuffleResponse shuffleResponse = APIUtil.EldaniaWordAIShuffle(new EldaniaWordAIShuffleRequest() { Source = 2, MallId = DataConvert.ToLong(newMallId), WordText = goodsAddRequest.goods_name });
                        if (shuffleResponse != null && !string.IsNullOrEmpty(shuffleResponse.WordText))
                        {
                            goodsAddRequest.goods_name = shuffleResponse.WordText;
                        }
                    }
                    // When PassSameItem is on and the goods log already holds this source goods id
                    // for the target mall, the shop is recorded as a duplicate and skipped before
                    // anything is submitted.
                    if (passSameItem && GetGoodLogService().CheckGoodLog(spyhGood.GoodsId, 99, DataConvert.ToLong(newMallId)))
                    {
                        SaveMoveResult(spyhGood, newShopId, "商品已重复上传", "");
                        continue;
                    }

                    //品牌设置
                    string brandSetting = ConfigUtil.GetUserConfig("BrandSetting", "BrandSetting_" + newShopId.ToString());
                    // Per-shop brand presets are stored as JSON under BrandSetting_ followed by
                    // the shop id. The first entry whose CatId equals the request's cat_id sets
                    // the brand. The category property named 品牌 (brand) gives the ref_pid; an
                    // existing property with that ref_pid is overwritten, and otherwise a new one
                    // is added.
                    if (!string.IsNullOrEmpty(brandSetting))
                    {
                        List<BrandSetEntity> brandSetList = JsonConvert.DeserializeObject<List<BrandSetEntity>>(brandSetting);
                        if (brandSetList != null && brandSetList.Count > 0)
                        {
                            BrandSetEntity brandSet = brandSetList.FirstOrDefault(brandItem => DataConvert.ToString(brandItem.CatId) == goodsAddRequest.cat_id);
                            if (brandSet != null)
                            {
                                GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                                if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null)
                                {
                                    string brandRefPid = "";
                                    foreach (GoodsProperty ruleProperty in catRule.Response.GoodsPropertiesRule.properties)
                                    {
                                        if (ruleProperty.name == "品牌")
                                        {
                                            brandRefPid = ruleProperty.ref_pid;
                                            break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(brandRefPid))
                                    {
                                        List<PddGoodResponseProperty> brandProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                                        if (brandProperties != null && brandProperties.Count > 0)
                                        {
                                            PddGoodResponseProperty brandProperty = brandProperties.FirstOrDefault(prop => prop.ref_pid == brandRefPid);
                                            if (brandProperty == null)
                                            {
                                                brandProperty = new PddGoodResponseProperty();
                                                brandProperty.ref_pid = brandRefPid;
                                                brandProperties.Add(brandProperty);
                                            }
                                            brandProperty.vid = DataConvert.ToString(brandSet.BrandId);
                                            brandProperty.vvalue = brandSet.BrandValue;
                                        }
                                        else
                                        {
                                            brandProperties = new List<PddGoodResponseProperty>();
                                            PddGoodResponseProperty brandProperty = new PddGoodResponseProperty();
                                            brandProperty.ref_pid = brandRefPid;
                                            brandProperty.vid = DataConvert.ToString(brandSet.BrandId);
                                            brandProperty.vvalue = brandSet.BrandValue;
                                            brandProperties.Add(brandProperty);
                                        }
                                        goodsAddRequest.goods_properties = JsonConvert.SerializeObject(brandProperties);
                                    }
                                }
                            }
                        }
                    }
                    // The freight template id is the value stored for this target shop. The loop
                    // iterates this same dictionary's keys, so the lookup always finds it.
                    goodsAddRequest.cost_template_id = moveTask.ToShopIdAndTemplateID.ContainsKey(newShopId) ? moveTask.ToShopIdAndTemplateID[newShopId] : "";
                    // mallid targets the new shop and oldproductId carries the source goods id;
                    // oldMallid is set just before submission.
                    goodsAddRequest.mallid = newMallId;
                    goodsAddRequest.oldproductId = spyhGood.GoodsId;

                    //属性预设
                    if (propertyPresets != null && propertyPresets.Count > 0 && propertyPresets.ContainsKey(cateId))
                    {
                        // Property presets are keyed by cateId, the effective category. Each
                        // preset value replaces the property with the same ref_pid, or is skipped
                        // when keepExistingProperty is set and such a property exists.
                        List<PddGoodResponseProperty> presetProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                        ItemMovePropertyPreset preset;
                        propertyPresets.TryGetValue(cateId, out preset);
                        if (preset != null && !string.IsNullOrEmpty(preset.PresetDetail))
                        {
                            List<ItemPropertyInfo> itemPropertyInfos = JsonConvert.DeserializeObject<List<ItemPropertyInfo>>(preset.PresetDetail);
                            if (itemPropertyInfos != null && itemPropertyInfos.Count > 0)
                            {
                                foreach (ItemPropertyInfo itemPropertyInfo in itemPropertyInfos)
                                {
                                    PddGoodResponseProperty oldProperty = presetProperties.FirstOrDefault(prop => prop.ref_pid == itemPropertyInfo.RefPid);
                                    if (oldProperty != null && !keepExistingProperty)
                                    {
                                        presetProperties.Remove(oldProperty);
                                    }
                                    if (oldProperty != null && keepExistingProperty)
                                    {
                                        continue;
                                    }
                                    // With onlyRequiredProperty, the category rule is found
                                    // through the existing property's ref_pid, so when the goods
                                    // had no such property no rule is matched and the preset is
                                    // added.
                                    if (onlyRequiredProperty)
                                    {
                                        GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, DataConvert.ToInt(goodsAddRequest.cat_id));
                                        if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null)
                                        {
                                            GoodsProperty ruleProperty = catRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(rule => oldProperty != null && rule.ref_pid == oldProperty.ref_pid);
                                            if (ruleProperty != null && !DataConvert.ToBoolean(ruleProperty.required))
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    PddGoodResponseProperty presetProperty = new PddGoodResponseProperty();
                                    presetProperty.vid = itemPropertyInfo.Property_valueid;
                                    presetProperty.vvalue = itemPropertyInfo.Property_value;
                                    presetProperty.ref_pid = itemPropertyInfo.RefPid;
                                    presetProperties.Add(presetProperty);
                                }
                            }
                        }
                        goodsAddRequest.goods_properties = JsonConvert.SerializeObject(presetProperties);
                    }

                    //移除属性
                    if (!string.IsNullOrEmpty(moveSetting.RemoveProperty))
                    {
                        // RemoveProperty lists property names separated by ';'. Each name is
                        // looked up in the category rule, and the goods property with that rule's
                        // ref_pid is dropped. Any exception is logged, and goods_properties keeps
                        // its value from before this step.
                        try
                        {
                            IList<string> removeKeys = moveSetting.RemoveProperty.Trim().Split(';');
                            List<PddGoodResponseProperty> removeProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                            GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                            if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null)
                            {
                                foreach (string removeKey in removeKeys)
                                {
                                    GoodsProperty ruleProperty = catRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(rule => rule.name == removeKey);
                                    if (ruleProperty != null)
                                    {
                                        PddGoodResponseProperty removeProperty = removeProperties.FirstOrDefault(prop => prop.ref_pid == ruleProperty.ref_pid);
                                        if (removeProperty != null)
                                        {
                                            removeProperties.Remove(removeProperty);
                                        }
                                    }
                                }
                            }
                            goodsAddRequest.goods_properties = JsonConvert.SerializeObject(removeProperties);
                        }
                        catch (Exception propertyEx)
                        {
                            Log.WriteLog("自定义属性预设处理出错，原因：" + propertyEx.ToString());
                        }
                    }

                    //自定义属性值
                    if (customPropertyValues != null && customPropertyValues.Count > 0)
                    {
                        // customPropertyValues maps a property name to a value, and names not in
                        // the category rule are ignored. canSet allows the change unless
                        // onlyRequiredProperty is on and the rule is not required. An existing
                        // property is replaced only when keepExistingProperty is off.
                        try
                        {
                            List<PddGoodResponseProperty> customProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                            GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                            if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null)
                            {
                                foreach (string propertyKey in customPropertyValues.Keys)
                                {
                                    GoodsProperty ruleProperty = catRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(rule => rule.name == propertyKey);
                                    if (ruleProperty == null)
                                    {
                                        continue;
                                    }
                                    string customValue = customPropertyValues[propertyKey];
                                    bool canSet = !onlyRequiredProperty || DataConvert.ToBoolean(ruleProperty.required);
                                    // For a rule with a value list, the custom text must equal one
                                    // listed value, and that value's vid is used. If it matches
                                    // none and the rule is the brand property, the vid is searched
                                    // through PropertySearch with the source shop's Id. Any other
                                    // unmatched text is dropped.
                                    if (ruleProperty.values != null && ruleProperty.values.Count > 0)
                                    {
                                        PropertyValue propertyValue = ruleProperty.values.FirstOrDefault(valueItem => valueItem.value == customValue);
                                        if (propertyValue != null)
                                        {
                                            PddGoodResponseProperty customProperty = customProperties.FirstOrDefault(prop => prop.ref_pid == ruleProperty.ref_pid);
                                            if ((customProperty == null || !keepExistingProperty) && canSet)
                                            {
                                                if (customProperty == null)
                                                {
                                                    customProperty = new PddGoodResponseProperty();
                                                }
                                                else
                                                {
                                                    customProperties.Remove(customProperty);
                                                }
                                                customProperty.vid = propertyValue.vid;
                                                customProperty.vvalue = propertyValue.value;
                                                customProperty.ref_pid = ruleProperty.ref_pid;
                                                customProperties.Add(customProperty);
                                            }
                                        }
                                        else if (ruleProperty.name == "品牌")
                                        {
                                            string brandVid = PropertySearch(DataConvert.ToString(cateId), ruleProperty.ref_pid, customValue, shop.Id);
                                            if (!string.IsNullOrEmpty(brandVid))
                                            {
                                                PddGoodResponseProperty customProperty = customProperties.FirstOrDefault(prop => prop.ref_pid == ruleProperty.ref_pid);
                                                if ((customProperty == null || !keepExistingProperty) && canSet)
                                                {
                                                    if (customProperty == null)
                                                    {
                                                        customProperty = new PddGoodResponseProperty();
                                                    }
                                                    else
                                                    {
                                                        customProperties.Remove(customProperty);
                                                    }
                                                    customProperty.vid = brandVid;
                                                    customProperty.vvalue = customValue;
                                                    customProperty.ref_pid = ruleProperty.ref_pid;
                                                    customProperties.Add(customProperty);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Free-text properties take the text directly. A value
                                        // ending in one of the rule's units is split: the unit
                                        // goes to punit and is removed from the text, so "500ml"
                                        // with unit "ml" becomes value 500 with unit ml.
                                        PddGoodResponseProperty customProperty = customProperties.FirstOrDefault(prop => prop.ref_pid == ruleProperty.ref_pid);
                                        if ((customProperty == null || !keepExistingProperty) && canSet)
                                        {
                                            if (customProperty == null)
                                            {
                                                customProperty = new PddGoodResponseProperty();
                                            }
                                            else
                                            {
                                                customProperties.Remove(customProperty);
                                            }
                                            customProperty.vvalue = customValue;
                                            customProperty.ref_pid = ruleProperty.ref_pid;
                                            if (ruleProperty.value_unit != null)
                                            {
                                                foreach (string valueUnit in ruleProperty.value_unit)
                                                {
                                                    if (!string.IsNullOrEmpty(valueUnit) && customProperty.vvalue.EndsWith(valueUnit))
                                                    {
                                                        customProperty.punit = valueUnit;
                                                        customProperty.vvalue = customProperty.vvalue.Replace(valueUnit, "");
                                                    }
                                                }
                                            }
                                            customProperties.Add(customProperty);
                                        }
                                    }
                                }
                            }
                            goodsAddRequest.goods_properties = JsonConvert.SerializeObject(customProperties);
                        }
                        catch (Exception propertyEx)
                        {
                            Log.WriteLog("自定义属性预设处理出错，原因：" + propertyEx.ToString());
                        }
                    }

                    //不复制品牌
                    if (moveSetting.NotCopyBrand)
                    {
                        // NotCopyBrand drops the property linked to the category rule named 品牌. It
                        // runs after the brand preset and the custom values above, so it also
                        // removes a brand set by them.
                        List<PddGoodResponseProperty> brandProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                        if (brandProperties != null && brandProperties.Count > 0)
                        {
                            GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                            if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null && catRule.Response.GoodsPropertiesRule.properties.Count > 0)
                            {
                                GoodsProperty brandRule = catRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(rule => rule.name == "品牌");
                                if (brandRule != null)
                                {
                                    PddGoodResponseProperty brandProperty = brandProperties.FirstOrDefault(prop => prop.ref_pid == brandRule.ref_pid);
                                    if (brandProperty != null)
                                    {
                                        brandProperties.Remove(brandProperty);
                                    }
                                }
                            }
                            goodsAddRequest.goods_properties = JsonConvert.SerializeObject(brandProperties);
                        }
                    }
                    // backupProperties holds the property list before the stock, spec-rename and
                    // key-rename steps. The short-shelf retry rebuilds from it, so spec renames
                    // made below are not part of that retry.
                    string backupProperties = goodsAddRequest.goods_properties;
                    // A stop message stored for this shop, possibly by an earlier goods in the
                    // same task, is recorded instead of submitting.
                    if (shopErrorMessages != null && shopErrorMessages.ContainsKey(newShopId))
                    {
                        SaveMoveResult(spyhGood, newShopId, shopErrorMessages[newShopId], "");
                        continue;
                    }

                    //库存设置
                    if (moveTask.ToShopIdAndStcok != null && moveTask.ToShopIdAndStcok.ContainsKey(newShopId) && moveTask.ToShopIdAndStcok[newShopId] > 0)
                    {
                        // A positive stock for this target shop overwrites SKU quantities, working
                        // on a copy of the processed source SKUs. For example, with stock 100: a
                        // zero quantity stays 0 when notChangeZeroStock is set, 50 stays 50 when
                        // notChangeLessStock is set, and 300 becomes 100.
                        int stock = moveTask.ToShopIdAndStcok[newShopId];
                        bool notChangeZeroStock = moveTask.ToShopIdAndNotChange0Stock[newShopId];
                        bool notChangeLessStock = moveTask.ToShopIdAndNotChangeLessStock[newShopId];
                        IList<PddGoodResponseSkus> stockSkuList = JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(JsonConvert.SerializeObject(goodsDetail.sku_list));
                        if (stockSkuList != null && stockSkuList.Count > 0)
                        {
                            // The stock rules read the source quantities; the thumbnails already
                            // set for this shop (four-in-one images) are kept.
                            IList<PddGoodResponseSkus> shopSkuList = JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(goodsAddRequest.skus_list);
                            for (int i = 0; i < stockSkuList.Count && i < shopSkuList.Count; i++)
                            {
                                stockSkuList[i].thumb_url = shopSkuList[i].thumb_url;
                            }
                            foreach (PddGoodResponseSkus sku in stockSkuList)
                            {
                                if (notChangeZeroStock && DataConvert.ToInt(sku.quantity) == 0)
                                {
                                    continue;
                                }
                                if (notChangeLessStock && DataConvert.ToInt(sku.quantity) < stock)
                                {
                                    continue;
                                }
                                sku.quantity = DataConvert.ToString(stock);
                            }
                            goodsAddRequest.skus_list = JsonConvert.SerializeObject(stockSkuList);
                        }
                    }

                    //规格名称修改
                    if (!string.IsNullOrEmpty(moveSetting.SpecStart) || !string.IsNullOrEmpty(moveSetting.SpecEnd) || !string.IsNullOrEmpty(moveSetting.SpecReplaceKeyWords))
                    {
                        // Spec renaming runs when any spec prefix, suffix or replacement word is
                        // configured. If the category rule has no sale properties, spec values are
                        // renamed on the SKUs. Otherwise only sale properties without a value list
                        // are renamed, through the goods properties. With no rule, or when every
                        // sale property has a value list, nothing is renamed.
                        GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                        IList<GoodsProperty> saleProperties = new List<GoodsProperty>();
                        bool useSkuSpec = false;
                        if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null && catRule.Response.GoodsPropertiesRule.properties.Count > 0)
                        {
                            saleProperties = catRule.Response.GoodsPropertiesRule.properties.Where(rule => DataConvert.ToBoolean(rule.is_sale)).ToList();
                            if (saleProperties == null || saleProperties.Count == 0)
                            {
                                useSkuSpec = true;
                            }
                            if (!useSkuSpec)
                            {
                                saleProperties = catRule.Response.GoodsPropertiesRule.properties.Where(rule => DataConvert.ToBoolean(rule.is_sale) && (rule.values == null || rule.values.Count == 0)).ToList();
                            }
                        }
                        if (useSkuSpec)
                        {
                            renameSkuSpecs(newShopId);
                        }
                        else if (saleProperties != null && saleProperties.Count > 0)
                        {
                            List<string> saleRefPids = new List<string>();
                            foreach (GoodsProperty saleProperty in saleProperties)
                            {
                                saleRefPids.Add(saleProperty.ref_pid);
                            }
                            List<PddGoodResponseProperty> specProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddRequest.goods_properties);
                            if (specProperties != null && specProperties.Count > 0)
                            {
                                Dictionary<string, string> newSpecIdDic = new Dictionary<string, string>();
                                foreach (PddGoodResponseProperty specProperty in specProperties)
                                {
                                    // Only properties of those sale ref_pids with vid "0" and no
                                    // unit are renamed. A new spec id is fetched under the
                                    // property's parent_spec_id, and the property takes that id
                                    // and the new text.
                                    if (saleRefPids.Contains(specProperty.ref_pid) && specProperty.vid == "0" && string.IsNullOrEmpty(specProperty.punit))
                                    {
                                        string oldSpecName = specProperty.vvalue;
                                        if (string.IsNullOrEmpty(oldSpecName))
                                        {
                                            continue;
                                        }
                                        string newSpecName = buildSpecName(oldSpecName);
                                        if (oldSpecName != newSpecName)
                                        {
                                            pddGoodsSpecIdGetResponse specIdResponse = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest() { parent_spec_id = specProperty.parent_spec_id, spec_name = newSpecName }, newShopId);
                                            if (specIdResponse != null && specIdResponse.goods_spec_get_response != null)
                                            {
                                                newSpecIdDic[specProperty.spec_id] = specIdResponse.goods_spec_get_response.spec_id;
                                                specProperty.spec_id = specIdResponse.goods_spec_get_response.spec_id;
                                                specProperty.vvalue = newSpecName;
                                            }
                                        }
                                    }
                                }
                                if (newSpecIdDic.Count > 0)
                                {
                                    goodsAddRequest.goods_properties = JsonConvert.SerializeObject(specProperties);
                                    // When any id changed, the SKUs are rebuilt from a copy of
                                    // goodsDetail.sku_list and their spec_id_list strings get the
                                    // new ids. The result replaces this shop's skus_list,
                                    // including the versions from the stock and four-in-one steps.
                                    IList<PddGoodResponseSkus> specSkuList = JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(JsonConvert.SerializeObject(goodsDetail.sku_list));
                                    if (specSkuList != null && specSkuList.Count > 0)
                                    {
                                        foreach (PddGoodResponseSkus sku in specSkuList)
                                        {
                                            foreach (string oldSpecId in newSpecIdDic.Keys)
                                            {
                                                sku.spec_id_list = sku.spec_id_list.Replace(oldSpecId, newSpecIdDic[oldSpecId]);
                                            }
                                        }
                                        goodsAddRequest.skus_list = JsonConvert.SerializeObject(specSkuList);
                                    }
                                }
                                else
                                {
                                    renameSkuSpecs(newShopId);
                                }
                            }
                        }
                    }

                    //最低价SKU
                    bool needMinSku = false;
                    // needMinSku checks whether an extra-low SKU stays within the category's
                    // PriceRangeRatio, read from the cached rule. Change mode (type 0) divides the
                    // highest SKU price by the lowest price minus MinSkuChangePrice in hundredths.
                    // Fixed mode (type 1) divides the highest price by MinSkuFixedPrice in
                    // hundredths. For example, highest 3000, lowest 1000 and change 2 give 3000 /
                    // 800 = 3.75, which passes a ratio of 5.
                    if (moveSetting.MinSKUSetType != 0)
                    {
                        List<PddGoodResponseSkus> priceSkuList = JsonConvert.DeserializeObject<List<PddGoodResponseSkus>>(goodsAddRequest.skus_list);
                        decimal highestSkuPrice = priceSkuList.Max(skuItem => DataConvert.ToDecimal(skuItem.multi_price));
                        GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                        decimal priceRangeRatio = DataConvert.ToDecimal(catRule.Response.GoodsSkuRule.PriceRangeRatio);
                        if (moveSetting.MinSKUPriceType == 0)
                        {
                            decimal lowestSkuPrice = priceSkuList.Min(skuItem => DataConvert.ToDecimal(skuItem.multi_price));
                            if (highestSkuPrice / DataConvert.ToDecimal(lowestSkuPrice - DataConvert.ToDecimal(moveSetting.MinSkuChangePrice) * 100) <= priceRangeRatio)
                            {
                                needMinSku = true;
                            }
                        }
                        else if (moveSetting.MinSKUPriceType == 1 && highestSkuPrice / DataConvert.ToDecimal(DataConvert.ToDecimal(moveSetting.MinSkuFixedPrice) * 100) <= priceRangeRatio)
                        {
                            needMinSku = true;
                        }
                    }
                    // MinSKUSetType 1 lowers the cheapest existing SKU, taking the first one at
                    // the lowest price. Its quantity becomes MinSkuNum. Its multi_price drops to
                    // the fixed price when that is strictly lower, or falls by the change amount,
                    // and price is set 100 above the new multi_price. For example, lowest 1000 and
                    // change 2 give multi_price 800 and price 900.
                    if (moveSetting.MinSKUSetType == 1 && needMinSku)
                    {
                        List<PddGoodResponseSkus> priceSkuList = JsonConvert.DeserializeObject<List<PddGoodResponseSkus>>(goodsAddRequest.skus_list);
                        if (priceSkuList != null && priceSkuList.Count > 0)
                        {
                            decimal lowestSkuPrice = priceSkuList.Min(skuItem => DataConvert.ToDecimal(skuItem.multi_price));
                            PddGoodResponseSkus lowestSku = priceSkuList.FirstOrDefault(skuItem => DataConvert.ToDecimal(skuItem.multi_price) == lowestSkuPrice);
                            if (lowestSku != null)
                            {
                                lowestSku.quantity = DataConvert.ToString(moveSetting.MinSkuNum);
                                if (moveSetting.MinSKUPriceType == 1 && DataConvert.ToDecimal(moveSetting.MinSkuFixedPrice) * 100 < lowestSkuPrice)
                                {
                                    lowestSku.multi_price = DataConvert.ToString(DataConvert.ToInt(DataConvert.ToDecimal(moveSetting.MinSkuFixedPrice) * 100));
                                    lowestSku.price = DataConvert.ToString(DataConvert.ToInt(lowestSku.multi_price) + 100);
                                }
                                else if (moveSetting.MinSKUPriceType == 0 && DataConvert.ToDecimal(moveSetting.MinSkuChangePrice) > decimal.Zero)
                                {
                                    lowestSku.multi_price = DataConvert.ToString(DataConvert.ToInt(lowestSkuPrice - DataConvert.ToDecimal(moveSetting.MinSkuChangePrice) * 100));
                                    lowestSku.price = DataConvert.ToString(DataConvert.ToInt(lowestSku.multi_price) + 100);
                                }
                            }
                            goodsAddRequest.skus_list = JsonConvert.SerializeObject(priceSkuList);
                        }
                    }
                    else if (moveSetting.MinSKUSetType == 2 && !string.IsNullOrEmpty(moveSetting.NewSPECName) && needMinSku)
                    {
                        // MinSKUSetType 2 adds a new spec value named NewSPECName instead, and
                        // only for categories without sale properties. A rule that cannot be read
                        // leaves useSkuSpec false, so nothing is added.
                        GetGoodsCatRuleResponse catRule = getCatRule(goodsAddRequest.cat_id, newShopId, cateId);
                        bool useSkuSpec = false;
                        if (catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.properties != null && catRule.Response.GoodsPropertiesRule.properties.Count > 0)
                        {
                            List<GoodsProperty> saleProperties = catRule.Response.GoodsPropertiesRule.properties.Where(rule => DataConvert.ToBoolean(rule.is_sale)).ToList();
                            if (saleProperties == null || saleProperties.Count == 0)
                            {
                                useSkuSpec = true;
                            }
                        }
                        if (useSkuSpec)
                        {
                            List<PddGoodResponseSkus> priceSkuList = JsonConvert.DeserializeObject<List<PddGoodResponseSkus>>(goodsAddRequest.skus_list);
                            if (priceSkuList != null && priceSkuList.Count > 0)
                            {
                                // The SKU specs are indexed by parent name: the distinct value
                                // names, the parent id, and a spec id for each value name, where a
                                // repeated name keeps the last id seen.
                                Dictionary<string, IList<string>> specNameAndValuesDic = new Dictionary<string, IList<string>>();
                                Dictionary<string, string> parentIdDic = new Dictionary<string, string>();
                                Dictionary<string, string> specIdByNameDic = new Dictionary<string, string>();
                                PddGoodResponseSpec newSpec = null;
                                foreach (PddGoodResponseSkus sku in priceSkuList)
                                {
                                    if (sku.spec != null)
                                    {
                                        foreach (PddGoodResponseSpec spec in sku.spec)
                                        {
                                            if (!specNameAndValuesDic.ContainsKey(spec.parent_name))
                                            {
                                                specNameAndValuesDic[spec.parent_name] = new List<string>();
                                            }
                                            if (!parentIdDic.ContainsKey(spec.parent_name))
                                            {
                                                parentIdDic[spec.parent_name] = spec.parent_id;
                                            }
                                            if (!specNameAndValuesDic[spec.parent_name].Contains(spec.spec_name))
                                            {
                                                specNameAndValuesDic[spec.parent_name].Add(spec.spec_name);
                                            }
                                            specIdByNameDic[spec.spec_name] = spec.spec_id;
                                        }
                                    }
                                }
                                // The new value goes under the first parent name that has values.
                                // If NewSPECName already exists there, no spec is created and no
                                // SKU is added.
                                string parentName = specNameAndValuesDic.FirstOrDefault(pair => pair.Value.Count > 0).Key;
                                if (!specNameAndValuesDic[parentName].Contains(moveSetting.NewSPECName))
                                {
                                    pddGoodsSpecIdGetResponse specIdResponse = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest() { parent_spec_id = parentIdDic[parentName], spec_name = moveSetting.NewSPECName }, newShopId);
                                    if (specIdResponse != null && specIdResponse.goods_spec_get_response != null)
                                    {
                                        newSpec = new PddGoodResponseSpec();
                                        newSpec.parent_id = parentIdDic[parentName];
                                        newSpec.parent_name = parentName;
                                        newSpec.spec_id = specIdResponse.goods_spec_get_response.spec_id;
                                        newSpec.spec_name = moveSetting.NewSPECName;
                                    }
                                }
                                if (newSpec != null && !string.IsNullOrEmpty(newSpec.spec_id))
                                {
                                    decimal lowestSkuPrice = priceSkuList.Min(skuItem => DataConvert.ToDecimal(skuItem.multi_price));
                                    // createMinSku builds a SKU that carries only the new spec. It
                                    // has MinSkuNum stock and uses MinSkuImage, or else the first
                                    // carousel image, as its thumbnail. Its multi_price comes from
                                    // the fixed or change mode, and price is 100 above
                                    // multi_price.
                                    Func<string, PddGoodResponseSkus> createMinSku = minSpecIdList =>
                                    {
                                        PddGoodResponseSkus minSku = new PddGoodResponseSkus();
                                        minSku.spec = new List<PddGoodResponseSpec>();
                                        minSku.spec.Add(newSpec);
                                        minSku.limit_quantity = "999999";
                                        minSku.thumb_url = !string.IsNullOrEmpty(moveSetting.MinSkuImage) ? moveSetting.MinSkuImage : goodsDetail.carousel_gallery_list[0];
                                        minSku.spec_id_list = minSpecIdList;
                                        minSku.quantity = DataConvert.ToString(moveSetting.MinSkuNum);
                                        if (moveSetting.MinSKUPriceType == 1)
                                        {
                                            minSku.multi_price = DataConvert.ToString(DataConvert.ToInt(DataConvert.ToDecimal(moveSetting.MinSkuFixedPrice) * 100));
                                            minSku.price = DataConvert.ToString(DataConvert.ToInt(minSku.multi_price) + 100);
                                        }
                                        else if (moveSetting.MinSKUPriceType == 0)
                                        {
                                            minSku.multi_price = DataConvert.ToString(DataConvert.ToInt(lowestSkuPrice - DataConvert.ToDecimal(moveSetting.MinSkuChangePrice) * 100));
                                            minSku.price = DataConvert.ToString(DataConvert.ToInt(minSku.multi_price) + 100);
                                        }
                                        return minSku;
                                    };
                                    // The new SKU is added only when the fixed price is at or
                                    // below the lowest SKU price, or when the change amount is
                                    // positive. One-spec goods get a single on-sale SKU. Two-spec
                                    // goods get one SKU per value of the first other parent, with
                                    // only the first of them on sale. Goods with other spec counts
                                    // get none.
                                    if ((moveSetting.MinSKUPriceType == 1 && DataConvert.ToDecimal(moveSetting.MinSkuFixedPrice) * 100 <= lowestSkuPrice)
                                        || (moveSetting.MinSKUPriceType == 0 && DataConvert.ToDecimal(moveSetting.MinSkuChangePrice) > decimal.Zero))
                                    {
                                        if (priceSkuList.Count > 0 && priceSkuList[0].spec != null && priceSkuList[0].spec.Count == 1)
                                        {
                                            PddGoodResponseSkus minSku = createMinSku("[" + newSpec.spec_id + "]");
                                            minSku.is_onsale = "1";
                                            priceSkuList.Add(minSku);
                                        }
                                        else if (priceSkuList.Count > 0 && priceSkuList[0].spec != null && priceSkuList[0].spec.Count == 2)
                                        {
                                            foreach (string otherParentName in specNameAndValuesDic.Keys)
                                            {
                                                if (otherParentName == newSpec.parent_name)
                                                {
                                                    continue;
                                                }
                                                bool isFirst = true;
                                                foreach (string otherSpecName in specNameAndValuesDic[otherParentName])
                                                {
                                                    PddGoodResponseSkus minSku = createMinSku("[" + newSpec.spec_id + "," + specIdByNameDic[otherSpecName] + "]");
                                                    minSku.spec.Add(new PddGoodResponseSpec() { parent_id = parentIdDic[otherParentName], parent_name = otherParentName, spec_id = specIdByNameDic[otherSpecName], spec_name = otherSpecName });
                                                    if (isFirst)
                                                    {
                                                        minSku.is_onsale = "1";
                                                        isFirst = false;
                                                    }
                                                    else
                                                    {
                                                        minSku.is_onsale = "0";
                                                    }
                                                    priceSkuList.Add(minSku);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                goodsAddRequest.skus_list = JsonConvert.SerializeObject(priceSkuList);
                            }
                        }
                    }

                    goodsAddRequest.oldMallid = shop.ShopCode;
                    // Just before submission, JSON field names are renamed from the response
                    // model's names to the ones the add request uses: sku_property_list to
                    // sku_properties, vvalue to value, and punit to value_unit. These are plain
                    // text replacements over the whole JSON string.
                    if (goodsAddRequest.skus_list.IndexOf("sku_property_list") >= 0)
                    {
                        goodsAddRequest.skus_list = goodsAddRequest.skus_list.Replace("sku_property_list", "sku_properties");
                    }
                    if (!string.IsNullOrEmpty(goodsAddRequest.goods_properties))
                    {
                        goodsAddRequest.goods_properties = goodsAddRequest.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                    }
                    // This is the first submission. The blocks below may resubmit the same request
                    // once for a category change and once for one of the known errors.
                    pddGoodsAddResponse addResponse = APIUtil.pddGoodsAdd(goodsAddRequest, newShopId);

                    //分类失效时换新分类
                    if (moveSetting.CatChange && addResponse != null && ((PDDResponse)addResponse).errorResponse != null && ((PDDResponse)addResponse).errorResponse.error_msg.IndexOf("分类因分类调整已失效") > 0)
                    {
                        // With CatChange, a failure whose message contains 分类因分类调整已失效 (category
                        // invalid after a category adjustment) somewhere after its first character
                        // is retried under a replacement category. The regex takes the text before
                        // the phrase as the old category name, giving "Tea" for "Tea分类因分类调整已失效". A
                        // successful retry is recorded through AddCatchange, and the new cat_id
                        // stays on the request for later shops.
                        Regex catNameRegex = new Regex("(?<catName>.*?)分类因分类调整已失效");
                        MatchCollection catNameMatches = catNameRegex.Matches(((PDDResponse)addResponse).errorResponse.error_msg);
                        if (catNameMatches.Count > 0)
                        {
                            string oldCatName = catNameMatches[0].Groups["catName"].Value.Trim();
                            EldaniaChangeCategoryGetResponse changeCategory = APIUtil.EldaniaChangeCategoryGet(new EldaniaChangeCategoryGetRequest() { OldCategoryId = DataConvert.ToLong(goodsDetail.cat_id), OldCategoryName = oldCatName });
                            if (changeCategory != null && changeCategory.CategoryId > 0L)
                            {
                                goodsAddRequest.cat_id = DataConvert.ToString(changeCategory.CategoryId);
                                addResponse = APIUtil.pddGoodsAdd(goodsAddRequest, newShopId);
                                if (addResponse != null && addResponse.goods_add_response != null && !string.IsNullOrEmpty(addResponse.goods_add_response.goods_id))
                                {
                                    Catchange catchange = new Catchange();
                                    catchange.oldCatId = goodsDetail.cat_id;
                                    catchange.oldCatName = oldCatName;
                                    catchange.newCatId = DataConvert.ToString(changeCategory.CategoryId);
                                    catchange.newCatName = changeCategory.CategoryName;
                                    GetCatchangeService().AddCatchange(catchange);
                                }
                            }
                        }
                    }

                    //按错误提示补充后重试
                    if (addResponse != null && ((PDDResponse)addResponse).errorResponse != null)
                    {
                        // If the submission, retried or not, still failed, one known error gets
                        // one more attempt. A short-shelf-life property reported as required is
                        // added, with fixed values, to the list from backupProperties. A required
                        // privacy delivery sets privacy_delivery. A required is_folt sets it to
                        // "true". Only the first matching case runs.
                        string errorMessage = ((PDDResponse)addResponse).errorResponse.error_msg;
                        if (errorMessage.IndexOf("是否短保商品") > 0 && errorMessage.IndexOf("该属性必须填写") > 0)
                        {
                            List<PddGoodResponseProperty> retryProperties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(backupProperties);
                            PddGoodResponseProperty shortShelfProperty = new PddGoodResponseProperty();
                            shortShelfProperty.vid = "1453707";
                            shortShelfProperty.vvalue = "否";
                            shortShelfProperty.ref_pid = "2650";
                            retryProperties.Add(shortShelfProperty);
                            goodsAddRequest.goods_properties = JsonConvert.SerializeObject(retryProperties);
                            // The retry list comes from the pre-rename snapshot, so the key rename
                            // has to be applied again here.
                            goodsAddRequest.goods_properties = goodsAddRequest.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                            addResponse = APIUtil.pddGoodsAdd(goodsAddRequest, newShopId);
                        }
                        else if (errorMessage.Contains("必选保密发货"))
                        {
                            goodsAddRequest.privacy_delivery = "1";
                            addResponse = APIUtil.pddGoodsAdd(goodsAddRequest, newShopId);
                        }
                        else if (errorMessage.Contains("假一罚十必选"))
                        {
                            goodsAddRequest.is_folt = "true";
                            addResponse = APIUtil.pddGoodsAdd(goodsAddRequest, newShopId);
                        }
                    }
                    // Error code ELDANIA5001 stores its message for this shop under shopErrorLock
                    // and sets mallLimitReached. After that, the checks at the top of this method
                    // and before each submission record that message for this shop instead of
                    // submitting.
                    if (addResponse != null && ((PDDResponse)addResponse).errorResponse != null && ((PDDResponse)addResponse).errorResponse.error_code == "ELDANIA5001")
                    {
                        lock (shopErrorLock)
                        {
                            shopErrorMessages[newShopId] = ((PDDResponse)addResponse).errorResponse.error_msg;
                        }
                        mallLimitReached = true;
                    }

                    // A returned goods id means success. It is recorded with an empty message, and
                    // then optional follow-up calls run for the new goods; their return values are
                    // not checked.
                    if (addResponse != null && addResponse.goods_add_response != null && !string.IsNullOrEmpty(addResponse.goods_add_response.goods_id))
                    {
                        string newGoodsId = addResponse.goods_add_response.goods_id;
                        SaveMoveResult(spyhGood, newShopId, "", newGoodsId);
                        // With uploadDownGoods, the new goods id and the target mall id are
                        // reported. Source is 2 when CommonData.AppType is 1, and 1 otherwise.
                        if (uploadDownGoods)
                        {
                            EldaniaUploadDownGoodsRequest uploadDownRequest = new EldaniaUploadDownGoodsRequest();
                            if (CommonData.AppType == 1)
                            {
                                uploadDownRequest.Source = 2;
                            }
                            else
                            {
                                uploadDownRequest.Source = 1;
                            }
                            uploadDownRequest.GoodId = newGoodsId;
                            if (newShops.ContainsKey(newShopId))
                            {
                                uploadDownRequest.MallId = DataConvert.ToLong(newShops[newShopId].ShopCode);
                            }
                            APIUtil.UploadDownGoodsRequest(uploadDownRequest);
                        }

                        //素材：白底图、长图
                        if (moveSetting.MaterialChangtu || moveSetting.MaterialBaidi)
                        {
                            // Copies one material image to the new goods. The image is fetched
                            // and, when wider than 2500, passed through MakeThumbnailNewNotSave.
                            // It is uploaded into the target shop's file space as newGoodsId, the
                            // separator, a yyyyMMddHHmmss timestamp and ".jpeg". The raw upload
                            // response body is then reported together with the source and new
                            // goods ids, the new title and the target mall. An image that cannot
                            // be fetched is skipped.
                            Action<string, int, string> uploadMaterial = (imageUrl, materialType, fileNameSeparator) =>
                            {
                                Image materialImage = ImageUtil.GetImg(imageUrl);
                                if (materialImage == null)
                                {
                                    return;
                                }
                                if (materialImage.Width > 2500)
                                {
                                    materialImage = ImageUtil.MakeThumbnailNewNotSave(materialImage, 2500, 2500, "W", 1048576);
                                }
                                pddGoodsFilespaceImageUploadRequest fileUploadRequest = new pddGoodsFilespaceImageUploadRequest() { ImageFile = ImageUtil.ImgToBytes(materialImage) };
                                fileUploadRequest.FileName = newGoodsId + fileNameSeparator + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpeg";
                                pddGoodsFilespaceImageUploadResponse fileUploadResponse = APIUtil.pddGoodsFilespaceImageUpload(fileUploadRequest, newShopId);
                                EldaniaShopMaterialUpdateRequest materialUpdateRequest = new EldaniaShopMaterialUpdateRequest();
                                materialUpdateRequest.GoodId = DataConvert.ToLong(spyhGood.GoodsId);
                                materialUpdateRequest.NewGoodId = DataConvert.ToLong(newGoodsId);
                                materialUpdateRequest.NewGoodName = goodsAddRequest.goods_name;
                                if (newShops.ContainsKey(newShopId))
                                {
                                    materialUpdateRequest.MallId = DataConvert.ToLong(newShops[newShopId].ShopCode);
                                }
                                materialUpdateRequest.MaterialType = materialType;
                                materialUpdateRequest.MaterialBody = ((PDDResponse)fileUploadResponse).Body;
                                APIUtil.EldaniaShopMaterialUpdate(materialUpdateRequest);
                            };
                            // Materials are queried from the source shop for types 1 and 3. Type 1
                            // entries are copied when MaterialBaidi is set and type 3 entries when
                            // MaterialChangtu is set; only type 1 uses the "_" separator.
                            pddGoodsMaterialQueryResponse materialResponse = APIUtil.PddGoodsMaterialQuery(new pddGoodsMaterialQueryRequest() { goods_id_list = "[" + spyhGood.GoodsId + "]", type_list = "[1,3]" }, shop.Id);
                            if (materialResponse != null && materialResponse.material_list != null)
                            {
                                foreach (pddGoodsMaterial material in materialResponse.material_list)
                                {
                                    if (material.type == "1" && moveSetting.MaterialBaidi)
                                    {
                                        uploadMaterial(material.content, 1, "_");
                                    }
                                    else if (material.type == "3" && moveSetting.MaterialChangtu)
                                    {
                                        uploadMaterial(material.content, 3, "");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failure records the platform error text when present, and a generic
                        // upload-failed message otherwise.
                        string failMessage = "";
                        if (addResponse != null && ((PDDResponse)addResponse).errorResponse != null)
                        {
                            failMessage = ((PDDResponse)addResponse).errorResponse.error_msg;
                        }
                        else
                        {
                            failMessage = "上传失败";
                        }
                        SaveMoveResult(spyhGood, newShopId, failMessage, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the method is logged twice, once as text with the
                // source goods id and once as the exception object. Every target shop then gets
                // the same generic failure, whether or not a result was already recorded for it
                // earlier in the loop.
                Log.WriteLog(spyhGood.GoodsId + "，迁移出错:" + ex.ToString());
                Log.WriteLog(ex);
                foreach (int newShopId in moveTask.ToShopIdAndTemplateID.Keys)
                {
                    SaveMoveResult(spyhGood, newShopId, "迁移出错，软件异常", "");
                }
            }
        }

        #endregion
    }
}
