// Stand-in for the data-exchange engine's transfer object of a product import: the special
// conditions that the import wizard hands to the engine.
namespace Quaretix.InShop.DataTransfer
{
	public class SpecialImportProduct
	{
		public int PriceListForPriceImport { get; set; }
		public int CurrencyForPriceImport { get; set; }
	}
}
