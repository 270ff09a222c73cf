/*
 * Adds a product to the logged-in user's favourites. Page_Load reads ProdId from the query string
 * and sends the visitor to Login.aspx when IsLogin returns false. Otherwise it inserts a Fav row
 * only if no row already exists for that ProdId and UserId, so repeat visits add nothing new. The
 * script from Tool.java_close_page is written whether the row is new or already present.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace galriLor
{
	/// <summary>
	/// AddFav 的摘要说明。
	/// </summary>
	public class AddFav : System.Web.UI.Page
	{
		public string ProdId="";
		protected Database obj = new Database();

		private void Page_Load(object sender, System.EventArgs e)
		{
				// 在此处放置用户代码以初始化页面
			if(Request.QueryString["ProdId"]!=null)ProdId=Convert.ToString(Request.QueryString["ProdId"]);   //获得ProdId
			BLL b = new BLL();
			if(b.IsLogin()==false)
			{
				Response.Redirect("Login.aspx");
			}
			else
			{  
				string UserId = Convert.ToString(Session["UserId"]);   //获得UserId
				if(!obj.IsExist("select ItemID FROM Fav where ProdId='"+SqlText(ProdId)+"' and UserId='"+UserId+"'")) //该商品不在收藏夹中
				{
					string sql = "INSERT INTO Fav(ProdId,UserId,AddTime) VALUES ('"+SqlText(ProdId)+"','"+UserId+"','"+DateTime.Now+"')";
					obj.SqlFunction(sql);
				}
				Response.Write(Tool.java_close_page("商品已加入收藏夹中！"));  //关页显示
			}
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. A null value comes back as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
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
