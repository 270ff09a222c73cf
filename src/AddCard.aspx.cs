/*
 * Adds one unit of the product given by the ProdId query string to the cart that BLL.GetCardID
 * identifies, then sends the browser to MyCar.aspx. Page_Load reads the product's list price. It
 * then either raises the quantity of an existing cart row or inserts a new row, and runs that
 * statement through the shared Database object.
 */
namespace galriLor
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;

	/// <summary>
	///		AddCard 的摘要说明。
	/// </summary>
	public class AddCard : System.Web.UI.Page
	{
	protected Database obj=new Database();

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. Null stays null.
		/// </summary>
		private static string SqlSafe(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			BLL bll=new BLL();
			string CardID=SqlSafe(bll.GetCardID());
			string ProdId=SqlSafe(this.Page.Request.QueryString["ProdId"]);
			int ShopSum=1;
			decimal Price=0;	//价格取商品表里的现价
			OleDbDataReader dr=obj.GetDataReader("select PriceList from ProdMain where ProdId=?",this.Page.Request.QueryString["ProdId"]);
			// When ProdMain has no matching row, Price stays 0, and a new cart row gets that
			// price.
			if(dr.Read())
				Price=Convert.ToDecimal(dr["PriceList"]);
			dr.Close();
			string sqlStr="";
			if(obj.IsExist("select ItemID from ShopCard where ProdId='"+ProdId+"' and CardID='"+CardID+"'"))
			{
				// With ShopSum 1, a row holding quantity 2 ends up with 3.
				sqlStr="update ShopCard set ShopSum="+ShopSum+"+ShopSum where ProdId='"+ProdId+"' and CardID='"+CardID+"'";
			}
			else
			{
				sqlStr="INSERT INTO ShopCard(CardID,ProdId,Price,ShopSum,ShopTime) VALUES ('"
					+ CardID + "','"
					+ ProdId + "','"
					+ Price + "',"
					+ ShopSum + ",'"
					+ DateTime.Now + "')";
			}

			// On success Response.Redirect ends the response. On failure the busy message is
			// written and Response.End stops the page.
			if(obj.SqlFunction(sqlStr))
				Response.Redirect("MyCar.aspx");
			else
			{
				Response.Write("系统忙，请稍后再试！");
				Response.End();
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
	}
}
