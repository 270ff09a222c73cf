/*
 * Shows one order, chosen by the OrderNum query-string value, together with its line items, and
 * lets the admin mark it processed or unprocessed with a note. On first load, BindOrder binds the
 * OrderDetail rows and sums each item's Price label into lblTotal. Bind then reads the OrderList
 * row, fills the labels and computes the grand total from lblTotal, so BindOrder must run first.
 * StateYes and LinkButton1 write State '1' or '0' with the note and return to Admin_order.aspx,
 * and LinkButton2 only returns.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
namespace galriLor.Admin
{
	/// <summary>
	/// Admin_order_set 的摘要说明。
	/// </summary>
	public class Admin_order_set : System.Web.UI.Page
	{
		public string OrderNum;
		protected System.Web.UI.WebControls.Label OrderNumText;
		protected System.Web.UI.WebControls.Label OrderTime;
		protected System.Web.UI.WebControls.Label UserName;
		protected System.Web.UI.WebControls.Label HomePhone;
		protected System.Web.UI.WebControls.Label UserMail;
		protected System.Web.UI.WebControls.Label Address;
		protected System.Web.UI.WebControls.Label ZipCode;
		protected System.Web.UI.WebControls.Label PayType;
		protected System.Web.UI.WebControls.Label PayPrice;
		protected System.Web.UI.WebControls.Label ReMark;
        protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lblTotal;
		protected System.Web.UI.WebControls.Label lblPayPrice;
		protected System.Web.UI.WebControls.Label AllPriceText;
		protected System.Web.UI.WebControls.Label UserId;
		protected System.Web.UI.WebControls.LinkButton StateYes;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.TextBox Meno;
		protected System.Web.UI.WebControls.LinkButton LinkButton2;
		protected System.Web.UI.WebControls.Label LblState;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label UserRate;

		protected Database obj= new Database();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// OrderNum is read on every request, postbacks included, because the click handlers
			// need it for their UPDATE statements.
			OrderNum=Request.QueryString["OrderNum"];
			if(!Page.IsPostBack)
			{
				// BindOrder must run before Bind, since Bind multiplies the lblTotal that
				// BindOrder sets.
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
			this.StateYes.Click += new System.EventHandler(this.StateYes_Click);
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		public void Bind()
		{
			string strSql="select * from OrderList  where  OrderNum='"+SqlStr(OrderNum)+"'";		
			OleDbDataReader dr=obj.GetDataReader(strSql);
			if(dr.Read())
			{
				UserId.Text=dr["UserId"].ToString();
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
				Meno.Text=dr["AdminReMark"].ToString();
				LblState.Text=GetState(dr["State"].ToString());
				UserRate.Text=dr["UserRate"].ToString();
				try
				{
					// Example: lblTotal 200, UserRate 0.8 and PayPrice "￥15" give 175.0. If a
					// conversion fails, AllPriceText keeps the text it already had.
					AllPriceText.Text=System.Convert.ToString(System.Convert.ToDecimal(lblTotal.Text)*System.Convert.ToDecimal(UserRate.Text)+System.Convert.ToDecimal(PayPrice.Text.Replace("￥","")));
				}
				catch{}
			} 
			dr.Close();
			// The order number is shown even if no OrderList row matched.
			OrderNumText.Text=OrderNum;
		}
		//获取订单状态方法

		public string GetState(string State)
		{
			string Str="";
			if(State=="0") Str="<font color=blue>未处理</font>";
			if(State=="1") Str="<font color=red>已处理</font>";
			return Str;
		}
		//获取产品总金额				
		public string GetAllPrice(string ShopSum,string BuyPrice)
		{
			// ShopSum must parse as an int and BuyPrice as a decimal, e.g. "3" and "12.5" give
			// "37.5".
			return Convert.ToString(Convert.ToInt32(ShopSum)*Convert.ToDecimal(BuyPrice));
		}
		public void BindOrder()    //绑定订单产品
		{   
			string strSql="select * FROM OrderDetail where  OrderNum='"+SqlStr(OrderNum)+"'order by OrderTime desc ";
			DataSet ds=obj.GetDataSet(strSql,"a");
			DataList1.DataSource =ds;
			DataList1.DataBind();
			decimal Price=new decimal(0);   

			// This assumes DataList1.Items matches the rows one to one, with each item holding a
			// "Price" label whose text parses as a decimal. An empty or missing label throws an
			// exception.
			for(int i=0;i<ds.Tables["a"].Rows.Count;i++)
			{
				Label lblPrice=(System.Web.UI.WebControls.Label)DataList1.Items[i].FindControl("Price");
				Price+=Convert.ToDecimal(lblPrice.Text);
			}

			lblTotal.Text=Price.ToString();


		}	
		//转义SQL字符串中的单引号
		private string SqlStr(string str)
		{
			if(str==null) return "";
			return str.Replace("'","''");
		}
		private void StateYes_Click(object sender, System.EventArgs e)
		{
			string strSql;
			// Marks the order processed and replaces AdminReMark with the Meno text. Both string
			// values have their quotes doubled.
			strSql="UPDATE OrderList SET State='1',AdminReMark='"+SqlStr(this.Meno.Text)+"' where OrderNum='"+SqlStr(OrderNum)+"'";
			obj.SqlFunction(strSql);
			Response.Redirect("Admin_order.aspx");	
		}

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			string strSql;
			// Sets the order back to unprocessed and likewise replaces AdminReMark with the note.
			strSql="UPDATE OrderList SET State='0',AdminReMark='"+SqlStr(this.Meno.Text)+"' where OrderNum='"+SqlStr(OrderNum)+"'";
			obj.SqlFunction(strSql);
			Response.Redirect("Admin_order.aspx");		
		}

		private void LinkButton2_Click(object sender, System.EventArgs e)
		{
			// Returns to the order list without writing anything.
			Response.Redirect("Admin_order.aspx");						
	
        }
    }
}
