/*
 * Lists the rows of UserMain in a paged DataGrid and lets the admin delete them. First load counts
 * ids to set the pager total and binds the first page. A page change stores the new index and
 * rebinds. A Delete command removes the row whose DataGrid key matches and rebinds the current
 * page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using WebControlForLcy;
namespace galriLor.Admin
{
	/// <summary>
	/// Admin_User 的摘要说明。
	/// </summary>
	public class Admin_User : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected WebControlForLcy.AspNetPager AspNetPager1;
		protected Database obj= new Database();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //首次调入页面
			{
				AspNetPager1.RecordCount=obj.RecordCount("SELECT count(id) FROM UserMain ");//设置记录总数 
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
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.AspNetPager1.PageChanged += new WebControlForLcy.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public void BindData()    //绑定数据
		{
			string strSql="SELECT  * FROM UserMain ";
			// The query has no ORDER BY, so the order of rows across pages is whatever the
			// database returns.
			DataGrid1.DataSource =obj.GetPageDataSet(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex,strSql,"a");
			DataGrid1.DataBind();				
		}

		//删除的时候弹出确认框


		protected void myDataGrid_OnItemDataBound(Object sender, DataGridItemEventArgs e)
		{ 
			// Rows without LinkButton2 are skipped. Delete buttons get a client confirm, so
			// choosing cancel stops the postback.
			if(e.Item.FindControl("LinkButton2")!=null) {

				((LinkButton)e.Item.FindControl("LinkButton2")).Attributes.Add("onClick", "return confirm('是否要删除该纪录吗?');");


			}

		}

		//绑定刷新取消事件	
		
		private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}
		/// <summary>
		/// The key is read before the switch, so every command converts the row key to an int.
		/// Because of this conversion, only a number reaches the delete SQL.
		/// </summary>
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//获取所在行,Datagridf中的数据键
			int ID=Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex]);

			switch(((CommandEventArgs) e).CommandName.ToString())
			{
				case "Delete":
					obj.SqlFunction("delete from UserMain where id="+ID+""); //删除会员信息
					BindData();
					break;
			}
		}
	}
}
