/*
 * Starts a private copy of the shop for the xunit tests and drives it over HTTP. Site copies the
 * repository's src folder into a new temporary directory and launches run.sh on two free loopback
 * ports. It then blocks until index.aspx answers with success. Tests seed rows straight into the
 * copied SQLite database through Sql and its Product and Member helpers. They then use Browser,
 * which keeps cookies plus the last page's URL and HTML, so Submit, Follow, Command, Text and
 * Value all act on whatever page was fetched last. SiteCollection gives one Site to every test
 * class in the "site" collection, so rows seeded by one test stay visible to later ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using Xunit;

namespace galriLor.Tests
{
    /// <summary>The built web root copied to a temporary folder with a fresh database and settings,
    /// started with run.sh on free loopback ports.</summary>
    public class Site : IDisposable
    {
        public readonly string Root;
        public readonly string BaseUrl;
        private readonly string folder;
        private readonly Process process;

        public Site()
        {
            // Walks up from the test binary's folder, one parent at a time, until it reaches a
            // directory holding run.sh; that directory's src and run.sh are the ones used.
            string repo = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "run.sh")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            // A new GUID in the folder name keeps separate runs apart; Dispose deletes this whole
            // folder, including the copied src.
            folder = Path.Combine(Path.GetTempPath(), "galriLor-" + Guid.NewGuid().ToString("N"));
            Root = Path.Combine(folder, "src");
            Copy(Path.Combine(repo, "src"), Root);
            // Both ports are handed to run.sh through the environment below; only PORT is called
            // by the tests.
            int port = FreePort(), fcgi = FreePort();
            // The trailing slash matters: relative paths such as "index.aspx" then resolve under
            // /shop/ instead of replacing the "shop" segment.
            BaseUrl = "http://127.0.0.1:" + port + "/shop/";
            var start = new ProcessStartInfo("sh", Path.Combine(repo, "run.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["WEBROOT"] = Root;
            start.Environment["PORT"] = port.ToString();
            start.Environment["FCGI_PORT"] = fcgi.ToString();
            process = Process.Start(start);
            // Output and error are redirected and read asynchronously by handlers that discard
            // every line, so the child's pipes keep draining.
            process.OutputDataReceived += delegate { };
            process.ErrorDataReceived += delegate { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Polls index.aspx every half second. A refused connection surfaces from .Result as an
            // AggregateException and is ignored, and a non-success status just loops. Past three
            // minutes the constructor throws, failing every test in the collection.
            var deadline = DateTime.Now.AddMinutes(3);
            using (var http = new HttpClient())
                while (true)
                {
                    try
                    {
                        if (http.GetAsync(BaseUrl + "index.aspx").Result.IsSuccessStatusCode) break;
                    }
                    catch (AggregateException) { }
                    if (DateTime.Now > deadline) throw new TimeoutException("the site did not start");
                    Thread.Sleep(500);
                }
        }

        /// <summary>
        /// Recursive copy. At every depth it skips files whose name starts with galriLor.db and
        /// directories named obj or UserLoad, so the site starts without the repository's database
        /// file.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                if (!Path.GetFileName(file).StartsWith("galriLor.db"))
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) != "obj" && Path.GetFileName(dir) != "UserLoad")
                    Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system choose an unused loopback port; the
            // listener is stopped at once so run.sh can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs one statement on the site's database with @p0, @p1... bound to the values;
        /// returns the last inserted row id.</summary>
        public long Sql(string sql, params object[] values)
        {
            // Each call opens its own connection to Root/App_Data/galriLor.db, so no connection
            // stays open between calls.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "App_Data", "galriLor.db")))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                // Values bind by position, so values[0] becomes @p0 and values[1] becomes @p1; a
                // null is written as SQL NULL through DBNull.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                command.ExecuteNonQuery();
                // last_insert_rowid reports the latest insert on this same fresh connection, so an
                // INSERT returns its new rowid, while an UPDATE returns 0.
                command.CommandText = "SELECT last_insert_rowid()";
                return (long)command.ExecuteScalar();
            }
        }

        /// <summary>A shown product in the given classes; returns its ProdId.</summary>
        public string Product(string name, decimal price, string class1 = "", string class2 = "", string tuiJian = "0", string tejia = "0", string isShow = "1", string addTime = "2026-01-01 10:00:00")
        {
            // "P" plus the first eight hex digits of a new GUID, giving nine characters such as
            // P3f9a0c12.
            string id = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // PriceOrigin is price + 10, so a product added at 88 shows 98. Model, description and
            // spec are fixed texts, and both image columns are empty strings.
            Sql("INSERT INTO ProdMain (ProdId,ProdName,Model,PriceList,PriceOrigin,ProdDisc,MemoSpec,Class1,Class2,TuiJian,tejia,AddTime,Simg,Bimg,IsShow) VALUES (@p0,@p1,'M-1',@p2,@p3,'描述','规格',@p4,@p5,@p6,@p7,@p8,'','',@p9)",
                id, name, price, price + 10, class1, class2, tuiJian, tejia, addTime, isShow);
            return id;
        }

        /// <summary>A member with the password pw123.</summary>
        public long Member(string userId, string userName = "会员甲")
        {
            // Returns the new UserMain rowid; the fixed password here is the one LoggedIn submits.
            return Sql("INSERT INTO UserMain (UserId,UserName,UserPassword,UserMail,Address,ZipCode,HomePhone,Mobile,RegTime) VALUES (@p0,@p1,'pw123','m@shop.example','北京路1号','100000','010-123','139','2026-01-01 10:00:00')", userId, userName);
        }

        /// <summary>A browser logged in as a new member.</summary>
        public Browser LoggedIn(string userId)
        {
            // Inserts a new member row on every call, then logs in through the real login form.
            Member(userId);
            var b = Browser();
            // The Get must come first: Submit builds its post from the fields and hidden state of
            // the page currently held.
            b.Get("Login.aspx");
            b.Submit("LoginLinkButton", ("UserIdText", userId), ("Pwd", "pw123"));
            return b;
        }

        /// <summary>A browser signed in to the back office with the default account.</summary>
        public Browser Admin()
        {
            var b = Browser();
            b.Get("Admin/Login.aspx");
            // compcn is filled with the text of the element whose id ends in Card, read from the
            // login page just fetched.
            b.Submit("Submit1", ("t1", "admin"), ("t2", "admin888"), ("compcn", b.Text("Card")));
            return b;
        }

        public Browser Browser() { return new Browser(BaseUrl); }

        public void Dispose()
        {
            // Sends SIGTERM through the kill command and waits up to ten seconds for the shell to
            // exit. It then deletes the temporary folder, swallowing an IOException so cleanup
            // cannot fail the run.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(10000);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// xunit creates one Site for this collection and passes it to each class marked
    /// [Collection("site")], disposing it after the last of them.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>Drives the site as a browser does: cookies, the form's fields with their current
    /// values, hidden __VIEWSTATE/__EVENTVALIDATION, __EVENTTARGET for LinkButtons and AutoPostBack,
    /// name.x/name.y for ImageButtons, multipart for uploads.</summary>
    public class Browser
    {
        private readonly HttpClient http;
        public string Html = "";
        public Uri Url;

        public Browser(string baseUrl)
        {
            // Each Browser has its own CookieContainer, so session and login cookies persist
            // across its Get and Submit calls but are never shared with another Browser.
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromMinutes(5) };
        }

        public string Get(string path)
        {
            return Read(http.GetAsync(path).Result);
        }

        /// <summary>Opens the link whose text is given.</summary>
        public string Follow(string text)
        {
            // The anchor's inner HTML must equal the text exactly, with no nested tags, and the
            // first such link wins. The href is HTML-decoded and resolved against the current Url,
            // so relative links stay in the current page's folder.
            Match m = Regex.Match(Html, "<a[^>]*href=[\"']([^\"']*)[\"'][^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(m.Success, "no link " + text + " on " + Url);
            return Get(new Uri(Url, WebUtility.HtmlDecode(m.Groups[1].Value)).ToString());
        }

        private string Read(HttpResponseMessage response)
        {
            // The request message holds the final address after any redirects, so Url becomes the
            // base for the next relative link or form action.
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            // Html is stored before the assertion, so a failure message carries the response body.
            Assert.True(response.IsSuccessStatusCode, Url + " " + response.StatusCode + "\n" + Html);
            return Html;
        }

        /// <summary>Posts the page's form. Fields are named by the end of their name (control id);
        /// a null value leaves a checkbox unticked. The control is a submit button, an image button,
        /// or a postback target (LinkButton, pager, AutoPostBack list) with its argument.</summary>
        public string Submit(string control, params (string name, object value)[] values)
        {
            var fields = new List<KeyValuePair<string, string>>();
            // Scans every input, select and textarea in the page as a browser would post them.
            // Inputs have no closing tag, so their optional content group stays empty.
            foreach (Match tag in Regex.Matches(Html, @"<(input|select|textarea)\b([^>]*)>(?:(.*?)</\1>)?", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var a = Attributes(tag.Groups[2].Value);
                if (!a.TryGetValue("name", out string name)) continue;
                // An input without a type attribute counts as a text field.
                string type = a.GetValueOrDefault("type", "text").ToLower();
                string kind = tag.Groups[1].Value.ToLower();
                if (kind == "select")
                {
                    var options = Regex.Matches(tag.Groups[3].Value, @"<option([^>]*)>").Select(o => Attributes(o.Groups[1].Value)).ToList();
                    // A select posts its option marked selected, or else its first option; a
                    // select with no options posts nothing.
                    var chosen = options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.FirstOrDefault();
                    if (chosen != null) fields.Add(new(name, chosen.GetValueOrDefault("value", "")));
                }
                else if (kind == "textarea") fields.Add(new(name, WebUtility.HtmlDecode(tag.Groups[3].Value.TrimStart('\r', '\n'))));
                else if (type == "checkbox" || type == "radio") { if (a.ContainsKey("checked")) fields.Add(new(name, a.GetValueOrDefault("value", "on"))); }
                else if (type != "submit" && type != "image" && type != "button" && type != "file") fields.Add(new(name, a.GetValueOrDefault("value", "")));
            }
            var files = new List<(string name, byte[] data)>();
            // Each given value replaces the scraped field whose full name ends with the id, e.g.
            // "UserIdText" maps to a name like ctl00$Main$UserIdText. A byte[] becomes a file
            // part, null only removes the field, and anything else posts its ToString().
            foreach (var (id, value) in values)
            {
                string name = FieldName(id);
                fields.RemoveAll(f => f.Key == name);
                if (value is byte[] data) files.Add((name, data));
                else if (value != null) fields.Add(new(name, value.ToString()));
            }
            string argument = "";
            // "AspNetPager1|2" splits into the control AspNetPager1 and the argument 2, as used to
            // request page 2.
            if (control.Contains('|')) { argument = control.Split('|')[1]; control = control.Split('|')[0]; }
            // The clicked control is the first submit or image input whose name equals the control
            // or ends with "$" plus it.
            var button = Regex.Matches(Html, "<input[^>]*>").Select(m => Attributes(m.Value)).FirstOrDefault(a =>
                (a.GetValueOrDefault("name", "") == control || a.GetValueOrDefault("name", "").EndsWith("$" + control))
                && (a.GetValueOrDefault("type", "") == "submit" || a.GetValueOrDefault("type", "") == "image"));
            // An image button posts click coordinates name.x and name.y, both 5, and no value.
            if (button != null && button["type"] == "image") { fields.Add(new(button["name"] + ".x", "5")); fields.Add(new(button["name"] + ".y", "5")); }
            else if (button != null) fields.Add(new(button["name"], button.GetValueOrDefault("value", "")));
            else
            {
                // With no matching button, the control is treated as a postback target. Its full
                // id is taken from a __doPostBack call ending in it, or else from FieldName, and
                // it replaces any scraped __EVENTTARGET and __EVENTARGUMENT.
                Match postBack = Regex.Match(WebUtility.HtmlDecode(Html), @"__doPostBack\('([^']*" + Regex.Escape(control) + @")'");
                SetField(fields, "__EVENTTARGET", postBack.Success ? postBack.Groups[1].Value : FieldName(control));
                SetField(fields, "__EVENTARGUMENT", argument);
            }
            // The first form's action, decoded; if none is found it is empty and the post goes
            // back to the current Url.
            string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            HttpContent content;
            // Multipart is used when a file is given or the page mentions multipart/form-data
            // anywhere; every file part is named picture.png.
            if (files.Count > 0 || Html.Contains("multipart/form-data"))
            {
                var multipart = new MultipartFormDataContent();
                foreach (var f in fields) multipart.Add(new StringContent(f.Value), f.Key);
                foreach (var (name, data) in files) multipart.Add(new ByteArrayContent(data), name, "picture.png");
                content = multipart;
            }
            else content = new FormUrlEncodedContent(fields);
            return Read(http.PostAsync(new Uri(Url, action), content).Result);
        }

        /// <summary>Clicks the link (a grid command or a LinkButton) with the given text in the
        /// table row that holds rowText.</summary>
        public string Command(string rowText, string linkText)
        {
            // The page is decoded first so that an encoded quote inside a __doPostBack href
            // becomes a real apostrophe the patterns can match.
            string html = WebUtility.HtmlDecode(Html);
            // Each row match stops before any nested <tr, and the first row whose text contains
            // rowText is used.
            Match row = Regex.Matches(html, "<tr[^>]*>((?:(?!<tr).)*?)</tr>", RegexOptions.Singleline).FirstOrDefault(r => r.Value.Contains(rowText));
            Assert.True(row != null, "no row " + rowText + " on " + Url);
            // Takes the postback target whose anchor shows linkText after any wrapping tags, then
            // posts it as the event target through Submit.
            Match link = Regex.Match(row.Value, @"__doPostBack\('([^']*)'[^>]*>(?:<[^>]*>)*" + Regex.Escape(linkText) + "<");
            Assert.True(link.Success, "no " + linkText + " in row " + rowText);
            return Submit(link.Groups[1].Value);
        }

        private static void SetField(List<KeyValuePair<string, string>> fields, string name, string value)
        {
            fields.RemoveAll(f => f.Key == name);
            fields.Add(new(name, value));
        }

        private string FieldName(string id)
        {
            // Finds the first name attribute equal to id or ending with "$" plus id. An id not on
            // the page is returned unchanged, so it still posts under that name.
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + "|" + Regex.Escape(id) + ")\"");
            return m.Success ? m.Groups[1].Value : id;
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            var a = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Keys ignore case, and values may be double-quoted, single-quoted or bare. A
            // valueless attribute such as selected or checked maps to an empty string, and a
            // repeated attribute keeps its last value.
            foreach (Match m in Regex.Matches(tag, "([\\w:.-]+)(?:\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+)))?"))
                a[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value);
            return a;
        }

        /// <summary>The text of the element with the given id (ends with it).</summary>
        public string Text(string id)
        {
            // Matches the first element whose id is the given id, or ends in "_" plus it,
            // optionally followed by "_" and digits. Its content runs to the first closing tag of
            // the same name, and inner tags are stripped before decoding and trimming.
            Match m = Regex.Match(Html, "<(\\w+)[^>]*id=\"(?:[^\"]*_)?" + Regex.Escape(id) + "(?:_\\d+)?\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
            Assert.True(m.Success, "no element " + id + " on " + Url);
            return WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]*>", "")).Trim();
        }

        /// <summary>The value of the input with the given id (ends with it).</summary>
        public string Value(string id)
        {
            // Uses the same id rule as Text, but only for input tags; a missing value attribute
            // yields an empty string.
            Match m = Regex.Match(Html, "<input[^>]*id=\"(?:[^\"]*_)?" + Regex.Escape(id) + "(?:_\\d+)?\"[^>]*>");
            Assert.True(m.Success, "no input " + id + " on " + Url);
            return Attributes(m.Value).GetValueOrDefault("value", "");
        }
    }
}
