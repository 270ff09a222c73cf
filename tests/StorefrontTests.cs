using Xunit;

namespace galriLor.Tests
{
    [Collection("site")]
    public class StorefrontTests
    {
        private readonly Site site;
        public StorefrontTests(Site site) { this.site = site; }

        [Fact]
        public void HomePageShowsProductsCategoriesHotListNewsAndAnnouncement()
        {
            long parent = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('首页家电',1,0)");
            long child = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('首页冰箱',1,@p0)", parent);
            site.Product("首页普通电视", 100, addTime: "2030-01-01 10:00:00");
            string hot = site.Product("首页推荐音箱", 200, tuiJian: "1", addTime: "2030-01-01 11:00:00");
            site.Product("首页隐藏商品", 300, isShow: "0", addTime: "2030-01-01 12:00:00");
            site.Sql("UPDATE ProdMain SET ReadSum=100000 WHERE ProdId=@p0", hot);
            site.Sql("INSERT INTO News (Title,Content,ClassID,AddTime) VALUES ('首页新闻标题','内容',0,'2030-01-01 10:00:00')");

            var b = site.Browser();
            b.Get("index.aspx");
            Assert.Contains("首页普通电视", b.Text("DataListNew"));
            Assert.Contains("首页推荐音箱", b.Text("DataListNew"));
            Assert.Contains("首页推荐音箱", b.Text("DataListTj"));
            Assert.DoesNotContain("首页普通电视", b.Text("DataListTj"));
            Assert.DoesNotContain("首页隐藏商品", b.Html);
            Assert.Contains("ProList.aspx?c1=" + parent + "'><b>首页家电", b.Html);
            Assert.Contains("ProList.aspx?c1=" + parent + "&c2=" + child + "'>首页冰箱", b.Html);
            Assert.Contains("首页推荐音箱", b.Text("ProHost"));
            Assert.Contains("首页新闻标题", b.Text("SiteNews1_DataList1"));
            Assert.Contains("欢迎光临本店", b.Text("GaongGao"));
        }
    }
}
