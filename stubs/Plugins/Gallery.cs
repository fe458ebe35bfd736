// Stand-in for the native gallery plug-in (Tastybits.NativeGallery): the image file the host chose
// comes back as a texture; with none chosen nothing comes back.
using System;
using System.IO;
using UnityEngine;

namespace Tastybits.NativeGallery
{
	public static class ImagePicker
	{
		/// <summary>The image the player picks in the gallery; set by the host.</summary>
		public static string chosenFile;

		public static void OpenGallery(Action<Texture2D> callback)
		{
			if (chosenFile == null || !File.Exists(chosenFile))
				return;
			Texture2D tex = new Texture2D(2, 2);
			if (tex.LoadImage(File.ReadAllBytes(chosenFile)))
				callback(tex);
		}
	}
}
