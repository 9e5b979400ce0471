/*
 * Stands in for the Unity engine's UI (UnityEngine.UI): a graphic and the Text that the game's
 * scripts write their subtitles to.
 */
namespace UnityEngine.UI
{
	public class MaskableGraphic : MonoBehaviour
	{
	}

	public class Text : MaskableGraphic
	{
		public string text = "";
		public TextAnchor alignment;
	}
}
