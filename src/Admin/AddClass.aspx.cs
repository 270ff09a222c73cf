/*
 * Manages rows of the ShopClass table whose ParentID equals this page's ParentID, which stays 0 in
 * this code, so the page lists and edits top-level classes. A grid lists them by Sort. Its Edit
 * command stores the row key in ViewState and loads that row into the ClassName and Sort inputs.
 * Delete removes the row and rebinds. ConfirmButton then runs an UPDATE when a key is stored or an
 * INSERT otherwise, and redirects to the same URL so the next GET starts empty, in insert mode.
 */
namespace galriLor.Admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	
	/// <summary>
	///		AddClass 的摘要说明。
	/// </summary>
	public class AddClass : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Button ConfirmButton;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlInputText ClassName;
		protected System.Web.UI.HtmlControls.HtmlInputText Sort;
		protected Database obj=new Database();
		/// <summary>
		/// Never reassigned here, so both the grid query and inserts use 0.
		/// </summary>
		public Int32 ParentID=0;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindData();
		}
		override protected void OnInit(EventArgs e)
		{
			// InitPage wires the button and grid handlers before the designer code adds the Load
			// handler, and all of this happens before any postback event fires.
			InitPage();
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		public void InitPage()
		{
			ConfirmButton.Click += new System.EventHandler(ConfirmButton_Click);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
		}
		public void Bind()
		{
			OleDbDataReader dr=null;
			// Needs ViewState["comID"], which the Edit command sets; int.Parse throws if it is
			// missing, and if no row matches, the inputs keep their current values.
			dr=obj.GetDataReader("select * from ShopClass where ClassID="+int.Parse(ViewState["comID"].ToString())+"");
			if(dr.Read())
			{
				ClassName.Value=dr["ClassName"].ToString();
				Sort.Value=dr["Sort"].ToString();				
			}
			dr.Close();
		}
		//数据绑定
		public void BindData()
		{
			DataGrid1.DataSource=obj.GetDataSet("SELECT * FROM ShopClass where ParentID="+this.ParentID+" order by Sort","a");
			DataGrid1.DataBind();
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
			int comID;
			// DataKeys is indexed by the clicked row's position, so clicking the third row yields
			// the key of the third bound record.
			comID=Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex]);
			switch(((System.Web.UI.WebControls.CommandEventArgs)(e)).CommandName.ToString())
			{
				case "Delete":	//删除
					obj.SqlFunction("delete from ShopClass where ClassID="+comID+"");
					BindData();
					break;
									
				case "Edit":			//编辑
					ViewState["comID"]=comID;
					Bind();
					break;
			}
			
		}
		private void ConfirmButton_Click(object sender, System.EventArgs e)
		{
			
			string sql="";
			// Doubling single quotes keeps a name such as O'Neil inside one SQL string literal.
			string className=ClassName.Value.ToString().Replace("'","''");
			//更新
			if(( ViewState["comID"]!= null)||(Convert.ToString(ViewState["comID"])!=""))
			{
				// Reached when ViewState holds a key: Convert.ToString of a missing entry gives
				// "", so both tests fail only when Edit has stored nothing.
				sql="UPDATE ShopClass SET ClassName='"+className+"',Sort="+Convert.ToInt32(Sort.Value)+"  WHERE ClassID="+(int.Parse(ViewState["comID"].ToString()))+"";
				
			}
			else
			{	//添加新的纪录到数据库
				// Sort.Value must parse as an int, or Convert.ToInt32 throws before any SQL runs.
				sql="INSERT INTO ShopClass (ClassName,Sort,ParentID) VALUES ('"+className+"',"+Convert.ToInt32(Sort.Value)+","+this.ParentID+")";
				
			}
			obj.SqlFunction(sql);		
			// Redirecting to RawUrl turns the response into a fresh GET, which drops
			// ViewState["comID"] and rebinds the grid.
			Response.Redirect(Request.RawUrl);
			
			
		}

	}
}
