/*
 * Manages second-level ShopClass rows under the parent named by the ClassID query string.
 * Page_Load reads that parent on every request. On the first load it binds DataList1 to all
 * top-level classes and DataGrid1 to the children of the chosen parent. Edit loads a row into the
 * inputs and keeps its key in ViewState, while Delete removes the row. ConfirmButton updates or
 * inserts under the current parent, then redirects to the same URL, which keeps the query string
 * and so the parent.
 */
namespace galriLor.Admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;


	/// <summary>
	///		AddClass2 的摘要说明。
	/// </summary>
	public class AddClass2 : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.HtmlControls.HtmlInputText ClassName;
		protected System.Web.UI.HtmlControls.HtmlInputText Sort;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button ConfirmButton;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected Database obj=new Database();
		public Int32 ParentID=0;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// This also runs on postbacks, so ConfirmButton_Click sees the same ParentID; without
			// ClassID in the query string it stays 0.
			if(Request.QueryString["ClassID"]!=null)
				ParentID=Convert.ToInt32(Request.QueryString["ClassID"]);
			if(!IsPostBack)
			{
				// The top-level list and the child grid are bound independently; both come from
				// the same ShopClass table.
				GetDL1();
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
			this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);			
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		public void Bind()
		{
			OleDbDataReader dr=null;
			dr=obj.GetDataReader("select * from ShopClass where ClassID="+int.Parse(ViewState["comID"].ToString())+"");
			if(dr.Read())
			{
				ClassName.Value=dr["ClassName"].ToString();
				Sort.Value=dr["Sort"].ToString();				
			}
			dr.Close();
		}
		//获取所属栏目名称
		public string GetClassName(string ParentID)
		{
			string str="";
			OleDbDataReader dr=null;
			// Throws if ParentID is not numeric, and returns "" when no class has that ID.
			dr=obj.GetDataReader("select * from ShopClass where ClassID="+int.Parse(ParentID)+"");
			if(dr.Read())
			{
				str=dr["ClassName"].ToString();
			}
			dr.Close();
			return str;
		}
		public void GetDL1()
		{
			DataSet ds=obj.GetDataSet("select * from ShopClass where ParentID=0 order by Sort","a");
			DataList1.DataSource=ds;
			DataList1.DataBind();
		}
		//数据绑定
		public void BindData()
		{
			// The extra ParentID<>0 test leaves the grid empty when no ClassID is given: ParentID
			// 0 lists nothing, while ClassID=3 lists the rows whose ParentID is 3.
			DataGrid1.DataSource=obj.GetDataSet("SELECT ParentID,ClassID,ClassName,Sort FROM ShopClass where ParentID="+this.ParentID+" AND ParentID<>0 order by Sort","a");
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
			comID=Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex]);
			switch(((System.Web.UI.WebControls.CommandEventArgs)(e)).CommandName.ToString())
			{
				case "Delete":	//删除
					// Deletes only the clicked row; rows that name it as their parent are not
					// touched here.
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
			string className=ClassName.Value.ToString().Replace("'","''");
			//更新
			if(( ViewState["comID"]!= null)||(Convert.ToString(ViewState["comID"])!=""))
			{
				// Also writes ParentID, so saving an edited row places it under the class given in
				// the current query string.
				sql="UPDATE ShopClass SET ClassName='"+className+"',Sort="+Convert.ToInt32(Sort.Value)+",ParentID="+this.ParentID+"  WHERE ClassID="+(int.Parse(ViewState["comID"].ToString()))+"";
				
			}
			else
			{	//添加新的纪录到数据库
				sql="INSERT INTO ShopClass(ClassName,Sort,ParentID) VALUES ('" + className + "'," + Convert.ToInt32(Sort.Value) + "," + this.ParentID + ")";
				
			}
			obj.SqlFunction(sql);		
			// RawUrl includes the query string, so the reload shows the same parent's children in
			// insert mode.
			Response.Redirect(Request.RawUrl);
			

		}


	}
}
