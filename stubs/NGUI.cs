// Stand-in for NGUI, an asset-store UI kit that no registry serves: the label and sprite values
// the game sets, nothing drawn.
using UnityEngine;

public class UILabel : Behaviour
{
	public string text = "";
}

public class UISprite : Behaviour
{
	public float fillAmount = 1f;
}
