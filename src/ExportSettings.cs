/*
 * Holds the export settings that ExportData and ExportProfile share; CopySettingsTo is how a
 * profile takes them from the wizard's data and how it fills that data again.
 */
using System.Text;
using Quaretix.InShop.DataExchange;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// The settings of an export that a profile saves.
	/// </summary>
	public abstract class ExportSettings
	{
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

		/// <summary>
		/// Assigns each setting as it is, so both objects share the same Encoding instance; a
		/// setting added here must also be added to ExportProfile's ToXml and XML constructor, or
		/// profiles drop it.
		/// </summary>
		internal void CopySettingsTo(ExportSettings settings)
		{
			settings.ColumnLabelsEnabled = this.ColumnLabelsEnabled;
			settings.ColumnSeparator = this.ColumnSeparator;
			settings.OutputEncoding = this.OutputEncoding;
			settings.DestDir = this.DestDir;
			settings.ExportFile = this.ExportFile;
			settings.IdiomSeparator = this.IdiomSeparator;
			settings.SelectedLang = this.SelectedLang;
			settings.SelectedLangID = this.SelectedLangID;
			settings.WithFiles = this.WithFiles;
			settings.UseXsltTransform = this.UseXsltTransform;
			settings.XsltTemplate = this.XsltTemplate;
		}
	}
}
