/*
 * Switches the shop's skin. The label shows the current style, and the button replaces images\skin
 * with a copy of the chosen skin folder and records the choice in Xml\config.config.
 */
namespace galriLor.Admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	
	/// <summary>
	///		AddStyle 的摘要说明。
	/// </summary>
	public class AddStyle : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.ImageButton OkImageButton;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			string style=BLL.GetShopStyle();
			// The values skin1 to skin5 get a display name; any other value is shown as stored.
			if(style=="skin1")style="风格1";
			if(style=="skin2")style="风格2";
			if(style=="skin3")style="风格3";
			if(style=="skin4")style="风格4";
			if(style=="skin5")style="风格5";
			// Page_Load runs before the click handler, so on the postback that changes the style
			// this label still shows the previous one.
			this.Label1.Text="当前为"+style;
		}

		#region Web Form Designer generated code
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

		private void OkImageButton_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{   
			string appPath = this.Page.Request.PhysicalApplicationPath;
			// The selected value names a folder under images, so "skin2" gives images/skin2.
			string directoryPath1=appPath+"images/"+this.DropDownList1.SelectedItem.Value;
			string directoryPath2=appPath+"images/skin";
			string deleteDir=appPath+"images\\skin\\";
			//删除目录
			BLL.DeletetDir(deleteDir);
			//复制文件夹
			BLL.copyDirectory(directoryPath1,directoryPath2);

			//更改配置文件
			string _path = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + "Xml\\config.config";
			DataSet ds=new DataSet();			
			ds.ReadXml(_path);
			// Only the first row of the first table is changed; if the file has no rows, the
			// config stays as it was even though the images have already been copied.
			if(ds.Tables.Count!=0 && ds.Tables[0].Rows.Count!=0)
			{
				DataRow dr=ds.Tables[0].Rows[0];
				dr["Style"]= this.DropDownList1.SelectedItem.Value;
				ds.AcceptChanges();		
				ds.WriteXml(_path);
			}			
			
			// The success message is written even when the config was not updated.
			Response.Write(Tool.java_jump_page("操作成功!", this.Page.Request.RawUrl));
		}
	}
}
