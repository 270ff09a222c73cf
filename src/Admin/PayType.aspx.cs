/*
 * Keeps a list of items in Xml\PayType.config and shows it in DataGrid1. Edit stores the clicked
 * row's key in ViewState["ID"], and Bind copies that item's first two children into Title and
 * Content. okButton_Click then updates the item, or appends a new Item with Price, Method and ID
 * children when no key is held. Delete removes the whole Item. Every change loads the file, saves
 * the whole document back, and redirects so the grid rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace galriLor.Admin
{
	/// <summary>
	/// 设置配送方式
	/// </summary>
	public class PayType : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.LinkButton okButton;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlInputText Content;
		protected System.Web.UI.HtmlControls.HtmlInputText Title;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected Database obj=new Database();

		private void Page_Load(object sender, System.EventArgs e)
		{
            // The grid is bound only on a first load; each handler ends with a redirect, which
            // arrives as a fresh GET and rebinds.
            if (!IsPostBack)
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
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 数据访问
		//--绑定数据
		public void BindData()
		{
			try
			{
				//--xml文件路径
				string xmlurl=Request.PhysicalApplicationPath+"Xml\\PayType.config";
				DataSet ds=new DataSet();
                // ReadXml infers a table from the repeated elements, and that table feeds the
                // grid; any failure is rethrown with the original exception text.
                ds.ReadXml(xmlurl);
				DataGrid1.DataSource=ds;
				DataGrid1.DataBind();
			}
			catch(Exception e)
			{
				throw new Exception("Error in xml "+e.ToString());
			}
		}
		//--绑定数据
		public void Bind()
		{
			string xmlurl=Request.PhysicalApplicationPath+"Xml\\PayType.config";
			string ti="";
			string con="";
			//--获取xml文件
			XmlDocument doc=GetDoc();
			try
			{
				// The XPath finds the ID element whose text equals the held key; if none matches,
				// node is null, the empty catch swallows the exception and both boxes are set to
				// "".
				XmlNode node=doc.SelectSingleNode("//ID[text()='"+ViewState["ID"]+"']");
				// Children are read by position, 0 then 1, which matches the Price-then-Method
				// order that Add writes.
				ti=node.ParentNode.ChildNodes.Item(0).InnerText;
				con=node.ParentNode.ChildNodes.Item(1).InnerText;
			}
			catch{}
			Title.Value=ti;
			Content.Value=con;
		}
		//--获取xml文件
		public XmlDocument GetDoc()
		{
			string xmlurl=Request.PhysicalApplicationPath+"Xml\\PayType.config";
			XmlDocument doc=new XmlDocument();
			// With no resolver, the document loads without fetching any external DTDs or entities.
			doc.XmlResolver=null;
			doc.Load(xmlurl);
			return doc;
		}
		//--保存xml
		public void SaveDoc(XmlDocument doc)
		{
			string xmlurl=Request.PhysicalApplicationPath+"Xml\\PayType.config";
			doc.Save(xmlurl);

		}
		//--修改
		public void UpDate()
		{
			XmlDocument doc=GetDoc();
			try
			{
				XmlNode node=doc.SelectSingleNode("//ID[text()='"+ViewState["ID"]+"']");
				// A missing node leaves the document unchanged, but it is still saved.
				if(node!=null)
				{
					node.ParentNode.ChildNodes.Item(0).InnerText=Title.Value;
					node.ParentNode.ChildNodes.Item(1).InnerText=Content.Value;
				}
				SaveDoc(doc);
			}
			catch(Exception e)
			{
				throw new Exception("Error in xml "+e.ToString());
			}
		}
		//--添加
		public void Add()
		{
            XmlDocument doc = GetDoc();
            XmlElement item = doc.CreateElement("Item");
            XmlElement title = doc.CreateElement("Price");
            XmlElement content = doc.CreateElement("Method");
            XmlElement id = doc.CreateElement("ID");
            title.InnerText = Title.Value;
            content.InnerText = Content.Value;
            // The ID is the current time in the server's default format, so it is unique only to
            // the second.
            id.InnerText = System.DateTime.Now.ToString();
            item.AppendChild(title);
            item.AppendChild(content);
            item.AppendChild(id);
            //--添加一个节点
            doc.DocumentElement.AppendChild(item);
            SaveDoc(doc);
		}
		#endregion

		#region 事件
		//--操作数据
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string xmlurl=Request.PhysicalApplicationPath+"Xml\\PayType.config";
			// Key of the clicked row, used to find its ID element.
			string ID=Convert.ToString(DataGrid1.DataKeys[e.Item.ItemIndex]);
			switch(e.CommandName.ToString())
			{			
				case "Delete"://--删除
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					doc.XmlResolver=null;
					doc.Load(xmlurl);
					XmlNode node=doc.SelectSingleNode("//ID[text()='"+ID+"']");
					if(node!=null) 
					{
						// Removes the whole Item element that contains the matching ID, not just
						// the ID node.
						node.ParentNode.ParentNode.RemoveChild(node.ParentNode);
						doc.Save(xmlurl);
					}
					Response.Redirect(Page.Request.RawUrl);
						break;	
				case "Edit"://--修改
                    // The key is kept in ViewState so that okButton_Click, on a later postback,
                    // takes the update path.
                    this.ViewState["ID"] = DataGrid1.DataKeys[e.Item.ItemIndex];
					Bind();
						break;
			}
		}
		//--添加
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// A non-empty held key means update; otherwise a new item is appended.
			if(this.ViewState["ID"]!=null && Convert.ToString(this.ViewState["ID"])!="")//修改
				UpDate();
			else //--添加
				Add();
			Response.Redirect(Request.RawUrl);
		}
		#endregion
	}
}
