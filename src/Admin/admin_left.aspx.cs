namespace galriLor.Admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	
	/// <summary>
	///		admin_left 的摘要说明。
	/// </summary>
	public class admin_left : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label ip;
	

		/// <summary>
		/// The page's output comes from its markup; ip shows the visitor's address.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			ip.Text=Request.UserHostAddress;
		}

		#region Web Form Designer generated code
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
