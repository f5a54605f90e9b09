// Stand-in for the shop's SQL-stored configuration: sections of named values kept in the Config
// element of the plain XML data file. Writes change the open document at once and reach the file
// only by ApplyChanges, as held database writes would.
using System;
using System.Xml;

namespace Quaretix.InShop.BusinessLayer
{
	public class SQLConfig
	{
		private BusinessCore core;

		internal SQLConfig(BusinessCore core)
		{
			this.core = core;
		}

		public bool ValueExists(string section, string key)
		{
			return this.findValue(section, key, false) != null;
		}

		/// <summary>Null when the value does not exist.</summary>
		public string ReadString(string section, string key)
		{
			XmlElement value = this.findValue(section, key, false);
			return value == null ? null : value.InnerText;
		}

		public int ReadInteger(string section, string key)
		{
			return int.Parse(this.ReadString(section, key));
		}

		public void WriteValue(string section, string key, object value)
		{
			this.findValue(section, key, true).InnerText = Convert.ToString(value);
		}

		public void ApplyChanges()
		{
			this.core.Save();
		}

		private XmlElement findValue(string section, string key, bool create)
		{
			XmlElement config = this.findChild(this.core.Data.DocumentElement, "Config", null, null, create);
			XmlElement sectionNode = config == null ? null : this.findChild(config, "Section", "Name", section, create);
			return sectionNode == null ? null : this.findChild(sectionNode, "Value", "Key", key, create);
		}

		private XmlElement findChild(XmlElement parent, string name, string attribute, string attributeValue, bool create)
		{
			foreach (XmlNode node in parent.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element != null && element.Name == name && (attribute == null || element.GetAttribute(attribute) == attributeValue))
					return element;
			}
			if (!create)
				return null;
			XmlElement created = parent.OwnerDocument.CreateElement(name);
			if (attribute != null)
				created.SetAttribute(attribute, attributeValue);
			parent.AppendChild(created);
			return created;
		}
	}
}
