/*
 * Holds application-level handlers. At start-up it caches shop-wide values in Application state
 * from BLL.GetStyle, plus a notice text from CXml.GetGongGao passed through Tool.GetStringFormat
 * with 30. At the end of each request it appends a fixed HTML footer to successful HTML responses.
 * The other handlers are empty.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace galriLor
{
	/// <summary>
	/// Global 的摘要说明。
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{
			//获得全局共享的变量
			string[] abc=galriLor.BLL.GetStyle();
			// Entries 2, 6 and 7 of the returned array are used. ShopPage is read by the product
			// list pages as their page size.
			Application["ComName"]=abc[2];
			Application["ShopPage"]=abc[6];
			Application["GbPage"]=abc[7];
			Application["GongGao"] = Tool.GetStringFormat(galriLor.CXml.GetGongGao(),30);//公告


			Server.ClearError();  //清除错误
			
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{			

		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{
			// The footer is added only when the content type is exactly text/html and the status
			// is 200. Redirects, scripts and images get no extra markup.
			if(Response.ContentType=="text/html"&&Response.StatusCode==200)	//只加在页面后，不加到转向、脚本和图片里
			Response.Write("<table border='0' width='100%'><tr><td align='center' width='100%'>合作伙伴：<a href='http://www.partner.example'><font  color='red'>示例站点</font></a><br><br></td></tr></table>");
		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
