using System;
using System.IO;
using Xunit;

// The loaders and the editor use the working folder, which is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SellaTro.Tests
{
	/// <summary>
	/// A temp working folder holding the sample Item/Item.txt, and the given ResetSystem.txt.
	/// </summary>
	internal sealed class WorkingFolder : IDisposable
	{
		private readonly string m_Previous = Environment.CurrentDirectory;

		public WorkingFolder(string resetSystem)
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(path, "Item"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Item", "Item.txt"), Path.Combine(path, "Item", "Item.txt"));
			File.WriteAllText(Path.Combine(path, "ResetSystem.txt"), resetSystem);
			Environment.CurrentDirectory = path;
		}

		public void Dispose()
		{
			string path = Environment.CurrentDirectory;
			Environment.CurrentDirectory = this.m_Previous;
			Directory.Delete(path, true);
		}
	}
}
