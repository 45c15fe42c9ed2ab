/*
 * Carries one SKU's identifiers, price, quantity and thumbnail URL as plain strings.
 */
namespace garnoro.entity
{
    public class GetSkuEntity
    {
        public string DataIds { get; set; }
        /// <summary>
        /// Kept as text, so callers must parse it before doing arithmetic.
        /// </summary>
        public string Price { get; set; }
        public string Quantity { get; set; }
        public string ThumbUrl { get; set; }
        public string skuid { get; set; }
        public string skuCode { get; set; }
    }
}
