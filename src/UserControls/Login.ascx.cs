/*
 * Login box. Each load shows the application-wide announcement from Application["GongGao"] and
 * calls IsLogin to pick a panel: Panel1 for visitors, Panel2 for logged-in users. The link button
 * checks the entered id and password through BLL, then runs the cart and login-time updates.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///		用户控件 Login 的摘要说明。
	/// </summary>
	public class Login : System.Web.UI.UserControl
	{
	protected Database obj=new Database();
	protected System.Web.UI.HtmlControls.HtmlInputText Pwd;
	protected System.Web.UI.HtmlControls.HtmlInputText UserIdText;
	protected System.Web.UI.WebControls.Panel Panel1;
	protected System.Web.UI.WebControls.LinkButton LoginLinkButton;
	protected System.Web.UI.WebControls.HyperLink RegperLink;
	protected System.Web.UI.WebControls.Panel Panel2;
	protected System.Web.UI.WebControls.Label GaongGao;

		private void Page_Load(object sender, System.EventArgs e)
		{
			GaongGao.Text=Convert.ToString(Application["GongGao"]);
			IsLogin();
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
		/// Panel1 and Panel2 are always set to opposite visibility, so exactly one of them shows.
		/// </summary>
		public void IsLogin()
		{
			BLL bll=new BLL();
			if(bll.IsLogin())
			{
				this.Panel1.Visible=false;
				this.Panel2.Visible=true;
			}
			else
			{
				this.Panel1.Visible=true;
				this.Panel2.Visible=false;
			}
		}

		private static string SqlSafe(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		private void LoginLinkButton_Click(object sender, System.EventArgs e)
		{
			// Both inputs have their single quotes doubled before going into the quoted literals;
			// a null input adds nothing to the string.
			string strSql="select * from UserMain where UserId='"+SqlSafe(this.UserIdText.Value)+"' and UserPassword='"+SqlSafe(this.Pwd.Value)+"'";
			BLL bllLogin=new BLL();
			if(bllLogin.Login(strSql))
			{				
				bllLogin.Login(strSql);	
				bllLogin.ReplaceCar();
				bllLogin.GetLoginTime(Convert.ToString(Session["UserId"]));  //触发回写积分信息函数
				// Postback click handlers run after Page_Load, whose IsLogin call saw the
				// pre-login state. Calling it again here switches the panels in the same response.
				IsLogin();
			}
			else
			{
				Response.Redirect("Error.aspx");
			}

		}
	}
}
