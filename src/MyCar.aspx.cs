/*
 * Shows and edits the shopping cart. The cart key is the session UserId when set, else the session
 * CardID, else empty. BindData joins ShopCard with ProdMain for that key, sums the per-row Price
 * labels into lblTotal and Session ShopAllPrice for the checkout pages, and hides the panel when
 * the cart is empty. The update button deletes ticked rows, writes changed quantities and rebinds.
 * The other two buttons go to Check.aspx or index.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace galriLor
{
	/// <summary>
	/// MyCar 的摘要说明。
	/// </summary>
	public class MyCar : System.Web.UI.Page
	{
		#region 变量申明
		protected System.Web.UI.WebControls.Label MyError;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lblTotal;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.HtmlControls.HtmlInputButton UpButton;
		protected System.Web.UI.HtmlControls.HtmlInputButton CheckButton;
		
		protected System.Web.UI.HtmlControls.HtmlInputButton GoButton;
		protected Database obj= new Database();

		public string CardID="";//session唯一标识	
		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["UserId"]!=null&&Convert.ToString(Session["UserId"])!="")
				CardID=Session["UserId"].ToString();
			else if(Session["CardID"]!=null&&Convert.ToString(Session["CardID"])!="")
				CardID=Session["CardID"].ToString();
			
			if(!IsPostBack)
			{
				BindData();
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
			UpButton.ServerClick += new System.EventHandler(this.UpButton_ServerClick);
			CheckButton.ServerClick += new System.EventHandler(this.CheckButton_ServerClick);
		
			GoButton.ServerClick += new System.EventHandler(this.GoButton_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		public void BindData()
		{
			//联合2表查询商品名

			DataSet ds = obj.GetDataSet("SELECT t1.*,t2.ProdName FROM ShopCard t1 INNER JOIN ProdMain t2 on t1.ProdId=t2.ProdId where CardID='"+CardID+"' order by t1.ShopTime ","card");
            
			if(ds.Tables["card"].Rows.Count>0)
			{
				DataList1.DataSource=ds.Tables["card"].DefaultView ;
				DataList1.DataBind();
                
				// The total is read back from each item's Price label, so it matches what the list
				// shows, e.g. labels 20.00 and 15.50 give 35.50. This works because DataBind
				// creates one item per row in the same order.
				decimal AllPrice=0;
				for(int i=0;i<ds.Tables["card"].Rows.Count;i++)   //计算总计钱数--			
				{
					Label lbl = (Label)DataList1.Items[i].FindControl("Price");
					AllPrice=AllPrice+Convert.ToDecimal(lbl.Text);
				}
				lblTotal.Text=AllPrice.ToString();   //总计
				Session["ShopAllPrice"]=AllPrice.ToString();   //把总价放入Session中，带到确认表中

			}
			else
			{
				Panel1.Visible=false;
				MyError.Text="您的购物车中没有商品！<IMG src=Images/GBook/faceyes.gif border=0  align=absmiddle>";

			}
			
			
		}
		
		/// <summary>
		/// Line amount is quantity times unit price, e.g. "3" and "12.5" give "37.5". A quantity
		/// that is not an integer makes Convert.ToInt32 throw.
		/// </summary>
		public string GetPrice(string ShopSum,string Price)
		{
			return Convert.ToString(Convert.ToInt32(ShopSum)*Convert.ToDecimal(Price));
		}

		//更新数量

		private void UpButton_ServerClick(object sender, System.EventArgs e)
		{
			for(int i=0;i<DataList1.Items.Count ;i++)          //遍历每行	
			{	
				TextBox tb = (TextBox)DataList1.Items[i].FindControl("sum");                   //获得数量
				CheckBox cb =(CheckBox)DataList1.Items[i].FindControl("Remove");			   //获得remove
				try
				{
					// The quantity is parsed before the remove check, so a ticked row with an
					// unparsable quantity is not deleted. The catch sets the error text and the
					// loop goes on to the next row.
					int sum=int.Parse(tb.Text);              //把数量转变为int型，如果转变不了就会出错退出程序
					if(cb.Checked)//存在已选中的checkbox，则删除改记录
					{
						Label ItemID=(Label)DataList1.Items[i].FindControl("ItemID");
						int itemid=Convert.ToInt32(ItemID.Text);
                        //修改的是数据库
						obj.SqlFunction("delete from ShopCard where CardID='"+CardID+"' and ItemID="+itemid+"");
                        
					}
					else
					{
					// A quantity is written only when it is positive and differs from the item's
					// data key, cast to int. Zero or a negative value leaves the row unchanged
					// rather than removing it.
					if(sum>0&&sum!=(int)DataList1.DataKeys[i])   //如果数量大于0，并且不等于数据库原来存储的数量
					
						////程序执行到这里说明该条记录被修改了－－－－－－－－－－－开始更新

					{
						Label ItemID=(Label)DataList1.Items[i].FindControl("ItemID");
						int itemid=Convert.ToInt32(ItemID.Text);                   //获得ItemID				
						//修改的是数据库
						obj.SqlFunction("update ShopCard set ShopSum="+sum+" where CardID='"+CardID+"' and ItemID="+itemid+"");   //更新数据
					}
					}
				}
				catch
				{
					MyError.Text="输入的格式不正确!";
				}           
			}		
			// Rebinding reloads the rows and recomputes lblTotal and ShopAllPrice from the updated
			// data.
			BindData();  //更新当前的商品信息到程序中Memory里的记录集
		}


		private void CheckButton_ServerClick(object sender, System.EventArgs e)
		{
			//提交订单
			Response.Redirect("Check.aspx");
		}


		//继续购物

		private void GoButton_ServerClick(object sender, System.EventArgs e)
		{
			Response.Redirect("index.aspx");
		}
        

	}
}
