/*
 * Home page with two lists of up to 18 products marked IsShow '1', newest AddTime first.
 * DataListNew gets all such products, and DataListTj only those with TuiJian '1'. Both are bound
 * on first load only. GetImage turns an image file name into a path under UserLoad/Simg.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor
{
	/// <summary>
	/// Index 的摘要说明。
	/// </summary>
	public class Index : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataListNew;
		protected Database obj=new Database();
		protected System.Web.UI.WebControls.DataList DataListTj;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				BindData1();
				BindData2();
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

		public void BindData1()
		{
			string sql = "SELECT top 18 * FROM ProdMain where IsShow='1' order by AddTime desc";
			DataListNew.DataSource = obj.GetDataSet(sql,"a");
			DataListNew.DataBind();
		}
		
		
		public void BindData2()
		{
			string sql = "SELECT top 18 * FROM ProdMain where IsShow='1' and  TuiJian='1' order by AddTime desc";
        	DataListTj.DataSource = obj.GetDataSet(sql, "a");
			DataListTj.DataBind();
		}
		public string GetImage(string image)
		{
			// A null or empty name falls back to images/null.gif. For example, "a.jpg" becomes
			// "UserLoad/Simg/a.jpg", a path relative to the current page.
			if(image!=""&&image!=null)
			{
				image="UserLoad/Simg/"+image;
			}
			else
			{
				image="images/null.gif";
			}
			return image;
		}

	}
}
