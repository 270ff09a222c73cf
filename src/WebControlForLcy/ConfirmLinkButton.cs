/*
 * A LinkButton whose click first asks for confirmation in the browser and posts back only if the
 * user agrees.
 */
using System.Web.UI.WebControls;

namespace WebControlForLcy
{
	/// <summary>
	/// 点击时先要求确认的LinkButton。
	/// </summary>
	public class ConfirmLinkButton : LinkButton
	{
		public ConfirmLinkButton()
		{
			OnClientClick = "return confirm('确定要执行此操作吗？');";
		}
	}
}
