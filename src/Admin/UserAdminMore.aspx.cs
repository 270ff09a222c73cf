/*
 * Detail view of one UserMain row, chosen by the id query value, in which only UserRate can be
 * edited. On first load Bind copies the row's columns into labels of the same names and into the
 * rate box. AddButton_Click writes the rate back to the same row and shows a message. id is
 * re-read on every request because the save handler needs it after the postback.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galriLor.Admin
{
	/// <summary>
	/// UserAdminMore 的摘要说明。
	/// </summary>
    public class UserAdminMore : System.Web.UI.Page
    {
        /// <summary>
        /// These labels are filled only by Bind; on postbacks they keep their text through view
        /// state.
        /// </summary>
        protected System.Web.UI.WebControls.Label RegTime;
        protected System.Web.UI.WebControls.Label UserName;
        protected System.Web.UI.WebControls.Label UserId;
        protected System.Web.UI.WebControls.Label UserMail;
        protected System.Web.UI.WebControls.Label UserQuestion;
        protected System.Web.UI.WebControls.Label UserAnswer;
        protected System.Web.UI.WebControls.Label LoginTime;
        protected System.Web.UI.WebControls.Label UserQQ;
        protected System.Web.UI.WebControls.Label UserMSN;
        protected System.Web.UI.WebControls.Label Address;
        protected System.Web.UI.WebControls.Label ZipCode;
        protected System.Web.UI.WebControls.Label Country;
        protected System.Web.UI.WebControls.Label Province;
        protected System.Web.UI.WebControls.Label City;
        protected System.Web.UI.WebControls.Label Birthday;
        protected System.Web.UI.WebControls.Label Sex;
        protected System.Web.UI.WebControls.Label HomePhone;
        protected System.Web.UI.WebControls.Label Mobile;
        protected System.Web.UI.WebControls.Label ReMark;
        /// <summary>
        /// The only editable field; its posted value is what AddButton_Click saves.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputText UserRate;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Button AddButton;
        protected Database obj = new Database();
        /// <summary>
        /// Stays 0 when the query has no id, which matches no row; Convert.ToInt32 throws on
        /// non-numeric text.
        /// </summary>
        public int id = 0;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // This is read before the IsPostBack test so that both Bind and the save handler see
            // the same id.
            if (Request.QueryString["id"] != null)
                id = Convert.ToInt32(Request.QueryString["id"]);
            if (!IsPostBack)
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
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        //--数据绑定
        public void Bind()
        {
            // id is an int, so the condition is always a plain number.
            string sql = "select * from UserMain  where  id=" + id + "";
            System.Data.OleDb.OleDbDataReader odr = obj.GetDataReader(sql);
            // Only the first row is used; with no row, every label keeps its markup text.
            if (odr.Read())
            {
                UserName.Text = odr["UserName"].ToString();
                RegTime.Text = odr["RegTime"].ToString();
                UserId.Text = odr["UserId"].ToString();
                UserMail.Text = odr["UserMail"].ToString();
                UserName.Text = odr["UserName"].ToString();
                LoginTime.Text = odr["LoginTime"].ToString();
                UserQQ.Text = odr["UserQQ"].ToString();
                UserMSN.Text = odr["UserMSN"].ToString();
                Address.Text = odr["Address"].ToString();
                ZipCode.Text = odr["ZipCode"].ToString();
                Country.Text = odr["Country"].ToString();
                Province.Text = odr["Province"].ToString();
                City.Text = odr["City"].ToString();
                Sex.Text = odr["Sex"].ToString();
                Birthday.Text = odr["Birthday"].ToString();
                HomePhone.Text = odr["HomePhone"].ToString();
                Mobile.Text = odr["Mobile"].ToString();
                HomePhone.Text = odr["HomePhone"].ToString();
                ReMark.Text = odr["ReMark"].ToString();
                UserRate.Value = odr["UserRate"].ToString();
            }
            // The reader is closed once the values are copied, whether or not a row was found.
            odr.Close();
        }
        private void ReButton_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("UserAdmin.aspx");
        }
        private void AddButton_Click(object sender, System.EventArgs e)
        {
            // UserRate is written as quoted text with single quotes doubled, and only the row with
            // this id is changed.
            string sql = "update UserMain set UserRate='" + Convert.ToString(UserRate.Value).Replace("'", "''") + "'" + " where id=" + id + "";
            obj.SqlFunction(sql);
            // The page is not redirected; the message markup is written into the current response.
            Response.Write(Tool.ShowMessageBox("修改成功！"));
        }
    }
}
