/*
 * Session and configuration helpers. The instance methods work through
 * HttpContext.Current.Session: Login stores UserId, UserName and UserRate from the first row of a
 * query, IsLogin checks UserName, GetCardID returns the user's id or a guest cart id, and
 * ReplaceCar moves a guest cart's ShopCard rows to the signed-in user. ReplaceCar reads
 * Session["UserId"], so it belongs after a successful Login. GetStyle and GetShopStyle read the
 * first row of Xml\config.config; the other members update counters or timestamps, or copy and
 * delete directories.
 */
using System;
using System.Web;
using System.Data;
using System.IO;
using System.Xml;
using System.Data.OleDb;

namespace galriLor
{
	/// <summary>
	/// BLL 的摘要说明。
	/// </summary>
	public class BLL
	{
		/// <summary>
		/// 判断是否登陆
		/// </summary>
		/// <returns></returns>
		public bool IsLogin()
		{
			HttpContext currentContext=HttpContext.Current;
			bool flag=false;
			// Both a missing entry and an empty string count as not signed in.
			if(currentContext.Session["UserName"]!=null &&Convert.ToString(currentContext.Session["UserName"])!="")
				flag=true;
			return flag;
		}
		/// <summary>
		/// 用户登录
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
        public bool Login(string sql, params object[] values)
        {
            HttpContext currentContext = HttpContext.Current;
            Database obj = new Database();
            bool flag = false;
            // Only the first row returned is used; further rows are ignored, and with no row,
            // Session is left untouched and false is returned.
            OleDbDataReader odr = obj.GetDataReader(sql, values);
            if (odr.Read())
            {
                currentContext.Session["UserId"] = odr["UserId"].ToString();
                currentContext.Session["UserName"] = odr["UserName"].ToString();
                currentContext.Session["UserRate"] = odr["UserRate"].ToString();
                flag = true;
            }
            odr.Close();
            return flag;
        }
        /// <summary>
        /// 替换当前购物车
        /// </summary>
        public void ReplaceCar()
        {
            HttpContext currentContext = HttpContext.Current;
            // Session["UserId"] must already be set, because ToString on a missing entry throws;
            // without a guest cart id, nothing happens.
            if (currentContext.Session["CardID"] != null && Convert.ToString(currentContext.Session["CardID"]) != "")
            {
                string cardid = currentContext.Session["CardID"].ToString();
                string sql = "update ShopCard set CardID='" + currentContext.Session["UserId"].ToString().Replace("'", "''") + "' where CardID='" + cardid.Replace("'", "''") + "'";
                Database obj = new Database();
                obj.SqlFunction(sql);
            }
        }
        /// <summary>
        /// 获取購物車的ID
        /// </summary>
        /// <returns></returns>
        public string GetCardID()
        {
            string id = "";
            HttpContext currentContext = HttpContext.Current;
            // The order of preference is the signed-in UserId, then an existing guest CardID, then
            // a newly made guest id.
            if (currentContext.Session["UserId"] != null && Convert.ToString(currentContext.Session["UserId"]) != "")
                id = currentContext.Session["UserId"].ToString();
            else if (currentContext.Session["CardID"] != null && Convert.ToString(currentContext.Session["CardID"]) != "")
            {
                id = currentContext.Session["CardID"].ToString();
            }
            else
            {
                // A guest id is the current time as "yyyy-MM-dd HH:mm:ss", a space and the session
                // id; it is stored so that later calls in the same session return it.
                string str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + currentContext.Session.SessionID;
                id = str;
                currentContext.Session["CardID"] = str;
            }
            return id;
        }
        /// <summary>
        /// 获取管理员设置
        /// </summary>
        public static string[] GetStyle()
        {
            // All eight entries stay null when the file yields no table or no rows.
            string[] st = new string[8];
            //存放xml文件地址
            string xmlstyle = HttpContext.Current.Request.PhysicalApplicationPath + "Xml\\config.config";
            //自动关闭流
            using (FileStream xmlshop = new FileStream(xmlstyle, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try//抓住文件的异常。
                {
                    XmlDataDocument xmldoc = new XmlDataDocument();
                    // ReadXml infers the tables, and the settings come from the first row of the
                    // first table; a missing column throws and is rethrown wrapped with its text.
                    xmldoc.DataSet.ReadXml(new StreamReader(xmlshop));
                    if (xmldoc.DataSet.Tables.Count != 0 && xmldoc.DataSet.Tables[0].Rows.Count != 0)
                    {
                        st[0] = xmldoc.DataSet.Tables[0].Rows[0]["User"].ToString();
                        st[1] = xmldoc.DataSet.Tables[0].Rows[0]["Pwd"].ToString();
                        st[2] = xmldoc.DataSet.Tables[0].Rows[0]["ComName"].ToString();
                        st[3] = xmldoc.DataSet.Tables[0].Rows[0]["Tel"].ToString();
                        st[4] = xmldoc.DataSet.Tables[0].Rows[0]["Email"].ToString();
                        st[5] = xmldoc.DataSet.Tables[0].Rows[0]["Homepage"].ToString();
                        st[6] = xmldoc.DataSet.Tables[0].Rows[0]["ShopPage"].ToString();
                        st[7] = xmldoc.DataSet.Tables[0].Rows[0]["GbPage"].ToString();
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Error in xml " + e.ToString());
                }
                finally//销毁文件流对象
                {
                    xmlshop.Close();
                }
            }
            return st;
        }
        public static string GetShopStyle()
        {
            string st = "";
            //存放xml文件地址
            string xmlstyle = HttpContext.Current.Request.PhysicalApplicationPath + "Xml\\config.config";
            //自动关闭流
            using (FileStream xmlshop = new FileStream(xmlstyle, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try//抓住文件的异常。
                {
                    XmlDataDocument xmldoc = new XmlDataDocument();
                    xmldoc.DataSet.ReadXml(new StreamReader(xmlshop));
                    if (xmldoc.DataSet.Tables.Count != 0 && xmldoc.DataSet.Tables[0].Rows.Count != 0)
                        st = xmldoc.DataSet.Tables[0].Rows[0]["style"].ToString();
                }
                catch (Exception e)
                {
                    throw new Exception("Error in xml " + e.ToString());
                }
                finally//销毁文件流对象
                {
                    xmlshop.Close();
                }
            }
            return st;
        }
        /// <summary>
        /// 计算登陆时间
        /// </summary>
        /// <param name="UserId"></param>
        public void GetLoginTime(string UserId)
        {
            // LoginTime is set to the current time in the server's culture format for every row
            // with this UserId.
            string sql = "update UserMain set LoginTime='" + DateTime.Now + "' where UserId='" + Convert.ToString(UserId).Replace("'", "''") + "'";
            Database obj = new Database();
            obj.SqlFunction(sql);
        }
        /// <summary>
        /// 复制指定的文件夹或文件
        /// </summary>
        /// <param name="Src">要复制的文件夹或文件</param>
        /// <param name="Dst">目标文件夹</param>
        public static void copyDirectory(string Src, string Dst)
        {
            String[] Files;

            // A trailing separator is added so that Dst plus a file name forms a path, for example
            // "C:\a" becomes "C:\a\"; an empty Dst throws here.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;
            if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
            // Subfolders are copied recursively, and existing files in the destination are
            // overwritten.
            Files = Directory.GetFileSystemEntries(Src);
            foreach (string Element in Files)
            {
                // Sub directories
                if (Directory.Exists(Element))
                    copyDirectory(Element, Dst + Path.GetFileName(Element));
                // Files in directory
                else
                    File.Copy(Element, Dst + Path.GetFileName(Element), true);
            }
        }
       
        //修改文章阅读次数
        public void UpdateReadSum(string ProdId)
        {
            Database obj = new Database();
            // Adds one to ReadSum on rows matching ProdId; when nothing matches, nothing changes.
            string sql = "update ProdMain set ReadSum=1+ReadSum where " +
                " ProdId='" + Convert.ToString(ProdId).Replace("'", "''") + "'";

            obj.SqlFunction(sql);
        }
        public static void DeletetDir(string path)
        {
            // A path that does not exist is simply ignored.
            if (System.IO.Directory.Exists(path))
            {//存在该目录
                try
                {
                    // Deletes the folder and everything under it; any failure is replaced by a
                    // single access-rights message, and the original exception is dropped.
                    System.IO.Directory.Delete(path,true);
                }
                catch
                {
                    throw new Exception("产生了一个错误()->目录没有访问权限");
                }
            }
        }
	}
}
