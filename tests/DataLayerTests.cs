using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CommonUtil;
using DataUtil;
using garnoro.dao;
using garnoro.entity;
using garnoro.service;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 002_garnoro's data layer: the shipped config and schema, UpdateDBService, the DAOs and the
	/// rules of DataUtil.Session they rest on. Each test works on a new database in its own temp folder.
	/// </summary>
	public class DataLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "garnoro-data-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			try { Directory.Delete(dir, true); } catch { }
		}

		private Session NewSession()
		{
			return new Session(DbTypeEnum.SQLite, "Data Source=" + Path.Combine(dir, "garnoro.db") + ";Version=3;");
		}

		/// <summary>
		/// As the program runs: its garnoro.exe.config (database moved to the temp folder) in a
		/// domain of its own, UpdateDB on the database created at first use, then a shop and an item
		/// with an image and a SKU saved and read back through the DAOs.
		/// </summary>
		[Fact]
		public void UpdateDB_on_a_fresh_database_then_shop_and_item_round_trip()
		{
			string bin = Path.GetDirectoryName(typeof(DataLayerTests).Assembly.Location);
			XmlDocument config = new XmlDocument();
			config.Load(Path.Combine(bin, "garnoro.exe.config"));
			((XmlElement)config.SelectSingleNode("//SQLiteConn/add[@key='Path']")).SetAttribute("value", Path.Combine(dir, "data", "garnoro.db"));
			((XmlElement)config.SelectSingleNode("//SQLiteConn/add[@key='IsFullPath']")).SetAttribute("value", "true");
			Directory.CreateDirectory(dir);
			string configFile = Path.Combine(dir, "garnoro.exe.config");
			config.Save(configFile);

			AppDomain program = AppDomain.CreateDomain("garnoro", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = configFile });
			try
			{
				program.DoCallBack(RunInProgram);
				string failure = (string)program.GetData("failure");
				Assert.True(failure == null, failure);
			}
			finally
			{
				AppDomain.Unload(program);
			}
			Assert.True(File.Exists(Path.Combine(dir, "data", "garnoro.db")));
		}

		private static void RunInProgram()
		{
			try
			{
				SaveAndRead();
			}
			catch (Exception ex)
			{
				AppDomain.CurrentDomain.SetData("failure", ex.ToString());
			}
		}

		private static void SaveAndRead()
		{
			new UpdateDBService().UpdateDB();
			UpdateDBDao updateDao = new UpdateDBDao();
			Assert.True(updateDao.CheckTableIsHave("shopgroup"));
			Assert.True(updateDao.CheckColumnIsHave("item", "packageTitlePic"));

			ShopDao shopDao = new ShopDao();
			DateTime expire = new DateTime(2030, 1, 2, 3, 4, 5);
			Shop shop = shopDao.SaveShop(new Shop { ShopCode = "1001", ShopName = "first", SysId = 1, ExpireTime = expire });
			Assert.True(shop.Id > 0);
			Shop again = shopDao.SaveShop(new Shop { ShopCode = "1001", ShopName = "renamed", SysId = 1, ExpireTime = expire });
			Assert.Equal(shop.Id, again.Id);
			Shop read = shopDao.GetShopByCode("1001");
			Assert.Equal("renamed", read.ShopName);
			Assert.Equal(expire, read.ExpireTime);
			Assert.Single(shopDao.GetShopBySysid(1));

			ItemDao itemDao = new ItemDao();
			Item item = itemDao.SaveItem(new Item { Shopid = read.Id, GoodsName = "cup", CatchOnlineKey = "k1", UploadStatus = 0 });
			itemDao.SaveItemSkuAndProperty(new ItemSkuAndProperty { Shopid = read.Id, Itemid = item.Id, Skus = "[]", Properties = "[]", Createtime = DateTime.Now, Modifytime = DateTime.Now });
			itemDao.SaveItem(item,
				new List<ItemImg> { new ItemImg { Type = 1, ImgPath = "img/cup.jpg" } },
				new List<ItemPropertyInfo> { new ItemPropertyInfo { Property_name = "color", Property_value = "red", Issellprop = 1 } },
				new List<ItemSkuInfo> { new ItemSkuInfo { Propertyids = "c1", Quantity = 5, Multi_price = 9.9m } },
				true, new Dictionary<string, string> { { "c1", "color_red" } });

			Item stored = itemDao.GetItemById(item.Id);
			Assert.Equal("cup", stored.GoodsName);
			Assert.Equal("[\"img/cup.jpg\"]", stored.Carousel_gallery);
			IList<ItemSkuInfo> skus = JsonConvert.DeserializeObject<List<ItemSkuInfo>>(itemDao.GetItemSkuAndProperty(item.Id).Skus);
			Assert.Equal("1", skus.Single().Propertyids);
			Assert.Equal(5, skus.Single().Quantity);
			Assert.Equal(item.Id, itemDao.GetItemByCatchOnlinekey("k1").Single().Id);

			// A new item saved with its properties gets a SKU/property row of its own.
			itemDao.SaveItem(new Item { Shopid = read.Id, GoodsName = "pot", CatchOnlineKey = "k2", UploadStatus = 0 }, null,
				new List<ItemPropertyInfo> { new ItemPropertyInfo { Property_name = "size", Property_value = "L" } }, null, false, null);
			Assert.Contains("size", itemDao.GetItemSkuAndProperty(itemDao.GetItemByCatchOnlinekey("k2").Single().Id).Properties);
		}

		[Fact]
		public void Tables_of_shop_groups_and_same_item_counts_become_entities_of_their_own_class()
		{
			System.Data.DataTable groups = new System.Data.DataTable();
			groups.Columns.Add("groupName");
			groups.Rows.Add("g1");
			System.Data.DataTable counts = new System.Data.DataTable();
			counts.Columns.Add("onlinekey");
			counts.Rows.Add("k1");

			Assert.Equal("g1", Assert.IsType<ShopGroup>(ShopGroup.TransDataTableToEntityList(groups).Single()).GroupName);
			Assert.Equal("k1", Assert.IsType<SameItemCount>(SameItemCount.TransDataTableToEntityList(counts).Single()).onlinekey);
		}

		[Fact]
		public void Placeholders_are_bound_as_parameters()
		{
			Session s = NewSession();
			s.Insert(new Shop { ShopCode = "it's", ShopName = "a" });
			s.Insert(new Shop { ShopCode = "plain", ShopName = "b" });

			Assert.Equal("a", s.GetFristEntityByWhere<Shop>("shopcode={0}", "it's").ShopName);
			Assert.Equal("b", s.GetFristEntityByWhere<Shop>("shopname={1} and shopcode={0}", new object[] { "plain", "b" }, true).ShopName);
			Assert.Null(s.GetFristEntityByWhere<Shop>("shopcode={0}", "x' or '1'='1"));
			Assert.Equal(1, s.DeleteByWhere<Shop>("shopcode={0}", "it's"));
			Assert.Equal(1, s.GetCount<Shop>(""));
		}

		[Fact]
		public void Pages_count_from_one_and_count_takes_a_where_with_order_by()
		{
			Session s = NewSession();
			for (int i = 1; i <= 5; i++)
			{
				s.Insert(new Shop { ShopCode = i.ToString() });
			}

			Assert.Equal(5, s.GetCount<Shop>("1=1 order by id desc", null, true));
			Assert.Equal(new[] { "3", "4" }, s.GetEntityListByWhere<Shop>("1=1 order by id", null, 2, 2, true).Select(x => x.ShopCode));
			Assert.Equal("5", s.GetEntityListByWhere<Shop>("1=1 order by id", 3, 2).Single().ShopCode);
		}

		/// <summary>
		/// DAOs begin, write and end a transaction through separate Session objects; some of them
		/// never roll back, so a failing statement ends the transaction itself.
		/// </summary>
		[Fact]
		public void Transaction_spans_sessions_and_rolls_back()
		{
			NewSession().BeginTransaction();
			NewSession().Insert(new Shop { ShopCode = "t1" });
			NewSession().Rollback();
			Assert.Equal(0, NewSession().GetCount<Shop>(""));

			Session s = NewSession();
			s.BeginTransaction();
			s.Insert(new Shop { ShopCode = "t2" });
			Assert.ThrowsAny<Exception>(() => s.ExecuteNonQuery("insert into nosuchtable values(1)"));
			s.Commit();
			Assert.Equal(0, s.GetCount<Shop>(""));

			NewSession().BeginTransaction();
			NewSession().InsertList(new List<Shop> { new Shop { ShopCode = "t3" }, new Shop { ShopCode = "t4" } });
			NewSession().Commit();
			Assert.Equal(2, NewSession().GetCount<Shop>(""));
		}

		[Fact]
		public void Insert_sets_the_id_and_InsertOrUpdateByKey_updates_that_row()
		{
			Session s = NewSession();
			ItemImg img = new ItemImg { ItemId = 7, ImgPath = "a.jpg" };
			img.EntityCustom["note"] = "not a column";
			s.Insert(img);
			ItemImg second = s.Insert(new ItemImg { ItemId = 7, ImgPath = "b.jpg" });
			Assert.True(img.Id > 0);
			Assert.Equal(img.Id + 1, second.Id);

			img.ImgPath = "c.jpg";
			s.InsertOrUpdateByKey(img);
			Assert.Equal(new[] { img.Id, second.Id }, s.GetIdListByWhere<ItemImg>("itemid={0} order by id", 7));
			Assert.Equal("c.jpg", s.GetEntityByKey<ItemImg>(img.Id).ImgPath);
		}
	}
}
