/*
 * Shows the title and content of the news item named by the NewsID query value on the first
 * request. The two labels keep their markup values when the id is absent or no row matches.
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
public class ShowNews : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label Content;
    protected System.Web.UI.WebControls.Label Title;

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
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion 自动加载
    protected Database obj = new Database();
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();


        }
    }

    public void Bind()
    {
        if (Request.QueryString["NewsID"] != null)
        {
            // The value is converted to an integer before being joined into the SQL, and
            // non-numeric text makes Convert.ToInt32 throw.
            string sql = "select * from News where NewsID=" + Convert.ToInt32(Request.QueryString["NewsID"]) + "";

            System.Data.OleDb.OleDbDataReader myreader = obj.GetDataReader(sql);
            // Only the first returned row is used.
            if (myreader.Read())
            {
                Title.Text = myreader["Title"].ToString();
                // Label renders its Text without HTML encoding, so markup stored in Content
                // displays as markup.
                Content.Text = myreader["Content"].ToString();
            }
            // Closes the reader once the single row has been read.
            myreader.Close();
        }
    }
}
}
