/*
 * Reads and stores the property set of one category by its category id, using the Session from the
 * base class.
 */
using garnoro.entity;

namespace garnoro.dao
{
    /// <summary>
    /// 类目迁移
    /// </summary>
    public class CategoryMoveDao : BaseDao
    {
        /// <summary>
        /// 根据分类id获取分类属性集
        /// </summary>
        /// <param name="catid">分类id</param>
        /// <returns></returns>
        public CategoryPropertySet GetCategoryPropertySetByCatId(string catid)
        {
            // catid fills the {0} placeholder in the filter, and the first matching entity is
            // returned.
            return Session.GetFristEntityByWhere<CategoryPropertySet>("categoryid={0}", catid);
        }

        /// <summary>
        /// 保存或修改分类属性集
        /// </summary>
        /// <param name="categoryPropertySet">类目属性集</param>
        public void SaveCategoryProperty(CategoryPropertySet categoryPropertySet)
        {
            Session.InsertOrUpdateByKey<CategoryPropertySet>(categoryPropertySet);
        }
    }
}
