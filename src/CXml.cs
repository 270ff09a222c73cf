/*
 * Two static readers of config files in the application's Xml folder. GetAdmin returns the User
 * and Pwd fields from the first row of config.config. GetGongGao returns the inner text of the
 * third child of the entry whose ID text is "4" in help.config.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Xml;
using System.IO;

namespace galriLor
{
	/// <summary>
	/// CXml 的摘要说明。
	/// </summary>
	public class CXml
	{
		/// <summary>
		/// /--获取管理员帐户
		/// </summary>
		/// <returns></returns>
		public static string[] GetAdmin()
		{
			// Both entries stay null when the file yields no table or no rows.
			string[] admin=new string[2];
			//存放xml文件地址
			string xmladmin=HttpContext.Current.Request.PhysicalApplicationPath+"Xml\\config.config";
			//自动关闭流
			using(FileStream xmlshop=new FileStream(xmladmin,System.IO.FileMode.Open,FileAccess.Read,FileShare.Read))
			{
				 try//抓住文件的异常。
				{
					 XmlDataDocument xmldoc = new XmlDataDocument();
					xmldoc.DataSet.ReadXml(new StreamReader(xmlshop));
					if(xmldoc.DataSet.Tables.Count!=0 &&xmldoc.DataSet.Tables[0].Rows.Count!=0)
					{
						admin[0]= xmldoc.DataSet.Tables[0].Rows[0]["User"].ToString();
						admin[1]= xmldoc.DataSet.Tables[0].Rows[0]["Pwd"].ToString();
					}
				}
				catch(Exception e)
				{
					throw new Exception("Error in xml "+e.ToString());
				}
				finally//销毁文件流对象
				{
					xmlshop.Close(); 
				}
			}
			return admin;
		}
        public static string GetGongGao()
        {
            // This fixed ID text is the only entry this method looks up.
            string gong = "4";
            string gonggao = "";
            string xmlurl = HttpContext.Current.Request.PhysicalApplicationPath + "Xml\\help.config";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlurl);
            try
            {
                XmlNode node = doc.SelectSingleNode("//ID[text()='" + gong + "']");
                // The text is taken from the third child of the ID's parent; a missing node or
                // child throws, the empty catch swallows it, and "" is returned.
                gonggao = node.ParentNode.ChildNodes.Item(2).InnerText;
            }
            catch
            {
            }
            return gonggao;
        }
	}
}
