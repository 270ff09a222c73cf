/*
 * Builds small script blocks that show an alert and may then redirect or close the window. Also
 * gives text helpers for truncating, HTML-encoding, turning line breaks into tags and a
 * digits-only check.
 */
using System;
using System.Web;

namespace galriLor
{
	/// <summary>
	/// Tool 的摘要说明：页面脚本与文本处理。
	/// </summary>
	public class Tool
	{
		/// <summary>
		/// 弹出提示
		/// </summary>
		public static string java_page(string msg)
		{
			return "<script language=javascript>alert('"+msg+"');</script>";
		}
		/// <summary>
		/// 弹出提示后转到指定页面
		/// </summary>
		public static string java_jump_page(string msg,string url)
		{
			return "<script language=javascript>alert('"+msg+"');window.location.href='"+url+"';</script>";
		}
		/// <summary>
		/// 弹出提示后关闭窗口
		/// </summary>
		public static string java_close_page(string msg)
		{
			return "<script language=javascript>alert('"+msg+"');window.close();</script>";
		}
		public static string ShowMessageBox(string msg)
		{
			return java_page(msg);
		}
		/// <summary>
		/// 截取前n个字符
		/// </summary>
		public static string GetStringFormat(string str,int n)
		{
			if(str==null) return "";
			// GetStringFormat("abcdef",3) gives "abc...". A string of exactly n characters comes
			// back unchanged, with no ellipsis.
			return str.Length>n?str.Substring(0,n)+"...":str;
		}
		/// <summary>
		/// 把输入的内容转成可以安全显示的文本
		/// </summary>
		public static string HtmlToText(string str)
		{
			return HttpUtility.HtmlEncode(str);
		}
		/// <summary>
		/// 显示时保留换行
		/// </summary>
		public static string TextToHtml(string str)
		{
			if(str==null) return "";
			// CRLF is folded first so a Windows line break yields one <br>, not two: "a\r\nb"
			// becomes "a<br>b".
			return str.Replace("\r\n","\n").Replace("\n","<br>");
		}
		/// <summary>
		/// 是否为数字
		/// </summary>
		public static bool bolIsNum(string str)
		{
			// Only ASCII 0-9 count, so signs, decimal points and full-width digits give false.
			// Length is not limited, so a true result may still be too large for an int.
			if(str==null||str=="") return false;
			foreach(char c in str)
				if(c<'0'||c>'9') return false;
			return true;
		}
	}
}
