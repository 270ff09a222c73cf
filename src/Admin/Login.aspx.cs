/*
 * Admin sign-in page. Each first load shows a fresh check code, and a submit must repeat that code
 * before the typed name and password are compared with the decrypted values from BLL.GetStyle. On
 * success it deletes ShopCard rows older than five days, sets Session["admin"] and redirects to
 * Main.aspx. On failure it writes an alert script into the response.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor.Admin
{
	/// <summary>
	/// 后台登陆
	/// </summary>
	public class Login : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox t1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox t2;
		protected System.Web.UI.WebControls.TextBox compcn;
		protected System.Web.UI.WebControls.Label Card;
		protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		public Security m=new Security();//--解密类
		protected System.Web.UI.WebControls.Label ip;
		protected System.Web.UI.WebControls.TextBox My;

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The client address is refreshed on every request, postbacks included.
			ip.Text=Request.UserHostAddress;
            if (!Page.IsPostBack)
            {
                Random r = new Random();
                // Next(1000, 9999) excludes the upper bound, so the code ranges from 1000 to 9998;
                // the Label keeps it across the postback for the comparison.
                Card.Text = r.Next(1000, 9999).ToString();
            }
		}
        private void Submit1_ServerClick(object sender, System.EventArgs e)
        {
            string[] cf = BLL.GetStyle();
            // Entries 0 and 1 of the GetStyle array are the User and Pwd fields of the config
            // file.
            string d = m.DecryptPassWord(cf[0]);
            string d1 = m.DecryptPassWord(cf[1]);
            // The check code is tested first, so the credentials are never compared while the code
            // is wrong.
            if (compcn.Text.Trim() != Card.Text)
                Response.Write("<script>alert('你所填的认证码不正确！')</script>");
            else if (t1.Text.Trim() == d && d1 == t2.Text.Trim())
            {
                Database obj = new Database();
                // Midnight today minus five days, formatted by the server culture into a #...#
                // date literal, so only cart rows with an earlier ShopTime are deleted.
                string _Time = System.Convert.ToString(System.DateTime.Now.Date.AddDays(-5));
                string sql = "delete from ShopCard where [ShopTime]<#" + _Time + "#";
                obj.SqlFunction(sql);
                Session["admin"] = "admin";
                Response.Redirect("Main.aspx");
            }
            else
                Response.Write("<script>alert('用户名或密码不正确！')</script>");
        }
	}
}
