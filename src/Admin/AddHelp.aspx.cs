/*
 * Edits help entries stored in the XML file Xml\help.config under the application root, not in the
 * database. BindData loads the file into a DataSet for the grid. The grid's Edit command keeps the
 * entry's ID in ViewState and copies that entry's text into the Content area. okButton then writes
 * the text back through GetDoc, UpDate and SaveDoc and reloads the page.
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
	///		AddHelp 的摘要说明。
	/// </summary>
	public class AddHelp : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.LinkButton okButton;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlTextArea Content;
		protected Database obj=new Database();
		protected string p="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Set on every request, before postback events run, because GetDoc, SaveDoc and
			// BindData all read this path.
			p=Request.PhysicalApplicationPath+"Xml\\help.config";
		
			if(!IsPostBack)
				BindData();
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
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		//数据绑定

		public void BindData()
		{
			try
			{
				DataSet ds=new DataSet();			
				ds.ReadXml(p);			
				DataGrid1.DataSource=ds;
				DataGrid1.DataBind();
			}
			catch(Exception e)
			{
				// Wraps any read or parse failure and keeps the original details in the message.
				throw new Exception("Error in xml "+e.ToString());
			}
			
			
		}
		public void Bind()
		{
			System.Xml.XmlDocument doc=this.GetDoc();
			try
			{
				// Finds the ID element whose text equals the stored key and takes the entry's text
				// from the third child (index 2) of that element's parent; if nothing matches, the
				// empty catch leaves Content unchanged.
				System.Xml.XmlNode node=doc.SelectSingleNode("//ID[text()='"+ViewState["ID"]+"']");
				//绑定数据到文本框
				Content.Value=node.ParentNode.ChildNodes.Item(2).InnerText;
				
			}catch{}
			
		}
		//获取doc
		public System.Xml.XmlDocument GetDoc()
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
			// With no resolver, Load does not fetch external DTDs or entities that the file refers
			// to.
			doc.XmlResolver=null;
			doc.Load(p);
			return doc;
		}

		//储存doc
		public void SaveDoc(System.Xml.XmlDocument doc)
		{	
		
			doc.Save(p);
		}
		
		public void UpDate()
		{	
			System.Xml.XmlDocument doc=this.GetDoc();
			try
			{
				System.Xml.XmlNode node=doc.SelectSingleNode("//ID[text()='"+ViewState["ID"]+"']");
				if(node!=null)
					node.ParentNode.ChildNodes.Item(2).InnerText=Content.Value;
				// The document is saved even when no node matched, which rewrites the file
				// unchanged.
				this.SaveDoc(doc);
			}
			catch(Exception e)
			{
				throw new Exception("Error in xml "+e.ToString());
			}
			
		}
		//数据表格单击时要处理的内容
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string id;
			id=Convert.ToString(DataGrid1.DataKeys[e.Item.ItemIndex]);
			switch(((System.Web.UI.WebControls.CommandEventArgs)(e)).CommandName.ToString())
			{
				case "Edit":			//编辑
					ViewState["ID"]=DataGrid1.DataKeys[e.Item.ItemIndex];
					Bind();
					break;
			}
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{			
			// Saves only when Edit has stored an ID; the redirect runs either way.
			if((ViewState["ID"]!=null)&&(Convert.ToString(ViewState["ID"])!=""))UpDate();							
				Response.Redirect(Request.RawUrl);								
		}		
	}
}
