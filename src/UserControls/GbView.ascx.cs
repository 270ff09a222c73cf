/*
 * Shows one guestbook entry, chosen by the ItemID query string. Page_Load parses the id into the
 * public ItemID field. On the first request only, Bind reads the matching GBook row and fills the
 * labels, the face image, and the email and homepage link markup.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	///		用户控件 GbView 的摘要说明。
	public class GbView : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Name;
		protected System.Web.UI.WebControls.Label MyAddTime;
		protected System.Web.UI.WebControls.Label MyTitle;
		protected System.Web.UI.WebControls.Label MyContent;
		protected System.Web.UI.WebControls.Label MyReply;
		protected System.Web.UI.WebControls.Label MyReTime;
		protected System.Web.UI.HtmlControls.HtmlImage Face;
		protected System.Web.UI.WebControls.Label qq;
		protected System.Web.UI.WebControls.Label email;
		protected System.Web.UI.WebControls.Label HomePage;

		
		public Tool tool=new Tool();
		public Database obj=new Database();
		/// <summary>
		/// Stays 0 when the query string has no ItemID, and Bind then selects ItemID=0.
		/// </summary>
		public int ItemID=0;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 throws FormatException for non-numeric text, so only an integer ever
			// reaches Bind's SQL.
			if(this.Page.Request.QueryString["ItemID"]!=null)
				ItemID=Convert.ToInt32(this.Page.Request.QueryString["ItemID"]);
			if(!IsPostBack)
				Bind();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public void Bind()
		{
			OleDbDataReader dr=obj.GetDataReader("SELECT * FROM GBook  WHERE ItemID="+this.ItemID+"");
			// Only the first matching row is used. With no row, the controls keep the values set
			// in their markup.
			if(dr.Read())
			{
				this.Name.Text=HttpUtility.HtmlEncode(dr["Name"].ToString());
				this.MyTitle.Text=dr["Title"].ToString();
				this.MyAddTime.Text=dr["AddTime"].ToString();
				this.MyContent.Text=Tool.TextToHtml(dr["Content"].ToString());
				this.MyReply.Text=Tool.TextToHtml(dr["Reply"].ToString());
				this.MyReTime.Text=dr["ReTime"].ToString();
				this.Face.Src=dr["Pic"].ToString();
				// The email and homepage values are HTML-encoded before they go into single-quoted
				// href attributes. The labels render this markup as small icon links.
				this.email.Text="<a href='mailto:"+HttpUtility.HtmlEncode(dr["email"].ToString())+"'><img src=images/gbook/mail.gif width=16 height=16 border=0></a>";
				this.HomePage.Text="<a href='"+HttpUtility.HtmlEncode(dr["HomePage"].ToString())+"' target=_blank><img src=images/gbook/homepage.gif  alt=浏览我的主页 width=16 height=16 border=0></a>";
			}
			dr.Close();
			
		}

	}
}
