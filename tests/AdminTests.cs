/*
 * Drives the admin pages through browser objects from a shared site fixture. Results are checked
 * in admin pages, the storefront and files on disk. Covered: sign-in with the displayed code and
 * password, changing the admin account, shop settings, skin choice, editing the About page HTML,
 * help text and payment methods. Several checks use many browsers at once to exercise concurrent
 * requests.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace galriLor.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel with each other, so these see one
    /// another's data only in sequence.
    /// </summary>
    [Collection("site")]
    public class AdminTests
    {
        private readonly Site site;
        public AdminTests(Site site) { this.site = site; }

        [Fact]
        public void SignInNeedsTheCodeAndThePasswordAndClearsOldCarts()
        {
            var guest = site.Browser();
            guest.Get("Admin/Admin_Base.aspx");
            // Without a sign-in the settings page answers only with a script that sends the top
            // window to the login page. None of its form is rendered.
            Assert.Contains("parent.window.location.href='Login.aspx'", guest.Html);
            Assert.DoesNotContain("ComName", guest.Html);

            site.Member("oldcartuser");
            // The member gets two cart rows, one dated in the past and one far in the future. The
            // checks at the end expect only the future one to survive the admin sign-in.
            site.Sql("INSERT INTO ShopCard (CardID,ProdId,Price,ShopSum,ShopTime) VALUES ('oldcartuser',@p0,1,1,'2020-01-01 10:00:00')", site.Product("放久的商品", 1));
            site.Sql("INSERT INTO ShopCard (CardID,ProdId,Price,ShopSum,ShopTime) VALUES ('oldcartuser',@p0,1,1,'2099-01-01 10:00:00')", site.Product("新放的商品", 1));
            var b = site.Browser();
            b.Get("Admin/Login.aspx");
            // Card holds the code shown on the login page, which must be sent back as compcn.
            string code = b.Text("Card");
            // A wrong code with the right password is refused with the code message.
            b.Submit("Submit1", ("t1", "admin"), ("t2", "admin888"), ("compcn", "0"));
            Assert.Contains("你所填的认证码不正确", b.Html);
            b.Submit("Submit1", ("t1", "admin"), ("t2", "wrong"), ("compcn", code));
            Assert.Contains("用户名或密码不正确", b.Html);
            b.Submit("Submit1", ("t1", "admin"), ("t2", "admin888"), ("compcn", code));
            Assert.EndsWith("/Admin/Main.aspx", b.Url.AbsolutePath);
            Assert.Contains("admin_left.aspx", b.Html);
            b.Get("Admin/admin_left.aspx");
            // The admin menu shows the caller's address, and requests from the tests come from the
            // loopback address.
            Assert.Equal("127.0.0.1", b.Text("ip"));

            // several sign-ins at once all read the settings
            var many = Enumerable.Range(0, 20).Select(i => site.Browser()).ToList();
            // Each browser loads the login page first to get its own code. The twenty then submit
            // together, and every one must reach Main.aspx.
            foreach (var each in many) each.Get("Admin/Login.aspx");
            System.Threading.Tasks.Parallel.ForEach(many, each => each.Submit("Submit1", ("t1", "admin"), ("t2", "admin888"), ("compcn", each.Text("Card"))));
            Assert.All(many, each => Assert.EndsWith("/Admin/Main.aspx", each.Url.AbsolutePath));

            var member = site.Browser();
            member.Get("Login.aspx");
            member.Submit("LoginLinkButton", ("UserIdText", "oldcartuser"), ("Pwd", "pw123"));
            member.Get("MyCar.aspx");
            // Only the far-future cart row is still in the member's cart.
            Assert.Contains("新放的商品", member.Html);
            Assert.DoesNotContain("放久的商品", member.Html);
        }

        [Fact]
        public void AdminAccountIsChangedAndUsed()
        {
            var b = site.Admin();
            b.Get("Admin/AddAdmin.aspx");
            Assert.Equal("admin", b.Value("UserName"));
            // Rebutton leads back to Main.aspx.
            b.Submit("Rebutton");
            Assert.EndsWith("/Admin/Main.aspx", b.Url.AbsolutePath);
            b.Get("Admin/AddAdmin.aspx");
            b.Submit("OkImageButton", ("UserName", "boss"), ("Pwd", "s3cret"), ("ComPwd", "s3cret"));
            Assert.Contains("操作成功", b.Html);
            // The config file must not hold the new password as typed.
            Assert.DoesNotContain("s3cret", File.ReadAllText(Path.Combine(site.Root, "Xml", "config.config")));

            var again = site.Browser();
            again.Get("Admin/Login.aspx");
            again.Submit("Submit1", ("t1", "boss"), ("t2", "s3cret"), ("compcn", again.Text("Card")));
            Assert.EndsWith("/Admin/Main.aspx", again.Url.AbsolutePath);
            again.Get("Admin/AddAdmin.aspx");
            // Sets the account back to admin/admin888, which the sign-in test uses.
            again.Submit("OkImageButton", ("UserName", "admin"), ("Pwd", "admin888"), ("ComPwd", "admin888"));
            Assert.Contains("操作成功", again.Html);
        }

        [Fact]
        public void SettingsAreSavedAndTheShopNameShowsAtOnce()
        {
            var b = site.Admin();
            b.Get("Admin/Admin_Base.aspx");
            // ShopPage starts at the seeded value 12.
            Assert.Equal("12", b.Value("ShopPage"));
            b.Submit("OkImageButton", ("ComName", "新名字商城"), ("Tel", "0571-888"));
            Assert.Contains("操作成功", b.Html);
            b.Get("Admin/Admin_Base.aspx");
            Assert.Equal("新名字商城", b.Value("ComName"));
            Assert.Equal("0571-888", b.Value("Tel"));
            b.Get("index.aspx");
            // The storefront shows the new shop name on the very next request.
            Assert.Contains("<b>新名字商城</b>", b.Html);
        }

        [Fact]
        public void ChosenSkinIsShownByTheStorefront()
        {
            var b = site.Admin();
            b.Get("Admin/AddStyle.aspx");
            // Choose skin3 and save.
            b.Submit("OkImageButton", ("DropDownList1", "skin3"));
            b.Get("Admin/AddStyle.aspx");
            Assert.Equal("当前为风格3", b.Text("Label1"));
            var admins = Enumerable.Range(0, 20).Select(i => site.Admin()).ToList();
            System.Threading.Tasks.Parallel.ForEach(admins, each => each.Get("Admin/AddStyle.aspx"));
            // Twenty admins loading the page in parallel must all read the new skin.
            Assert.All(admins, each => Assert.Equal("当前为风格3", each.Text("Label1")));
            byte[] skin3 = File.ReadAllBytes(Path.Combine(site.Root, "images", "skin3", "logo.gif"));
            // The storefront's images/skin folder must now serve skin3's logo. Only the first
            // skin3.Length bytes are compared, so extra trailing bytes in the response still pass.
            byte[] shown = new System.Net.Http.HttpClient().GetByteArrayAsync(site.BaseUrl + "images/skin/logo.gif").Result;
            Assert.Equal(skin3, shown.Take(skin3.Length));
        }

        [Fact]
        public void AboutPageHtmlIsEditedWithChineseIntact()
        {
            var b = site.Admin();
            b.Get("Admin/AddHtml.aspx?Title=About.aspx");
            // The textarea body is taken by regex and HTML-decoded. Leading line breaks are
            // trimmed because HTML drops the first newline after a textarea start tag.
            string html = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(b.Html, "<textarea[^>]*>(.*?)</textarea>", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value).TrimStart('\r', '\n');
            Assert.Contains("本店是一家网上商城", html);
            // Adds a Chinese paragraph with an escaped ampersand after the heading. The saved page
            // must keep both exactly as written.
            b.Submit("ConfirmLinkButton1", ("Content", html.Replace("</h3>", "</h3>\n<p>新增的中文段落 &amp; 说明</p>")));
            Assert.Contains("操作成功", b.Html);
            // Mono sees the changed page after a moment and compiles it again.
            for (int i = 0; i < 50 && !b.Get("About.aspx").Contains("新增的中文段落"); i++)
                System.Threading.Thread.Sleep(200);
            // The wait loop allows up to 50 tries, 200 ms apart, about ten seconds. The last fetch
            // must hold the new paragraph, entity unchanged, and the original text.
            Assert.Contains("<p>新增的中文段落 &amp; 说明</p>", b.Html);
            Assert.Contains("本店是一家网上商城", b.Html);
        }

        [Fact]
        public void HelpTextIsEditedAndShown()
        {
            var b = site.Admin();
            b.Get("Admin/AddHelp.aspx");
            b.Command("常见问题", "编辑");
            // The edit form is loaded with the entry's current text.
            Assert.Contains("下单后可在会员中心查看订单状态", b.Html);
            b.Submit("okButton", ("Content", "七天无理由退货"));
            b.Get("Help.aspx?ID=2");
            // The edited text is expected on help entry 2.
            Assert.Equal("七天无理由退货", b.Text("Content"));
        }

        [Fact]
        public void PaymentMethodIsAddedEditedAndDeleted()
        {
            var b = site.Admin();
            b.Get("Admin/PayType.aspx");
            // Title takes the number 15 and Content the name. Checkout then lists it as an option
            // with value 15.
            b.Submit("okButton", ("Title", "15"), ("Content", "快递代收"));
            Assert.Contains("快递代收", b.Html);
            var member = site.LoggedIn("payuser");
            member.Get("Check.aspx");
            Assert.Contains("<option value=\"15\">快递代收</option>", member.Html);

            b.Command("快递代收", "编辑");
            Assert.Equal("15", b.Value("Title"));
            // Changing the number to 18 shows in the list's cell.
            b.Submit("okButton", ("Title", "18"), ("Content", "快递代收"));
            Assert.Contains("<td>18</td>", b.Html);
            b.Command("快递代收", "删除");
            // After deletion the name is gone from the admin list.
            Assert.DoesNotContain("快递代收", b.Html);
        }
    }
}
