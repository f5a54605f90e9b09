/*
 * A wizard page that asks which currency the imported prices use and which price list they go
 * into, then writes that choice into the ImportData and stores it as the default for next time. On
 * the first LoadConfig, UpdateGui fills both combos and pre-selects the active currency and the
 * profile's default price list. Stored PRICEIMPORT_CURRENCY and PRICEIMPORT_PRICELIST ids then
 * override those defaults when they match an item. ValidateForm succeeds only when both combos
 * have a selection, and in that case it calls FillData. FillData relies on LoadConfig having set
 * data.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.DataTransfer;
using Quaretix.InShop.Modules;
using Quaretix.InShop.Designer.GUI.Components;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
    public class PriceImportWizzItem : UserControl, IWizzardItem
    {
        private System.Windows.Forms.Label lPriceList;
        private System.Windows.Forms.Label lCurrency;
        /// <summary>
        /// Set by LoadConfig through an as-cast, so it is null when the exchange data is not
        /// ImportData. FillData writes the user's choice into it.
        /// </summary>
        private ImportData data = null;
        private AVComboBox cbPriceLists;
        private AVComboBox cbCurrencies;
        private Label lHeader;
        /// <summary>
        /// Makes sure the combos are filled and pre-selected only on the first LoadConfig. Later
        /// calls just refresh the data reference, so the user's selection survives navigating back
        /// to this page.
        /// </summary>
        private bool FirstRun = true;
        private System.ComponentModel.IContainer components = null;

        public PriceImportWizzItem()
        {
            this.InitializeComponent();
        }

        #region IWizzardItem Members
        bool IWizzardItem.ValidateForm()
        {
            // Both combos must have a selection. Only then is FillData called, so its casts always
            // see a selected item.
            bool ok = (cbCurrencies.SelectedItem != null && cbPriceLists.SelectedItem != null);
            if(ok)
                ((IWizzardItem)this).FillData();
            return ok;
        }

        void IWizzardItem.LoadConfig(IExchangeData ExchangeData)
        {
            (this.ParentForm as WizzForm).PictureVisible = true;
            data = ExchangeData as ImportData;
            if (FirstRun)
            {
                UpdateGui();
                // A stored id replaces the default chosen by UpdateGui. When no item has that id,
                // the default stays selected.
                if (InstanceInfo.Infrastructure.SQLConfig.ValueExists(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_CURRENCY"))
                {
                    int id = InstanceInfo.Infrastructure.SQLConfig.ReadInteger(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_CURRENCY");
                    // A linear search compares each item's PrimaryKey with the stored id and stops
                    // at the first match.
                    for (int i = 0; i < cbCurrencies.Items.Count; i++)
                    {
                        if ((cbCurrencies.Items[i] as Currency).PrimaryKey == id)
                        {
                            cbCurrencies.SelectedIndex = i;
                            break;
                        }
                    }
                }
                if (InstanceInfo.Infrastructure.SQLConfig.ValueExists(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_PRICELIST"))
                {
                    int id = InstanceInfo.Infrastructure.SQLConfig.ReadInteger(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_PRICELIST");
                    for (int i = 0; i < cbPriceLists.Items.Count; i++)
                    {
                        if ((cbPriceLists.Items[i] as PriceList).PrimaryKey == id)
                        {
                            cbPriceLists.SelectedIndex = i;
                            break;
                        }
                    }
                }
                FirstRun = false;
            }
        }

        private void UpdateGui()
        {
            lCurrency.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2411);
            lPriceList.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2410);
            lHeader.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2412);

            // -1 leaves the combo without a selection when the active currency is not among the
            // loaded currencies.
            int selIndex = -1;
            // BeginUpdate and EndUpdate sit in try/finally, so redrawing is suspended while the
            // items are reloaded and always resumes, even if loading throws.
            cbCurrencies.BeginUpdate();
            try
            {
                cbCurrencies.Items.Clear();
                CurrencyCollection curr = InstanceInfo.Infrastructure.BusinessCore.GetCurrencies();
                for (int ii = 0; ii < curr.Count; ii++)
                {
                    cbCurrencies.Items.Add(curr[ii]);
                    if(curr[ii].PrimaryKey == InstanceInfo.Infrastructure.BusinessCore.PriceModule.ActiveCurrency.IDCurrency)
                        selIndex = ii;
                }
                cbCurrencies.SelectedIndex = selIndex;
            }
            finally
            {
                cbCurrencies.EndUpdate();
            }
            cbPriceLists.BeginUpdate();
            try
            {
                cbPriceLists.Items.Clear();
                PriceListCollection pl = InstanceInfo.Infrastructure.BusinessCore.GetPriceLists();
                // The profile value is unboxed to int, so it has to be stored as an int.
                int defPL = (int)InstanceInfo.Infrastructure.BusinessCore.ActiveProfile.GetValue("DefaultPriceListID");
                // The index is reset here so the currency's index is not reused for the price-list
                // combo.
                selIndex = -1;                
                for (int ii = 0; ii < pl.Count; ii++)
                {
                    cbPriceLists.Items.Add(pl[ii]);
                    if (pl[ii].PrimaryKey == defPL)
                        selIndex = ii;
                }
                cbPriceLists.SelectedIndex = selIndex;
            }
            finally
            {
                cbPriceLists.EndUpdate();
            }
        }

        /// <summary>
        /// Creates SpecialConds when it is missing and copies both primary keys into it. It also
        /// writes the keys to SQLConfig, which is where LoadConfig reads its defaults from on a
        /// later run.
        /// </summary>
        void IWizzardItem.FillData()
        {
            if(data.SpecialConds == null)
                data.SpecialConds = new SpecialImportProduct();
            data.SpecialConds.PriceListForPriceImport = (cbPriceLists.SelectedItem as PriceList).PrimaryKey;
            data.SpecialConds.CurrencyForPriceImport = (cbCurrencies.SelectedItem as Currency).PrimaryKey;
            //ulozit aktualni hodnotu jako default do konfiguraku
            InstanceInfo.Infrastructure.SQLConfig.WriteValue(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_CURRENCY",
                cbCurrencies.SelectedItem != null? (cbCurrencies.SelectedItem as Currency).PrimaryKey : 0);
            InstanceInfo.Infrastructure.SQLConfig.WriteValue(InstanceInfo.GetSQLConfigModuleSectionName(), "PRICEIMPORT_PRICELIST", 
                cbPriceLists.SelectedItem != null?(cbPriceLists.SelectedItem as PriceList).PrimaryKey : 0);
        }

        /// <summary>
        /// Cancelling is always allowed from this page.
        /// </summary>
        bool IWizzardItem.CancelAction()
        {
            return true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Shows each currency as "TextID (Code)". For example, a TextID of Euro with a Code of EUR
        /// is displayed as "Euro (EUR)".
        /// </summary>
        private void cbCurrencies_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = string.Format("{0} ({1})", (e.ListItem as Currency).TextID, (e.ListItem as Currency).Code);
        }

        private void cbPriceLists_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = (e.ListItem as PriceList).TextID;            
        }
        #endregion

        #region Generated methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lPriceList = new System.Windows.Forms.Label();
            this.lCurrency = new System.Windows.Forms.Label();
            this.cbPriceLists = new Quaretix.InShop.Designer.GUI.Components.AVComboBox();
            this.cbCurrencies = new Quaretix.InShop.Designer.GUI.Components.AVComboBox();
            this.lHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lPriceList
            // 
            this.lPriceList.AutoSize = true;
            this.lPriceList.Location = new System.Drawing.Point(13, 100);
            this.lPriceList.Name = "lPriceList";
            this.lPriceList.Size = new System.Drawing.Size(241, 13);
            this.lPriceList.TabIndex = 2;
            this.lPriceList.Text = "Zvolte ceník do kterého budou ceny importovány";
            // 
            // lCurrency
            // 
            this.lCurrency.AutoSize = true;
            this.lCurrency.Location = new System.Drawing.Point(13, 44);
            this.lCurrency.Name = "lCurrency";
            this.lCurrency.Size = new System.Drawing.Size(278, 13);
            this.lCurrency.TabIndex = 3;
            this.lCurrency.Text = "Vyberte měnu ve které jsou importované ceny definovány";
            // 
            // cbPriceLists
            // 
            this.cbPriceLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceLists.FormattingEnabled = true;
            this.cbPriceLists.Location = new System.Drawing.Point(16, 116);
            this.cbPriceLists.Name = "cbPriceLists";
            this.cbPriceLists.Size = new System.Drawing.Size(222, 21);
            this.cbPriceLists.TabIndex = 4;
            this.cbPriceLists.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbPriceLists_Format);
            // 
            // cbCurrencies
            // 
            this.cbCurrencies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrencies.FormattingEnabled = true;
            this.cbCurrencies.Location = new System.Drawing.Point(16, 60);
            this.cbCurrencies.Name = "cbCurrencies";
            this.cbCurrencies.Size = new System.Drawing.Size(222, 21);
            this.cbCurrencies.TabIndex = 0;
            this.cbCurrencies.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbCurrencies_Format);
            // 
            // lHeader
            // 
            this.lHeader.AutoSize = true;
            this.lHeader.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lHeader.Location = new System.Drawing.Point(13, 11);
            this.lHeader.Name = "lHeader";
            this.lHeader.Size = new System.Drawing.Size(137, 13);
            this.lHeader.TabIndex = 5;
            this.lHeader.Text = "Upřesnění importu cen";
            // 
            // PriceImportWizzItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lHeader);
            this.Controls.Add(this.cbPriceLists);
            this.Controls.Add(this.lCurrency);
            this.Controls.Add(this.lPriceList);
            this.Controls.Add(this.cbCurrencies);
            this.Name = "PriceImportWizzItem";
            this.Size = new System.Drawing.Size(354, 221);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

     
    }
}
