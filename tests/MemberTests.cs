/*
 * Walks the member side of the shop. Covered: registration with the name check, login from the
 * login page and the header box, the visitor cart and its move into an account, favourites,
 * checkout into an order, and profile and password changes. It also checks the totals in the order
 * list and detail. Members and products come from site helpers, and orders are seeded with SQL so
 * their sums can be checked.
 */
using Xunit;

namespace galriLor.Tests
{
    [Collection("site")]
    public class MemberTests
    {
        private readonly Site site;
        public MemberTests(Site site) { this.site = site; }

        /// <summary>
        /// A complete registration form for one user, with matching passwords.
        /// </summary>
        private static (string, object)[] Registration(string userId) => new (string, object)[] {
            ("UserId", userId), ("UserPassword", "pw"), ("Password2", "pw"), ("UserName", "新会员"), ("UserMail", "n@shop.example"),
            ("Address", "上海路2号"), ("ZipCode", "200000"), ("HomePhone", "021-1") };

        [Fact]
        public void RegisterChecksTheNameSavesAndLogsIn()
        {
            var b = site.Browser();
            b.Get("Reg.aspx");
            b.Get("Reg_more.aspx");
            // Button1 only checks whether the name is free, without registering.
            b.Submit("Button1", ("UserId", "reguser"));
            Assert.Contains("可以使用!", b.Html);
            b.Submit("OkButton", Registration("reguser"));
            // A successful registration signs the user in and lands on index.aspx.
            Assert.EndsWith("/index.aspx", b.Url.AbsolutePath);
            Assert.Contains("欢迎您，新会员", b.Html);

            var other = site.Browser();
            other.Get("Reg_more.aspx");
            other.Submit("Button1", ("UserId", "reguser"));
            Assert.Contains("这个用户名已被占用了", other.Html);
            other.Submit("OkButton", Registration("reguser"));
            // A taken name is refused on submit too, and a form holding only a new name fails the
            // required-field check.
            Assert.Contains("这个用户名已被占用了", other.Html);
            other.Submit("OkButton", ("UserId", "reguser2"));
            Assert.Contains("带*号的为必填资料", other.Html);
        }

        [Fact]
        public void LoginFromPageAndBoxFailedLoginAndLogout()
        {
            site.Member("loginuser", "登录会员");
            var b = site.Browser();
            b.Get("Login.aspx");
            b.Submit("LoginLinkButton", ("UserIdText", "loginuser"), ("Pwd", "wrong"));
            // A wrong password sends the browser to Error.aspx.
            Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
            b.Get("Login.aspx");
            b.Submit("LoginLinkButton", ("UserIdText", "loginuser"), ("Pwd", "pw123"));
            Assert.Contains("欢迎您，登录会员", b.Html);
            b.Get("GoOut.aspx");
            Assert.DoesNotContain("欢迎您", b.Html);
            b.Submit("LoginLinkButton", ("UserIdText", "loginuser"), ("Pwd", "wrong"));
            Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
            b.Get("index.aspx");
            // The login box on index.aspx signs in as well as the login page does.
            b.Submit("LoginLinkButton", ("UserIdText", "loginuser"), ("Pwd", "pw123"));
            Assert.Contains("欢迎您，登录会员", b.Html);
        }

        [Fact]
        public void VisitorCartAddsChangesRemovesAndTotals()
        {
            string apple = site.Product("购物车苹果", 3), pear = site.Product("购物车鸭梨", 2);
            var b = site.Browser();
            b.Get("ProdShow.aspx?ProdId=" + apple);
            b.Submit("AddBuy");
            b.Get("ProdShow.aspx?ProdId=" + pear);
            // The price changes after the product page loaded but before the add. The 5.5 total (3
            // + 2.5) shows the cart uses the price current when the item is added.
            site.Sql("UPDATE ProdMain SET PriceList=2.5 WHERE ProdId=@p0", pear);
            b.Submit("AddBuy");
            Assert.Contains("购物车鸭梨", b.Html);
            Assert.Equal("5.5", b.Text("lblTotal"));
            // Quantity 4 on the first row gives 4x3 = 12, and the total becomes 12 + 2.5 = 14.5.
            b.Submit("UpButton", ("ctl01$sum", "4"));
            Assert.Equal("12", b.Text("ctl01_Price"));
            Assert.Equal("14.5", b.Text("lblTotal"));
            // Ticking Remove on the second row drops it, leaving 12.
            b.Submit("UpButton", ("ctl02$Remove", "on"));
            Assert.DoesNotContain("购物车鸭梨", b.Html);
            Assert.Equal("12", b.Text("lblTotal"));

            // two new visitors put goods in their carts in the same second
            var one = site.Browser();
            var two = site.Browser();
            while (System.DateTime.Now.Millisecond > 200) System.Threading.Thread.Sleep(10);
            // The preceding wait starts both adds early in a second, so they most likely share
            // that second. Each visitor's cart must still hold only their own product.
            System.Threading.Tasks.Parallel.Invoke(() => one.Get("AddCard.aspx?ProdId=" + apple), () => two.Get("AddCard.aspx?ProdId=" + pear));
            Assert.DoesNotContain("购物车鸭梨", one.Html);
            Assert.DoesNotContain("购物车苹果", two.Html);
        }

        [Fact]
        public void CartFollowsTheVisitorIntoTheAccount()
        {
            string cup = site.Product("随身杯子", 9);
            site.Member("cartuser");
            var b = site.Browser();
            b.Get("AddCard.aspx?ProdId=" + cup + "&Price=9");
            b.Get("Login.aspx");
            b.Submit("LoginLinkButton", ("UserIdText", "cartuser"), ("Pwd", "pw123"));
            b.Get("MyCar.aspx");
            // An item added as a visitor is still in the cart after logging in.
            Assert.Contains("随身杯子", b.Html);
        }

        [Fact]
        public void FavouritesAreAddedAndDeleted()
        {
            string lamp = site.Product("收藏的台灯", 30);
            var visitor = site.Browser();
            visitor.Get("AddFav.aspx?ProdId=" + lamp);
            // A visitor is sent to the login page instead of saving a favourite.
            Assert.EndsWith("/Login.aspx", visitor.Url.AbsolutePath);

            var b = site.LoggedIn("favuser");
            b.Get("AddFav.aspx?ProdId=" + lamp);
            Assert.Contains("商品已加入收藏夹中！", b.Html);
            b.Get("User.aspx?p=MyFav");
            Assert.Contains("收藏的台灯", b.Html);
            b.Submit("DelButton", ("CheckBox1", "on"));
            Assert.DoesNotContain("收藏的台灯", b.Html);
        }

        [Fact]
        public void NewMemberChecksOutAndTheCartIsEmptied()
        {
            string tea = site.Product("结账茶叶", 20);
            var b = site.Browser();
            b.Get("Reg_more.aspx");
            b.Submit("OkButton", Registration("buyer"));
            b.Get("ProdShow.aspx?ProdId=" + tea);
            b.Submit("AddBuy");
            b.Submit("UpButton", ("sum", "2"));
            b.Submit("CheckButton");
            b.Get("CheckOrder.aspx");
            // CheckOrder.aspx lands on Check.aspx with name and address prefilled from
            // registration. Quantity 2 at 20 gives goods of 40.
            Assert.EndsWith("/Check.aspx", b.Url.AbsolutePath);
            Assert.Equal("新会员", b.Value("RecName"));
            Assert.Equal("上海路2号", b.Value("RecAddress"));
            Assert.Equal("40", b.Text("ShopAllPrice"));
            b.Submit("OkButton", ("PayType", "10"));
            Assert.Contains("带*号为必填内容", b.Html);
            b.Submit("OkButton", ("PayType", "10"), ("Mobile", "13900000000"));
            Assert.Equal("邮局汇款", b.Text("PayType"));
            // Pay type 10 needs a mobile number and shows as 邮局汇款. The total rises from 40 to 50.
            Assert.Equal("50", b.Text("AllPrice"));
            b.Submit("OkButton");
            Assert.Contains("你的订单已提交", b.Html);
            b.Get("MyCar.aspx");
            // Submitting the order empties the cart, and the order list shows 50.
            Assert.Contains("您的购物车中没有商品", b.Html);
            b.Get("User.aspx?p=MyOrder");
            Assert.Contains("| 50 |", b.Html);
            b.Get("ProdShow.aspx?ProdId=" + tea);
            b.Submit("AddBuy");
            b.Submit("CheckButton");
            b.Submit("OkButton");
            // A second checkout without choosing a pay type shows 邮局汇款, the one used last time.
            Assert.Equal("邮局汇款", b.Text("PayType"));
        }

        [Fact]
        public void ProfileIsEdited()
        {
            long id = site.Member("profileuser");
            // Sex is set straight in the table so the admin view can show it survives an edit of
            // City only.
            site.Sql("UPDATE UserMain SET Sex='女' WHERE id=@p0", id);
            var b = site.Browser();
            b.Get("Login.aspx");
            b.Submit("LoginLinkButton", ("UserIdText", "profileuser"), ("Pwd", "pw123"));
            b.Get("User.aspx");
            // 会员甲 and 北京路1号 are the name and address the test expects site.Member to have stored.
            Assert.Contains("欢迎您，会员甲！请从上面的菜单选择", b.Html);
            b.Get("User.aspx?p=UserEdit1");
            Assert.Equal("北京路1号", b.Value("Address"));
            b.Submit("Button1", ("City", "杭州"));
            b.Get("User.aspx?p=UserEdit1");
            Assert.Equal("杭州", b.Value("City"));
            // Changing City leaves Address as it was.
            Assert.Equal("北京路1号", b.Value("Address"));
            var admin = site.Admin();
            admin.Get("Admin/UserAdminMore.aspx?id=" + id);
            Assert.Equal("女", admin.Text("Sex"));
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPassword()
        {
            var b = site.LoggedIn("pwduser");
            b.Get("User.aspx?p=EditPwd");
            b.Submit("EditButton", ("OldUserPassword", "bad"), ("UserPassword", "new456"), ("ComPassword", "new456"));
            Assert.Contains("原密码不正确", b.Html);
            b.Submit("EditButton", ("OldUserPassword", "pw123"), ("UserPassword", "new456"), ("ComPassword", "new456"));
            Assert.Contains("密码修改成功", b.Html);
            var again = site.Browser();
            again.Get("Login.aspx");
            again.Submit("LoginLinkButton", ("UserIdText", "pwduser"), ("Pwd", "new456"));
            Assert.Contains("欢迎您", again.Html);
        }

        [Fact]
        public void OrderListAndDetailShowTheirTotals()
        {
            var b = site.LoggedIn("orderuser");
            site.Sql("INSERT INTO OrderList (OrderNum,UserId,OrderTime,PayType,PayPrice,RecName,UserRate) VALUES ('77770001','orderuser','2026-05-01 09:00:00','邮局汇款','10','收货人乙','0.9')");
            site.Sql("INSERT INTO OrderDetail (OrderNum,UserId,ProdId,OrderTime,BuyPrice,ShopSum) VALUES ('77770001','orderuser','PA','2026-05-01 09:00:00',10,2)");
            site.Sql("INSERT INTO OrderDetail (OrderNum,UserId,ProdId,OrderTime,BuyPrice,ShopSum) VALUES ('77770001','orderuser','PB','2026-05-01 09:00:00',5.5,1)");
            b.Get("User.aspx?p=MyOrder");
            // Goods 10x2 + 5.5x1 = 25.5. At rate 0.9 that is 22.95, and pay price 10 makes 32.95,
            // with the date shown month first.
            Assert.Contains("77770001</a> | 05/01/2026 09:00:00 | 32.95 |", b.Html);
            Assert.Contains("未处理", b.Html);
            b.Get("User.aspx?p=MyOrder_detail&OrderNum=77770001");
            Assert.Equal("收货人乙", b.Text("UserName"));
            Assert.Equal("20", b.Text("ctl01_Price"));
            Assert.Equal("25.5", b.Text("lblTotal"));
            Assert.Equal("32.95", b.Text("AllPriceText"));

            // a pay price stored with the currency sign, as the order list reads it
            site.Sql("INSERT INTO OrderList (OrderNum,UserId,OrderTime,PayType,PayPrice,RecName,UserRate) VALUES ('77770002','orderuser','2026-05-02 09:00:00','货到付款','￥6','收货人乙','1')");
            site.Sql("INSERT INTO OrderDetail (OrderNum,UserId,ProdId,OrderTime,BuyPrice,ShopSum) VALUES ('77770002','orderuser','PA','2026-05-02 09:00:00',10,1)");
            b.Get("User.aspx?p=MyOrder_detail&OrderNum=77770002");
            // The ￥ prefix on PayPrice still counts as 6, so 10x1 at rate 1 plus 6 gives 16.
            Assert.Equal("16", b.Text("AllPriceText"));
        }
    }
}
