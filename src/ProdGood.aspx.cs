/*
 * Paged list of ProdMain rows with tejia '1', newest AddTime first. The page size is set from
 * Application ShopPage on every request, so it also holds on postbacks. The total count is set
 * once on first load. BindData asks GetPageDataSet for the rows of the pager's current page, and a
 * page change stores the new index before rebinding.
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
	/// ProdGood 的摘要说明。
	/// </summary>
	public class ProdGood : System.Web.UI.Page
	{
		protected WebControlForLcy.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected Database obj=new Database();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Application["ShopPage"]!=null)
				AspNetPager1.PageSize=Convert.ToInt32(Application["ShopPage"]);  //设置每页显示数量--获得总数量
			if(!IsPostBack)
			{
				// The count uses the same filter as BindData, so the pager's page count matches
				// the rows it pages through.
				AspNetPager1.RecordCount= obj.RecordCount("SELECT count(ProdNum) FROM ProdMain where tejia='1'");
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
			this.AspNetPager1.PageChanged += new WebControlForLcy.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		public void BindData()
		{
			string sql = "SELECT * FROM ProdMain where tejia='1' order by AddTime desc";
			DataList1.DataSource= obj.GetPageDataSet(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex,sql,"a");
			DataList1.DataBind();
		}

		private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
		{
			// The new index must be stored first, because BindData reads CurrentPageIndex to
			// choose the rows.
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;       //页码索引更新
			BindData();
		}
		public string GetImage(string image)
		{
			// A null or empty name gives images/null.gif. Otherwise the name is placed under
			// UserLoad/Simg as a path relative to the page.
			if(image!=""&&image!=null)
			{
				image="UserLoad/Simg/"+image;
			}
			else
			{
				image="images/null.gif";
			}
			return image;
		}
	}
}
