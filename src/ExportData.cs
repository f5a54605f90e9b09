using System.Collections.Generic;
using System.Xml;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Data of the export wizard: what is exported, and the settings the pages fill in.
	/// </summary>
	public class ExportData : ExportSettings, IExchangeData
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
	}
}
