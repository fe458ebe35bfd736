/*
 * On click, opens the native gallery, broadcasts the picked texture through GameEventManager,
 * saves it as avatar.png in persistent data and sets the Avatar flag.
 */
using UnityEngine;
using Tastybits.NativeGallery;
using System.IO;

public class AvatarClick : MonoBehaviour
{

	void OnClick ()
	{
		ImagePicker.OpenGallery (tex => {
			SendTexture (tex);
		});
	}

	void SendTexture(Texture2D texture)
	{
		GameEventManager.SendTexture (texture);
		byte[] bytes = texture.EncodeToPNG();
		string s = Path.Combine(Application.persistentDataPath, "avatar.png");

		File.WriteAllBytes(s, bytes);
		PlayerPrefs.SetInt ("Avatar",1);
	}
}
