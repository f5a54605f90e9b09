using System.Collections;
using System.IO;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Designer.Languages;

namespace Quaretix.InShop.Designer
{
	/// <summary>
	/// The program's shared services, created once at the start from the program's folders.
	/// </summary>
	public class DesignerInfrastructure
	{
		public enum ObjectIdentifier
		{
			FilterManager
		}

		private Hashtable sharedObjects = new Hashtable();

		/// <param name="applicationRoot">The program's folder.</param>
		/// <param name="config">The folder under which Config/config.xml lies.</param>
		/// <param name="localUser">The per-user folder; it is created when missing.</param>
		public DesignerInfrastructure(string applicationRoot, string config, string localUser)
		{
			Directory.CreateDirectory(localUser);
			this.DesignerPaths = new DesignerPaths(applicationRoot, config, localUser);
			this.BusinessCore = new BusinessCore(Path.Combine(Path.Combine(config, "Config"), "config.xml"));
			this.SQLConfig = this.BusinessCore.SQLConfig;
			this.LanguageManager = new LanguageManager(Path.Combine(Path.Combine(config, "Config"), "texts.cs.xml"));
			this.FormPlacementManager = new FormPlacementManager(Path.Combine(localUser, "FormPlacement.xml"));
			this.sharedObjects[ObjectIdentifier.FilterManager] = new FilterManager(this);
		}

		public DesignerPaths DesignerPaths { get; private set; }
		public BusinessCore BusinessCore { get; private set; }
		public SQLConfig SQLConfig { get; private set; }
		public LanguageManager LanguageManager { get; private set; }
		public FormPlacementManager FormPlacementManager { get; private set; }

		/// <summary>
		/// Index of the warehouse the program works with; the first one unless set.
		/// </summary>
		public int WarehouseIndex { get; set; }

		/// <summary>
		/// One shared object of each kind, for every page that asks.
		/// </summary>
		public object GetObjectFromHashtable(ObjectIdentifier identifier)
		{
			return this.sharedObjects[identifier];
		}
	}

	public class DesignerPaths
	{
		public DesignerPaths(string applicationRoot, string config, string localUser)
		{
			this.ApplicationRoot = applicationRoot;
			this.Config = config;
			this.LocalUser = localUser;
		}

		public string ApplicationRoot { get; private set; }
		public string Config { get; private set; }
		public string LocalUser { get; private set; }
	}
}
