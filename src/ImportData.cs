using Quaretix.InShop.DataTransfer;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Data of the import wizard.
	/// </summary>
	public class ImportData : IExchangeData
	{
		public SpecialImportProduct SpecialConds { get; set; }
	}
}
