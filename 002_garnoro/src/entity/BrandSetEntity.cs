/*
 * Plain data holder pairing a category name and ID with a brand value and brand ID; no behaviour.
 */
namespace garnoro.entity
{
  public class BrandSetEntity
  {
    public string CatName
    {
      get;
      set;
    }

    public int CatId
    {
      get;
      set;
    }

    public string BrandValue
    {
      get;
      set;
    }

    public int BrandId
    {
      get;
      set;
    }
  }
}
