/*
 * Shows any non-null texture broadcast on GameEventManager.sendTexture2D on this object's
 * UITexture, listening only while the component is enabled.
 */
using UnityEngine;

public class AvatarImageReceiver : MonoBehaviour {

	UITexture texture;
	void Awake ()
	{
		texture=GetComponent<UITexture> ();
	}
	void OnEnable()
	{
		GameEventManager.sendTexture2D+=ReceiveTex;
	}

	void OnDisable()
	{
		GameEventManager.sendTexture2D-=ReceiveTex;
	}

	void ReceiveTex(Texture2D tex)
	{
		if (tex != null) 
		{
			texture.mainTexture	= tex;		
		}
	}
}
