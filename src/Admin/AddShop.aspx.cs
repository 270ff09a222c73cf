/*
 * Lists ProdMain products newest first, one pager page at a time, and lets the grid delete a
 * product or flip its IsShow flag. Page_Load gives the pager the total row count on the first
 * load. BindData then asks GetPageDataSet for the rows of the pager's current page at its page
 * size. The Get helpers turn a flag string into the coloured HTML shown in the grid.
 */
namespace galriLor.Admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	
	/// <summary>
	///		AddShop 的摘要说明。
	/// </summary>
	public class AddShop : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Database obj=new Database();
		protected WebControlForLcy.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// The count is taken only on the first load; the deletes below do not recount it.
				this.AspNetPager1.RecordCount=obj.RecordCount("SELECT count(ProdNum) FROM ProdMain");
				BindData();
			}
			
		}		
		override protected void OnInit(EventArgs e)
		{			
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.AspNetPager1.PageChanged += new WebControlForLcy.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		//数据绑定
		public void BindData()
		{
			string orderbystr="SELECT * FROM ProdMain  order by AddTime desc";
			DataGrid1.DataSource=obj.GetPageDataSet(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex,orderbystr,"a");
			DataGrid1.DataBind();
		}
		//获取是否上架
		public string GetIsShow(string IsShow)
		{
			string Is="<font color=blue>下架</font>";
			if(IsShow=="1")Is="<font color=red>上架</font>";
			return Is;
		}
		protected void myDataGrid_OnItemDataBound(Object sender, DataGridItemEventArgs e)
		{
			//为DataGrid现有的命令按钮加脚本 
			if (e.Item.FindControl("LinkButton2") != null) 
				((LinkButton)e.Item.FindControl("LinkButton2")).Attributes.Add("onClick","return confirm('是否要删除该纪录吗?');");
		}
		//数据表格单击时要处理的内容
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{			
			switch(((System.Web.UI.WebControls.CommandEventArgs)(e)).CommandName.ToString())
			{
				case "Delete":	//删除
					// This delete passes the key as a parameter for the ? placeholder rather than
					// joining it into the SQL text.
					obj.SqlFunction("delete from ProdMain where ProdNum=?",Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex]));
					BindData();
					break;
				case "IsShow":			//切换上架状态	
					LinkButton lb=(LinkButton)e.Item.FindControl("IsShow");		
					Int16 IsShow=1;
					// The link text is compared with GetIsShow's output for "1": a product shown
					// as 上架 is set to 0, and anything else is set to 1.
					if(lb.Text=="<font color=red>上架</font>")IsShow=0;						
					obj.SqlFunction("UPDATE ProdMain SET IsShow="+IsShow+" where ProdNum="+Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex].ToString())+"");
					BindData();
					break;
			}
			
		}
		private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
		{
			// The index has to be set before BindData, which reads CurrentPageIndex to choose the
			// page.
			AspNetPager1.CurrentPageIndex=e.NewPageIndex;
			BindData();
		}
		//获取是否特价
		public string Gettejia(string tejia)
		{
			string Is="<font color=blue>否</font>";
			// Only the exact string "1" counts as yes; null, "0" or "true" all give the blue 否
			// markup.
			if(tejia=="1")Is="<font color=red>是</font>";
			return Is;
		}
		//获取是否推荐
		public string GetTuiJian(string TuiJian)
		{
			string Is="<font color=blue>否</font>";
			if(TuiJian=="1")Is="<font color=red>是</font>";
			return Is;
		}

	}
}
