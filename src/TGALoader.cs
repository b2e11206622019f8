using UnityEngine;
using System;
using System.IO;

public static class TGALoader
{
	public static Texture2D LoadTGA(string fileName)
	{
		using (var imageFile = File.OpenRead(fileName))
		{
			return LoadTGA(imageFile);
		}
	}

	public static Texture2D LoadTGA(Stream TGAStream)
	{

		using (BinaryReader r = new BinaryReader(TGAStream))
		{
			// Skip some header info we don't care about.
			// Even if we did care, we have to move the stream seek point to the beginning,
			// as the previous method in the workflow left it at the end.
			r.BaseStream.Seek(12, SeekOrigin.Begin);

			// BinaryReader reads little-endian, which matches TGA's 16-bit width and height at
			// offset 12. Pixels are read directly after the 18-byte header.
			short width = r.ReadInt16();
			short height = r.ReadInt16();
			int bitDepth = r.ReadByte();

			// Skip a byte of header information we don't care about.
			r.BaseStream.Seek(1, SeekOrigin.Current);

			Texture2D tex = new Texture2D(width, height);
			// Pixels fill bottom row first, the same order SetPixels32 expects.
			Color32[] pulledColors = new Color32[width * height];

			if (bitDepth == 32)
			{
				for (int i = 0; i < width * height; i++)
				{
					// TGA stores each pixel as BGR(A).
					byte blue = r.ReadByte();
					byte green = r.ReadByte();
					byte red = r.ReadByte();
					byte alpha = r.ReadByte();

					pulledColors[i] = new Color32(red, green, blue, alpha);
				}
			}
			else if (bitDepth == 24)
			{
				for (int i = 0; i < width * height; i++)
				{
					byte blue = r.ReadByte();
					byte green = r.ReadByte();
					byte red = r.ReadByte();

					pulledColors[i] = new Color32(red, green, blue, 255);
				}
			}
			else
			{
				throw new Exception("TGA texture had non 32/24 bit depth.");
			}

			tex.SetPixels32(pulledColors);
			tex.Apply();
			return tex;
		}
	}

}
