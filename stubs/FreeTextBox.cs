// Stand-in for the FreeTextBox HTML editor (FreeTextBoxControls.FreeTextBox), a third-party
// control that no package registry serves: a plain multi-line text box whose Text posts back.
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
		}
	}
}
