/*
 * Shows one guestbook entry from the GBook table for editing, keyed by the ItemID query-string
 * value read on every request. On the first request Bind fills the form from that row; on
 * postbacks the form keeps the user's edits. Save writes the title, content and reply back and
 * resets IsRe, Delete removes the row, and Return does nothing more. All three buttons then
 * redirect to GBook.aspx.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor.UserControls
{
	/// <summary>
	///		GbAdmin 的摘要说明。
	/// </summary>
	public class GbAdmin : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox Title;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.Button OkButton;
		protected System.Web.UI.HtmlControls.HtmlImage Face;
		protected System.Web.UI.WebControls.TextBox RePlay;
		protected System.Web.UI.WebControls.Label Sex;
		protected System.Web.UI.WebControls.Label Name;
		protected System.Web.UI.WebControls.Label qq;
		protected System.Web.UI.WebControls.Label HomePage;
		protected System.Web.UI.WebControls.Label FormWhere;
		protected System.Web.UI.WebControls.Label email;
		protected System.Web.UI.WebControls.Button DelButton;
		protected System.Web.UI.WebControls.Button ReButton;
	
		public Database obj=new Database();
		/// <summary>
		/// Stays 0 when the query string has no ItemID; a non-numeric value makes Convert.ToInt32
		/// throw.
		/// </summary>
		public int ItemID=0;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(this.Page.Request.QueryString["ItemID"]!=null) ItemID=System.Convert.ToInt32(this.Page.Request.QueryString["ItemID"]);
			// Binding only on the first request keeps posted edits from being overwritten by the
			// stored row.
			if(!this.Page.IsPostBack) Bind();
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
			this.ReButton.Click += new System.EventHandler(this.ReButton_Click);
			this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		public void Bind()
		{
			OleDbDataReader dr=obj.GetDataReader("SELECT * FROM GBook  WHERE ItemID="+ItemID+"");
			// If no row matches, the fields stay empty and ViewState["Sex"] is never set.
			if(dr.Read())
			{
				Name.Text =HttpUtility.HtmlEncode(dr["Name"].ToString());
				Title.Text =dr["Title"].ToString();
				Content.Text =dr["Content"].ToString();
				RePlay.Text =dr["Reply"].ToString();
				Face.Src=dr["Pic"].ToString();
				email.Text =HttpUtility.HtmlEncode(dr["email"].ToString());
				qq.Text =HttpUtility.HtmlEncode(dr["qq"].ToString());
				HomePage.Text =HttpUtility.HtmlEncode(dr["HomePage"].ToString());
				this.ViewState["Sex"]=dr["Sex"].ToString();
			}
			dr.Close();
			// Any value but "1", including a missing row, shows 女.
			if(System.Convert.ToString(this.ViewState["Sex"])=="1") Sex.Text="男"; else Sex.Text="女";
		}

		private static string Quote(string value)
		{
			// Doubles each single quote so text can sit inside a SQL string literal, e.g. it's
			// becomes it''s; null becomes "".
			return value==null ? "" : value.Replace("'","''");
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// ReTime is the server's current time, formatted by the current culture.
			string sql ="update GBook set Title='"+Quote(Title.Text) +"',Content='"+Quote(Content.Text) +"',Reply='"+Quote(RePlay.Text) +"',IsRe=0,ReTime='"+System.DateTime.Now +"' where ItemID="+ItemID +"";
			obj.SqlFunction(sql);
			Response.Redirect("GBook.aspx");
		}

		private void DelButton_Click(object sender, System.EventArgs e)
		{
			string sql ="delete from GBook where ItemID="+ItemID +"";
			obj.SqlFunction(sql);
			Response.Redirect("GBook.aspx");
		}

		private void ReButton_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("GBook.aspx");
		}
	}
}
