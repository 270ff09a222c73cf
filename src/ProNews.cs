/*
 * Shows the ten newest visible products, paged. The page size comes from the application value
 * ShopPage when it is set. On the first request the record count is stored and the first page is
 * bound. Page changes set the new index and rebind.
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
public class ProNews : System.Web.UI.Page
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


    /// <summary>
    /// 默认方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (Application["ShopPage"] != null)
        {
            // Runs on every request before any binding, so the first load and later page changes
            // use the same size. Convert.ToInt32 throws if the stored value is not numeric.
            AspNetPager1.PageSize = Convert.ToInt32(Application["ShopPage"]);
        }
        if (!IsPostBack)
        {
            // The record count is capped at 10 to match the top 10 list query. For example, 25
            // visible products give 10 records, which is three pages at a page size of 4.
            AspNetPager1.RecordCount = Math.Min(10, obj.RecordCount("SELECT top 10 count(ProdNum) FROM ProdMain where IsShow='1'"));
            BindData();

        }
    }
    protected Database obj = new Database();
    public void BindData()
    {
        string sql = "SELECT top 10 * FROM ProdMain where IsShow='1' order by AddTime desc";
        // The pager's size and index pick the slice out of the ten-row query.
        DataList1.DataSource = obj.GetPageDataSet(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, sql, "a");
        DataList1.DataBind();
    }
    private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
    {
        AspNetPager1.CurrentPageIndex = e.NewPageIndex;
        BindData();
    }
    public string GetImage(string image)
    {
        // An empty or null name falls back to the placeholder image. Any other name is placed
        // under UserLoad/Simg/.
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
}
}
