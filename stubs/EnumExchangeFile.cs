// Stand-in for the data-exchange engine's file formats, in the order of the export wizard's
// format list.
namespace Quaretix.InShop.DataExchange
{
	public enum EnumExchangeFile
	{
		XML = 0,
		CSV = 1,
		TXT = 2
	}
}
