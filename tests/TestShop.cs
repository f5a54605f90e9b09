using System;
using System.IO;
using System.Windows.Forms;
using Quaretix.InShop.Designer;
using Quaretix.InShop.Designer.Modules.Exchange;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Exchange.Tests
{
	/// <summary>
	/// A copy of the shipped Config folder in a new temporary folder, with the program's
	/// infrastructure over it.
	/// </summary>
	internal static class TestShop
	{
		public static string Create()
		{
			string root = Path.Combine(Path.GetTempPath(), "exchange-tests", Guid.NewGuid().ToString("N"));
			string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
			Directory.CreateDirectory(Path.Combine(root, "Config"));
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(root, "Config", Path.GetFileName(file)));
			Open(root);
			return root;
		}

		/// <summary>A new infrastructure over the folder, as a new start of the program.</summary>
		public static void Open(string root)
		{
			InstanceInfo.Infrastructure = new DesignerInfrastructure(root, root, Path.Combine(root, "user"));
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}
	}
}
