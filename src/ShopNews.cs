/*
 * Lists news items newest first, paged, optionally limited to one numeric ClassID. The page size
 * comes from the application value ShopPage, and the class filter is re-read on every request so
 * page changes keep it. The first request stores the matching count on the pager and binds page
 * one. Page changes set the new index and rebind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;

namespace galriLor
{
public class ShopNews : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.DataList DataList1;
    protected WebControlForLcy.AspNetPager AspNetPager1;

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
    /// Zero means all classes. Only positive values filter, and negative values also list
    /// everything.
    /// </summary>
    protected int ClassID = 0;
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (Application["ShopPage"] != null)
        {
            AspNetPager1.PageSize = Convert.ToInt32(Application["ShopPage"]);
        }
        if (Request.QueryString["ClassID"] != null)
        {
            // Convert.ToInt32 throws for non-numeric or empty text, so only an integer reaches the
            // SQL string. For example, ?ClassID=3 yields where ClassID=3.
            ClassID = Convert.ToInt32(Request.QueryString["ClassID"]);
        }

        if (!IsPostBack)
        {
            string pcount_sql = "SELECT count(NewsID) FROM  News";
            if (ClassID > 0)
            {
                // Uses the same condition as BindData, so the page count matches the listed rows.
                pcount_sql = "SELECT count(NewsID) FROM  News where ClassID=" + ClassID + "";
            }

            AspNetPager1.RecordCount = obj.RecordCount(pcount_sql);
            BindData();

        }
    }
    public void BindData()
    {
        string sql = "SELECT  * FROM News  order by AddTime desc";
        if (ClassID > 0)
        {
            sql = "SELECT * FROM  News where ClassID=" + ClassID + " order by AddTime desc";
        }
        DataList1.DataSource = obj.GetPageDataSet(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, sql, "a");
        DataList1.DataBind();
    }
    private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
    {
        // The index must be set before BindData reads it.
        AspNetPager1.CurrentPageIndex = e.NewPageIndex;
        BindData();
    }
}
}
