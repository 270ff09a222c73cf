/*
 * Shows one of the current user's orders, chosen by the OrderNum query string. On first load,
 * BindOrder binds the line items and adds up their Price labels into lblTotal. Bind then fills the
 * recipient and payment labels from OrderList and computes the grand total from lblTotal, UserRate
 * and PayPrice. Because Bind reads lblTotal, the two calls must stay in this order.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		用户控件 MyOrder_detail 的摘要说明。
	/// </summary>
	public class MyOrder_detail : System.Web.UI.UserControl
	{
	public string UserId;
	public string OrderNum;


	protected System.Web.UI.WebControls.DataList DataList1;
	protected System.Web.UI.WebControls.Label OrderNumText;
	protected System.Web.UI.WebControls.Label OrderTime;
	protected System.Web.UI.WebControls.Label UserName;
	protected System.Web.UI.WebControls.Label HomePhone;
	protected System.Web.UI.WebControls.Label Address;
	protected System.Web.UI.WebControls.Label ZipCode;
	protected System.Web.UI.WebControls.Label PayType;
	protected System.Web.UI.WebControls.Label UserMail;
	protected System.Web.UI.WebControls.Label PayPrice;
	protected System.Web.UI.WebControls.Label Memo;
	protected System.Web.UI.WebControls.Label lblTotal;
	protected System.Web.UI.WebControls.Label lblPayPrice;
	protected System.Web.UI.WebControls.Label AllPriceText;
	protected System.Web.UI.WebControls.Label UserRate;
	protected System.Web.UI.WebControls.Label ReMark;

		private void Page_Load(object sender, System.EventArgs e)
		{
			UserId=Convert.ToString(Session["UserId"]);
			OrderNum=this.Page.Request.QueryString["OrderNum"];
			if(!IsPostBack)
			{
				// The session rate is shown first. Bind replaces it with the rate stored on the
				// order row when one is found.
				UserRate.Text=Convert.ToString(Session["UserRate"]);
				BindOrder();
				Bind();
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

		protected Database obj=new Database();

		private static string SqlSafe(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public void Bind()
		{
			string sqlStr="select * from OrderList  where UserId='"+SqlSafe(UserId)+"'and OrderNum='"+SqlSafe(OrderNum)+"'";
			System.Data.OleDb.OleDbDataReader dr=obj.GetDataReader(sqlStr);
			// With no row for this user and order number, the labels stay empty and only the order
			// number is shown.
			if(dr.Read())
			{
				OrderTime.Text=dr["OrderTime"].ToString();
				UserName.Text=dr["RecName"].ToString();
				HomePhone.Text=dr["RecPhone"].ToString();
				UserMail.Text=dr["RecMail"].ToString();
				Address.Text=dr["RecAddress"].ToString();
				ZipCode.Text=dr["ZipCode"].ToString();
				ReMark.Text=dr["ReMark"].ToString();
				PayType.Text=dr["PayType"].ToString();
				PayPrice.Text=dr["PayPrice"].ToString();
				lblPayPrice.Text=dr["PayPrice"].ToString();
				UserRate.Text=dr["UserRate"].ToString();
				try
				{
					// For example, total 200, rate 0.8 and PayPrice "￥15" give 175. A failed
					// conversion leaves AllPriceText unchanged.
					AllPriceText.Text=Convert.ToString(Convert.ToDecimal(lblTotal.Text)*Convert.ToDecimal(UserRate.Text)+Convert.ToDecimal(PayPrice.Text.Replace("￥","")));
				}
				catch{}
			}
			dr.Close();
			OrderNumText.Text=OrderNum;


		
		}



		 
		 
		//计算总价
		public string GetAllPrice(string ShopSum,string BuyPrice)
		{
			// Multiplies quantity by unit price: "3" and "12.50" give "37.50". Non-numeric input
			// throws.
			return Convert.ToString(Convert.ToInt32(ShopSum)*Convert.ToDecimal(BuyPrice));
		}
		public void BindOrder()
		{
			string sqlStr="select * FROM OrderDetail where UserId='"+SqlSafe(UserId)+"' and OrderNum='"+SqlSafe(OrderNum)+"'order by OrderTime desc ";
			DataSet ds=obj.GetDataSet(sqlStr,"a");
			this.DataList1.DataSource=ds;
			this.DataList1.DataBind();
			decimal i_price=0;
			// Relies on DataList1 having one item per table row, each with a Price label that
			// holds a decimal. With zero rows the total is 0.
			for(int ii=0;ii<ds.Tables["a"].Rows.Count;ii++)
			{
				Label lab=(Label)DataList1.Items[ii].FindControl("Price");
				i_price=i_price+Convert.ToDecimal(lab.Text);
			}
			lblTotal.Text=i_price.ToString();
		}



	}
}
