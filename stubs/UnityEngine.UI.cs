// Stand-in for Unity's UI (UnityEngine.UI), which is not rebuilt here: the one member the scripts
// call beside the sprite and the enabled flag. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;

		/// <summary>Plain stand-in: nothing is drawn, so there is no colour to fade.</summary>
		public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
		{
		}
	}
}
