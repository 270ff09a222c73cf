/*
 * Storefront tests that seed categories, products, news and members through the shared Site, load
 * public pages with a fresh Browser, and check what the HTML shows or hides. All tests share one
 * database, so each uses its own names and looks for those rather than for totals. Timestamps are
 * chosen so that seeded rows land where the assertions expect them in date-ordered lists.
 */
using Xunit;

namespace galriLor.Tests
{
    /// <summary>
    /// Places the class in the shared collection, so xunit injects the one Site and runs these
    /// tests one at a time.
    /// </summary>
    [Collection("site")]
    public class StorefrontTests
    {
        private readonly Site site;
        public StorefrontTests(Site site) { this.site = site; }

        [Fact]
        public void HomePageShowsProductsCategoriesHotListNewsAndAnnouncement()
        {
            // The returned rowid serves both as the c1 value in links and as the child's ParentID;
            // the parent itself has ParentID 0.
            long parent = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('首页家电',1,0)");
            long child = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('首页冰箱',1,@p0)", parent);
            // Late timestamps put these products at the front of newest-first lists; the hidden
            // one has isShow 0 and must appear nowhere.
            site.Product("首页普通电视", 100, addTime: "2030-01-01 10:00:00");
            string hot = site.Product("首页推荐音箱", 200, tuiJian: "1", addTime: "2030-01-01 11:00:00");
            site.Product("首页隐藏商品", 300, isShow: "0", addTime: "2030-01-01 12:00:00");
            // A very high ReadSum is meant to put the recommended product into the hot list shown
            // as ProHost.
            site.Sql("UPDATE ProdMain SET ReadSum=100000 WHERE ProdId=@p0", hot);
            site.Sql("INSERT INTO News (Title,Content,ClassID,AddTime) VALUES ('首页新闻标题','内容',0,'2030-01-01 10:00:00')");

            var b = site.Browser();
            b.Get("index.aspx");
            Assert.Contains("首页普通电视", b.Text("DataListNew"));
            Assert.Contains("首页推荐音箱", b.Text("DataListNew"));
            Assert.Contains("首页推荐音箱", b.Text("DataListTj"));
            Assert.DoesNotContain("首页普通电视", b.Text("DataListTj"));
            Assert.DoesNotContain("首页隐藏商品", b.Html);
            // Checks the link markup itself: the top-level class is bold, and the child's link
            // carries both c1 and c2.
            Assert.Contains("ProList.aspx?c1=" + parent + "'><b>首页家电", b.Html);
            Assert.Contains("ProList.aspx?c1=" + parent + "&c2=" + child + "'>首页冰箱", b.Html);
            Assert.Contains("首页推荐音箱", b.Text("ProHost"));
            Assert.Contains("首页新闻标题", b.Text("SiteNews1_DataList1"));
            Assert.Contains("欢迎光临本店", b.Text("GaongGao"));
        }

        [Fact]
        public void CategoryAndSubcategoryListsPageThroughTheirProducts()
        {
            long parent = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('分页大类',1,0)");
            long sub = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('分页小类',1,@p0)", parent);
            // Eleven products share the parent class, and the first six also carry the subclass
            // while the rest get Class2 "0". The day of AddTime equals i, so newest first puts 11
            // on page 1 and 01 on page 2.
            for (int i = 1; i <= 11; i++)
                site.Product("分页商品" + i.ToString("00"), i, parent.ToString(), i <= 6 ? sub.ToString() : "0", addTime: "2026-02-" + i.ToString("00") + " 10:00:00");

            var b = site.Browser();
            b.Get("ProList.aspx?c1=" + parent);
            Assert.Contains("分页商品11", b.Text("DataList1"));
            Assert.DoesNotContain("分页商品01", b.Html);
            // Posts the pager as the event target with argument 2, which is meant to show the
            // second page.
            b.Submit("AspNetPager1|2");
            Assert.Contains("分页商品01", b.Text("DataList1"));
            Assert.DoesNotContain("分页商品11", b.Html);

            // The subclass list must hold products 01 to 06 and not 07, the first one without the
            // subclass.
            b.Get("ProList.aspx?c1=" + parent + "&c2=" + sub);
            Assert.Contains("分页商品06", b.Html);
            Assert.Contains("分页商品01", b.Html);
            Assert.DoesNotContain("分页商品07", b.Html);
        }

        [Fact]
        public void NewestListStartsWithTheLatestProduct()
        {
            site.Product("最新上架的相机", 500, addTime: "2031-01-01 10:00:00");
            var b = site.Browser();
            // The ten older products are added after the camera, so it must lead on its timestamp
            // rather than on insertion order.
            for (int i = 1; i <= 10; i++)
                site.Product("新品" + i, 10, addTime: "2020-01-01 10:00:00");
            b.Get("ProNews.aspx");
            Assert.Contains("最新上架的相机", b.Text("DataList1"));
            Assert.Contains("共10条", b.Html);
        }

        [Fact]
        public void OfferPagesListOnlyOffers()
        {
            // tejia 1 marks an offer; each of the three offer pages must list it and must not show
            // the regular product.
            site.Product("特价的水杯", 5, tejia: "1", addTime: "2031-02-01 10:00:00");
            site.Product("原价的水壶", 50, addTime: "2031-02-01 10:00:00");
            var b = site.Browser();
            foreach (string page in new[] { "ProdGood.aspx", "Prodhot.aspx", "ProdsSpecial.aspx" })
            {
                b.Get(page);
                Assert.Contains("特价的水杯", b.Text("DataList1"));
                Assert.DoesNotContain("原价的水壶", b.Html);
            }
        }

        [Fact]
        public void ProductDetailShowsItsFieldsAndCountsEachView()
        {
            string id = site.Product("详情页手表", 88, addTime: "2026-03-01 10:00:00");
            // ReadSum is set high so the product appears on index.aspx with its view count.
            site.Sql("UPDATE ProdMain SET ReadSum=900000 WHERE ProdId=@p0", id);
            var b = site.Browser();
            b.Get("ProdShow.aspx?ProdId=" + id);
            Assert.Equal("详情页手表", b.Text("ProdName"));
            Assert.Equal("M-1", b.Text("Model"));
            Assert.Equal("88", b.Text("PriceList"));
            // 98 is 88 plus the 10 that Site.Product adds to form PriceOrigin.
            Assert.Equal("98", b.Text("PriceOrigin"));
            Assert.Equal("描述", b.Text("ProdDisc"));
            Assert.Equal("规格", b.Text("MemoSpec"));
            Assert.Contains("/shop/images/ShopPic.gif", b.Html);
            Assert.Contains("AddFav.aspx?ProdId=" + id, b.Html);
            // The two detail loads should each add one view, raising 900000 to the 900002 shown
            // after the link.
            b.Get("ProdShow.aspx?ProdId=" + id);
            b.Get("index.aspx");
            Assert.Contains("详情页手表</a> (900002)", b.Html);
        }

        [Fact]
        public void NewsListFiltersByCategoryAndOpensTheItem()
        {
            // The other news row has ClassID 0, so filtering by this class must hide it.
            long cls = site.Sql("INSERT INTO NewsClass (ClassName,Sort) VALUES ('促销新闻',1)");
            long news = site.Sql("INSERT INTO News (Title,Content,ClassID,AddTime) VALUES ('双十二大促',@p0,@p1,'2026-12-12 08:00:00')", "全场八折", cls);
            site.Sql("INSERT INTO News (Title,Content,ClassID,AddTime) VALUES ('别类的新闻','x',0,'2026-12-12 08:00:00')");
            var b = site.Browser();
            b.Get("ShopNews.aspx");
            Assert.Contains("ShopNews.aspx?ClassID=" + cls + "'>促销新闻", b.Html);
            b.Get("ShopNews.aspx?ClassID=" + cls);
            Assert.Contains("ShowNews.aspx?NewsID=" + news + "'>双十二大促", b.Html);
            Assert.DoesNotContain("别类的新闻", b.Html);
            b.Get("ShowNews.aspx?NewsID=" + news);
            Assert.Equal("双十二大促", b.Text("Title"));
            Assert.Equal("全场八折", b.Text("Content"));
        }

        [Fact]
        public void HelpShowsTheTopicWithItsTitle()
        {
            var b = site.Browser();
            // Topic 3 comes from the site's own data; this test seeds nothing.
            b.Get("Help.aspx?ID=3");
            Assert.Contains("<h3>购物指南</h3>", b.Html);
            Assert.Contains("选好商品放入购物车", b.Text("Content"));
        }

        [Fact]
        public void AboutPageOpens()
        {
            var b = site.Browser();
            b.Get("About.aspx");
            Assert.Contains("本店是一家网上商城", b.Html);
        }

        [Fact]
        public void PartnerFooterFollowsPagesButNotTheirScripts()
        {
            // Uses a plain HttpClient with a desktop browser User-Agent header rather than a
            // Browser.
            var http = new System.Net.Http.HttpClient();
            http.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
            string page = http.GetStringAsync(site.BaseUrl + "Reg_more.aspx").Result;
            Assert.Contains("合作伙伴：<a href='http://www.partner.example'><font  color='red'>示例站点</font></a>", page);
            // Takes the first WebResource.axd script on the page. That script must be JavaScript
            // and must not carry the partner footer text found on the page.
            string script = System.Text.RegularExpressions.Regex.Match(page, "src=\"/shop/(WebResource.axd[^\"]*)\"").Groups[1].Value;
            string js = http.GetStringAsync(site.BaseUrl + System.Net.WebUtility.HtmlDecode(script)).Result;
            Assert.Contains("function", js);
            Assert.DoesNotContain("合作伙伴", js);
        }
    }
}
