/*
 * Lets a signed-in user change the password stored in UserMain for the UserId held in session. On
 * load, the label shows that id. On click, the old password is checked against the stored row,
 * then replaced, and the result is written to the response through Tool.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FreeTextBoxControls;

namespace galriLor.UserControls
{
	public class EditPwd : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label UserId;
		protected Database obj=new Database();

		protected System.Web.UI.WebControls.Button EditButton;
		protected System.Web.UI.HtmlControls.HtmlInputText UserPassword;
		protected System.Web.UI.HtmlControls.HtmlInputText ComPassword;
		protected System.Web.UI.HtmlControls.HtmlInputText OldUserPassword;

		private void Page_Load(object sender, System.EventArgs e)
		{
			UserId.Text=Convert.ToString(Session["UserId"]);
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void EditButton_Click(object sender, System.EventArgs e)
		{
			string sqlstr;
			// Single quotes in each value are doubled so they stay inside the SQL string literals.
			// The update runs only when a row matches both the old password and the session id.
			if(obj.IsExist("select * from UserMain where UserPassword='"+OldUserPassword.Value.Trim().Replace("'","''")+"' and UserId='"+Convert.ToString(Session["UserId"]).Replace("'","''")+"'"))
			{
				// The new password is trimmed like the old one, so leading or trailing whitespace
				// is not stored.
				sqlstr="UPDATE UserMain SET UserPassword='"+UserPassword.Value.Trim().Replace("'","''")+"'  WHERE UserId='"+Convert.ToString(Session["UserId"]).Replace("'","''")+"'";
				obj.SqlFunction(sqlstr);
				Response.Write(Tool.java_jump_page("密码修改成功！",Request.RawUrl));	
			}
			else
				Response.Write(Tool.java_page("原密码不正确！"));	
		}
	}
}
