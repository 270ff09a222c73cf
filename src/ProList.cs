/*
 * Lists visible products (IsShow='1') newest first, one page at a time, optionally narrowed by the
 * category values c1 and c2 from the query string. Page_Load reads the filters on every request.
 * On the first request only, it stores the matching row count on the pager and binds the first
 * page. Later page clicks raise PageChanged, which sets the new index and rebinds with the same
 * filters. The count query and the list query use the same WHERE rules, so the pager's page count
 * matches the rows that are bound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace galriLor
{
public class ProList : System.Web.UI.Page
{
    protected WebControlForLcy.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.DataList DataList1;

    #region 自动加载
    /// <summary>
    /// 事件
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
        //
        InitializeComponent();
        base.OnInit(e);
    }
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用
    /// 代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.AspNetPager1.PageChanged += new WebControlForLcy.PageChangedEventHandler(this.AspNetPager1_PageChanged);
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion 自动加载

    protected Database obj = new Database();
    /// <summary>
    /// Category filters, where empty means no filter. They are refilled from the query string on
    /// each request, postbacks included, so paging keeps the filter.
    /// </summary>
    protected string Class1 = "";
    protected string Class2 = "";

    /// <summary>
    /// 默认方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (Request.QueryString["c1"] != null)
            Class1 = Request.QueryString["c1"];
        if (Request.QueryString["c2"] != null)
            Class2 = Request.QueryString["c2"];

        if (!IsPostBack)
        {
            string pcount_sql = "SELECT count(ProdNum) FROM ProdMain where IsShow='1'";
            if (Class1 != "")
            {
                pcount_sql = "SELECT count(ProdNum) FROM ProdMain where Class1='" + EscapeSql(Class1) + "' and IsShow='1'";
            }
            // When c2 is given, this query replaces the c1 one and still filters on Class1. For
            // example, ?c2=x with no c1 counts only rows with Class1='' and Class2='x'.
            if (Class2 != "")
            {
                pcount_sql = "SELECT count(ProdNum) FROM ProdMain where Class1='" + EscapeSql(Class1) + "' and Class2='" + EscapeSql(Class2) + "' and IsShow='1'";
            }

            AspNetPager1.RecordCount = obj.RecordCount(pcount_sql);
            BindData();

        }
    }
    public void BindData()
    {
        string sql = "SELECT * FROM ProdMain where IsShow='1' order by AddTime desc";
        if (Class1 != "")
        {
            sql = "SELECT * FROM ProdMain where Class1='" + EscapeSql(Class1) + "' and IsShow='1' order by AddTime desc";
        }
        if (Class2 != "")
        {
            sql = "SELECT * FROM ProdMain where Class1='" + EscapeSql(Class1) + "' and Class2='" + EscapeSql(Class2) + "' and IsShow='1' order by AddTime desc";
        }
        // The pager's PageSize and CurrentPageIndex choose which slice of the ordered query is
        // bound.
        DataList1.DataSource = obj.GetPageDataSet(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, sql, "a");
        DataList1.DataBind();
    }
    private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
    {
        // The index must be set before BindData, because BindData reads it to pick the page.
        AspNetPager1.CurrentPageIndex = e.NewPageIndex;
        BindData();
    }
    public string GetImage(string image)
    {
        // A null or empty name gets the placeholder image. For example, "p1.jpg" becomes
        // "UserLoad/Simg/p1.jpg".
        if (image != "" && image != null)
        {
            image = "UserLoad/Simg/" + image;
        }
        else
        {
            image = "images/null.gif";
        }
        return image;
    }
    private static string EscapeSql(string value)
    {
        // Doubles each single quote so the value stays inside its quoted SQL literal, for example
        // O'Neil becomes O''Neil. A null value is returned unchanged.
        return value == null ? value : value.Replace("'", "''");
    }
}
}
