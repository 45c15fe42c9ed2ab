using garnoro.dao;
using garnoro.entity;

namespace garnoro.service
{
    /// <summary>
    /// 类目迁移：类目属性预设（表categorypropertyset），经CategoryMoveDao读写。
    /// </summary>
    public class CategoryMoveService
    {
        private CategoryMoveDao categoryMoveDao = new CategoryMoveDao();

        /// <summary>
        /// 根据分类id获取分类属性集
        /// </summary>
        public CategoryPropertySet GetCategoryPropertySetByCatId(string catid)
        {
            return categoryMoveDao.GetCategoryPropertySetByCatId(catid);
        }

        /// <summary>
        /// 保存或修改分类属性集
        /// </summary>
        public void SaveCategoryProperty(CategoryPropertySet categoryPropertySet)
        {
            categoryMoveDao.SaveCategoryProperty(categoryPropertySet);
        }
    }
}
