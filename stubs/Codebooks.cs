// Stand-in for the shop's business layer codebooks (languages, currencies, price lists,
// storerooms): each record is read from its element in the plain XML data file.
using System.Collections.Generic;
using System.Xml;

namespace Quaretix.InShop.BusinessLayer
{
	public class Language
	{
		internal Language(XmlElement node)
		{
			this.IDLanguage = int.Parse(node.GetAttribute("ID"));
			this.ExtID = node.GetAttribute("ExtID");
			this.Name = node.GetAttribute("Name");
		}

		public int IDLanguage { get; private set; }

		public int PrimaryKey
		{
			get { return this.IDLanguage; }
		}

		public string ExtID { get; private set; }
		public string Name { get; private set; }

		public bool Compare(Language lang)
		{
			return lang != null && lang.IDLanguage == this.IDLanguage;
		}
	}

	public class LanguageCollection : List<Language>
	{
	}

	public class Currency
	{
		internal Currency(XmlElement node)
		{
			this.IDCurrency = int.Parse(node.GetAttribute("ID"));
			this.TextID = node.GetAttribute("TextID");
			this.Code = node.GetAttribute("Code");
			this.Active = node.GetAttribute("Active") == "true";
		}

		public int IDCurrency { get; private set; }

		public int PrimaryKey
		{
			get { return this.IDCurrency; }
		}

		public string TextID { get; private set; }
		public string Code { get; private set; }
		internal bool Active { get; private set; }
	}

	public class CurrencyCollection : List<Currency>
	{
	}

	public class PriceList
	{
		internal PriceList(XmlElement node)
		{
			this.PrimaryKey = int.Parse(node.GetAttribute("ID"));
			this.TextID = node.GetAttribute("TextID");
		}

		public int PrimaryKey { get; private set; }
		public string TextID { get; private set; }
	}

	public class PriceListCollection : List<PriceList>
	{
	}

	public class Storeroom
	{
		internal Storeroom(XmlElement node)
		{
			this.PrimaryKey = int.Parse(node.GetAttribute("ID"));
			this.Name = node.GetAttribute("Name");
		}

		public int PrimaryKey { get; private set; }
		public string Name { get; private set; }
	}
}
