// Stand-in for the TextureScale helper script, written from its caller GalleryTextures:
// Bilinear resizes a texture's pixels to the new size by bilinear interpolation.
using System;
using UnityEngine;

public class TextureScale
{
	public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
	{
		Color[] source = tex.GetPixels();
		int width = tex.width;
		int height = tex.height;
		var result = new Color[newWidth * newHeight];
		for (int y = 0; y < newHeight; y++)
		{
			float sy = Math.Min(Math.Max((y + 0.5f) * height / newHeight - 0.5f, 0f), height - 1);
			int y0 = (int)sy;
			int y1 = Math.Min(y0 + 1, height - 1);
			float fy = sy - y0;
			for (int x = 0; x < newWidth; x++)
			{
				float sx = Math.Min(Math.Max((x + 0.5f) * width / newWidth - 0.5f, 0f), width - 1);
				int x0 = (int)sx;
				int x1 = Math.Min(x0 + 1, width - 1);
				float fx = sx - x0;
				Color bottom = Color.Lerp(source[y0 * width + x0], source[y0 * width + x1], fx);
				Color top = Color.Lerp(source[y1 * width + x0], source[y1 * width + x1], fx);
				result[y * newWidth + x] = Color.Lerp(bottom, top, fy);
			}
		}
		tex.Resize(newWidth, newHeight);
		tex.SetPixels(result);
		tex.Apply();
	}
}
