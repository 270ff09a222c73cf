/*
 * Fills the left-column lists on first load: DataList1 gets the top-level shop classes (ParentID
 * 0), and ProHost gets the ten most-read visible products. GetDataSource returns the child classes
 * of a given class id, ordered by Sort.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///		用户控件 Left 的摘要说明。
	/// </summary>
	public class Left : System.Web.UI.UserControl
	{
	protected System.Web.UI.WebControls.DataList DataList1;
		protected Database obj=new Database();
		protected System.Web.UI.WebControls.DataList ProHost;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				BindDataClass();
				BindDataHost();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		public void BindDataClass()
		{
			
			DataList1.DataSource=obj.GetDataSet("SELECT * FROM ShopClass where ParentID=0 order by Sort","a");
			DataList1.DataBind();
		}
		public DataSet GetDataSource(string ClassID)
		{
			// Convert.ToInt32 throws on non-numeric ids, so only an integer reaches the SQL. For
			// example, "12" selects the rows with ParentID=12.
			DataSet Parents=obj.GetDataSet("SELECT * FROM ShopClass where ParentID="+Convert.ToInt32(ClassID)+" order by Sort","a");
			return Parents;
		}

		public void BindDataHost()
		{
			// Only rows with IsShow '1' are listed, highest ReadSum first, at most 10.
			string sqlStr="SELECT top 10 * FROM ProdMain where IsShow='1' order by ReadSum desc";
			ProHost.DataSource=obj.GetDataSet(sqlStr,"a");
			ProHost.DataBind();
		}

	}
}
