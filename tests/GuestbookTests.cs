/*
 * Exercises the guestbook. Covered: posting with the required-field check and encoded display,
 * paging the list by the GbPage setting, and an admin reply and deletion reached through each
 * message's manage link.
 */
using Xunit;

namespace galriLor.Tests
{
    [Collection("site")]
    public class GuestbookTests
    {
        private readonly Site site;
        public GuestbookTests(Site site) { this.site = site; }

        /// <summary>
        /// Seeds one GBook row with the given title and returns its id.
        /// </summary>
        private long Message(string title) =>
            site.Sql("INSERT INTO GBook (Title,Content,Name,email,AddTime,IsRe,Sex,Pic) VALUES (@p0,'留言内容','访客','v@shop.example','2026-06-01 10:00:00',1,'1','~/Images/GBook/faceyes.gif')", title);

        [Fact]
        public void PostedMessageIsListedAndOpensInTheView()
        {
            var b = site.Browser();
            b.Get("GBook.aspx");
            b.Follow("我要留言");
            b.Submit("OkButton", ("Name", "张三<店主>"), ("Content", "第一行\n第二行"));
            // Without a title the form stays open with the required-field note.
            Assert.Contains("*号为必填栏目", b.Html);
            b.Submit("OkButton", ("Name", "张三<店主>"), ("Title", "发货很快"), ("Content", "第一行\n第二行"));
            Assert.EndsWith("/GBook.aspx", b.Url.AbsolutePath);
            // The name is HTML-encoded in the list, shown as typed in the view, and the content's
            // newline becomes <br>.
            Assert.Contains("张三&lt;店主&gt;", b.Html);
            b.Follow("发货很快");
            Assert.Equal("发货很快", b.Text("MyTitle"));
            Assert.Equal("张三<店主>", b.Text("Name"));
            Assert.Contains("第一行<br>第二行", b.Html);
            Assert.DoesNotContain(">管理</a>", b.Html);
        }

        [Fact]
        public void ListPagesByTheGbPageSetting()
        {
            for (int i = 1; i <= 11; i++)
                Message("分页留言" + i.ToString("00"));
            var b = site.Browser();
            b.Get("GBook.aspx");
            // Newest first at ten per page: messages 11 down to 02 fill page one and 01 moves to
            // page two.
            Assert.Contains("分页留言11", b.Html);
            Assert.Contains("分页留言02", b.Html);
            Assert.DoesNotContain("分页留言01", b.Html);
            b.Submit("AspNetPager1|2");
            Assert.Contains("分页留言01", b.Html);
            Assert.DoesNotContain("分页留言02", b.Html);
        }

        [Fact]
        public void AdminRepliesAndDeletes()
        {
            long id = Message("请问有货吗");
            var b = site.Admin();
            b.Get("GBook.aspx");
            Assert.Contains("ItemID=" + id + "'>管理</a>", b.Html);
            // The manage link carries a p value before the ItemID, and the test reuses that value
            // from the link as it stands.
            b.Get("GBook.aspx?p=" + System.Text.RegularExpressions.Regex.Match(b.Html, "p=([^&]*)&ItemID=" + id + "'>管理").Groups[1].Value + "&ItemID=" + id);
            Assert.Equal("访客", b.Text("Name"));
            b.Submit("OkButton", ("RePlay", "现货充足\n明天发货"));
            b.Follow("请问有货吗");
            // The reply's newline shows as <br> in the view.
            Assert.Contains("现货充足<br>明天发货", b.Html);

            b.Get("GBook.aspx");
            b.Get("GBook.aspx?p=" + System.Text.RegularExpressions.Regex.Match(b.Html, "p=([^&]*)&ItemID=" + id + "'>管理").Groups[1].Value + "&ItemID=" + id);
            // The reply box holds the stored text with its raw newline.
            Assert.Equal("现货充足\n明天发货", b.Text("RePlay"));
            b.Submit("DelButton");
            Assert.DoesNotContain("请问有货吗", b.Html);
        }
    }
}
