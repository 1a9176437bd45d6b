// Stand-in for Unity's UI widgets (UnityEngine.UI): the values the game sets, nothing drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1f;
		public Color color = Color.white;
		public Transform rectTransform { get { return transform; } }
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}
