/*
 * Manages news articles. It lists them newest first in a paged DataGrid, lets the admin pick one
 * to edit or delete, and saves a new or edited article from the title, rich-text content and
 * category dropdown. First load fills the category list, sets the pager total from a count of
 * NewsID and binds the current page. The Edit command stores the row key in ViewState["comID"] and
 * loads that article into the form. The save handler chooses UPDATE or INSERT from that ViewState
 * entry, then redirects to the same URL, which starts a fresh first load. All database access goes
 * through the Database field obj.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using FreeTextBoxControls;
namespace galriLor.Admin
{
	/// <summary>
	/// Admin_New 的摘要说明。
	/// </summary>
	
	public class Admin_New : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected WebControlForLcy.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.HtmlControls.HtmlInputText Title;
		protected System.Web.UI.WebControls.Button ConfirmButton;
		protected FreeTextBox Content;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
	
		protected Database obj= new Database();	

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //首次调入页面
			{
				GetDL();		// 绑定产品类型      
				// The total is counted once, on first load. After that, BindData asks only for the
				// page the pager points at.
				AspNetPager1.RecordCount=obj.RecordCount("SELECT count(NewsID) FROM news");//设置记录总数 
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
			this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.AspNetPager1.PageChanged += new WebControlForLcy.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public void GetDL() 
		{
			DataSet ds=obj.GetDataSet("select * from NewsClass order by Sort","a");
			DropDownList1.DataTextField="ClassName";
			DropDownList1.DataValueField="ClassID";
			DropDownList1.DataSource=ds;
			DropDownList1.DataBind();	
			// The placeholder has an empty value, so Convert.ToInt32 in ConfirmButton_Click throws
			// a FormatException if it is still selected when saving.
			DropDownList1.Items.Insert(0,new ListItem("--新闻分类--",""));
		}

		public void Bind() 
		{
			string ClassID = "";
			// ViewState["comID"] holds the DataGrid key set by the Edit command. int.Parse keeps
			// anything but a number out of the SQL text.
			OleDbDataReader dr=obj.GetDataReader("select * from news where NewsID="+int.Parse(ViewState["comID"].ToString())+"");
			if(dr.Read())
			{
				Title.Value=dr["Title"].ToString();
				Content.Text=dr["Content"].ToString();
				ClassID=dr["ClassID"].ToString();
			} 
			dr.Close();

			//绑定产品类型框
			if( (ClassID != "") && (ClassID != null) )
			{
				for(int i=0;i<DropDownList1.Items.Count;i++)
				{
					if(DropDownList1.Items[i].Value==ClassID)
						DropDownList1.Items[i].Selected=true;
					else DropDownList1.Items[i].Selected=false;
				}
			}	
		}

		//获取分类

		public string GetClass(string str)
		{
			// The id goes through Convert.ToInt32 before it is put into the SQL text, so a
			// non-numeric str throws. If no category matches, the input is returned unchanged,
			// e.g. "7" stays "7".
			int classID=Convert.ToInt32(str);
			OleDbDataReader dr=obj.GetDataReader("select * from NewsClass where ClassID="+classID+"");
			if(dr.Read())
			{
				str=dr["ClassName"].ToString();
			} 
			dr.Close();
			return str;
		}

		public void BindData()    //绑定数据
		{
			string strSql="SELECT * FROM news  order by NewsID desc";
			// GetPageDataSet fetches only the current page, using the pager's PageSize and
			// CurrentPageIndex.
			DataGrid1.DataSource =obj.GetPageDataSet(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex,strSql,"a");
			DataGrid1.DataBind();				
		}

		//删除的时候弹出确认框


		protected void myDataGrid_OnItemDataBound(Object sender, DataGridItemEventArgs e)
		{ 
			// FindControl returns null for rows without LinkButton2, such as the header, and those
			// rows are skipped. Delete buttons get a client-side confirm, so choosing cancel stops
			// the postback.
			if(e.Item.FindControl("LinkButton2")!=null) {

				((LinkButton)e.Item.FindControl("LinkButton2")).Attributes.Add("onClick", "return confirm('是否要删除该纪录吗?');");


			}

		}

		//绑定刷新取消事件	

		
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch(((CommandEventArgs) e).CommandName.ToString())
			{
				case "Delete":
					// Delete passes the row key as a value for the ? placeholder and then rebinds
					// the page that is already showing.
					obj.SqlFunction("delete from News where NewsID=?",Convert.ToInt32(DataGrid1.DataKeys[e.Item.ItemIndex]));
					BindData();
					break;
				case "Edit":
                    // Keeping the key in ViewState carries it across the later Save postback. This
                    // entry is what turns the save into an UPDATE.
                    ViewState["comID"]=DataGrid1.DataKeys[e.Item.ItemIndex];
					Bind();
					break;
			}
		}


		private void ConfirmButton_Click(object sender, System.EventArgs e)  //保存按钮
		{
			int ClassID=Convert.ToInt32(DropDownList1.SelectedItem.Value);
			string strSql="";
			// Convert.ToString(null) returns "", so a missing key fails both tests and leads to
			// INSERT, while any stored key leads to UPDATE.
			if((ViewState["comID"]!=null) || (Convert.ToString(ViewState["comID"])!="") )
			{
				strSql="UPDATE News SET Title='"+SqlStr(Title.Value)+"',Content='"+SqlStr(Content.Text)+"',ClassID="+ClassID+"  WHERE NewsID="+int.Parse(ViewState["comID"].ToString())+"";
			}				
			else
			{
				// AddTime receives DateTime.Now formatted as text in the server's current culture.
				strSql="INSERT INTO News (Title,Content,ClassID,AddTime) VALUES ('"+SqlStr(Title.Value)+"','"+SqlStr(Content.Text)+"',"+ClassID+",'"+DateTime.Now+"')";											
			}

			obj.SqlFunction(strSql);
					
			// A redirect to the same URL issues a fresh GET. This drops ViewState["comID"], so the
			// form returns to insert mode and the list reloads.
			Response.Redirect(Request.RawUrl);						
	
		}

		//转义SQL字符串中的单引号
		private string SqlStr(string str)
		{
			if(str==null) return "";
			// Doubling each quote keeps it inside the SQL string literal, e.g. it's becomes it''s.
			return str.Replace("'","''");
		}

		private void AspNetPager1_PageChanged(object src, WebControlForLcy.PageChangedEventArgs e)
		{
			// The pager index must be set before BindData, because BindData reads
			// CurrentPageIndex.
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}
	}
}
