/*
 * Lists the ten latest News rows on first load. Getlink builds the link markup for one row from
 * its title and id.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		信息展示列表。
	/// </summary>
	public class SiteNews : System.Web.UI.UserControl
	{
	protected Database obj=new Database();
	

	protected System.Web.UI.WebControls.DataList DataList1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindData();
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
		public void BindData()
		{
			// Newest AddTime first, at most 10 rows.
			string sqlstr="SELECT top 10 * FROM News order by AddTime desc";
			DataList1.DataSource=obj.GetDataSet(sqlstr,"a");
			DataList1.DataBind();
		}



		//获得滚动新闻数据
		public string Getlink(string Title,string NewsID)
		{
			string Ret="";
			// The title goes through Tool.GetStringFormat with a limit of 10. It is then wrapped
			// in a link that opens in a new window; NewsID 7 gives href=ShowNews.aspx?NewsID=7.
			Title=Tool.GetStringFormat(Title,10);
			Ret="<a  href=ShowNews.aspx?NewsID="+NewsID+" target=_blank>"+Title+"</a>";
			return Ret;	
		}

	}
}
