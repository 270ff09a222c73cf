/*
 * Shows two values from BLL.GetStyle in the form, each passed through m.DecryptPassWord. On OK it
 * writes the trimmed inputs, passed through m.EncryptPassWord, into the User and Pwd columns of
 * the first row of Xml\config.config under the application root. The back button returns to the
 * referrer kept in view state, or to Main.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace galriLor.Admin
{
	/// <summary>
	/// AddAdmin 的摘要说明。
	/// </summary>
	public class AddAdmin : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.LinkButton Rebutton;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected System.Web.UI.WebControls.ImageButton OkImageButton;
		protected System.Web.UI.HtmlControls.HtmlInputText UserName;
		protected System.Web.UI.HtmlControls.HtmlInputText Pwd;
		protected System.Web.UI.HtmlControls.HtmlInputText ComPwd;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		public Security m=new Security();
			
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Saved only on the first request so postbacks do not replace it; it stays null
				// when no referrer was sent, which sends Rebutton_Click to Main.aspx.
				ViewState["Path"]=Page.Request.UrlReferrer;
				BindData();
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
			this.Rebutton.Click += new System.EventHandler(this.Rebutton_Click);
			this.OkImageButton.Click += new System.Web.UI.ImageClickEventHandler(this.OkImageButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public void BindData()
		{
				// Assumes the array has at least two entries: index 0 fills UserName and index 1
				// fills Pwd.
				string[] s=BLL.GetStyle();
				UserName.Value=m.DecryptPassWord(s[0]);
				Pwd.Value=m.DecryptPassWord(s[1]);
		}

		private void OkImageButton_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string Path=HttpContext.Current.Request.PhysicalApplicationPath+"Xml\\config.config";
			DataSet Set1=new DataSet();
			Set1.ReadXml(Path);
			// If the file has no table or no rows nothing is written, yet the success message
			// below is still sent.
			if(Set1.Tables.Count!=0 && Set1.Tables[0].Rows.Count!=0)
			{
				DataRow dr=Set1.Tables[0].Rows[0];
				dr["User"]=m.EncryptPassWord(UserName.Value.Trim());
				dr["Pwd"]=m.EncryptPassWord(Pwd.Value.Trim());
				Set1.AcceptChanges();
				Set1.WriteXml(Path);
			}
			Response.Write(Tool.java_jump_page("操作成功!",Page.Request.RawUrl));
		}
		//--返回
		private void Rebutton_Click(object sender, System.EventArgs e)
		{
			string url="Main.aspx";
			if(ViewState["Path"]!=null)
				url=Convert.ToString(ViewState["Path"]);
			Response.Redirect(url);
		}
	}
}
