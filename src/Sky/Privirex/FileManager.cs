/*
 * Saves a texture to a file as PNG bytes and reads an image file back into a new texture.
 */
using UnityEngine;
using System.Net.Sockets;
using System.IO;

namespace Sky.Privirex
{
public class FileManager : MonoBehaviour {
	public static void writeImage(string url,Texture2D texture)
	{
		Texture2D img = texture;
		
		byte[] b = img.EncodeToPNG();

		File.WriteAllBytes(url, b);
	}
	
	public static Texture2D ReadImage(string url)
	{
		FileStream files = new FileStream(url, FileMode.Open, FileAccess.Read);
		files.Seek(0, SeekOrigin.Begin);
		byte[] bytes = new byte[files.Length];
		files.Read(bytes, 0, (int)files.Length);
		files.Close();
		files.Dispose();
		files = null;
		
		// LoadImage replaces the starting 100x100 size with the decoded image's own dimensions.
		Texture2D show = new Texture2D(100, 100);
		show.LoadImage(bytes);
		
		return show;
		
		
	}
}
}
