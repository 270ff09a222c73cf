/*
 * Shows the order summary and turns the cart into an order. Every request, postbacks included,
 * rebinds the labels from the nine-entry session list UserInfo written by Check.aspx and computes
 * the total. Because Load runs before the click event, the OK handler reads label values bound in
 * the same request. The click writes one OrderList row under a random eight-digit number, copies
 * each of the user's ShopCard rows into OrderDetail under that number, then deletes the cart.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

namespace galriLor
{
	/// <summary>
	/// CheckOrder 的摘要说明。
	/// </summary>
	public class CheckOrder : System.Web.UI.Page
	{
		#region 变量申明
		protected System.Web.UI.WebControls.Label PayType;
		protected System.Web.UI.WebControls.Label RecName;
		protected System.Web.UI.WebControls.Label RecPhone;
		protected System.Web.UI.WebControls.Label CompPhone;
		protected System.Web.UI.WebControls.Label RecMail;
		protected System.Web.UI.WebControls.Label RecAddress;
		protected System.Web.UI.WebControls.Label ZipCode;
		protected System.Web.UI.WebControls.Label ReMark;
		protected System.Web.UI.WebControls.Label ShopAllPrice;
		protected System.Web.UI.WebControls.Label PayPrice;
		protected System.Web.UI.WebControls.Label AllPrice;
		protected System.Web.UI.WebControls.Label UserRate;
		protected System.Web.UI.HtmlControls.HtmlInputButton OkButton;
		protected Database obj=new Database();

		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			BLL b = new BLL();
			// The redirect ends the response, so BindData is not reached for a visitor whose login
			// check fails.
			if(b.IsLogin()==false)
			{
				Response.Redirect("Login.aspx");
			}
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
			OkButton.ServerClick += new System.EventHandler(this.OkButton_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		public void BindData()
		{	
					ArrayList arr=new ArrayList();
					arr=(ArrayList)Session["UserInfo"];			//购物车临时信息
					// An empty list, or the eight-entry list filled from the profile in
					// Check.aspx, has no payment price yet, so the user is sent back to
					// Check.aspx.
					if(arr==null||arr.Count<9)		//还没在结账页提交收货信息和付款方式
						Response.Redirect("Check.aspx");
					if(arr.Count>0)
					{
						PayType.Text=arr[0].ToString();
						RecName.Text=arr[1].ToString();
						RecPhone.Text=arr[2].ToString();
						// Entry 3 holds the mobile number entered in Check.aspx and is shown in
						// the CompPhone label.
						CompPhone.Text=arr[3].ToString();
						RecMail.Text=arr[4].ToString();
						ZipCode.Text=arr[5].ToString();
						RecAddress.Text=arr[6].ToString();
						ReMark.Text=arr[7].ToString();
						PayPrice.Text=arr[8].ToString();  //付款方式的钱数
						ShopAllPrice.Text=Convert.ToString(Session["ShopAllPrice"]);  //商品总金额
						UserRate.Text=Convert.ToString(Session["UserRate"]);   //获得折扣
						// Total is goods total times rate plus payment charge, e.g. 200 × 0.9 + 10
						// = 190. Convert.ToDecimal throws if any of these values is empty or not
						// numeric.
						AllPrice.Text=Convert.ToString(Convert.ToDecimal(ShopAllPrice.Text)*Convert.ToDecimal(UserRate.Text)+Convert.ToDecimal(PayPrice.Text));   //总计
 					}
		}

		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		private void OkButton_ServerClick(object sender, System.EventArgs e)
		{
			///开始执行订单生成程序	

			Random r = new Random();
			// Next's upper bound is exclusive, so numbers run from 10000000 to 99999998. The same
			// number links the OrderList row to its OrderDetail rows.
			string sec = ((int)r.Next(10000000,99999999)).ToString();   //获得订单号

			string UserId = Convert.ToString(Session["UserId"]);

			///先向订单列表中增加一个元素
			string sql = "INSERT INTO OrderList (OrderNum,UserId,OrderTime,PayType,PayPrice,RecName,RecAddress,ZipCode,ReMark,RecPhone,RecMail,UserRate) VALUES ('"+sec+"','"+UserId+"','"+DateTime.Now+"','"+SqlText(PayType.Text)+"','"+SqlText(PayPrice.Text)+"','"+SqlText(RecName.Text)+"','"+SqlText(RecAddress.Text)+"','"+SqlText(ZipCode.Text)+"','"+SqlText(ReMark.Text)+"','"+SqlText(RecPhone.Text)+"','"+SqlText(RecMail.Text)+"','"+Convert.ToString(Session["UserRate"])+"')";
			obj.SqlFunction(sql);

			//订单主表已提交，开始把订单商品提交到订单详细表中
			OleDbDataReader dr = obj.GetDataReader("select * from ShopCard where CardID='"+UserId+"'");
			while(dr.Read())
			{
				//如果提交不成功，那么问题会很严重
				sql = "INSERT INTO OrderDetail (OrderNum,UserId,ProdId,OrderTime,BuyPrice,ShopSum) VALUES ('"+sec+"','"+UserId+"','"+dr["ProdId"].ToString()+"','"+DateTime.Now+"','"+dr["Price"].ToString()+"','"+Convert.ToInt32(dr["ShopSum"].ToString())+"')";
				obj.SqlFunction(sql);
			}
			dr.Close();

			//删除购物车里的记录
			if (obj.SqlFunction("delete from ShopCard where CardID='"+UserId+"'"))
				Response.Write(Tool.java_jump_page("你的订单已提交","index.aspx"));
		}
	}
}
