// A stand-in for the Unity engine, which these machines lack: a texture in memory, which can be
// written out as a real PNG file (8-bit RGBA).
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public class Texture2D : Texture
	{
		readonly Color[] pixels;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		/// <summary>Pixels outside the texture are left alone; y counts from the bottom row.</summary>
		public void SetPixel (int x, int y, Color color)
		{
			if (x >= 0 && x < width && y >= 0 && y < height)
				pixels[y * width + x] = color;
		}

		public Color GetPixel (int x, int y) { return pixels[y * width + x]; }

		/// <summary>Nothing to upload: there is no graphics card.</summary>
		public void Apply () { }

		public byte[] EncodeToPNG ()
		{
			MemoryStream rows = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(rows, CompressionLevel.Optimal))
				for (int y = height - 1; y >= 0; y--)
				{
					zlib.WriteByte(0);
					for (int x = 0; x < width; x++)
					{
						Color c = pixels[y * width + x];
						zlib.Write(new[] { Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a) });
					}
				}
			byte[] header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header, width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
			header[8] = 8;
			header[9] = 6;
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", rows.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static byte Byte (float f) { return (byte)Mathf.RoundToInt(Mathf.Clamp01(f) * 255f); }

		static void Chunk (Stream png, string type, byte[] data)
		{
			byte[] body = new byte[4 + data.Length], number = new byte[4];
			Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
			data.CopyTo(body, 4);
			BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
			png.Write(number);
			png.Write(body);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
			png.Write(number);
		}
	}
}
