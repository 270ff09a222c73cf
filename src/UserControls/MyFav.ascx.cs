/*
 * Lists the current user's favourites, joined with product data and newest first, and deletes the
 * checked ones. UserId comes from Session["UserId"] on every request. The list is bound only on
 * first load, so on a postback the items and their checkbox states are rebuilt from view state for
 * DelButton_ServerClick.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		用户控件 MyFav 的摘要说明。
	/// </summary>
	public class MyFav : System.Web.UI.UserControl
	{
	public string UserId;

	protected System.Web.UI.WebControls.DataList DataList1;
		protected Database obj=new Database();
	protected System.Web.UI.HtmlControls.HtmlInputButton DelButton;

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
			this.DelButton.ServerClick += new System.EventHandler(this.DelButton_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private static string SqlSafe(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public void BindData()
		{
			string sqlStr="select t1.ItemID,t1.AddTime,t2.* FROM Fav t1 inner join ProdMain t2 on t1.ProdId=t2.ProdId where t1.UserId='"+SqlSafe(UserId)+"' order by t1.AddTime desc ";
			this.DataList1.DataSource=obj.GetDataSet(sqlStr,"a");
			this.DataList1.DataBind();
		}

		private void DelButton_ServerClick(object sender, System.EventArgs e)
		{
			// Each item must contain CheckBox1 and LabelItemID. The label text is the Fav ItemID,
			// and Convert.ToInt32 throws if it is not numeric.
			for(int i=0;i<DataList1.Items.Count;i++)
			{
				CheckBox cb=(CheckBox)DataList1.Items[i].FindControl("CheckBox1");
				Label lbitemid=(Label)DataList1.Items[i].FindControl("LabelItemID");
				string strItemId=lbitemid.Text;
				if(cb.Checked)
				{
					string strDel="Delete from Fav where ItemID="+Convert.ToInt32(strItemId)+"";
					obj.SqlFunction(strDel);
				}
			}
			// Rebinding afterwards drops the deleted rows from the list shown.
			this.BindData();
		}

	}
}
