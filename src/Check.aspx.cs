/*
 * Collects delivery details and a payment method before an order is confirmed. On first load GetDL
 * fills the payment list from Xml\PayType.config. BindData then fills the form from the session
 * list UserInfo, building that list from the user's UserMain row when it is absent. The goods
 * total and rate are shown from session values set elsewhere. OkButton stores the edited values
 * and the chosen payment's price back into UserInfo as a nine-entry list, then moves on to
 * CheckOrder.aspx, which reads the entries by position.
 */
using System;
using System.Collections;
using System.Data;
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
	/// Check 的摘要说明。
	/// </summary>
	public class Check : System.Web.UI.Page
	{
		#region 变量申明
		protected System.Web.UI.HtmlControls.HtmlInputText RecName;
		protected System.Web.UI.HtmlControls.HtmlInputText RecPhone;
		protected System.Web.UI.HtmlControls.HtmlInputText RecMail;
		protected System.Web.UI.HtmlControls.HtmlInputText ZipCode;
		protected System.Web.UI.HtmlControls.HtmlInputText RecAddress;
		protected System.Web.UI.HtmlControls.HtmlInputButton OkButton;
		protected System.Web.UI.HtmlControls.HtmlTextArea ReMark;
		protected System.Web.UI.WebControls.DropDownList PayType;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
		protected System.Web.UI.HtmlControls.HtmlInputText Mobile;

		protected System.Web.UI.WebControls.Label ShopAllPrice;
		protected System.Web.UI.WebControls.Label UserRate;
		protected Database obj=new Database();

		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect ends the response, so the binding below runs only when IsLogin
			// returns true.
			BLL b = new BLL();
			if(b.IsLogin()==false)
			{
				Response.Redirect("Login.aspx");
			}
			
			if(!IsPostBack)
			{
				// GetDL must run before BindData, because BindData selects a payment item by its
				// text and needs the list already filled.
				GetDL();
				BindData();

				ShopAllPrice.Text=Convert.ToString(Session["ShopAllPrice"]);  //商品总金额
				UserRate.Text=Convert.ToString(Session["UserRate"]);          //获得折扣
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
			OkButton.ServerClick += new System.EventHandler(this.OkButton_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		public void BindData()
		{
			// A UserInfo list already in session is reused, so a later visit shows what the user
			// last submitted rather than the stored profile.
			if(Session["UserInfo"]==null||Convert.ToString(Session["UserInfo"])=="")
	        
			{ ArrayList al = new ArrayList();
				string UserId = Convert.ToString(Session["UserId"]);
				OleDbDataReader dr = obj.GetDataReader("select * from UserMain where UserId='"+UserId+"'");
				// Each matching row appends eight entries: an empty payment method, then the
				// profile fields in the order the form reads them. With no matching row the list
				// stays empty.
				while (dr.Read())
				{
					al.Add("");  //支付方式
					al.Add(dr["UserName"].ToString());  //姓名
					al.Add(dr["HomePhone"].ToString());  //联系电话
					al.Add(dr["Mobile"].ToString());  //手机
					al.Add(dr["UserMail"].ToString());  //邮件	
					al.Add(dr["ZipCode"].ToString());  //邮编	
					al.Add(dr["Address"].ToString());  //地址
					al.Add(dr["ReMark"].ToString());  //备注
				}
				dr.Close();
				Session["UserInfo"]= al;
                
			}
			
	
				ArrayList arr = new ArrayList();
				arr = (ArrayList)Session["UserInfo"]; 		
				// An empty list leaves every field blank. A list saved by OkButton has nine
				// entries, and the ninth, the payment price, is not used on this page.
				if(arr.Count>0)
				{
					// When no item has the stored text, FindByText gives null and IndexOf gives
					// -1, so no configured method is selected and the list shows its first item,
					// the placeholder.
					PayType.SelectedIndex=PayType.Items.IndexOf(PayType.Items.FindByText(arr[0].ToString()));
					RecName.Value=arr[1].ToString();
					RecPhone.Value=arr[2].ToString();
					Mobile.Value=arr[3].ToString();
					RecMail.Value=arr[4].ToString();
					ZipCode.Value=arr[5].ToString();
					RecAddress.Value=arr[6].ToString();
					ReMark.Value=arr[7].ToString();
				}
		

			
			           
		}

		public void GetDL()  //获得付款方式
		{
			// The config file is read into a DataSet whose first table is bound. Method supplies
			// the display text and Price the value, and that price later travels to CheckOrder as
			// the payment charge.
			string fname=Request.PhysicalApplicationPath+"Xml\\PayType.config";

			DataSet ds=new DataSet();
			ds.ReadXml(fname);

			this.PayType.DataTextField="Method";
			this.PayType.DataValueField="Price";
			this.PayType.DataSource=ds;
			this.PayType.DataBind();
			// The placeholder is inserted after DataBind so that binding does not wipe it out. Its
			// empty value marks that no method has been chosen.
			this.PayType.Items.Insert(0,new ListItem("--选择支付方法--",""));

		}

		private void OkButton_ServerClick(object sender, System.EventArgs e)
		{
			// Page.IsValid reflects the required-field validators, so missing fields are caught
			// here even when client-side script did not run.
			if(Page.IsValid)
			{
				ArrayList al = new ArrayList();
				// Entry order is: 0 payment text, 1 to 7 contact fields, 8 payment price.
				// CheckOrder.BindData reads them by these indexes and sends the user back here
				// when fewer than nine are present.
				al.Add(this.PayType.SelectedItem.Text);//支付方式
				al.Add(RecName.Value);    //收货人姓名
				al.Add(RecPhone.Value);   //联系电话
				al.Add(Mobile.Value);     //手机
				al.Add(RecMail.Value);    //邮箱
				al.Add(ZipCode.Value);    //邮编
				al.Add(RecAddress.Value);  //收货地址
				al.Add(ReMark.Value);      //备注
				al.Add(PayType.SelectedItem.Value);//付款方式的钱
				Session["UserInfo"]=al;

				Response.Redirect("CheckOrder.aspx");
			}
			else{Response.Write(Tool.java_page("带*号为必填内容！"));}


		}
	}
}
