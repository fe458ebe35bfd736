// Stand-in for the NGUI interface kit's widgets (UIWidget, UILabel, UISprite, UI2DSprite,
// UITexture, UIPanel): each keeps the state the scripts set and read; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public int fontSize = 30;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UI2DSprite : UIWidget
{
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}
