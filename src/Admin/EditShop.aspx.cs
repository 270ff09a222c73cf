/*
 * Add-or-edit form for one ProdMain product row: a ProdNum query value above 0 means edit, and the
 * default "0" means add. On first load GetDL1 fills the top-level category list, and when editing,
 * Bind reads the row, ticks the two flag boxes, selects both category lists and calls ShowImg to
 * show either the current thumbnail or the upload control. Stored image names live in ViewState
 * between requests, so ConfirmButton_Click can keep them when nothing new is uploaded. It then
 * runs one UPDATE or INSERT and redirects to Session["EditShopUrl"] or AddShop.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor.Admin
{
	/// <summary>
	/// EditShop 的摘要说明。
	/// </summary>
	public class EditShop : System.Web.UI.Page
	{
		/// <summary>
		/// Top-level category list; whatever is selected here decides which rows GetDL2 loads into
		/// DropDownList2.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.DropDownList DropDownList2;
		protected FreeTextBoxControls.FreeTextBox MemoSpec;
		protected System.Web.UI.WebControls.CheckBox TuiJian;
		protected System.Web.UI.WebControls.CheckBox tejia;
		protected System.Web.UI.WebControls.ImageButton img;
		protected WebControlForLcy.AspUpImage AspUpImage1;
		protected System.Web.UI.WebControls.Button ConfirmButton;
		protected System.Web.UI.HtmlControls.HtmlInputText ProdName;
		protected System.Web.UI.HtmlControls.HtmlInputText Model;
		protected System.Web.UI.HtmlControls.HtmlInputText PriceOrigin;
		protected System.Web.UI.HtmlControls.HtmlInputText PriceList;
		protected System.Web.UI.HtmlControls.HtmlTextArea ProdDisc;
		protected System.Web.UI.WebControls.Button Return;
		/// <summary>
		/// Data-access helper shared by Bind, GetDL1, GetDL2 and the save handler.
		/// </summary>
		protected Database obj=new Database();
		/// <summary>
		/// Product key as text; "0" selects the INSERT path in ConfirmButton_Click, and it is
		/// re-read from the query string on every request because plain fields do not survive
		/// postbacks.
		/// </summary>
		protected string ProdNum="0";
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The delete-image button starts hidden; ShowImg shows it only when the product
			// already has a thumbnail name.
			if (!IsPostBack)
				img.Visible=false;
			// The browser confirm returns false when the user cancels, which stops the postback,
			// so img_Click never runs.
			img.Attributes.Add("onclick","return confirm('是否要删除图片？');");
			img.ToolTip="点击删除图片";

			//--设置压缩比
			AspUpImage1.ZipRate=120;
			// TrimEnd('/') keeps a root application from producing a double slash: ApplicationPath
			// "/" gives "/UserLoad/Bimg", and "/shop" gives "/shop/UserLoad/Bimg".
			AspUpImage1.OldSavePath=Request.ApplicationPath.TrimEnd('/')+"/UserLoad/Bimg";
			AspUpImage1.NewSavePath=Request.ApplicationPath.TrimEnd('/')+"/UserLoad/Simg";
			// The value must be integer text, since Convert.ToInt32 below and int.Parse in Bind
			// and the save handler throw on anything else.
			if(Request.QueryString["ProdNum"]!=null)
				ProdNum=Request.QueryString["ProdNum"];
			if (!IsPostBack)
			{
				// GetDL1 has to run before Bind, because Bind selects an item in DropDownList1 and
				// GetDL2 then reads that selection.
				GetDL1();
				if(Convert.ToInt32(ProdNum)>0)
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
			this.img.Click += new System.Web.UI.ImageClickEventHandler(this.img_Click);
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
			this.Return.Click += new System.EventHandler(this.Return_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


		public void Bind()
		{
			string d1="";
			string d2="";
			string tui="";
			string te="";
			// Only the first row is used; if none is found, d1, d2, tui and te stay "", both boxes
			// end unticked and the image keys stay unset, so ShowImg shows the upload control.
			System.Data.OleDb.OleDbDataReader odr1=obj.GetDataReader("select * from ProdMain where ProdNum="+int.Parse(ProdNum)+"");
			if(odr1.Read())
			{
				ProdName.Value=odr1["ProdName"].ToString();
				Model.Value=odr1["Model"].ToString();
				PriceOrigin.Value=odr1["PriceOrigin"].ToString();
				PriceList.Value=odr1["PriceList"].ToString();
				ProdDisc.Value = odr1["ProdDisc"].ToString();
				MemoSpec.Text=odr1["MemoSpec"].ToString();
				tui=odr1["TuiJian"].ToString();
				te=odr1["tejia"].ToString();

				d1=odr1["Class1"].ToString();
				d2=odr1["Class2"].ToString();
				// The stored file names are kept in ViewState so that ShowImg and
				// ConfirmButton_Click still have them after a postback.
				this.ViewState["Simg"]=odr1["Simg"].ToString();
				this.ViewState["Bimg"]=odr1["Bimg"].ToString();
			}
			// The reader is closed before GetDL2 and ShowImg run.
			odr1.Close();
			//--设置签 荐 位
			if(tui=="1")
                TuiJian.Checked=true;
			else
                TuiJian.Checked=false;
			//--设置特 价 位
			if(te=="1")
				tejia.Checked=true;
			else
				tejia.Checked=false;
			//--设置大类小类默认选中项
			if(d1!="" && d1!=null)
			{
				// The loop selects the matching value and deselects all others; if nothing
				// matches, no item is selected and the list falls back to the placeholder at index
				// 0.
				for(int i=0;i<DropDownList1.Items.Count;i++)
				{
					if(DropDownList1.Items[i].Value==d1)
						DropDownList1.Items[i].Selected=true;
					else
						DropDownList1.Items[i].Selected=false;
				}
			}
			// This refill must come after the top-level selection so the second list holds that
			// category's children before d2 is matched.
			GetDL2();
			if(d2!="" && d2!=null)
			{
				for(int i=0;i<DropDownList2.Items.Count;i++)
				{
					if(DropDownList2.Items[i].Value==d2)
						DropDownList2.Items[i].Selected=true;
					else
						DropDownList2.Items[i].Selected=false;
				}
			}
			ShowImg();
		
		}
		//--显示修改时的图片
		public void ShowImg()
		{
			// A null entry means Bind found no row, and "" means img_Click cleared the image; both
			// cases show the upload control instead.
			if(this.ViewState["Simg"]!=null&&Convert.ToString(this.ViewState["Simg"])!="")
			{
				img.ImageUrl=Request.ApplicationPath.TrimEnd('/')+"/UserLoad/Simg/"+this.ViewState["Simg"].ToString();
                img.Visible = true;
                AspUpImage1.Visible = false;
			}
			else
			{
				img.Visible=false;;
                AspUpImage1.Visible = true;
			}
		}
		//--设置第一类别
		public void GetDL1()
		{
			// Rows with ParentID=0 are the top-level categories, ordered by Sort.
			System.Data.DataSet ds=obj.GetDataSet("select * from ShopClass where ParentID=0 order by Sort","a");
			DropDownList1.DataTextField="ClassName";
			DropDownList1.DataValueField="ClassID";
			DropDownList1.DataSource=ds;
			// AutoPostBack posts back as soon as the selection changes, so
			// DropDownList1_SelectedIndexChanged can refill the second list.
			DropDownList1.AutoPostBack=true;
			DropDownList1.DataBind();
			// The placeholder is inserted after DataBind so binding does not remove it; its empty
			// value is what GetDL2 tests.
			DropDownList1.Items.Insert(0,new ListItem("--商品大类--",""));
		}
		//--设置第二类别
		public void GetDL2()
		{
			if(Tool.bolIsNum(DropDownList1.SelectedItem.Value))
			{
				// ParentID equals the chosen ClassID, so only child categories of the selected
				// top-level entry are loaded.
				System.Data.DataSet ds=obj.GetDataSet("select * from ShopClass where ParentID="+Convert.ToInt32(DropDownList1.SelectedItem.Value)+" order by Sort","a");
				DropDownList2.DataTextField="ClassName";
				DropDownList2.DataValueField="ClassID";
				DropDownList2.DataSource=ds;
				DropDownList2.DataBind();
				
			}
		    // This runs on every call, after any binding, so the placeholder ends at index 0.
		    DropDownList2.Items.Insert(0,new ListItem("--商品小类--",""));
		}

		#region 事件

		//--获得 DropDownList2 类别
		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GetDL2();
		}

		//--确认
		private void ConfirmButton_Click(object sender, System.EventArgs e)
		{
			//--上传商品图片
			
			AspUpImage1.UpImages();
			// NewName is saved as Simg and OldName as Bimg below, matching the NewSavePath and
			// OldSavePath folders set in Page_Load.
			string NewName=AspUpImage1.NewName;
			string OldName=AspUpImage1.OldName;
			// When nothing was uploaded, the names from ViewState are kept; after img_Click those
			// are "", so the row is saved with no image.
			if(NewName==null || NewName=="")
				NewName=Convert.ToString(this.ViewState["Simg"]);
			if(OldName==null || OldName=="")
				OldName=Convert.ToString(this.ViewState["Bimg"]);
			string sql="";
			//--设置签 荐 位的值
			string tui="0";
			if(TuiJian.Checked)
				tui="1";
			//--设置特 价 位的值
			string tej="0";
			if(tejia.Checked)
				tej="1";
			//--主键商品编号列
			string id="";
			Random r=new	Random();
			// Used only for INSERT: "No", then the 14-digit time, then r.Next(1000,9999), which
			// gives 1000 to 9998, so the key is always 20 characters long.
			id="No"+DateTime.Now.ToString("yyyyMMddHHmmss")+r.Next(1000,9999).ToString();
			// Each single quote is doubled so that text values stay inside their quoted SQL
			// literals.
			string name=Convert.ToString(ProdName.Value).Replace("'","''");
			string model=Convert.ToString(Model.Value).Replace("'","''");
			string disc=Convert.ToString(ProdDisc.Value).Replace("'","''");
			string memo=Convert.ToString(MemoSpec.Text).Replace("'","''");
			string class1=Convert.ToString(DropDownList1.SelectedItem.Value).Replace("'","''");
			string class2=Convert.ToString(DropDownList2.SelectedItem.Value).Replace("'","''");
			string simg=Convert.ToString(NewName).Replace("'","''");
			string bimg=Convert.ToString(OldName).Replace("'","''");
			// A non-zero ProdNum updates that row; Convert.ToDecimal throws on price text that is
			// not a number, so nothing is saved. A new row gets AddTime set to now and IsShow set
			// to 1.
			if(ProdNum!="0")
				sql="UPDATE ProdMain SET ProdName='"+name+"',Model='"+model+"',PriceList="+Convert.ToDecimal(PriceList.Value)+",PriceOrigin= "+Convert.ToDecimal(PriceOrigin.Value)+",ProdDisc='"+disc+"', MemoSpec='"+memo+"',Class1='"+class1+"',Class2='"+class2+"',TuiJian='"+tui+"',tejia='"+tej+"',Simg='"+simg+"',Bimg='"+bimg+"' WHERE ProdNum="+int.Parse(ProdNum)+"";
			else
				sql="INSERT INTO ProdMain (ProdId,ProdName,Model,PriceList,PriceOrigin,ProdDisc,MemoSpec,Class1,Class2,TuiJian,tejia,AddTime,Simg,Bimg,IsShow) VALUES ('"+id+"','"+name+"','"+model+"',"+Convert.ToDecimal(PriceList.Value)+","+ Convert.ToDecimal(PriceOrigin.Value)+",'"+disc+"','"+memo+"','"+class1+"','"+class2+"','"+tui+"','"+tej+"','"+DateTime.Now+"','"+simg+"','"+bimg+"',1)";
			obj.SqlFunction(sql);
			// The redirect target is the same as in Return_Click, so saving and returning land on
			// the same list page.
			string url="AddShop.aspx";
			if(Session["EditShopUrl"]!=null)
				url=Convert.ToString(Session["EditShopUrl"]);
			Response.Redirect(url);
		}
		//--获取是否为特价商品
		public string Gettejia(string tejia)
		{
			// Any value other than "1", including null, gives the blue 否 marker.
			string str="<font color=blue>否</font>";
			if(tejia=="1")
				str="<font color=red>是</font>";
			return str;
		}
		//--获取是否为推荐商品
		public string GetTuiJian(string TuiJian)
		{
			string str="<font color=blue>否</font>";
			if(TuiJian=="1")
				str="<font color=red>是</font>";
			return str;
		}
		//--删除图片
		private void img_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// The names are set to "" rather than removed, so ShowImg treats the image as gone and
			// the next save writes empty names; no file is touched here.
			this.ViewState["Simg"]="";
			this.ViewState["Bimg"]="";
			ShowImg();
		}
		//--返回
		private void Return_Click(object sender, System.EventArgs e)
		{
			// With no Session["EditShopUrl"] value, the page falls back to AddShop.aspx.
			string url="AddShop.aspx";
			if(Session["EditShopUrl"]!=null)
				url=Convert.ToString(Session["EditShopUrl"]);
			Response.Redirect(url);
		}
		#endregion
	}
}
