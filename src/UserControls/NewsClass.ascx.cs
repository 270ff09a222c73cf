/*
 * Binds every NewsClass row, ordered by Sort, to DataList1 on first load. Postbacks keep the list
 * from view state without querying again.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;

	using System.Web.UI.HtmlControls;
	/// <summary>
	///		newsClass 的摘要说明。
	/// </summary>
	public class NewsClass : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataList DataList1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			
			if(!IsPostBack)
				BindData();
		}

	protected Database obj=new Database();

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
			string sqlStr="SELECT * FROM NewsClass  order by Sort";
			DataList1.DataSource=obj.GetDataSet(sqlStr,"a");
			DataList1.DataBind();
		}

	}
}
