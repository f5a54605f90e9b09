/*
 * Checks the import wizard's schema page, whose DropDownTreeView tvSchema shows one overwrite mode
 * per schema node. find walks the tree depth first, matching the Path held in each node's pattern
 * tag. set takes a mode name, picks the matching entry from the node's available values and
 * applies it through SetupNodeValue, and value reads the mode back. The tests cover how modes are
 * saved on Next and reloaded after TestShop.Open, and how node labels, images and colours follow
 * the modes. They also cover what happens when saving fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quaretix.InShop.BusinessLayer.BusinessConfig.Schemes;
using Quaretix.InShop.Designer.GUI.Components;
using Quaretix.InShop.Designer.GUI.Dialogs;
using Quaretix.InShop.Designer.Modules.Exchange;
using Xunit;

namespace Exchange.Tests
{
	public class ImportSchemaTests
	{
		/// <summary>
		/// Shared with PriceImportTests, which passes the schema page to reach the price step.
		/// </summary>
		public static readonly string SchemaPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas", "Prices.xml");

		[Fact]
		public void NextSavesTheModesAndTheNextStartShowsThem()
		{
			string root = TestShop.Create();
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", SchemaPath }))
			{
				wizard.Show();
				DropDownTreeView tree = TestShop.Find<DropDownTreeView>(wizard, "tvSchema");
				set(tree, "import/Product/Price", "OnlyNew");
				set(tree, "import/Product/Code", "None");
				// Next stores the modes. TestShop.Open then starts a new infrastructure over the
				// same folder, as a restart would.
				wizard.NextButton.PerformClick();
			}

			TestShop.Open(root);
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", SchemaPath }))
			{
				DropDownTreeView tree = TestShop.Find<DropDownTreeView>(wizard, "tvSchema");
				// Labels read "caption: mode", and a field set to None turns grey.
				Assert.Equal("Cena: Pouze nové", find(tree.Nodes, "import/Product/Price").Text);
				Assert.Equal("None", value(tree, "import/Product/Code"));
				Assert.Equal(Color.Gray, find(tree.Nodes, "import/Product/Code").ForeColor);
			}
		}

		[Fact]
		public void TheHiddenRootLeavesTheEntityOnTopAndKeysShowTheirLanguagesAndStorerooms()
		{
			TestShop.Create();
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", SchemaPath }))
			{
				DropDownTreeView tree = TestShop.Find<DropDownTreeView>(wizard, "tvSchema");
				// The schema's root is not shown, so Product is the single top node. Keys list
				// their languages or storeroom in brackets, and a node's image key is its mode's
				// name.
				Assert.Equal("Zboží: Vždy přepsat", ((TreeNode)Assert.Single(tree.Nodes)).Text);
				Assert.Equal("Název: Pouze neprázdné [Čeština, English]", find(tree.Nodes, "import/Product/Name").Text);
				Assert.Equal("Zásoba: Nepřepisovat [Hlavní sklad]", find(tree.Nodes, "import/Product/Stock").Text);
				Assert.Equal("NotEmpty", find(tree.Nodes, "import/Product/Name").ImageKey);
			}
		}

		[Fact]
		public void NoneGreysTheSubtreeAndAFieldSwitchedOnPullsItsParentUpLeavingNoneFieldsGrey()
		{
			TestShop.Create();
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", SchemaPath }))
			{
				DropDownTreeView tree = TestShop.Find<DropDownTreeView>(wizard, "tvSchema");
				TreeNode product = tree.Nodes[0];
				set(tree, "import/Product", "None");
				// Setting None on the entity greys it along with its fields.
				Assert.All(new[] { product, product.Nodes[0], product.Nodes[2] }, node => Assert.Equal(Color.Gray, node.ForeColor));

				set(tree, "import/Product/Price", "OnlyNew");
				Assert.Equal("OnlyNew", value(tree, "import/Product"));
				Assert.Equal(Color.Black, product.ForeColor);
				Assert.Equal(Color.Black, product.Nodes[0].ForeColor);
				Assert.Equal(Color.Gray, find(tree.Nodes, "import/Product/Stock").ForeColor);
			}
		}

		[Fact]
		public void ASettingThatCannotBeWrittenKeepsTheTreeShown()
		{
			string root = TestShop.Create();
			using (WizzForm wizard = Program.CreateWizard(new[] { "import", SchemaPath }))
			{
				wizard.Show();
				// Removing the user folder makes writing ImportSchemaSetting.xml fail on Next.
				Directory.Delete(Path.Combine(root, "user"), true);
				string shown = null;
				// A Forms timer ticks on the UI thread while the error dialog's message loop runs.
				// It records the dialog text and closes the dialog, which lets PerformClick
				// return.
				Timer closer = new Timer { Interval = 50 };
				closer.Tick += delegate
				{
					StandardHTMLDialog dialog = Application.OpenForms.OfType<StandardHTMLDialog>().FirstOrDefault();
					if (dialog != null)
					{
						shown = TestShop.Find<Label>(dialog, "lblText").Text;
						dialog.Close();
					}
				};
				closer.Start();
				wizard.NextButton.PerformClick();
				closer.Dispose();
				Assert.Equal("Nastavení přepisování se nepodařilo uložit do souboru " + Path.Combine(root, "user", "ImportSchemaSetting.xml") + ".", shown);
				// After the failed save the tree is still in the wizard, so the page did not
				// advance.
				Assert.Same(wizard, TestShop.Find<DropDownTreeView>(wizard, "tvSchema").FindForm());
			}
		}

		private static DropDownTreeNode find(TreeNodeCollection nodes, string path)
		{
			foreach (DropDownTreeNode node in nodes)
			{
				// Returns the first match in depth-first order, or null if no node has the path.
				DropDownTreeNode found = ((SchemaSetuperItem)node.PatternNode.Tag).Path == path ? node : find(node.Nodes, path);
				if (found != null)
					return found;
			}
			return null;
		}

		private static void set(DropDownTreeView tree, string path, string value)
		{
			DropDownTreeNode node = find(tree.Nodes, path);
			// Modes are matched on ItemObject.Item, the same value that the value helper returns.
			tree.SetupNodeValue(node, node.PatternNode.AvailableValues.Find(item => ((ImportSchemaSetuperUIHelper.ItemObject)item).Item.Equals(value)));
		}

		private static object value(DropDownTreeView tree, string path)
		{
			return ((ImportSchemaSetuperUIHelper.ItemObject)find(tree.Nodes, path).PatternNode.SetValue).Item;
		}
	}
}
