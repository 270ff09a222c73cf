/*
 * Profile editor for the logged-in user. Page_Load sends visitors who are not logged in to
 * Login.aspx and takes UserId from the session. On first load, Bind copies the UserMain row into
 * the inputs and keeps Sex in view state. Button1_ServerClick writes every field back with one
 * UPDATE keyed on UserId, reusing the kept Sex value.
 */
namespace galriLor.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		用户控件 UserEdit1 的摘要说明。
	/// </summary>
	public class UserEdit1 : System.Web.UI.UserControl
	{
		public string UserId="";


	protected System.Web.UI.WebControls.Label UserIdText;
	protected System.Web.UI.HtmlControls.HtmlInputText UserName;
	protected System.Web.UI.HtmlControls.HtmlInputText UserMail;
	protected System.Web.UI.HtmlControls.HtmlInputText Address;
	protected System.Web.UI.HtmlControls.HtmlInputText ZipCode;
	protected System.Web.UI.HtmlControls.HtmlInputText HomePhone;
	protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
	protected System.Web.UI.HtmlControls.HtmlInputText Mobile;
	protected System.Web.UI.HtmlControls.HtmlInputText UserQQ;
	protected System.Web.UI.HtmlControls.HtmlInputText UserMSN;
	protected System.Web.UI.HtmlControls.HtmlInputText Country;
	protected System.Web.UI.HtmlControls.HtmlInputText Province;
	protected System.Web.UI.HtmlControls.HtmlInputText City;
	protected System.Web.UI.HtmlControls.HtmlInputText Birthday;
	protected System.Web.UI.HtmlControls.HtmlTextArea ReMark;

		private void Page_Load(object sender, System.EventArgs e)
		{
			BLL blllogin=new BLL();
			// Response.Redirect with only a URL ends the response, so nothing below runs for
			// visitors who are not logged in.
			if(!blllogin.IsLogin())
				Response.Redirect("Login.aspx");

			// UserId is set on every request, postbacks included, because Button1_ServerClick
			// needs it for its WHERE clause.
			UserId=Convert.ToString(Session["UserId"]);
			this.UserIdText.Text=UserId;
			if(!IsPostBack)
				Bind();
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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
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
			System.Data.OleDb.OleDbDataReader dr=obj.GetDataReader("select * from UserMain where UserId='"+SqlSafe(UserId)+"'");
			// With no matching row, the inputs stay empty and view state holds no Sex.
			if(dr.Read())
			{
				this.UserName.Value=dr["UserName"].ToString();
				this.UserMail.Value=dr["UserMail"].ToString();
				this.Address.Value=dr["Address"].ToString();
				this.ZipCode.Value=dr["ZipCode"].ToString();
				this.HomePhone.Value=dr["HomePhone"].ToString();
				this.Mobile.Value=dr["Mobile"].ToString();
				this.UserQQ.Value=dr["UserQQ"].ToString();
				this.UserMSN.Value=dr["UserMSN"].ToString();
				this.Country.Value=dr["Country"].ToString();
				this.Province.Value=dr["Province"].ToString();
				this.City.Value=dr["City"].ToString();
				this.Birthday.Value=dr["Birthday"].ToString();
				this.ReMark.Value=dr["ReMark"].ToString();
				this.ViewState["Sex"]=dr["Sex"].ToString();	//表单里没有性别，保存时照原样写回

			}
			dr.Close();
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			// Convert.ToString turns a missing view-state entry into an empty string, so Sex is
			// written as '' when Bind found no row.
			string Sex=SqlSafe(Convert.ToString(this.ViewState["Sex"]));
			
			// Each input is written as typed, with its single quotes doubled, so an empty input
			// clears its column. Only the row whose UserId matches the session id is changed, and
			// nothing is shown to the user afterwards.
			string strSql="UPDATE UserMain "
				+"SET UserName='"+SqlSafe(this.UserName.Value)+"',"
				+"UserMail='"+SqlSafe(this.UserMail.Value)+"',"
				+"Address='"+SqlSafe(this.Address.Value)+"',"
				+"ZipCode='"+SqlSafe(this.ZipCode.Value)+"',"
				+"HomePhone='"+SqlSafe(this.HomePhone.Value)+"',"
				+"Mobile='"+SqlSafe(this.Mobile.Value)+"',"
				+"UserQQ='"+SqlSafe(this.UserQQ.Value)+"',"
				+"UserMSN='"+SqlSafe(this.UserMSN.Value)+"',"
				+"Country='"+SqlSafe(this.Country.Value)+"',"
				+"Province='"+SqlSafe(this.Province.Value)+"',"
				+"City='"+SqlSafe(this.City.Value)+"',"
				+"Sex='"+Sex+"',"
				+"Birthday='"+SqlSafe(this.Birthday.Value)+"',"
				+"ReMark='"+SqlSafe(this.ReMark.Value)+"'  WHERE UserId='"+SqlSafe(UserId)+"'";
			obj.SqlFunction(strSql);
			
		}
	}
}
