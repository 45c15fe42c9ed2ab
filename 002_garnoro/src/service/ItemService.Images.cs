using Newtonsoft.Json;
using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    public partial class ItemService
    {
        /// <summary>
        /// Puts one uploaded picture into every item's galleries: args are the items, where
        /// ("firstLunbo"/"endLunbo" the carousel's first or last place, "firstXiangqing"/"endXiangqing"
        /// the detail's) and the picture url. A carousel that already holds 10 pictures loses its
        /// last (or first) one. Returns null.
        /// </summary>
        public object UpdateImg(params object[] args)
        {
            IList<Item> items = args[0] as IList<Item>;
            string where = (string)args[1];
            string url = (string)args[2];
            foreach (Item item in items)
            {
                bool carousel = where == "firstLunbo" || where == "endLunbo";
                List<string> gallery = JsonConvert.DeserializeObject<List<string>>((carousel ? item.Carousel_gallery : item.Detail_gallery) ?? "") ?? new List<string>();
                bool first = where.StartsWith("first");
                if (carousel && gallery.Count >= 10)
                {
                    gallery.RemoveAt(first ? gallery.Count - 1 : 0);
                }
                if (first)
                {
                    gallery.Insert(0, url);
                }
                else
                {
                    gallery.Add(url);
                }
                if (carousel)
                {
                    item.Carousel_gallery = JsonConvert.SerializeObject(gallery);
                    if (first)
                    {
                        item.Image_url = url;
                    }
                }
                else
                {
                    item.Detail_gallery = JsonConvert.SerializeObject(gallery);
                }
                SaveItem(item);
            }
            return null;
        }
    }
}
