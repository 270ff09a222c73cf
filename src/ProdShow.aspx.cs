/*
 * Product detail page. On first load, ProdId from the query string selects a ProdMain row whose
 * fields fill the labels and the large image. The list price is kept in ViewState, and
 * BLL.UpdateReadSum is called with ProdId. The buy button then redirects to AddCard.aspx with the
 * ProdId and that saved price.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


namespace galriLor
{
	/// <summary>
	/// ProdShow 的摘要说明。
	/// </summary>
	public class ProdShow : System.Web.UI.Page
	{
		#region 变量申明
		protected System.Web.UI.WebControls.Label ProdName;
		protected System.Web.UI.WebControls.Label Model;
		protected System.Web.UI.WebControls.Label ProdDisc;
		protected System.Web.UI.WebControls.Label PriceOrigin;
		protected System.Web.UI.WebControls.Label PriceList;
		protected System.Web.UI.WebControls.Label MemoSpec;
		protected System.Web.UI.HtmlControls.HtmlImage ProImg;
		protected System.Web.UI.WebControls.ImageButton AddBuy;
		public string ProdId;
		protected Database obj = new Database();
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Convert.ToString turns a missing query value into an empty string rather than null.
			ProdId=Convert.ToString(Request.QueryString["ProdId"]);    //获得ProdId

			if(!IsPostBack)
			{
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
			AddBuy.Click+= new System.Web.UI.ImageClickEventHandler(this.AddBuy_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public void Bind()
		{
			OleDbDataReader dr = obj.GetDataReader("select * from ProdMain where ProdId='"+SqlText(ProdId)+"'");    //转向商品详情页面
			// Only the first matching row is read. With no match the labels keep their markup
			// values and no price is saved, yet UpdateReadSum is still called.
			if(dr.Read())
			{
				ProdName.Text=dr["ProdName"].ToString();
				Model.Text=dr["Model"].ToString();
				PriceOrigin.Text=dr["PriceOrigin"].ToString();
				PriceList.Text=dr["PriceList"].ToString();
				ProdDisc.Text=dr["ProdDisc"].ToString();
				MemoSpec.Text=dr["MemoSpec"].ToString();
				// ApplicationPath is "/" at the site root or e.g. "/app" in a virtual directory.
				// Trimming the slash avoids "//": "/app" + "/UserLoad/Bimg/x.jpg".
				ProImg.Src=Request.ApplicationPath.TrimEnd('/')+GetImage(dr["Bimg"].ToString());
				// The price is saved in ViewState so the click postback, where Bind does not run,
				// can still pass it on.
				this.ViewState["PriceList"]=dr["PriceList"].ToString();   //促销价

			}
			dr.Close();
			BLL b=new BLL();
			b.UpdateReadSum(ProdId);   //更新商品阅读量
		}

		/// <summary>
		/// Returns a path with a leading slash, which Bind prefixes with the application path. An
		/// empty name falls back to /images/ShopPic.gif.
		/// </summary>
		public string GetImage(string image)
		{
			if(image!=""&&image!=null)
			{
				image="/UserLoad/Bimg/"+image;
			}
			else
			{				
				image="/images/ShopPic.gif";
			}
			return image;
		}

		private void AddBuy_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// Uses the raw query ProdId. If no price was saved, Price is appended empty.
			Response.Redirect("AddCard.aspx?ProdId="+Request.QueryString["ProdId"]+"&Price="+this.ViewState["PriceList"]);
		}
	}
}
