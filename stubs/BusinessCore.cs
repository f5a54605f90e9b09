// Stand-in for the shop's business layer (business core): it reads the shop's data from the plain
// XML data file that Config/config.xml names, in place of the shop's database.
using System;
using System.IO;
using System.Xml;

namespace Quaretix.InShop.BusinessLayer
{
	public class BusinessCore
	{
		private XmlDocument data = new XmlDocument();
		private string dataPath;
		private SQLConfig sqlConfig;

		/// <summary>
		/// Opens the data file named by the DataFile element of the config file, relative to the
		/// config file's folder.
		/// </summary>
		public BusinessCore(string configFile)
		{
			XmlDocument config = new XmlDocument();
			config.Load(configFile);
			this.dataPath = Path.Combine(Path.GetDirectoryName(configFile), config.DocumentElement.SelectSingleNode("DataFile").InnerText);
			this.data.Load(this.dataPath);
			this.sqlConfig = new SQLConfig(this);
			this.PriceModule = new PriceModule(this);
			this.ActiveProfile = new Profile(this);
			this.UserSession = new UserSession();
		}

		/// <summary>The data file's document.</summary>
		public XmlDocument Data
		{
			get { return this.data; }
		}

		public string DataPath
		{
			get { return this.dataPath; }
		}

		public SQLConfig SQLConfig
		{
			get { return this.sqlConfig; }
		}

		public PriceModule PriceModule { get; private set; }
		public Profile ActiveProfile { get; private set; }
		public UserSession UserSession { get; private set; }

		public LanguageCollection GetLanguages()
		{
			LanguageCollection retVal = new LanguageCollection();
			foreach (XmlElement node in this.data.SelectNodes("/Shop/Languages/Language"))
				retVal.Add(new Language(node));
			return retVal;
		}

		public Language ActiveLanguage
		{
			get { return this.findLanguage("@Active='true'"); }
		}

		public Language GetDefaultLanguage()
		{
			return this.findLanguage("@Default='true'");
		}

		public Language GetLanguage(int id)
		{
			return this.findLanguage("@ID='" + id + "'");
		}

		public Language GetLanguageByExtID(string key)
		{
			return this.GetLanguages().Find(item => item.ExtID == key);
		}

		private Language findLanguage(string condition)
		{
			XmlElement node = (XmlElement)this.data.SelectSingleNode("/Shop/Languages/Language[" + condition + "]");
			return node == null ? null : new Language(node);
		}

		public Storeroom GetStoreroom(string key)
		{
			foreach (XmlElement node in this.data.SelectNodes("/Shop/Storerooms/Storeroom"))
				if (node.GetAttribute("ExtID") == key)
					return new Storeroom(node);
			return null;
		}

		public CurrencyCollection GetCurrencies()
		{
			CurrencyCollection retVal = new CurrencyCollection();
			foreach (XmlElement node in this.data.SelectNodes("/Shop/Currencies/Currency"))
				retVal.Add(new Currency(node));
			return retVal;
		}

		public PriceListCollection GetPriceLists()
		{
			PriceListCollection retVal = new PriceListCollection();
			foreach (XmlElement node in this.data.SelectNodes("/Shop/PriceLists/PriceList"))
				retVal.Add(new PriceList(node));
			return retVal;
		}

		/// <summary>Saves the data file, as the database would commit.</summary>
		internal void Save()
		{
			this.data.Save(this.dataPath);
		}
	}

	public class PriceModule
	{
		private BusinessCore core;

		internal PriceModule(BusinessCore core)
		{
			this.core = core;
		}

		public Currency ActiveCurrency
		{
			get { return this.core.GetCurrencies().Find(item => item.Active); }
		}
	}

	/// <summary>
	/// The active user profile's values; a value typed "int" comes back as a boxed int.
	/// </summary>
	public class Profile
	{
		private BusinessCore core;

		internal Profile(BusinessCore core)
		{
			this.core = core;
		}

		public object GetValue(string name)
		{
			XmlElement node = (XmlElement)this.core.Data.SelectSingleNode("/Shop/Profile/Value[@Name='" + name + "']");
			if (node == null)
				return null;
			if (node.GetAttribute("Type") == "int")
				return int.Parse(node.InnerText);
			return node.InnerText;
		}
	}

	/// <summary>
	/// Plain stand-in for the signed-in user's session: the sign-in service is not rebuilt, each
	/// opened core gets a new session number.
	/// </summary>
	public class UserSession
	{
		private static int lastSession = 0;

		public UserSession()
		{
			this.IDSession = System.Threading.Interlocked.Increment(ref lastSession);
		}

		public int IDSession { get; private set; }
	}
}
