namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// The data that the pages of one wizard fill in for the exchange.
	/// </summary>
	public interface IExchangeData
	{
	}
}
