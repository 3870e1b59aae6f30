// Stand-in for the NGUI user-interface plug-in: the label, sprite and click-sound widgets that src/
// switches and reads. Nothing is drawn or played.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1f;
}

public class UIPlaySound : MonoBehaviour
{
}
