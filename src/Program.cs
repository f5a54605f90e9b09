/*
 * Checks the command line, sets up the shared infrastructure, runs the import or export wizard
 * until it closes, then applies the SQL config changes. The infrastructure must exist before
 * CreateWizard, whose pages read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Starts the wizard that the command line names.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// The export module's GUID, under which its filters are kept.
		/// </summary>
		public const string MODULE_GUID = "6f1c2a9e-3b7d-4e15-9a0c-5d2e8b4f7a31";

		private const string USAGE = "Usage: Exchange.exe import <import schema file> | export <export schema file> [marked record IDs, comma separated]";

		[STAThread]
		public static int Main(string[] args)
		{
			// Length is checked first, so args[1] is read only when present; a bad command or a
			// missing schema file exits with 1.
			if (args.Length < 2 || !File.Exists(args[1]) || (args[0] != "import" && args[0] != "export"))
			{
				Console.Error.WriteLine(USAGE);
				return 1;
			}
			string root = AppDomain.CurrentDomain.BaseDirectory;
			InstanceInfo.Infrastructure = new DesignerInfrastructure(root, root,
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Exchange"));
			Application.EnableVisualStyles();
			Application.Run(CreateWizard(args));
			InstanceInfo.Infrastructure.SQLConfig.ApplyChanges();
			return 0;
		}

		/// <summary>
		/// The wizard of an import or export command over InstanceInfo.Infrastructure.
		/// </summary>
		public static WizzForm CreateWizard(string[] args)
		{
			// Main lets only import and export through, so any other word here would build the
			// export wizard.
			if (args[0] == "import")
				return new WizzForm(new ImportData(), new ImportSchemaWizzItem(args[1]), new PriceImportWizzItem());

			ExportData data = new ExportData();
			data.ExportXmlSchema = new XmlDocument();
			data.ExportXmlSchema.Load(args[1]);
			data.ExportName = Path.GetFileNameWithoutExtension(args[1]);
			data.ModuleGuid = MODULE_GUID;
			if (args.Length > 2)
				data.SelectedIDs = new List<string>(args[2].Split(',')).ConvertAll(int.Parse);
			return new WizzForm(data, new UserExport2(), new UserExportFilters(), new UserExport3());
		}
	}
}
