/*
 * Holds one goods record as a mutable set of values. Each private field is exposed through a
 * public property whose setter stores the value unchanged and whose getter returns it as stored.
 * No property validates, converts or derives anything, and no field depends on another, so
 * properties can be set in any order and read back exactly as set. Most values, including prices,
 * flags and category ids, are strings, which leaves parsing and range checks to the code that
 * fills or reads the object.
 */
using System;

namespace garnoro.entity
{
    /// <summary>
    /// Relies on the implicit parameterless constructor, so a new instance starts with null
    /// strings, zero integers and default(DateTime) values. It does not override Equals, so two
    /// instances holding identical values still compare unequal.
    /// </summary>
    public class ItemInfo
    {

        #region Model
        /// <summary>
        /// Plain int with no uniqueness or positivity check; an unassigned record reports 0 here.
        /// </summary>
        private int id;
        /// <summary>
        /// Stored as 64-bit, unlike Id, so shop numbers above int.MaxValue fit here but would not
        /// fit in Id.
        /// </summary>
        private  Int64 shopid;
        private string bad_fruit_claim;
        private string buy_limit;
        private string file_id;
        private string video_url;
        private string carousel_video_url;
        /// <summary>
        /// The four category levels are kept as separate id and name strings. Nothing keeps a cid
        /// in step with its cname, so changing First_cid leaves First_cname as it was.
        /// </summary>
        private string first_cid;
        private string second_cid;
        private string third_cid;
        /// <summary>
        /// The Fouth_ spelling is part of the public property names, so any caller must use it as
        /// written.
        /// </summary>
        private string fouth_cid;
        private string first_cname;
        private string second_cname;
        private string third_cname;
        private string fouth_cname;
        private string cat_id;
        private string cost_template_id;
        /// <summary>
        /// Country_id is an int while Origin_country_id is a string, and no conversion links the
        /// two.
        /// </summary>
        private int country_id;
        private string customer_num;
        private string customs;
        private string delivery_one_day;
        private string goods_desc;
        private string goods_name;
        private string goods_type;
        private string image_url;
        private string invoice_status;
        private string is_customs;
        private string is_folt;
        private string is_pre_sale;
        private string pre_sale_time;
        private string is_GroupPreSale;
        private string is_refundable;
        /// <summary>
        /// Prices are strings, so comparing them directly is text comparison. Ordinally, "12.50"
        /// sorts before "9.90" because '1' precedes '9'; callers need to parse before doing any
        /// arithmetic or ordering.
        /// </summary>
        private string market_price;
        private string order_limit;
        private string origin_country_id;
        private string out_goods_id;
        private string quan_guo_lian_bao;
        private string second_hand;
        private string shipment_limit_second;
        private string tiny_name;
        private string warehouse;
        private string zhi_huan_bu_xiu;
        private string delivery_type;
        private string catchurl;
        private string catchonlinekey;
        /// <summary>
        /// Neither timestamp is set automatically, either on construction or when another property
        /// changes. Modifytime therefore reflects only what a caller last assigned, and it stays at
        /// DateTime.MinValue if never set.
        /// </summary>
        private DateTime modifytime;
        private DateTime createtime;
        /// <summary>
        /// No rule keeps catchminprice at or below catchmaxprice; both accept any string, including
        /// null or empty.
        /// </summary>
        private string catchminprice;
        private string catchmaxprice;
        private string postfee;
        /// <summary>
        /// Any int is accepted; the default is 0 until assigned.
        /// </summary>
        private int catchsysid;
        /// <summary>
        /// The team and single price ranges follow the same pattern as the catch prices: four
        /// independent strings with no ordering check between a min and its max.
        /// </summary>
        private string minteamprice;
        private string maxteamprice;
        private string minsingleprice;
        private string maxsingleprice;
        /// <summary>
        /// Accepts any int; this class defines no set of allowed status codes, and 0 is what an
        /// unset record reports.
        /// </summary>
        private int uploadstatus;
        /// <summary>
        /// Independent of uploadstatus, so a status and its message can disagree unless the caller
        /// sets both.
        /// </summary>
        private string uploadmsg;
        private string originalurl;
        private string goods_id;
        private string goods_commit_id;
        /// <summary>
        /// Typed as int rather than bool, so values other than 0 and 1 are stored without
        /// complaint.
        /// </summary>
        private int isSpu;
        private string spuDetail;
        private string twoPiecesDiscount;
        /// <summary>
        /// Each gallery is a single string; any list format inside it is decided by the code that
        /// writes and reads it.
        /// </summary>
        private string carousel_gallery;
        private string detail_gallery;
        /// <summary>
        /// Accepts any int, defaulting to 0.
        /// </summary>
        private int shelfStatus;
        /// <summary>
        /// Free-form string with no link to uploadstatus or shelfStatus.
        /// </summary>
        private string result;
        public int Id
        {
            // The setter assigns without checks or side effects, and every property below follows
            // this same set-then-get pattern.
            set { id = value; }
            get { return id; }
        }
        /// <summary>
        /// Exposes the 64-bit field unchanged, so no narrowing happens here.
        /// </summary>
        public Int64 Shopid
        {
            set { shopid = value; }
            get { return shopid; }
        }
        public string Bad_fruit_claim
        {
            set { bad_fruit_claim = value; }
            get { return bad_fruit_claim; }
        }
        public string Buy_limit
        {
            set { buy_limit = value; }
            get { return buy_limit; }
        }
        public string File_id
        {
            set { file_id = value; }
            get { return file_id; }
        }
        public string Video_url
        {
            set { video_url = value; }
            get { return video_url; }
        }
        public string Carousel_video_url
        {
            set { carousel_video_url = value; }
            get { return carousel_video_url; }
        }
        /// <summary>
        /// Setting this does not touch First_cname or any lower category level.
        /// </summary>
        public string First_cid
        {
            set { first_cid = value; }
            get { return first_cid; }
        }
        public string Second_cid
        {
            set { second_cid = value; }
            get { return second_cid; }
        }
        public string Third_cid
        {
            set { third_cid = value; }
            get { return third_cid; }
        }
        public string Fouth_cid
        {
            set { fouth_cid = value; }
            get { return fouth_cid; }
        }
        public string First_cname
        {
            set { first_cname = value; }
            get { return first_cname; }
        }
        public string Second_cname
        {
            set { second_cname = value; }
            get { return second_cname; }
        }
        public string Third_cname
        {
            set { third_cname = value; }
            get { return third_cname; }
        }
        public string Fouth_cname
        {
            set { fouth_cname = value; }
            get { return fouth_cname; }
        }
        public string Cat_id
        {
            set { cat_id = value; }
            get { return cat_id; }
        }
        public string Cost_template_id
        {
            set { cost_template_id = value; }
            get { return cost_template_id; }
        }
        public int Country_id
        {
            set { country_id = value; }
            get { return country_id; }
        }
        public string Customer_num
        {
            set { customer_num = value; }
            get { return customer_num; }
        }
        public string Customs
        {
            set { customs = value; }
            get { return customs; }
        }
        public string Delivery_one_day
        {
            set { delivery_one_day = value; }
            get { return delivery_one_day; }
        }
        public string Goods_desc
        {
            set { goods_desc = value; }
            get { return goods_desc; }
        }
        public string Goods_name
        {
            set { goods_name = value; }
            get { return goods_name; }
        }
        public string Goods_type
        {
            set { goods_type = value; }
            get { return goods_type; }
        }
        public string Image_url
        {
            set { image_url = value; }
            get { return image_url; }
        }
        public string Invoice_status
        {
            set { invoice_status = value; }
            get { return invoice_status; }
        }
        public string Is_customs
        {
            set { is_customs = value; }
            get { return is_customs; }
        }
        /// <summary>
        /// Stored and returned as the raw string with no interpretation.
        /// </summary>
        public string Is_folt
        {
            set { is_folt = value; }
            get { return is_folt; }
        }
        public string Is_pre_sale
        {
            set { is_pre_sale = value; }
            get { return is_pre_sale; }
        }
        public string Pre_sale_time
        {
            set { pre_sale_time = value; }
            get { return pre_sale_time; }
        }
        public string Is_GroupPreSale
        {
            set { is_GroupPreSale = value; }
            get { return is_GroupPreSale; }
        }
        public string Is_refundable
        {
            set { is_refundable = value; }
            get { return is_refundable; }
        }
        public string Market_price
        {
            set { market_price = value; }
            get { return market_price; }
        }
        public string Order_limit
        {
            set { order_limit = value; }
            get { return order_limit; }
        }
        public string Origin_country_id
        {
            set { origin_country_id = value; }
            get { return origin_country_id; }
        }
        public string Out_goods_id
        {
            set { out_goods_id = value; }
            get { return out_goods_id; }
        }
        /// <summary>
        /// Stored and returned as the raw string with no interpretation.
        /// </summary>
        public string Quan_guo_lian_bao
        {
            set { quan_guo_lian_bao = value; }
            get { return quan_guo_lian_bao; }
        }
        public string Second_hand
        {
            set { second_hand = value; }
            get { return second_hand; }
        }
        public string Shipment_limit_second
        {
            set { shipment_limit_second = value; }
            get { return shipment_limit_second; }
        }
        public string Tiny_name
        {
            set { tiny_name = value; }
            get { return tiny_name; }
        }
        public string Warehouse
        {
            set { warehouse = value; }
            get { return warehouse; }
        }
        /// <summary>
        /// Stored and returned as the raw string with no interpretation.
        /// </summary>
        public string Zhi_huan_bu_xiu
        {
            set { zhi_huan_bu_xiu = value; }
            get { return zhi_huan_bu_xiu; }
        }
        public string Delivery_type
        {
            set { delivery_type = value; }
            get { return delivery_type; }
        }
        public string Catchurl
        {
            set { catchurl = value; }
            get { return catchurl; }
        }
        public string Catchonlinekey
        {
            set { catchonlinekey = value; }
            get { return catchonlinekey; }
        }
        /// <summary>
        /// Named Modifytime with a lowercase t, while its sibling is CreateTime, so code that
        /// matches properties by exact name must use these exact spellings.
        /// </summary>
        public DateTime Modifytime
        {
            set { modifytime = value; }
            get { return modifytime; }
        }
        /// <summary>
        /// The public name CreateTime differs in casing from the field createtime; only the
        /// property is visible outside the class.
        /// </summary>
        public DateTime CreateTime
        {
            set { createtime = value; }
            get { return createtime; }
        }

        /// <summary>
        /// Returns whatever string was last assigned, with no trimming or numeric check.
        /// </summary>
        public string Catchminprice
        {
            set { catchminprice = value; }
            get { return catchminprice; }
        }

        public string Catchmaxprice
        {
            set { catchmaxprice = value; }
            get { return catchmaxprice; }
        }

        public string Postfee
        {
            set { postfee = value; }
            get { return postfee; }
        }

        /// <summary>
        /// Accepts any int; the default is 0.
        /// </summary>
        public int Catchsysid
        {
            set { catchsysid = value; }
            get { return catchsysid; }
        }
        public string Minteamprice
        {
            set { minteamprice = value; }
            get { return minteamprice; }
        }
        public string Maxteamprice
        {
            set { maxteamprice = value; }
            get { return maxteamprice; }
        }
        public string Minsingleprice
        {
            set { minsingleprice = value; }
            get { return minsingleprice; }
        }
        public string Maxsingleprice
        {
            set { maxsingleprice = value; }
            get { return maxsingleprice; }
        }
        /// <summary>
        /// Reading back gives exactly the int last assigned, or 0 on a fresh instance.
        /// </summary>
        public int Uploadstatus
        {
            set { uploadstatus = value; }
            get { return uploadstatus; }
        }
        public string Uploadmsg
        {
            set { uploadmsg = value; }
            get { return uploadmsg; }
        }

        public string Originalurl
        {
            set { originalurl = value; }
            get { return originalurl; }
        }

        /// <summary>
        /// Kept as a string beside Out_goods_id and Goods_commit_id, with nothing tying the three
        /// together.
        /// </summary>
        public string Goods_id
        {
            set { goods_id = value; }
            get { return goods_id; }
        }

        public string Goods_commit_id
        {
            set { goods_commit_id = value; }
            get { return goods_commit_id; }
        }

        /// <summary>
        /// Returns the raw int, so callers testing for a true or false meaning must choose their
        /// own rule for values other than 0 and 1.
        /// </summary>
        public int IsSpu
        {
            set { isSpu = value; }
            get { return isSpu; }
        }

        public string SpuDetail
        {
            set { spuDetail = value; }
            get { return spuDetail; }
        }

        /// <summary>
        /// Stored as an opaque string; any structure inside it is not checked here.
        /// </summary>
        public string TwoPiecesDiscount
        {
            set { twoPiecesDiscount = value; }
            get { return twoPiecesDiscount; }
        }

        public string Carousel_gallery
        {
            set { carousel_gallery = value; }
            get { return carousel_gallery; }
        }

        public string Detail_gallery
        {
            set { detail_gallery = value; }
            get { return detail_gallery; }
        }

        /// <summary>
        /// Accepts any int, including negative values.
        /// </summary>
        public int ShelfStatus
        {
            set { shelfStatus = value; }
            get { return shelfStatus; }
        }

        /// <summary>
        /// The last property in the model, following the same pass-through pattern as the others;
        /// null until assigned.
        /// </summary>
        public string Result
        {
            set { result = value; }
            get { return result; }
        }
        #endregion

    }
}
