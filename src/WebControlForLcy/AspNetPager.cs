/*
 * A pager control that keeps page size, current page and record total in ViewState, with defaults
 * 10, 1 and 0. Render writes a summary and one postback link per page, with the page number as its
 * argument. RaisePostBackEvent parses that number and raises PageChanged, and the owner sets
 * CurrentPageIndex and rebinds.
 */
using System;
using System.Web.UI;

namespace WebControlForLcy
{
	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class PageChangedEventArgs : EventArgs
	{
		public readonly int NewPageIndex;
		public PageChangedEventArgs(int newPageIndex)
		{
			NewPageIndex = newPageIndex;
		}
	}

	/// <summary>
	/// 分页控件：页码从1开始，点击页码回发并触发PageChanged。
	/// </summary>
	public class AspNetPager : Control, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;

		public int PageSize
		{
			get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
			set { ViewState["PageSize"] = value; }
		}

		public int CurrentPageIndex
		{
			get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int RecordCount
		{
			get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
			set { ViewState["RecordCount"] = value; }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			// With no handler attached a click does nothing. The argument must be an integer
			// string or Convert.ToInt32 throws.
			if (PageChanged != null)
				PageChanged(this, new PageChangedEventArgs(Convert.ToInt32(eventArgument)));
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// Ceiling division with at least one page: 25 records at 10 per page give (25+9)/10 =
			// 3 pages, and 0 records still give 1.
			int pages = Math.Max(1, (RecordCount + PageSize - 1) / PageSize);
			writer.Write("共" + RecordCount + "条 第" + CurrentPageIndex + "/" + pages + "页");
			for (int i = 1; i <= pages; i++)
			{
				// The current page is written bold and without a link.
				if (i == CurrentPageIndex)
					writer.Write(" <b>" + i + "</b>");
				else
					writer.Write(" <a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a>");
			}
		}
	}
}
