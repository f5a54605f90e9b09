namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// A page of the WizzForm. Every page of one wizard gets the same data object.
	/// </summary>
	public interface IWizzardItem
	{
		/// <summary>
		/// Next moves on only when this returns true.
		/// </summary>
		bool ValidateForm();

		/// <summary>
		/// Called each time the page is shown.
		/// </summary>
		void LoadConfig(IExchangeData ExchangeData);

		void FillData();

		/// <summary>
		/// Cancel closes the wizard only when this returns true.
		/// </summary>
		bool CancelAction();
	}
}
