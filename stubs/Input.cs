// Stand-in for Unity's Time, Screen, Input and Application: the host sets the input one frame
// at a time; there is no device.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static int touchCount { get { return Host.touches.Length; } }
		public static Touch[] touches { get { return Host.touches; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Host.keysUp.Contains(key); }
		// The host has no virtual buttons.
		public static bool GetButtonDown(string buttonName) { return false; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index) { Host.RequestLoad(index, 0); }
		public static AsyncOperation LoadLevelAsync(int index) { return Host.RequestLoad(index, Host.LoadFrames); }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.RequestLoad(Host.SceneIndex(name), Host.LoadFrames); }

		public static void Quit()
		{
			if (!Host.quit) Console.WriteLine("The game quit.");
			Host.quit = true;
		}

		// The app's own folder, as on a phone: the one that PlayerPrefs keeps its file in.
		public static string persistentDataPath { get { return Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.Path)); } }

		// There is no renderer: the file is a blank PNG of the screen's size, put in
		// persistentDataPath as on a phone.
		public static void CaptureScreenshot(string path)
		{
			var pixels = new MemoryStream();
			using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
				for (int row = 0; row < Screen.height; row++) z.Write(new byte[1 + Screen.width * 3]);
			using (var file = new BinaryWriter(File.Create(Path.Combine(persistentDataPath, path))))
			{
				file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				var header = new MemoryStream();
				foreach (int v in new[] { Screen.width, Screen.height }) header.Write(BigEndian((uint)v));
				header.Write(new byte[] { 8, 2, 0, 0, 0 });
				Chunk(file, "IHDR", header.ToArray());
				Chunk(file, "IDAT", pixels.ToArray());
				Chunk(file, "IEND", new byte[0]);
			}
		}
		static byte[] BigEndian(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
		static void Chunk(BinaryWriter file, string type, byte[] data)
		{
			var body = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
			data.CopyTo(body, 4);
			file.Write(BigEndian((uint)data.Length));
			file.Write(body);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ crc >> 1 : crc >> 1;
			}
			file.Write(BigEndian(~crc));
		}
	}
}
