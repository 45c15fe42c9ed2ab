/*
 * Plain data holder pairing one category name and ID with lists of item IDs and shop IDs; it has
 * no behaviour.
 */
namespace garnoro.entity
{
  using System.Collections.Generic;

  public class BatchEditPropertyEntity
  {
    public string CatName
    {
      get;
      set;
    }

    public int CatID
    {
      get;
      set;
    }

    public IList<int> ItemIdList
    {
      get;
      set;
    }

    public IList<int> ShopIdList
    {
      get;
      set;
    }
  }
}
