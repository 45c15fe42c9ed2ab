using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// The template arrives under "open_api_response", not a "..._response" key like the category
    /// list, so this wrapper is the only path to the property list and the spec and SKU limits.
    /// </summary>
    public class pddGoodsCatTemplateGetResponse : PDDResponse
    {
        /// <summary>
        /// 响应
        /// </summary>
        private pddGoodsCatTemplateGet_api_response apiResponse;
        /// <summary>
        /// 响应
        /// </summary>
        [JsonProperty("open_api_response")]
        public pddGoodsCatTemplateGet_api_response open_api_response
        {
            get { return this.apiResponse; }
            set { this.apiResponse = value; }
        }
    }

    /// <summary>
    /// All four limits are strings; a caller enforcing them has to parse them, and a missing key
    /// leaves the value null rather than zero.
    /// </summary>
    public class pddGoodsCatTemplateGet_api_response
    {
        /// <summary>
        /// 属性列表
        /// </summary>
        private IList<PDDProperty> propertyList;

        /// <summary>
        /// 商品输入规格最大数量
        /// </summary>
        private string inputMaxSpecNum;

        /// <summary>
        /// 是否需要选择分组下全部规格
        /// </summary>
        private string chooseAllQualifySpec;

        /// <summary>
        /// 单个规格下规格明细最大填写数量
        /// </summary>
        private string singleSpecValueNum;

        /// <summary>
        /// 商品sku最大数量
        /// </summary>
        private string maxSkuNum;


        /// <summary>
        /// 属性列表
        /// </summary>
        [JsonProperty("properties")]
        public IList<PDDProperty> properties
        {
            // Can be null when the reply has no "properties" key; iterate only after a null check.
            get { return this.propertyList; }
            set { this.propertyList = value; }
        }

        /// <summary>
        /// 商品输入规格最大数量
        /// </summary>
        [JsonProperty("input_max_spec_num")]
        public string input_max_spec_num
        {
            get { return this.inputMaxSpecNum; }
            set { this.inputMaxSpecNum = value; }
        }
        /// <summary>
        /// 是否需要选择分组下全部规格
        /// </summary>
        [JsonProperty("choose_all_qualify_spec")]
        public string choose_all_qualify_spec
        {
            // A yes/no flag kept as text, so its true and false spellings depend on the reply and
            // are not checked here.
            get { return this.chooseAllQualifySpec; }
            set { this.chooseAllQualifySpec = value; }
        }
        /// <summary>
        /// 单个规格下规格明细最大填写数量
        /// </summary>
        [JsonProperty("single_spec_value_num")]
        public string single_spec_value_num
        {
            get { return this.singleSpecValueNum; }
            set { this.singleSpecValueNum = value; }
        }
        /// <summary>
        /// 商品sku最大数量
        /// </summary>
        [JsonProperty("max_sku_num")]
        public string max_sku_num
        {
            // Caps how many SKUs a listing may have. The spec counts above multiply into the SKU
            // count, for example 3 specs with 4 values each give 64 combinations, which must stay
            // within this number.
            get { return this.maxSkuNum; }
            set { this.maxSkuNum = value; }
        }
    }

    /// <summary>
    /// 响应实体 -PDDGoodsCatTemplateGetProperty
    /// </summary>
    public class PDDProperty
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        private string propertyId;
        /// <summary>
        /// 别名
        /// </summary>
        private string nameAlias;
        /// <summary>
        /// 属性名
        /// </summary>
        private string propertyName;
        /// <summary>
        /// 单位
        /// </summary>
        private string valueUnit;
        /// <summary>
        /// 精度
        /// </summary>
        private string valuePrecision;
        /// <summary>
        /// 最大值
        /// </summary>
        private string maxValue;
        /// <summary>
        /// 最小值
        /// </summary>
        private string minValue;
        /// <summary>
        /// 是否必选属性
        /// </summary>
        private string isRequired;
        /// <summary>
        /// 输入方式: 1 文本、2 手动展示下拉框、6多选  不推荐使用
        /// </summary>
        private string controlType;
        /// <summary>
        /// 是否规格类型属性
        /// </summary>
        private string isSale;
        /// <summary>
        /// 属性枚举值
        /// </summary>
        private IList<PropertyValue> valueList;
        /// <summary>
        /// 类型,0 数值（可带小数点）、1 纯文本、2 认证号、3 电话、4 手机、5 邮箱、6 日期、7 图片、8 地址 
        /// 通过规格接口获取到的规格类型属性，如果value_type=0，1，2，3，4，5，6，则代表该规格属性为图片规格； 
        /// 此类型的属性如果是必选属性，需要上传对应的图片；此类型的属性前端无需填写输入框。
        /// </summary>
        private string valueType;
        /// <summary>
        /// 可以选中的值的数量,0表示不受限制
        /// </summary>
        private string chooseMaxNum;
        /// <summary>
        /// input输入值的数量,0表示不受限制
        /// </summary>
        private string inputMaxNum;
        /// <summary>
        /// 该属性的父级属性id
        /// </summary>
        private string parentId;
        /// <summary>
        /// 用户自选输入属性值的类型，
        /// 1文本类型，需要限制属性值长度为1-X个字符，X的值根据返回值max_value来决定。当X=100时，需要限制在1-20个字符。
        /// 2 日期类型，
        /// 0 数字类型 ，需要限制输入数字类型， 范围为 min_value-max_value
        /// </summary>
        private string canNote;
        /// <summary>
        /// 属性规格ID，用于添加商品时属性值对应的规格ID
        /// </summary>
        private string specId;
        /// <summary>
        /// 额外标签类属性
        /// </summary>
        private string featureTag;
        /// <summary>
        /// 是否父级属性
        /// </summary>
        private string isParent;
        /// <summary>
        /// 可以推荐的属性
        /// </summary>
        private string refPid;
        /// <summary>
        /// 是否需要展示该属性
        /// </summary>
        private string isConditionShow;
        /// <summary>
        /// 需要对应展示的属性值ID
        /// </summary>
        private IList<string> showVids;

        /// <summary>
        /// 属性ID
        /// </summary>
        [JsonProperty("id")]
        public string id
        {
            get { return this.propertyId; }
            set { this.propertyId = value; }
        }
        /// <summary>
        /// 别名
        /// </summary>
        [JsonProperty("name_alias")]
        public string name_alias
        {
            get { return this.nameAlias; }
            set { this.nameAlias = value; }
        }
        /// <summary>
        /// 属性名
        /// </summary>
        [JsonProperty("name")]
        public string name
        {
            get { return this.propertyName; }
            set { this.propertyName = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("value_unit")]
        public string value_unit
        {
            get { return this.valueUnit; }
            set { this.valueUnit = value; }
        }
        /// <summary>
        /// 精度
        /// </summary>
        [JsonProperty("value_precision")]
        public string value_precision
        {
            // Precision is kept as text and is not applied to min_value or max_value here; any
            // rounding is left to the caller.
            get { return this.valuePrecision; }
            set { this.valuePrecision = value; }
        }
        /// <summary>
        /// 最大值
        /// </summary>
        [JsonProperty("max_value")]
        public string max_value
        {
            get { return this.maxValue; }
            set { this.maxValue = value; }
        }
        /// <summary>
        /// 最小值
        /// </summary>
        [JsonProperty("min_value")]
        public string min_value
        {
            get { return this.minValue; }
            set { this.minValue = value; }
        }
        /// <summary>
        /// 是否必选属性
        /// </summary>
        [JsonProperty("required")]
        public string @required
        {
            // The C# name needs "@" because "required" is reserved in newer C# versions; the JSON
            // key is still "required".
            get { return this.isRequired; }
            set { this.isRequired = value; }
        }
        /// <summary>
        /// 输入方式: 1 文本、2 手动展示下拉框、6多选  不推荐使用
        /// </summary>
        [JsonProperty("control_type")]
        public string control_type
        {
            get { return this.controlType; }
            set { this.controlType = value; }
        }

        /// <summary>
        /// 类型,0 数值（可带小数点）、1 纯文本、2 认证号、3 电话、4 手机、5 邮箱、6 日期、7 图片、8 地址   不推荐使用
        /// 通过规格接口获取到的规格类型属性，如果value_type=0，1，2，3，4，5，6，则代表该规格属性为图片规格； 
        /// </summary>
        [JsonProperty("value_type")]
        public string value_type
        {
            get { return this.valueType; }
            set { this.valueType = value; }
        }
        /// <summary>
        /// 可以选中的值的数量,0表示不受限制
        /// </summary>
        [JsonProperty("choose_max_num")]
        public string choose_max_num
        {
            get { return this.chooseMaxNum; }
            set { this.chooseMaxNum = value; }
        }
        /// <summary>
        /// input输入值的数量,0表示不受限制
        /// </summary>
        [JsonProperty("input_max_num")]
        public string input_max_num
        {
            get { return this.inputMaxNum; }
            set { this.inputMaxNum = value; }
        }
        /// <summary>
        /// 该属性的父级属性id
        /// </summary>
        [JsonProperty("parent_id")]
        public string parent_id
        {
            // Links a child attribute to its parent's id; used together with is_parent,
            // is_condition_show and show_vids to decide when a dependent attribute is shown.
            get { return this.parentId; }
            set { this.parentId = value; }
        }
        /// <summary>
        /// 用户自选输入属性值的类型，
        /// 1 文本类型，需要限制属性值长度为1-X个字符，X的值根据返回值max_value来决定。当X=100时，需要限制在1-20个字符。 
        /// 2 日期类型，不推荐使用
        /// 0 数字类型 ，需要限制输入数字类型， 范围为 min_value-max_value，  不推荐使用
        /// </summary>
        [JsonProperty("can_note")]
        public string can_note
        {
            // For text input with max_value 100 the limit is 1 to 20 characters instead of 1 to
            // 100; for numbers the range is min_value to max_value, parsed from strings.
            get { return this.canNote; }
            set { this.canNote = value; }
        }
        /// <summary>
        /// 属性规格ID，用于添加商品时属性值对应的规格ID
        /// </summary>
        [JsonProperty("spec_id")]
        public string spec_id
        {
            // This id must go with the chosen value when a product is added, so keep it paired
            // with the value it came from.
            get { return this.specId; }
            set { this.specId = value; }
        }
        /// <summary>
        /// 额外标签类属性
        /// </summary>
        [JsonProperty("feature")]
        public string feature
        {
            get { return this.featureTag; }
            set { this.featureTag = value; }
        }
        /// <summary>
        /// 是否父级属性
        /// </summary>
        [JsonProperty("is_parent")]
        public string is_parent
        {
            get { return this.isParent; }
            set { this.isParent = value; }
        }
        /// <summary>
        /// 可以推荐的属性
        /// </summary>
        [JsonProperty("ref_pid")]
        public string ref_pid
        {
            get { return this.refPid; }
            set { this.refPid = value; }
        }
        /// <summary>
        /// 是否需要展示该属性
        /// </summary>
        [JsonProperty("is_condition_show")]
        public string is_condition_show
        {
            get { return this.isConditionShow; }
            set { this.isConditionShow = value; }
        }
        /// <summary>
        /// 需要对应展示的属性值ID
        /// </summary>
        [JsonProperty("show_vids")]
        public IList<string> show_vids
        {
            // Can be null when the attribute has no display condition; check it before use.
            get { return this.showVids; }
            set { this.showVids = value; }
        }

        /// <summary>
        /// 属性枚举值
        /// </summary>
        [JsonProperty("values")]
        public IList<PropertyValue> values
        {
            get { return this.valueList; }
            set { this.valueList = value; }
        }
        /// <summary>
        /// 是否规格类型属性
        /// </summary>
        [JsonProperty("is_sale")]
        public string is_sale
        {
            get { return this.isSale; }
            set { this.isSale = value; }
        }
    }
}
