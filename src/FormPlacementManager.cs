/*
 * Keeps per-user form values as Property elements under a Properties root in one XML file, each
 * keyed by form name, section and name. Every call reads the whole file anew and each save writes
 * it back at once, so only the file name is kept between calls.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Quaretix.InShop.Designer
{
	/// <summary>
	/// Per-user values that forms keep between starts, in one XML file of the per-user folder.
	/// </summary>
	public class FormPlacementManager
	{
		private string fileName;

		public FormPlacementManager(string fileName)
		{
			this.fileName = fileName;
		}

		/// <summary>
		/// The stored value, or null. With no form the section stands alone.
		/// </summary>
		public object loadProperty(Control form, string section, string name)
		{
			XmlElement property = this.findProperty(this.load(), getKey(form, section, name));
			return property == null ? null : property.InnerText;
		}

		public void saveProperty(Control form, string section, string name, object value)
		{
			XmlDocument doc = this.load();
			string key = getKey(form, section, name);
			XmlElement property = this.findProperty(doc, key);
			if (property == null)
			{
				property = doc.CreateElement("Property");
				property.SetAttribute("Key", key);
				doc.DocumentElement.AppendChild(property);
			}
			// Values are stored as text, so loadProperty returns their string form, not the
			// original type.
			property.InnerText = value.ToString();
			doc.Save(this.fileName);
		}

		private XmlDocument load()
		{
			XmlDocument doc = new XmlDocument();
			// With no file yet an empty root is made in memory; the file first appears on the
			// first save.
			if (File.Exists(this.fileName))
				doc.Load(this.fileName);
			else
				doc.AppendChild(doc.CreateElement("Properties"));
			return doc;
		}

		private XmlElement findProperty(XmlDocument doc, string key)
		{
			foreach (XmlElement property in doc.DocumentElement.SelectNodes("Property"))
			{
				if (property.GetAttribute("Key") == key)
					return property;
			}
			return null;
		}

		private static string getKey(Control form, string section, string name)
		{
			// Form "MainForm", section "Grid", name "Width" gives "MainForm.Grid.Width"; with no
			// form it is "Grid.Width".
			return (form == null ? section : form.Name + "." + section) + "." + name;
		}
	}
}
