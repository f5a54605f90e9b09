using System.Collections.Generic;
using System.Text;
using System.Xml;
using Quaretix.InShop.DataExchange;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Data of the export wizard: what is exported, and the settings the pages fill in.
	/// </summary>
	public class ExportData : IExchangeData
	{
		public string ExportName { get; set; }
		public XmlDocument ExportXmlSchema { get; set; }
		public string ModuleGuid { get; set; }
		/// <summary>
		/// IDs of the records marked before the export; null when none were marked.
		/// </summary>
		public List<int> SelectedIDs { get; set; }
		public Filter ExportFilter { get; set; }
		public ExportProfile SelectedProfile { get; set; }

		public bool ColumnLabelsEnabled { get; set; }
		public string ColumnSeparator { get; set; }
		public Encoding OutputEncoding { get; set; }
		public string DestDir { get; set; }
		public EnumExchangeFile ExportFile { get; set; }
		public string IdiomSeparator { get; set; }
		public bool SelectedLang { get; set; }
		public int SelectedLangID { get; set; }
		public bool WithFiles { get; set; }
		public bool UseXsltTransform { get; set; }
		public string XsltTemplate { get; set; }
	}
}
