/*
 * Lets an administrator view and edit the site-wide contact settings kept in Xml\config.config. On
 * first load, BindData fills six text inputs from positions 2 through 7 of the array returned by
 * BLL.GetStyle(). When the OK image button is clicked, the handler reads the same XML file into a
 * DataSet and overwrites those six columns in the first row. It then writes the file back,
 * refreshes Application["ComName"] from a fresh GetStyle() call, and writes the output of
 * Tool.java_jump_page with a success message and the current raw URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
namespace galriLor.Admin
{
	/// <summary>
	/// Admin_Base 的摘要说明。
	/// </summary>

	public class BaseConfing : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText ComName;
		protected System.Web.UI.HtmlControls.HtmlInputText Tel;
		protected System.Web.UI.HtmlControls.HtmlInputText Email;
		protected System.Web.UI.HtmlControls.HtmlInputText Homepage;
		protected System.Web.UI.HtmlControls.HtmlInputText ShopPage;
		protected System.Web.UI.HtmlControls.HtmlInputText GbPage;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
		protected System.Web.UI.WebControls.ImageButton OkImageButton;

		/// <summary>
		/// Fields are filled only on the first request, so on a postback the values the user typed
		/// are still in the inputs when OkImageButton_Click reads them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //首次调入页面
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
			this.OkImageButton.Click += new System.Web.UI.ImageClickEventHandler(this.OkImageButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public void BindData()
		{
            // GetStyle must return at least eight entries, because indexes 2 to 7 are read; a
            // shorter array throws IndexOutOfRangeException here.
            string[] StyleArr = BLL.GetStyle();	
			ComName.Value=StyleArr[2];      //公司名
			Tel.Value=StyleArr[3];			//电话
			Email.Value=StyleArr[4];		//EMAIL
			Homepage.Value=StyleArr[5];		//商家主页
			ShopPage.Value=StyleArr[6];		//产品主页
			GbPage.Value=StyleArr[7];		//留言主页
		}



		private void OkImageButton_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string File = HttpContext.Current.Request.PhysicalApplicationPath+"Xml\\config.config";
			DataSet myDataSet = new DataSet();
			myDataSet.ReadXml(File);
			// If the file yields no table or no rows, nothing is saved and no message is written,
			// so the click has no visible effect.
			if(myDataSet.Tables.Count!=0 && myDataSet.Tables[0].Rows.Count!=0)
			{
				DataRow row =   myDataSet.Tables[0].Rows[0];
				row["ComName"]=ComName.Value;
				row["Tel"]=Tel.Value;
				row["Email"]=Email.Value;
				row["Homepage"]=Homepage.Value;
				row["ShopPage"]=ShopPage.Value;
				row["GbPage"]=GbPage.Value;
				myDataSet.AcceptChanges();
 				myDataSet.WriteXml(File);                 

                //更新整站信息
                
                string[] StyleArr = BLL.GetStyle();
                // GetStyle is read again after the write so that the cached company name matches
                // the new file. Only ComName is copied into Application state here.
                Application["ComName"] = StyleArr[2];

				Response.Write(Tool.java_jump_page("操作成功!",this.Page.Request.RawUrl));
			}
		}


	}
}
