/*
 * Checks the price import step that follows the schema page, where a currency and a price list are
 * chosen. Next writes the choice into ImportData.SpecialConds and keeps it under
 * PRICEIMPORT_CURRENCY and PRICEIMPORT_PRICELIST in the SQL configuration, which the next start
 * reads back. Stored keys that match no record fall back to the defaults, and an empty choice
 * blocks Next.
 */
using System.Windows.Forms;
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
				// The first Next passes the schema page.
				wizard.NextButton.PerformClick();
				AVComboBox currencies = TestShop.Find<AVComboBox>(wizard, "cbCurrencies");
				AVComboBox priceLists = TestShop.Find<AVComboBox>(wizard, "cbPriceLists");
				Assert.Equal("CZK", ((Currency)currencies.SelectedItem).Code);
				Assert.Equal(2, ((PriceList)priceLists.SelectedItem).PrimaryKey);
				// Currency index 1 is EUR and price list index 0 has key 1, as the second start
				// shows.
				currencies.SelectedIndex = 1;
				priceLists.SelectedIndex = 0;
				wizard.NextButton.PerformClick();
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}
			// Changes are applied before TestShop.Open replaces the infrastructure, so the second
			// start sees them.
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

		[Fact]
		public void AKeptKeyThatNoLongerExistsLeavesTheDefault()
		{
			TestShop.Create();
			// Key 99 matches no currency or price list, so the defaults, currency 1 and price list
			// 2, are kept.
			InstanceInfo.Infrastructure.SQLConfig.WriteValue(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_CURRENCY", 99);
			InstanceInfo.Infrastructure.SQLConfig.WriteValue(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_PRICELIST", 99);
			ImportData data = new ImportData();
			using (WizzForm wizard = new WizzForm(data, new PriceImportWizzItem()))
			{
				wizard.Show();
				wizard.NextButton.PerformClick();
			}
			Assert.Equal(1, data.SpecialConds.CurrencyForPriceImport);
			Assert.Equal(2, data.SpecialConds.PriceListForPriceImport);
		}

		[Theory]
		[InlineData("cbCurrencies")]
		[InlineData("cbPriceLists")]
		public void AMissingChoiceIsRefused(string combo)
		{
			TestShop.Create();
			ImportData data = new ImportData();
			using (WizzForm wizard = new WizzForm(data, new PriceImportWizzItem()))
			{
				wizard.Show();
				// Clearing either combo makes Next fail: no OK result is set and SpecialConds
				// stays null.
				TestShop.Find<AVComboBox>(wizard, combo).SelectedIndex = -1;
				wizard.NextButton.PerformClick();
				Assert.Equal(DialogResult.None, wizard.DialogResult);
			}
			Assert.Null(data.SpecialConds);
		}
	}
}
