/*
 * Shows all orders, oldest first, in one unpaged DataGrid. The public helpers GetAllPrice and
 * GetState format an order's total and its state for display. Delete removes an order's detail
 * rows first and then its OrderList row. Edit sends the admin to Admin_order_set.aspx with the
 * order number in the query string.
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
	/// Admin_order 的摘要说明。
	/// </summary>
	public class Admin_order : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		protected Database obj= new Database();

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //首次调入页面
				BindData();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public void BindData()    //绑定数据
		{   

			string strSql="SELECT * FROM OrderList order by OrderTime";
			DataGrid1.DataSource =obj.GetDataSet(strSql,"a");
			DataGrid1.DataBind();				
		}

		//删除的时候弹出确认框

		protected void myDataGrid_OnItemDataBound(Object sender, DataGridItemEventArgs e)
		{ 
			if(e.Item.FindControl("LinkButton2")!=null) {

				((LinkButton)e.Item.FindControl("LinkButton2")).Attributes.Add("onClick", "return confirm('是否要删除该纪录吗?');");


			}

		}
		#region 求订单总金额并且加上运费

		/// <summary>
		/// The total is the sum of BuyPrice*ShopSum over the order's details, times UserRate, plus
		/// PayPrice with any ￥ removed. Example: a sum of 200, a rate of 0.8 and "￥15" give
		/// 200*0.8+15 = 175.0.
		/// </summary>
		public string GetAllPrice(string OrderNum,string PayPrice,string UserRate)
		{
			string strSql="select sum(BuyPrice*ShopSum) as OrderAllSum from OrderDetail  where OrderNum='"+SqlStr(OrderNum)+"'";
			string Price="";
			OleDbDataReader dr=obj.GetDataReader(strSql);
			if(dr.Read())
			{
				Price=System.Convert.ToString(dr["OrderAllSum"].ToString());
			} 
			dr.Close();

			// If any conversion fails, for instance because an order with no details has an empty
			// sum, the catch keeps Price as the raw sum text.
			try{
				Price=System.Convert.ToString(System.Convert.ToDecimal(Price)*System.Convert.ToDecimal(UserRate)+System.Convert.ToDecimal(PayPrice.Replace("￥","")));
			}
			catch{}
			return Price;
		}
		#endregion

		//转义SQL字符串中的单引号
		private string SqlStr(string str)
		{
			if(str==null) return "";
			return str.Replace("'","''");
		}

        public string GetState(string State)
		{
			string Str="";
			// Any state other than "0" or "1" yields an empty string.
			if(State=="0") Str="<font color=blue>未处理</font>";
			if(State=="1") Str="<font color=red>已处理</font>";
			return Str;
		}
		//绑定刷新取消事件	

		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//获取所在行,Datagrid中的数据键
			string OrderNum=DataGrid1.DataKeys[e.Item.ItemIndex].ToString();

			switch(((CommandEventArgs) e).CommandName.ToString())
			{
				case "Delete":
					// Both deletes pass OrderNum as a value for the ? placeholder. The details are
					// removed before the order row.
					obj.SqlFunction("delete from OrderDetail where OrderNum=?",OrderNum);
					obj.SqlFunction("delete from OrderList where OrderNum=?",OrderNum);
					BindData();
					break;
				case "Edit":
					// Admin_order_set reads this value back from QueryString["OrderNum"].
					Response.Redirect("Admin_order_set.aspx?OrderNum="+OrderNum);
					break;
			}
		}

		
	}
}
