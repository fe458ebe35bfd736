/*
 * When the Avatar preference is nonzero, reads avatar.png from persistent storage at startup. It
 * decodes the file into a texture and passes it on through GameEventManager.SendTexture.
 */
using UnityEngine;
using System.IO;

public class AvatarResourcesLoader : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        if (PlayerPrefs.GetInt("Avatar", 0) != 0)
        {
            string path = System.IO.Path.Combine(Application.persistentDataPath, "avatar.png");
            byte[] bytes = File.ReadAllBytes(path);
            // LoadImage resizes the texture to the decoded image, so 1024×1024 is only a starting
            // size.
            Texture2D tex = new Texture2D(1024, 1024);
            tex.LoadImage(bytes);
            GameEventManager.SendTexture(tex);

        }
    }
}
