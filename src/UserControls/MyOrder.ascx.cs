/*
 * Shows the current user's orders, newest first, with helpers that format each row. GetAllPrice
 * computes the amount payable, and GetState turns a state code into coloured text. UserId is
 * refreshed from the session on each request, but the list is bound only on first load.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		用户控件 MyOrder 的摘要说明。
	/// </summary>
	public class MyOrder : System.Web.UI.UserControl
	{
		protected Database obj=new Database();
	public string UserId;

		protected System.Web.UI.WebControls.DataList DataList1;


		private void Page_Load(object sender, System.EventArgs e)
		{
			UserId=Convert.ToString(Session["UserId"]);
			if(!IsPostBack)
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private static string SqlSafe(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public void BindData()
		{
			string sqlStr="select * FROM OrderList where UserId='"+SqlSafe(UserId)+"' order by OrderTime desc ";
			this.DataList1.DataSource=obj.GetDataSet(sqlStr,"a");
			this.DataList1.DataBind();
		}

		/// <summary>
		/// Sums BuyPrice*ShopSum over the order's OrderDetail rows, scales the sum by UserRate and
		/// adds PayPrice without its ￥ sign. For example, sum 100, rate "0.9" and PayPrice "￥10"
		/// give 100. If a conversion fails, the bare sum is returned, or an empty string when the
		/// order has no detail rows.
		/// </summary>
		public string GetAllPrice(string OrderNum,string PayPrice,string UserRate)
		{
			string strSql="select sum(BuyPrice*ShopSum) as OrderAllSum from OrderDetail  where OrderNum='"+SqlSafe(OrderNum)+"'";
			string AllPrice="";
			System.Data.OleDb.OleDbDataReader dr=obj.GetDataReader(strSql);
			if(dr.Read())
				AllPrice=Convert.ToString(dr["OrderAllSum"].ToString());
			dr.Close();
			try
			{
                                          AllPrice=                               
				Convert.ToString(Convert.ToDecimal(AllPrice)*Convert.ToDecimal(UserRate)+Convert.ToDecimal(PayPrice.Replace("￥","")));
			}
			catch{}
			return AllPrice;
		}


		/// <summary>
		/// "0" gives blue markup and "1" gives red markup. Any other code yields an empty string.
		/// </summary>
		public string GetState(string State)
		{
			string Ret="";
			if(State=="0")
				Ret="<font color=blue>未处理</font>";
			if(State=="1")
				Ret="<font color=red>已处理</font>";
			return Ret;
		}
	}
}
