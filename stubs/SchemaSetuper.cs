// Stand-in for the business layer's schema settings: an import schema file is read into a tree of
// items, and the values the user gives them are kept apart from the schema as an external setting.
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Xml;

namespace Quaretix.InShop.BusinessLayer.BusinessConfig.Schemes
{
	/// <summary>
	/// The import schema file holds nested Item elements under its root (attributes Name,
	/// DisplayText, Visible, Default, AvailableValues, KeySelection, Keys). The external setting
	/// holds one Value element per item path.
	/// </summary>
	public static class SchemaSetuper
	{
		private const string ROOT_PATH = "import";

		/// <summary>
		/// The schema's items under a root with Path "import"; each item's value is the external
		/// setting's value for its path where there is one, else the schema's default. A null
		/// setting gives the defaults.
		/// </summary>
		public static SchemaSetuperItem GeSchemaWithExternalValues(string schemaPath, XmlDocument externalSetting)
		{
			XmlDocument schema = new XmlDocument();
			schema.Load(schemaPath);
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (externalSetting != null)
				foreach (XmlElement value in externalSetting.SelectNodes("/*/Value"))
					values[value.GetAttribute("Path")] = value.InnerText;
			return createItem(schema.DocumentElement, ROOT_PATH, values);
		}

		/// <summary>
		/// The value of every item that has one, by its path.
		/// </summary>
		public static XmlDocument GetExternalSchema(SchemaSetuperItem item)
		{
			XmlDocument retVal = new XmlDocument();
			retVal.AppendChild(retVal.CreateElement("ImportSchemaSetting"));
			writeValues(retVal.DocumentElement, item);
			return retVal;
		}

		private static SchemaSetuperItem createItem(XmlElement node, string path, Dictionary<string, string> values)
		{
			SchemaSetuperItem item = new SchemaSetuperItem();
			item.Path = path;
			item.Name = path.Substring(path.LastIndexOf('/') + 1);
			item.DisplayText = node.GetAttribute("DisplayText");
			item.Visible = node.GetAttribute("Visible") != "false";
			item.AvailableValues.AddRange(node.GetAttribute("AvailableValues").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			item.KeySelection = node.GetAttribute("KeySelection");
			item.Keys = node.GetAttribute("Keys");
			string value;
			if (values.TryGetValue(path, out value))
				item.DisplayValue = value;
			else if (node.HasAttribute("Default"))
				item.DisplayValue = node.GetAttribute("Default");
			foreach (XmlElement child in node.SelectNodes("Item"))
				item.Items.Add(createItem(child, path + "/" + child.GetAttribute("Name"), values));
			return item;
		}

		private static void writeValues(XmlElement setting, SchemaSetuperItem item)
		{
			if (item.DisplayValue != null)
			{
				XmlElement value = setting.OwnerDocument.CreateElement("Value");
				value.SetAttribute("Path", item.Path);
				value.InnerText = item.DisplayValue;
				setting.AppendChild(value);
			}
			foreach (SchemaSetuperItem child in item.Items)
				writeValues(setting, child);
		}
	}

	/// <summary>
	/// An entity or field of an import schema with the value the user gave it.
	/// </summary>
	public class SchemaSetuperItem
	{
		public SchemaSetuperItem()
		{
			this.AvailableValues = new List<string>();
			this.Items = new List<SchemaSetuperItem>();
		}

		public List<string> AvailableValues { get; private set; }
		public string DisplayText { get; set; }
		public string Name { get; set; }

		/// <summary>
		/// The names from the root down, e.g. "import/Product/Price".
		/// </summary>
		public string Path { get; set; }

		public bool Visible { get; set; }

		/// <summary>
		/// The value given to the item; null when it has none.
		/// </summary>
		public string DisplayValue { get; set; }

		/// <summary>
		/// What the keys select, e.g. "Languages" or "Storerooms"; empty when nothing.
		/// </summary>
		public string KeySelection { get; set; }

		public string Keys { get; set; }
		public List<SchemaSetuperItem> Items { get; private set; }
	}

	/// <summary>
	/// Keys written as a JSON object of name to list of values, e.g. {"Language":["CZ","EN"]}.
	/// </summary>
	public class JSKeys
	{
		private List<JSKey> keys = new List<JSKey>();

		public JSKeys(string keys)
		{
			foreach (KeyValuePair<string, List<string>> key in new JavaScriptSerializer().Deserialize<Dictionary<string, List<string>>>(keys))
				this.keys.Add(new JSKey(key.Key, key.Value));
		}

		/// <summary>
		/// Null when no entry has the name.
		/// </summary>
		public JSKey FindName(string name)
		{
			return this.keys.Find(item => item.Name == name);
		}
	}

	public class JSKey
	{
		internal JSKey(string name, List<string> values)
		{
			this.Name = name;
			this.Values = values;
		}

		public string Name { get; private set; }
		public List<string> Values { get; private set; }
	}
}
