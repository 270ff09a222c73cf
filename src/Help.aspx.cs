/*
 * Shows one help entry from Xml\help.config. The ID query value selects the XML element ID whose
 * text equals it, and the third child of that element's parent becomes the content. A fixed title
 * for IDs 1 to 4 is stored in ViewState, and any other ID gets an empty title. Loading happens
 * only on the first request.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Xml;

namespace galriLor
{
	/// <summary>
	/// Help 的摘要说明。
	/// </summary>
	public class Help : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Content;
		protected Database obj= new Database();
		protected string p="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The path is set before Bind because GetDoc loads from it.
			p = Request.PhysicalApplicationPath+"Xml\\help.config";
			// 在此处放置用户代码以初始化页面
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		public void Bind()
		{
			string DataId=Request.QueryString["ID"];
			XmlDocument doc= GetDoc();
			try
			{
				// Any failure here, such as no matching ID node or fewer than three child nodes,
				// is swallowed. Content then stays empty while the title below is still set.
				XmlNode n= doc.SelectSingleNode("//ID[text()='"+DataId+"']");  //找到节点
				Content.Text=n.ParentNode.ChildNodes.Item(2).InnerText;		
			}catch{}
			switch(DataId)
			{
				case "1":
					this.ViewState["Title"]="付款方式";
					return;
				case "2":
					this.ViewState["Title"]="常见问题";
					return;
				case "3":
					this.ViewState["Title"]="购物指南";
					return;
				case "4":
					this.ViewState["Title"]="站内公告";
					return;
				default:
					this.ViewState["Title"]="";
					return;
			}
        
		}

		public XmlDocument GetDoc()
		{
			XmlDocument doc= new XmlDocument();
			doc.Load(p);
			return doc;
		}





	}
}
