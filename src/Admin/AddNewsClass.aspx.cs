/*
 * Maintains the flat NewsClass table, which has no parent column, and the grid lists every class
 * ordered by Sort. Edit stores the clicked row's ClassID in ViewState and copies its ClassName and
 * Sort into the inputs. Delete removes the row and rebinds. ConfirmButton builds an UPDATE for the
 * stored ID, or an INSERT when none is stored, runs it, and redirects to the same URL so the page
 * returns in insert mode.
 */
namespace galriLor.Admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	
	/// <summary>
	///		AddNewsClass 的摘要说明。
	/// </summary>
	public class AddNewsClass : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.HtmlControls.HtmlInputText ClassName;
		protected System.Web.UI.HtmlControls.HtmlInputText Sort;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button ConfirmButton;
		protected Database obj=new Database();

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindData();
		}
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		public void Bind()
		{
			OleDbDataReader dr=null;
			// Needs ViewState["comID"] from the Edit command, since int.Parse throws otherwise; if
			// no row matches, the inputs keep their values.
			dr=obj.GetDataReader("select * from NewsClass where ClassID="+int.Parse(ViewState["comID"].ToString())+"");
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
			DataGrid1.DataSource=obj.GetDataSet("SELECT * FROM NewsClass  order by Sort","a");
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
			// The clicked row's data key, taken by row index, is used as the ClassID in both the
			// delete and the edit branch.
			comID=Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex]);
			switch(((System.Web.UI.WebControls.CommandEventArgs)(e)).CommandName.ToString())
			{
				case "Delete":	//删除
					obj.SqlFunction("delete from NewsClass where ClassID="+comID+"");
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
			// Quotes are doubled so a name that contains an apostrophe stays inside its SQL string
			// literal.
			string className=ClassName.Value.ToString().Replace("'","''");
			//更新
			if(( ViewState["comID"]!= null)||(Convert.ToString(ViewState["comID"])!=""))
			{
				// Chosen when ViewState holds a key; a missing entry converts to "", so both tests
				// fail only before any Edit.
				sql="UPDATE NewsClass SET ClassName='"+className+"',Sort="+Convert.ToInt32(Sort.Value)+"  WHERE ClassID="+(int.Parse(ViewState["comID"].ToString()))+"";
				
			}
			else
			{	//添加新的纪录到数据库
				// Sort must be an integer string, or Convert.ToInt32 throws and nothing is
				// written.
				sql="INSERT INTO NewsClass (ClassName,Sort) VALUES ('"+className+"',"+Convert.ToInt32(Sort.Value)+")";
				
			}
			obj.SqlFunction(sql);		
			Response.Redirect(Request.RawUrl);
			
			
		}

	}
}
