/*
 * Lists guestbook rows newest first in a DataList paged by AspNetPager. The first load counts the
 * GBook rows for the pager and binds the current page. Each page click stores the new index and
 * binds again.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;

	/// <summary>
	///		留言列表：最新的在前，按GbPage分页。
	/// </summary>
	public class GB : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		protected WebControlForLcy.AspNetPager AspNetPager1;
		protected Database obj=new Database();
		public Security s=new Security();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The GbPage application setting overrides the pager's default of 10 on every request,
			// postbacks included, before any binding.
			if(Application["GbPage"]!=null)
				AspNetPager1.PageSize=Convert.ToInt32(Application["GbPage"]);
			if(!IsPostBack)
			{
				// The count is set only on the first load. It then lives in the pager's ViewState,
				// so rows added later are not counted until the page is loaded fresh.
				AspNetPager1.RecordCount=obj.RecordCount("SELECT count(ItemID) FROM GBook");
				BindData();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.AspNetPager1.PageChanged += new WebControlForLcy.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public void BindData()
		{
			DataList1.DataSource=obj.GetPageDataSet(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex,"SELECT * FROM GBook order by ItemID desc","a");
			DataList1.DataBind();
		}

		private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex=e.NewPageIndex;
			BindData();
		}
	}
}
