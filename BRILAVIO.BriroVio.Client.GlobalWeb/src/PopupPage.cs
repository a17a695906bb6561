/*
 * Popup page base class that makes each subclass supply its own ScriptHead literal.
 */
using System.Web.UI.WebControls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
	public abstract class PopupPage : SkinablePage
	{
		public abstract override Literal ScriptHead { get; }
	}
}
