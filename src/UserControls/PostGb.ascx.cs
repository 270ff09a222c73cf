/*
 * Guestbook entry form. Page_Load does nothing. OkButton_Click checks the page validators; when
 * they pass, it inserts a GBook row built from the text boxes, the selects and the client address,
 * then redirects to GBook.aspx.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;

	using System.Web.UI.HtmlControls;
	/// <summary>
	///		PostGb 的摘要说明。
	/// </summary>
	public class PostGb : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox Name;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
		protected System.Web.UI.WebControls.TextBox Title;
		protected System.Web.UI.WebControls.TextBox Email;
		protected System.Web.UI.HtmlControls.HtmlSelect selectFace;
		protected System.Web.UI.HtmlControls.HtmlImage Face;
		protected System.Web.UI.WebControls.Button OkButton;

		protected System.Web.UI.HtmlControls.HtmlSelect Sex;
		protected System.Web.UI.HtmlControls.HtmlInputText qq;
		protected System.Web.UI.HtmlControls.HtmlInputText FromWhere;
		protected System.Web.UI.HtmlControls.HtmlInputText HomePage;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
	
		public Tool tool=new Tool();
		public Database obj=new Database();
		public Security s=new Security();

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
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
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private static string SqlSafe(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// When validation fails, the output of Tool.java_page for the required-fields message
			// is written and nothing is saved.
			if(!this.Page.IsValid)
				Response.Write(Tool.java_page("*号为必填栏目"));
			else
			{
				// Title (trimmed) and Content pass through Tool.HtmlToText before quoting, and
				// every string value has its single quotes doubled. AddTime is DateTime.Now as
				// text, ip is the client address, IsRe is fixed at 1, and Pic is the chosen face
				// value.
				string sqlstr="INSERT INTO GBook (Title,Content,Name,email,AddTime,ip,IsRe,Sex,qq,HomePage,FromWhere,Pic)" +
					       " VALUES ('"+SqlSafe(Tool.HtmlToText(Title.Text.Trim()))+"','"+SqlSafe(Tool.HtmlToText(Content.Text))+"','"+SqlSafe(Name.Text)+
					       "','"+SqlSafe(Email.Text)+"','"+DateTime.Now+"','"+SqlSafe(this.Page.Request.UserHostAddress)+"',1,'"
					       +SqlSafe(Sex.Value)+"','"+SqlSafe(qq.Value)+"','"+SqlSafe(HomePage.Value)+"','"+SqlSafe(FromWhere.Value)+"','"+SqlSafe(selectFace.Value)+"')";
				obj.SqlFunction(sqlstr);
				// Response.Redirect ends the response, so the form is not rendered again after
				// saving.
				Response.Redirect("GBook.aspx");
			}
		}
	}
}
