/*
 * Signs a user in. The first load remembers the referring URL in ViewState. The login click builds
 * a UserMain query from the user id and password and passes it to BLL.Login. When that returns
 * true, any anonymous cart is moved to the user and the browser returns to the saved referrer, or
 * index.aspx when there is none. A false result redirects to Error.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor
{
	/// <summary>
	/// Login 的摘要说明。
	/// </summary>
	public class Login : System.Web.UI.Page
	{
		#region 变量申明
		protected System.Web.UI.WebControls.LinkButton LoginLinkButton;
		protected System.Web.UI.WebControls.HyperLink RegperLink;
		protected System.Web.UI.HtmlControls.HtmlInputText UserIdText;
		protected System.Web.UI.HtmlControls.HtmlInputText Pwd;
		protected Database obj = new Database();
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// UrlReferrer is a Uri or null. It is saved now because on the postback the
				// referrer would be this login page itself.
				this.ViewState["url"]=this.Page.Request.UrlReferrer;
			}

		}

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
			this.LoginLinkButton.Click += new System.EventHandler(this.LoginLinkButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		/// <summary>
		/// Doubles single quotes so the typed text stays inside a quoted SQL literal, e.g. a'b
		/// becomes a''b. Null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		private void LoginLinkButton_Click(object sender, System.EventArgs e)
		{
			string url="index.aspx";
			if(this.ViewState["url"]!=null&&Convert.ToString(this.ViewState["url"])!="")
				url=Convert.ToString(this.ViewState["url"]);
			
			string sqlStr="select * from UserMain where UserId='"+SqlText(UserIdText.Value)+"' and UserPassword='"+SqlText(Pwd.Value)+"'";
			BLL b= new BLL();
			if(b.Login(sqlStr))
			{
				ReplaceCar();
				Response.Redirect(url);
			}
			else
			{
				Response.Redirect("Error.aspx");
			}
		}
		public void ReplaceCar()
		{
			// An anonymous cart is stored under the session CardID. Rewriting its rows to the
			// UserId lets MyCar and CheckOrder find them after login. This step needs
			// Session["UserId"] to be set by BLL.Login, or ToString throws.
			if(Session["CardID"]!=null&&Convert.ToString(Session["CardID"])!="")
			{
				string m = Session["CardID"].ToString();
				string s = "update ShopCard set CardID='"+Session["UserId"].ToString()+"' where CardID='"+m+"'";
				obj.SqlFunction(s);
			}
		}

	}
}
