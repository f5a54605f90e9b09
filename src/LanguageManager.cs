using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Quaretix.InShop.Designer.Languages
{
	/// <summary>
	/// The program's texts from its language file: numbered texts, and keyed texts in sections.
	/// A text that the file lacks comes back as its number or key.
	/// </summary>
	public class LanguageManager
	{
		private Dictionary<string, string> texts = new Dictionary<string, string>();

		public LanguageManager(string languageFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(languageFile);
			foreach (XmlElement text in doc.DocumentElement.SelectNodes("Text"))
				this.texts[text.GetAttribute("ID")] = text.InnerText;
			foreach (XmlElement text in doc.DocumentElement.SelectNodes("Section/Text"))
				this.texts[getKey(((XmlElement)text.ParentNode).GetAttribute("Name"), text.GetAttribute("Key"))] = text.InnerText;
		}

		public string GetString(int id)
		{
			return this.find(id.ToString(), id.ToString());
		}

		/// <summary>
		/// A text of the section named by the control's class.
		/// </summary>
		public string GetString(Control control, string key)
		{
			return this.GetString(control, control.GetType().Name, key);
		}

		public string GetString(Control control, string section, string key)
		{
			return this.find(getKey(section, key), key);
		}

		/// <summary>
		/// The format with the count in place of {0}.
		/// </summary>
		public string FormatCountString(string format, int count)
		{
			return string.Format(format, count);
		}

		private string find(string key, string missing)
		{
			string text;
			return this.texts.TryGetValue(key, out text) ? text : missing;
		}

		private static string getKey(string section, string key)
		{
			return section + "/" + key;
		}
	}
}
