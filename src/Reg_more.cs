/*
 * Handles user registration. OkButton requires the validators to pass and the user id to be free.
 * It then inserts a UserMain row built from every form field, logs the new user in through BLL,
 * and redirects to index.aspx. Button1 only reports whether the id is free and stores nothing.
 * Both buttons rely on CheckUser, which looks up the trimmed id in UserMain. Messages go back to
 * the browser through Tool.java_page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;

namespace galriLor
{
public class Reg_more : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Button OkButton;
    protected System.Web.UI.HtmlControls.HtmlInputText UserId;
    protected System.Web.UI.HtmlControls.HtmlInputText Password2;
    protected System.Web.UI.HtmlControls.HtmlInputText UserPassword;
    protected System.Web.UI.HtmlControls.HtmlInputText UserName;
    protected System.Web.UI.HtmlControls.HtmlInputText UserMail;
    protected System.Web.UI.HtmlControls.HtmlInputText Address;
    protected System.Web.UI.HtmlControls.HtmlInputText ZipCode;
    protected System.Web.UI.HtmlControls.HtmlInputText HomePhone;
    protected System.Web.UI.HtmlControls.HtmlInputText UserQQ;
    protected System.Web.UI.HtmlControls.HtmlInputText UserMSN;
    protected System.Web.UI.HtmlControls.HtmlInputText Country;
    protected System.Web.UI.HtmlControls.HtmlInputText Province;
    protected System.Web.UI.HtmlControls.HtmlInputText City;
    protected System.Web.UI.HtmlControls.HtmlInputText Birthday;
    protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
    protected System.Web.UI.HtmlControls.HtmlInputText Mobile;
    /// <summary>
    /// Radio1 checked stores 男; any other state, including neither radio being checked, stores 女.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio1;
    protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio2;
    /// <summary>
    /// These validators decide Page.IsValid, which OkButton_Click checks before doing anything.
    /// </summary>
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
    protected System.Web.UI.HtmlControls.HtmlTextArea ReMark;

    #region 自动加载
    /// <summary>
    /// 事件
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
        //
        InitializeComponent();
        base.OnInit(e);
    }
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用
    /// 代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
        this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
        this.Load += new System.EventHandler(this.Page_Load);

    }
    #endregion 自动加载
    protected Database obj = new Database();
    private void Page_Load(object sender, System.EventArgs e)
    {

    }

    private void OkButton_Click(object sender, System.EventArgs e)
    {
        // When validation fails, the page only writes a message that fields marked with * are
        // required.
        if (Page.IsValid == true)
        {
            // CheckUser returns true when the id already exists, so false here means the id is
            // free to register.
            if (CheckUser() == false)
            {
                string Sex = "";
                if (Radio1.Checked == true)
                {
                    Sex = "男";
                }
                else
                {
                    Sex = "女";
                }
                // Every typed value passes through EscapeSql, and Sex is one of two fixed
                // literals. RegTime and LoginTime both receive DateTime.Now, written as text in
                // the server's current culture format.
                string sql = "INSERT INTO UserMain (UserId,UserName,UserPassword,UserMail,Address,ZipCode,HomePhone,UserQQ,UserMSN,Country,Province,City,Birthday,Mobile,Sex,ReMark,RegTime,LoginTime) VALUES ('"+EscapeSql(UserId.Value)+"','"+EscapeSql(UserName.Value)+"','"+EscapeSql(UserPassword.Value)+"','"+EscapeSql(UserMail.Value)+"','"+EscapeSql(Address.Value)+"','"+EscapeSql(ZipCode.Value)+"','"+EscapeSql(HomePhone.Value)+"','"+EscapeSql(UserQQ.Value)+"','"+EscapeSql(UserMSN.Value)+"','"+EscapeSql(Country.Value)+"','"+EscapeSql(Province.Value)+"','"+EscapeSql(City.Value)+"','"+EscapeSql(Birthday.Value)+"','"+EscapeSql(Mobile.Value)+"','"+Sex+"','"+EscapeSql(ReMark.Value)+"','"+DateTime.Now+"','"+DateTime.Now+"')";
                
                obj.SqlFunction(sql);
                // Must run after the insert so the new row can be found. It passes the raw id
                // together with a query that has a ? placeholder.
                new BLL().Login("select * from UserMain where UserId=?", UserId.Value);
                // Response.Redirect(string) ends the response, so nothing after this runs.
                Response.Redirect("index.aspx");
            }
            else
            {
                // Reached when the id is already taken; the user is told the name is occupied.
                Response.Write(Tool.java_page("这个用户名已被占用了！"));
            }

        }
        else
        {
            Response.Write(Tool.java_page("带*号的为必填资料"));
        }
    }
    public bool CheckUser()
    {
        bool outcome = false;
        // The lookup uses the trimmed id, while the insert stores UserId.Value untrimmed.
        if (obj.IsExist("select UserId from UserMain where UserId='" + EscapeSql(UserId.Value.Trim()) + "'"))
        {
            outcome = true;
        }
        return outcome;
    }

    /// <summary>
    /// Checks availability only and inserts nothing. It does not consult Page.IsValid, so an empty
    /// id is looked up as ''.
    /// </summary>
    private void Button1_ServerClick(object sender, System.EventArgs e)
    {
        if (CheckUser() == false)
        {
            Response.Write(Tool.java_page("可以使用!"));
        }
        else
        {
            Response.Write(Tool.java_page("这个用户名已被占用了！"));
        }
    }
    private static string EscapeSql(string value)
    {
        // Doubles single quotes so each value stays inside its quoted literal. Null passes through
        // unchanged.
        return value == null ? value : value.Replace("'", "''");
    }
}
}
