/*
 * Checks admin catalogue pages against what the storefront shows. Covered: product categories and
 * subcategories, news categories and items, a product with an uploaded picture, member paging,
 * discount rate and deletion, and order processing. Rows outside the flow under test are seeded
 * with site.Sql. A second browser plays the shopper to observe each change.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace galriLor.Tests
{
    [Collection("site")]
    public class CatalogueTests
    {
        private readonly Site site;
        public CatalogueTests(Site site) { this.site = site; }

        [Fact]
        public void CategoriesAreAddedEditedDeletedAndTheTreeFollows()
        {
            var b = site.Admin();
            var shop = site.Browser();
            b.Get("Admin/AddClass.aspx");
            b.Submit("ConfirmButton", ("ClassName", "管理大类"), ("Sort", "7"));
            b.Command("管理大类", "编辑");
            Assert.Equal("管理大类", b.Value("ClassName"));
            b.Submit("ConfirmButton", ("ClassName", "改名大类"), ("Sort", "7"));
            b.Get("Admin/AddClass2.aspx");
            b.Follow("改名大类");
            b.Submit("ConfirmButton", ("ClassName", "管理小类"), ("Sort", "1"));
            b.Command("管理小类", "编辑");
            b.Submit("ConfirmButton", ("ClassName", "改名小类"), ("Sort", "1"));
            // The subcategory list shows parent and child names in adjacent cells.
            Assert.Contains("<td>改名大类</td><td>改名小类</td>", b.Html);
            shop.Get("index.aspx");
            Assert.Contains("<b>改名大类</b>", shop.Html);
            Assert.Contains(">改名小类</a>", shop.Html);

            // The subcategory is deleted first, then the top category from its own page. After
            // that neither name may appear in the storefront tree.
            b.Command("改名小类", "删除");
            b.Get("Admin/AddClass.aspx");
            b.Command("改名大类", "删除");
            Assert.DoesNotContain("改名大类", b.Html);
            shop.Get("index.aspx");
            Assert.DoesNotContain("改名大类", shop.Html);
            Assert.DoesNotContain("改名小类", shop.Html);
        }

        [Fact]
        public void NewsCategoriesAreAddedEditedAndDeleted()
        {
            var b = site.Admin();
            var shop = site.Browser();
            b.Get("Admin/AddNewsClass.aspx");
            b.Submit("ConfirmButton", ("ClassName", "管理新闻类"), ("Sort", "3"));
            b.Command("管理新闻类", "编辑");
            b.Submit("ConfirmButton", ("ClassName", "改名新闻类"), ("Sort", "3"));
            shop.Get("ShopNews.aspx");
            Assert.Contains(">改名新闻类</a>", shop.Html);
            b.Command("改名新闻类", "删除");
            shop.Get("ShopNews.aspx");
            // No news category name may remain on the shopper's page.
            Assert.DoesNotContain("新闻类", shop.Html);
        }

        [Fact]
        public void NewsItemIsAddedEditedAndDeleted()
        {
            // site.Sql returns the new row's id, posted below as the DropDownList1 value.
            long cls = site.Sql("INSERT INTO NewsClass (ClassName,Sort) VALUES ('公告类',9)");
            var b = site.Admin();
            var shop = site.Browser();
            b.Get("Admin/Admin_New.aspx");
            b.Submit("ConfirmButton", ("DropDownList1", cls), ("Title", "新店开张"), ("Content", "<p>全场九折</p>"));
            // The admin list shows the title beside its category name.
            Assert.Contains("<td>新店开张</td><td>公告类</td>", b.Html);
            shop.Get("ShopNews.aspx?ClassID=" + cls);
            shop.Follow("新店开张");
            Assert.Contains("<p>全场九折</p>", shop.Html);

            b.Command("新店开张", "编辑");
            Assert.Equal("新店开张", b.Value("Title"));
            b.Submit("ConfirmButton", ("Content", "<p>全场八折</p>"));
            // Reloads the news page the shopper already opened to see the edited content.
            shop.Get(shop.Url.ToString());
            Assert.Contains("<p>全场八折</p>", shop.Html);

            b.Command("新店开张", "删除");
            Assert.DoesNotContain("新店开张", b.Html);
            shop.Get("ShopNews.aspx?ClassID=" + cls);
            Assert.DoesNotContain("新店开张", shop.Html);
        }

        /// <summary>
        /// Upload body for the picture field. The checks below look only at the thumbnail's PNG
        /// signature and width.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAACCAIAAADwyuo0AAAAEElEQVR4nGP4z8AARwzIHABvqgf5gNwAKAAAAABJRU5ErkJggg==");

        [Fact]
        public void ProductIsAddedWithPictureEditedHiddenShownAndDeleted()
        {
            long top = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('灯具',1,0)");
            long sub = site.Sql("INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('台灯',1,@p0)", top);
            // a catalogue that already holds the product numbers No1000 to No9998
            site.Sql("INSERT INTO ProdMain (ProdId,ProdName,IsShow) WITH RECURSIVE n(i) AS (SELECT 1000 UNION ALL SELECT i+1 FROM n WHERE i<9998) SELECT 'No'||i,'旧商品','0' FROM n");
            var b = site.Admin();
            var shop = site.Browser();
            b.Get("Admin/AddShop.aspx");
            b.Follow("添加商品");
            // Posting DropDownList1 with the top category fires its postback, so the subcategory
            // list is filled before the form is sent.
            b.Submit("DropDownList1", ("DropDownList1", top));
            b.Submit("ConfirmButton", ("DropDownList2", sub), ("ProdName", "上传的台灯"), ("Model", "T-1"), ("PriceOrigin", "60"),
                ("PriceList", "45.5"), ("ProdDisc", "护眼"), ("MemoSpec", "<b>说明</b>"), ("TuiJian", "on"), ("AspUpImage1", Png));
            Assert.EndsWith("/Admin/AddShop.aspx", b.Url.AbsolutePath);

            shop.Get("ProList.aspx?c1=" + top + "&c2=" + sub);
            // Captures the product id and the picture file name from the listing link.
            Match listed = Regex.Match(shop.Html, "ProdShow.aspx\\?ProdId=(\\w+)'><img src='UserLoad/Simg/([^']+)'[^>]*><br>上传的台灯");
            Assert.True(listed.Success);
            byte[] thumb = new System.Net.Http.HttpClient().GetByteArrayAsync(site.BaseUrl + "UserLoad/Simg/" + listed.Groups[2].Value).Result;
            Assert.Equal(0x89, thumb[0]);
            // Byte 0 of a PNG is 0x89, and bytes 16-19 hold the big-endian width from the IHDR
            // chunk. The thumbnail must therefore be 120 pixels wide.
            Assert.Equal(120, thumb[16] * 16777216 + thumb[17] * 65536 + thumb[18] * 256 + thumb[19]);
            shop.Get("ProdShow.aspx?ProdId=" + listed.Groups[1].Value);
            // The detail page uses the full-size copy from Bimg under the /shop/ virtual root.
            Assert.Contains("src=\"/shop/UserLoad/Bimg/" + listed.Groups[2].Value + "\"", shop.Html);
            site.Sql("DELETE FROM ProdMain WHERE ProdName='旧商品'");

            // Takes ProdNum from the EditShop link in the product's own table row. The (?!</tr>)
            // guard stops the match running into the next row.
            string prodNum = Regex.Match(b.Html, "上传的台灯</td>(?:(?!</tr>).)*EditShop.aspx\\?ProdNum=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
            b.Get("Admin/EditShop.aspx?ProdNum=" + prodNum);
            Assert.Equal("上传的台灯", b.Value("ProdName"));
            b.Submit("DropDownList1");
            // Posting the category list again must keep the existing picture shown.
            Assert.Contains("/shop/UserLoad/Simg/" + listed.Groups[2].Value, b.Html);
            b.Submit("ConfirmButton", ("DropDownList2", sub), ("PriceList", "39"));
            shop.Get("ProdShow.aspx?ProdId=" + listed.Groups[1].Value);
            Assert.Equal("39", shop.Text("PriceList"));
            Assert.Contains("src=\"/shop/UserLoad/Bimg/" + listed.Groups[2].Value + "\"", shop.Html);
            b.Get("Admin/EditShop.aspx?ProdNum=" + prodNum);
            // Submitting img and then ConfirmButton removes the picture, so the detail page shows
            // no Bimg path.
            b.Submit("img");
            b.Submit("ConfirmButton");
            shop.Get("ProdShow.aspx?ProdId=" + listed.Groups[1].Value);
            Assert.DoesNotContain("UserLoad/Bimg/", shop.Html);

            // By the listing checks, the 上架 action takes the product off the shop and 下架 puts it
            // back.
            b.Command("上传的台灯", "上架");
            shop.Get("ProList.aspx?c1=" + top);
            Assert.DoesNotContain("上传的台灯", shop.Html);
            b.Command("上传的台灯", "下架");
            shop.Get("ProList.aspx?c1=" + top);
            Assert.Contains("上传的台灯", shop.Html);
            // Deletion removes the product from both the admin list and the shop.
            b.Command("上传的台灯", "删除");
            Assert.DoesNotContain("上传的台灯", b.Html);
            shop.Get("ProList.aspx?c1=" + top);
            Assert.DoesNotContain("上传的台灯", shop.Html);
        }

        [Fact]
        public void MembersArePagedRatedAndDeleted()
        {
            // Eleven extra members push rateuser past the first page of 10.
            for (int i = 1; i <= 11; i++)
                site.Member("listuser" + i.ToString("00"));
            long id = site.Member("rateuser", "折扣会员");
            var b = site.Admin();
            b.Get("Admin/Admin_User.aspx");
            Assert.DoesNotContain("rateuser", b.Html);
            int count = int.Parse(Regex.Match(b.Html, "共(\\d+)条").Groups[1].Value);
            // Reads the total from the pager summary and asks for the last page. For example, 23
            // members give (23+9)/10 = 3.
            b.Submit("AspNetPager1|" + (count + 9) / 10);
            Assert.Contains("<td>rateuser</td>", b.Html);

            var admin = site.Admin();
            admin.Get("Admin/UserAdminMore.aspx?id=" + id);
            Assert.Equal("折扣会员", admin.Text("UserName"));
            // At rate 0.8 the 50 price becomes the 40.0 total checked below.
            admin.Submit("AddButton", ("UserRate", "0.8"));
            Assert.Contains("修改成功", admin.Html);
            var member = site.Browser();
            member.Get("Login.aspx");
            member.Submit("LoginLinkButton", ("UserIdText", "rateuser"), ("Pwd", "pw123"));
            member.Get("AddCard.aspx?ProdId=" + site.Product("打折的书", 50) + "&Price=50");
            member.Submit("CheckButton");
            member.Submit("OkButton", ("PayType", "0"));
            Assert.Equal("40.0", member.Text("AllPrice"));

            b.Command("rateuser", "删除");
            Assert.DoesNotContain("rateuser", b.Html);
        }

        [Fact]
        public void OrderIsShownProcessedAndDeleted()
        {
            var member = site.LoggedIn("ordermember");
            site.Sql("INSERT INTO OrderList (OrderNum,UserId,OrderTime,PayType,PayPrice,RecName,UserRate) VALUES ('88880001','ordermember','2026-07-01 09:00:00','货到付款','6','收货人丙','1')");
            site.Sql("INSERT INTO OrderDetail (OrderNum,UserId,ProdId,OrderTime,BuyPrice,ShopSum) VALUES ('88880001','ordermember','PX','2026-07-01 09:00:00',10,3)");
            site.Sql("INSERT INTO OrderDetail (OrderNum,UserId,ProdId,OrderTime,BuyPrice,ShopSum) VALUES ('88880001','ordermember','PY','2026-07-01 09:00:00',4,1)");
            var b = site.Admin();
            b.Get("Admin/Admin_order.aspx");
            Assert.Contains("<td>收货人丙</td><td>40</td>", b.Html);
            b.Command("88880001", "处理");
            // The first line's price 10x3 = 30 and the goods total 34 appear in the processing
            // view.
            Assert.Equal("30", b.Text("ctl01_Price"));
            Assert.Equal("34", b.Text("lblTotal"));
            Assert.Equal("40", b.Text("AllPriceText"));
            // Processing with a note returns to the order list, and the member then sees 已处理.
            b.Submit("StateYes", ("Meno", "已发货"));
            Assert.EndsWith("/Admin/Admin_order.aspx", b.Url.AbsolutePath);
            member.Get("User.aspx?p=MyOrder");
            Assert.Contains("已处理", member.Html);

            // Deleting removes the order from both the admin list and the member's list.
            b.Command("88880001", "删除");
            Assert.DoesNotContain("88880001", b.Html);
            member.Get("User.aspx?p=MyOrder");
            Assert.DoesNotContain("88880001", member.Html);
        }
    }
}
