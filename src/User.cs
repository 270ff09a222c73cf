/*
 * Serves the signed-in member area. Visitors who are not logged in according to BLL are redirected
 * to Login.aspx. For logged-in users, a user control named by the p query value is loaded into
 * PlaceHolder1, defaulting to UserControls/WelCome.ascx.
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
public class User : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;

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
    /// <summary>
    /// 默认方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load(object sender, System.EventArgs e)
    {
        BLL b = new BLL();
        if (b.IsLogin() == false)
        {
            // Response.Redirect(string) ends the response, so the control loading below does not
            // run for these visitors.
            Response.Redirect("Login.aspx");
        }
        string vpath = "UserControls/WelCome.ascx";
        if (Request.QueryString["p"] != null)
        {
            // The base is the UserControls/ folder under this page's directory, kept with a
            // trailing slash so the prefix test below matches whole folder names.
            string baseDir = VirtualPathUtility.Combine(VirtualPathUtility.AppendTrailingSlash(TemplateSourceDirectory), "UserControls/");
            // Backslashes become slashes and .ascx is appended, and Combine resolves .. segments.
            // For example, p=Orders gives .../UserControls/Orders.ascx.
            string candidate = VirtualPathUtility.Combine(baseDir, Request.QueryString["p"].Replace('\\', '/') + ".ascx");
            // Accepts only results still inside UserControls/. For example, p=../Admin resolves
            // outside that folder, so WelCome.ascx is kept.
            if (candidate.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                vpath = candidate;
            }
        }
        // LoadControl throws if the chosen .ascx file does not exist.
        System.Web.UI.Control c = LoadControl(vpath);
        PlaceHolder1.Controls.Add(c);
    }
}
}
