using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Designer.GUI.Components;
using Quaretix.InShop.Designer.Modules.Exchange;
using Xunit;

namespace Exchange.Tests
{
	public class PriceImportTests
	{
		[Fact]
		public void NextFillsSpecialCondsAndKeepsTheChoiceForTheNextStart()
		{
			string root = TestShop.Create();
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", ImportSchemaTests.SchemaPath }))
			{
				wizard.Show();
				wizard.NextButton.PerformClick();
				AVComboBox currencies = TestShop.Find<AVComboBox>(wizard, "cbCurrencies");
				AVComboBox priceLists = TestShop.Find<AVComboBox>(wizard, "cbPriceLists");
				Assert.Equal("CZK", ((Currency)currencies.SelectedItem).Code);
				Assert.Equal(2, ((PriceList)priceLists.SelectedItem).PrimaryKey);
				currencies.SelectedIndex = 1;
				priceLists.SelectedIndex = 0;
				wizard.NextButton.PerformClick();
				Assert.Equal(System.Windows.Forms.DialogResult.OK, wizard.DialogResult);
			}
			InstanceInfo.Infrastructure.SQLConfig.ApplyChanges();

			TestShop.Open(root);
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", ImportSchemaTests.SchemaPath }))
			{
				wizard.Show();
				wizard.NextButton.PerformClick();
				Assert.Equal("EUR", ((Currency)TestShop.Find<AVComboBox>(wizard, "cbCurrencies").SelectedItem).Code);
				Assert.Equal(1, ((PriceList)TestShop.Find<AVComboBox>(wizard, "cbPriceLists").SelectedItem).PrimaryKey);
			}
		}
	}
}
