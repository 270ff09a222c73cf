/*
 * Edits a file under the application root whose relative path comes from the Title query value.
 * The first request loads it as UTF-8 into Content, and the confirm button overwrites the file
 * with Content and reloads it. GetFilePath refuses with 403 any path outside the root.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor.Admin
{
	/// <summary>
	/// AddHtml 的摘要说明。
	/// </summary>
	public class AddHtml : System.Web.UI.Page
	{
		protected WebControlForLcy.ConfirmLinkButton ConfirmLinkButton1;
		protected System.Web.UI.HtmlControls.HtmlInputText Title;
		protected System.Web.UI.HtmlControls.HtmlTextArea Content;
		protected System.Web.UI.WebControls.Label Info;
		protected string q="";
			
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Read on every request, postbacks included, because GetFilePath needs it when the
			// save button is clicked.
			q=Request.QueryString["Title"];		
			if (!IsPostBack)
			{
				Info.Text="如果想对<b><font color=#ff0000>"+Server.HtmlEncode(Request.QueryString["title"])+"</font></B>文件进行操作，请确保该文件有写入权限，并且要熟悉html语法。建议您用可视化工具进行编辑。<br><b><font color=#ff0000>警告</font></b>：不恰当的操作会导致程序不能正常运行!";
				Bind();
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
			this.ConfirmLinkButton1.Click += new System.EventHandler(this.ConfirmLinkButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public void Bind()
		{
			string f=GetFilePath();
			System.IO.StreamReader sr=new System.IO.StreamReader(f,System.Text.Encoding.UTF8);
			string result=sr.ReadToEnd();
			Content.Value=result;
			sr.Close();	
		}

		private void ConfirmLinkButton1_Click(object sender, System.EventArgs e)
		{
			string result=Content.Value;
			string Path=GetFilePath();
			// false truncates and replaces the file instead of appending.
			System.IO.StreamWriter sw=new System.IO.StreamWriter(Path,false,System.Text.Encoding.UTF8);
			sw.Write(result);
			sw.Close();
			Response.Write("<script>alert('操作成功')</script>");
			Bind();
		}

		private string GetFilePath()
		{
			string root=System.IO.Path.GetFullPath(this.Page.Request.PhysicalApplicationPath);
			// The trailing separator makes the prefix exact: with root C:\site\, a resolved
			// C:\site2\a.htm fails the test.
			if(!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
				root+=System.IO.Path.DirectorySeparatorChar;
			string full=System.IO.Path.GetFullPath(root+q);
			// GetFullPath has already folded any .. segments, so Title=..\x.txt resolves above the
			// root and fails this case-insensitive check.
			if(full.Length<root.Length || String.Compare(full,0,root,0,root.Length,true)!=0)
				throw new HttpException(403,"Forbidden");
			return full;
		}
	}
}
