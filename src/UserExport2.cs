/*
 * A WinForms wizard step that collects export settings and copies them into an ExportData
 * container: target folder, file format, single-language filter, CSV/TXT quoting, separator,
 * headers and encoding, plus an optional XSLT template for XML. LoadConfig must run first. It
 * stores the ExportData and fills the profile combo with a "new profile" entry at index 0,
 * followed by the saved profiles. Choosing a saved profile copies its values into the data and
 * into the controls. FillData, which ValidateForm calls, reads the controls back into the data. A
 * counter-based event lock stops profile handling while the combo is repopulated, and most steps
 * log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Modules;
using Quaretix.InShop.DataExchange;
using Quaretix.InShop.Designer.Modules.Exchange;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
    /// <summary>
    /// Formular s parametry exportu pro DataExchange
    /// </summary>
    public class UserExport2 : System.Windows.Forms.UserControl , IWizzardItem
    {

        #region Pomocne property
        /// <summary>
        /// Nesting counter rather than a flag, so paired LockEvents/UnlockEvents calls can nest and
        /// events stay locked until every lock is released. Only cbProfile_SelectedIndexChanged
        /// checks it.
        /// </summary>
        private int _eventsLock = 0;
        /// <summary>
        /// Lock this control for Events
        /// </summary>
        private void LockEvents()
        {
            _eventsLock++;
        }

        /// <summary>
        /// UnLock this control for Events
        /// </summary>
        private void UnlockEvents()
        {
            // Extra unlocks are ignored instead of driving the counter negative, so a later single
            // LockEvents still locks.
            if (_eventsLock > 0) _eventsLock--;
        }

        /// <summary>
        /// Return true if events are locked
        /// </summary>
        private bool IsEventsLocked()
        {
            return _eventsLock > 0;
        }
        #endregion
        
        /// <summary>
        /// Datovy dialog pro vyber adresare
        /// </summary>
        public FolderBrowserDialog Dialog
        {
            // Created in InitializeComponent and shown by btnSelectFile_Click.
            get { return dialog; }
        }

        /// <summary>
        /// Zda se maji exportovat i odkazovane soubory
        /// </summary>
        public bool ExportWithFiles
        {
            get
            {
                return chbWithFiles.Checked;
            }
        }

        LanguageCollection _Langs;
        /// <summary>
        /// Jazykova kolekce
        /// </summary>
        internal LanguageCollection Langs
        {
            get { return _Langs; }
            set { 
                // Items are cleared before refilling so repeated assignments don't duplicate
                // entries; with null the combo stays empty and SelectedLanguage returns null.
                _Langs = value;
                cbLangs.Items.Clear();
                if (_Langs != null)
                {
                    for (int i = 0; i < _Langs.Count; i++)
                    {
                        cbLangs.Items.Add(_Langs[i]);
                    }
                    // Makes the combo display each Language's Name property.
                    cbLangs.DisplayMember = "Name";
                }
            }
        }

        
        /// <summary>
        /// Vraci vybrany jazyk
        /// </summary>
        public Language SelectedLanguage
        {
            // Yields null when nothing is selected (index -1).
            get { return cbLangs.SelectedItem as Language ; }
            set 
            {
                // value must not be null, since getIndexOfLanguage reads its IDLanguage; a
                // language not in the list gives -1, which clears the selection.
                int index = getIndexOfLanguage(value);
                cbLangs.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Matches by IDLanguage rather than by reference, so a Language fetched separately, as
        /// SetupFormByProfile does through GetLanguage, still finds its list entry.
        /// </summary>
        private int getIndexOfLanguage(Language lang)
        {
            for (int i = 0; i < cbLangs.Items.Count; i++)
            {
                Language item = cbLangs.Items[i] as Language;
                if (item != null)
                {
                    if (item.IDLanguage == lang.IDLanguage)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Zda se budou exportovat pouze texty pro jeden vybrany jazyk
        /// </summary>
        public bool OnlyOneLanguage
        {
            get
            {
                return chbSelectLang.Checked;
            }
        }

        /// <summary>
        /// Vraci vybrany format
        /// </summary>
        public EnumExchangeFile FileType
        {
            get { 
                // The combo's item order (XML, CSV, TXT in InitializeComponent) must agree with
                // the numeric values of EnumExchangeFile; with no selection the cast yields
                // (EnumExchangeFile)(-1).
                return (EnumExchangeFile)cbExportType.SelectedIndex; 
            }
            set { 
                // When the index actually changes, this raises cbExportType_SelectedIndexChanged,
                // which can switch group visibility and apply the CSV presets.
                cbExportType.SelectedIndex = (int)value; 
            }
        }

        /// <summary>
        /// Vraci vybrany separator i prazdny string v pripade, ze se
        /// separator nema pouzivat
        /// </summary>
        public string IdiomSeparator
        {
            get
            {
                string retVal = string.Empty;
                // The stored value is the literal text "&quot;". The setter checks only that exact
                // string, so any other value, including a bare quote, unchecks the box.
                if (chbIdiomSeparatorEnabled.Checked)
                    retVal = "&quot;";
                return retVal;
            }
            set {
                chbIdiomSeparatorEnabled.Checked = value == "&quot;";
            }
        }

        /// <summary>
        /// Vraci tvar spravneho oddelovace
        /// </summary>
        public string ColumnSeparator
        {
            get
            {
                string retVal = string.Empty;
                // No selection (-1) returns an empty string.
                switch (cbColumnSeparator.SelectedIndex)
                {
                    case 0: retVal = ";"; break;
                    case 1: retVal = ","; break;
                    // Index 2 maps to the tab character. getColSeparatorComboIndex matches the
                    // same literal, so both places must change together to round-trip through a
                    // profile.
                    case 2: retVal = "\t"; break;
                }
                return retVal;
            }
            // Unknown strings, including null, map to index 0, so "|" comes back as ";".
            set { cbColumnSeparator.SelectedIndex = getColSeparatorComboIndex(value); }
        }

        /// <summary>
        /// Output encoding for not XML files
        /// </summary>
        public Encoding OutputEncoding
        {
            get
            {
                // Only index 1 gives UTF-8; -1, 0 and any other index give Encoding.Default. There
                // is no setter: SetupFormByProfile sets the combo through
                // getOutputEncodingComboIndex.
                int index = cbOutputEncoding.SelectedIndex;
                switch (index)
                {
                    case -1: return Encoding.Default;
                    case 0: return Encoding.Default;
                    case 1: return Encoding.UTF8;
                    default: return Encoding.Default;
                }
            }
        }

        /// <summary>
        /// A null string matches no case in a C# string switch, so null also returns 0.
        /// </summary>
        private int getColSeparatorComboIndex(string separator)
        {
            int retVal = 0;
            switch (separator)
            {
                case ";": retVal = 0; break;
                case ",": retVal = 1; break;
                case "\t": retVal = 2; break;
            }
            return retVal;
        }

        /// <summary>
        /// Zda se exportuji popisky jednotlivych sloupcu
        /// </summary>
        public bool ColumnLabelsEnabled
        {
            get { return chbColumnLabelsEnabled.Checked; }
            set { chbColumnLabelsEnabled.Checked = value; }
        }
        /// <summary>
        /// Assigned only in LoadConfig; until then Data is null, so FillData, FillDataByProfile and
        /// the XSLT handlers depend on LoadConfig having run.
        /// </summary>
        private ExportData _data;
        /// <summary>
        /// Datovy kontejner s parametry exportu
        /// </summary>
        public ExportData Data
        {
            get { return _data; }
        }
        /// <summary>
        /// Adresar souboru pro export
        /// </summary>
        public string DirName
        {
            // Holds the target directory path; ValidateForm only checks that it is not empty.
            get { return txFileName.Text; }
            set { txFileName.Text = value; }
        }

        #region Konstruktor
        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        public UserExport2()
        {
            try
            {
                // Must run first, because every following line uses controls it creates.
                InitializeComponent();

                // The box starts unchecked, so this change raises chbSelectLang_CheckedChanged,
                // which enables cbLangs.
                chbSelectLang.Checked = true;

                //Nacteni defaultnich nastaveni do komponent
                Langs = InstanceInfo.Infrastructure.BusinessCore.GetLanguages();
                // Langs is filled first so SetActiveLangauge has items to search.
                SetActiveLangauge(InstanceInfo.Infrastructure.BusinessCore.ActiveLanguage);
                // Default target is a subfolder of the user's Personal (Documents) folder;
                // CreateDirectory does nothing if it already exists.
                txFileName.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"InShop4\export");
                Directory.CreateDirectory(this.txFileName.Text);
                cbColumnSeparator.SelectedIndex = 0;
                // Selecting index 0 raises cbExportType_SelectedIndexChanged, which decides which
                // format group box is visible.
                cbExportType.SelectedIndex = 0;

                // The localized strings, looked up by numeric resource ID, overwrite the captions
                // set in InitializeComponent.
                lblTitle.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2786);
                lblSelectDirectory.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2788);
                chbSelectLang.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2789);
                chbWithFiles.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2790);
                gbFormatCSV.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2791);
                chbColumnLabelsEnabled.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2792);
                chbIdiomSeparatorEnabled.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2794);
                lblSeparator.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2793);
                lblSelectFormat.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2787);

                // Index 0 makes OutputEncoding return Encoding.Default.
                cbOutputEncoding.SelectedIndex = 0;
                
            }
            catch (Exception ex)
            {
                // Any exception here is logged and the control stays partly initialized instead of
                // failing construction.
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }
        #endregion

        #region Implementace interface IWizzardItem
        /// <summary>
        /// Provede storno akce
        /// </summary>
        public bool  CancelAction()
        {
            // Nothing needs undoing, so cancel is always allowed.
            return true;
        }

        /// <summary>
        /// Set active Language 
        /// </summary>
        public void SetActiveLangauge(Language Lang)
        {
            try
            {
                //Found language
                for (int i = 0; i < cbLangs.Items.Count; i++)
                {
                    // The first match wins; if none matches, the current selection is kept.
                    if ((cbLangs.Items[i] as Language).Compare(Lang))
                    {
                        cbLangs.SelectedIndex = i;
                        break;
                    }
                                       
                }
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        /// <summary>
        /// Called when CSV is chosen; it overwrites whatever the user had set with fixed presets:
        /// quoting on, semicolon, header row on.
        /// </summary>
        private void SetCSVFormat()
        {
            try
            {
                //Prednavolba oddelovace
                chbIdiomSeparatorEnabled.Checked = true;
                cbColumnSeparator.SelectedIndex = 0;
                chbColumnLabelsEnabled.Checked = true;
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        /// <summary>
        /// Metoda naplni data na zaklade vybranych parametru
        /// </summary>
        public void FillData()
        {
            try
            {
                // standard settings
                this.Data.ColumnLabelsEnabled = this.ColumnLabelsEnabled;
                this.Data.ColumnSeparator = this.ColumnSeparator;
                this.Data.OutputEncoding = this.OutputEncoding;
                this.Data.DestDir = this.DirName;
                this.Data.ExportFile = this.FileType;
                this.Data.IdiomSeparator = this.IdiomSeparator;
                this.Data.SelectedLang = this.chbSelectLang.Checked;
                // int.MinValue marks "no language selected"; SetupFormByProfile skips it through
                // its SelectedLangID > 0 test.
                this.Data.SelectedLangID = (this.SelectedLanguage == null ? int.MinValue : this.SelectedLanguage.PrimaryKey);
                this.Data.WithFiles = this.chbWithFiles.Checked;

                // xslt transform
                this.Data.UseXsltTransform = this.chkTransform.Checked;
                // Trimmed here, so a path chosen in btnSelectXsltTemplate_Click is stored again
                // from the text box.
                this.Data.XsltTemplate = this.tbXsltTemplate.Text.Trim();
                
                // profile
                if (cbProfile.SelectedIndex > 0)
                {
                    this.Data.SelectedProfile = (ExportProfile)this.cbProfile.SelectedItem;
                }
                else
                {
                    this.Data.SelectedProfile = null;
                }

            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        /// <summary>
        /// Metoda nabije všechny důležité parametry exportu podle zvoeného profilu
        /// </summary>
        public void FillDataByProfile(ExportProfile profile)
        {
            try
            {
                // Updates only Data; SetupFormByProfile mirrors the same profile into the
                // controls.
                profile.CopyTo(this.Data);
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        /// <summary>
        /// Provede validaci obsahu formulare
        /// </summary>
        public bool ValidateForm()
        {
            // Computed before FillData, so Data is filled even when validation fails; only an
            // empty path fails, and whitespace passes.
            bool retVal = this.DirName != string.Empty;
            this.FillData();
            return retVal;
        }

        /// <summary>
        /// Nacte data exportu a seznam ulozenych profilu
        /// </summary>
        /// <param name="ExchangeData">Datovy profil exchangeru</param>
        public void LoadConfig(IExchangeData ExchangeData)
        {
            try
            {
                // A non-ExportData argument throws before assignment and is logged, leaving _data
                // as it was.
                this._data = (ExportData)ExchangeData;
                #region load profiles
                // Profiles are loaded per ExportName, so each export type has its own saved set.
                List<ExportProfile> profiles = ProfileHelper.LoadExportProfiles(this._data.ExportName);
                #region setup a load profiles
                // Lock so the programmatic index changes below don't run
                // FillDataByProfile/SetupFormByProfile; the remembered profile is therefore
                // selected but not reapplied to the controls.
                this.LockEvents();
                // Suspends repainting while the items are replaced.
                this.cbProfile.BeginUpdate();
                try
                {
                    this.cbProfile.Items.Clear();
                    // The localized new-profile entry replaces the "Nový" item added by the
                    // designer and keeps index 0.
                    this.cbProfile.Items.Add(this.getText("NewProfileItem"));
                    this.cbProfile.Items.AddRange(profiles.ToArray());

                    //select profile item - last selected
                    if (_data.SelectedProfile != null)
                    {
                        // If the remembered name is no longer in the list, getIndexOfProfile falls
                        // back to 0.
                        this.cbProfile.SelectedIndex = this.getIndexOfProfile(_data.SelectedProfile.ProfileName);
                    }
                    else
                        this.cbProfile.SelectedIndex = 0;
                }
                finally
                {
                    // Runs even if loading throws, so the combo repaints and events don't stay
                    // locked.
                    this.cbProfile.EndUpdate();
                    this.UnlockEvents();
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        /// <summary>
        /// List index of profile with specified name. When not found then index 0 is returned
        /// </summary>
        private int getIndexOfProfile(string name)
        {
            // Starts at 1 to skip the new-profile entry; the comparison ignores case, so "Daily"
            // matches "DAILY".
            for (int i = 1; i < cbProfile.Items.Count; i++)
            {
                ExportProfile profile = cbProfile.Items[i] as ExportProfile;
                if (profile != null && string.Compare(profile.ProfileName, name, true) == 0)
                {
                    return i;
                }
            }
            return 0;
        }
        #endregion

        #region Eventy
        private void chbSelectLang_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The language combo is usable only while export is restricted to one language.
                cbLangs.Enabled = chbSelectLang.Checked;
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
         }

        /// <summary>
        /// Provede nastaveni vybraneho directory pro export dat
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                // On cancel the text box keeps its previous path.
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    txFileName.Text = Dialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        private void cbExportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The options group shows only for TXT and the XML group only for XML; for CSV
                // neither group is visible and SetCSVFormat applies fixed presets instead.
                gbFormatCSV.Visible = (this.FileType == EnumExchangeFile.TXT);
                gbXml.Visible = (this.FileType == EnumExchangeFile.XML);
                if (this.FileType == EnumExchangeFile.CSV)
                    SetCSVFormat();
            }
            catch (Exception ex)
            {
                ProtocolSender.Instance.LogException(ex, InstanceInfo.Infrastructure);
            }
        }

        /// <summary>
        /// User selected profile for export
        /// </summary>
        private void cbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Evaluated and applied before the lock check, so the export-type combo's enabled
            // state stays in step even during LoadConfig.
            bool profileIndexIsZero = (cbProfile.SelectedIndex == 0);
            //Nelze menit typ exportu, kvuli zachovani exportnich parametru ze zaznamu
            this.cbExportType.Enabled = profileIndexIsZero;

            if (IsEventsLocked()) return;
            // Going back to index 0 does not reset the controls or Data; the previous profile's
            // values remain.
            if (!profileIndexIsZero)
            {
                ExportProfile profile = cbProfile.SelectedItem as ExportProfile;
                if (profile != null)
                {
                    FillDataByProfile(profile);

                    // Must follow FillDataByProfile: setting FileType can fire SetCSVFormat, and
                    // the lines after it then restore the profile's own values.
                    SetupFormByProfile(profile);
                }
            }
        }

        private void SetupFormByProfile(ExportProfile profile)
        {
            #region profile properties
            // Changing the index to CSV (1) fires cbExportType_SelectedIndexChanged, whose
            // SetCSVFormat sets quoting, separator and headers. Only values assigned after this
            // line survive that, so it comes first.
            this.FileType = profile.ExportFile;
            this.ColumnLabelsEnabled = profile.ColumnLabelsEnabled;
            // A separator the combo doesn't know falls back to semicolon.
            this.ColumnSeparator = profile.ColumnSeparator;
            this.DirName = profile.DestDir;
            this.IdiomSeparator = profile.IdiomSeparator;
            this.chbSelectLang.Checked = profile.SelectedLang;
            // The SelectedLangID > 0 test skips the int.MinValue marker written by FillData; in
            // that case the current language selection stays.
            if (profile.SelectedLang && profile.SelectedLangID > 0)
                this.SelectedLanguage = InstanceInfo.Infrastructure.BusinessCore.GetLanguage(profile.SelectedLangID);
            this.chbWithFiles.Checked = profile.WithFiles;
            // The encoding is matched by name; see getOutputEncodingComboIndex.
            this.cbOutputEncoding.SelectedIndex = getOutputEncodingComboIndex(profile.OutputEncoding);
            this.chkTransform.Checked = profile.UseXsltTransform;
            this.tbXsltTemplate.Text = profile.XsltTemplate;
            #endregion
        }

        private int getOutputEncodingComboIndex(Encoding encoding)
        {
            // Comparing EncodingName makes any UTF-8 encoding instance map to index 1; every other
            // encoding, and null, map to 0 (ANSI).
            if (encoding != null && encoding.EncodingName == Encoding.UTF8.EncodingName) return 1;
            return 0; //default
        }

        private void cbProfile_Format(object sender, ListControlConvertEventArgs e)
        {
            // Lets the combo show ProfileName for profile items, while the string entry at index 0
            // displays as it is.
            if (e.Value is ExportProfile)
            {
                ExportProfile profile = e.Value as ExportProfile;
                e.Value = profile.ProfileName;
            }
        }

        private string getText(string key)
        {
            // Looks strings up by this control, the "Exchanges" section and the given key.
            return InstanceInfo.Infrastructure.LanguageManager.GetString(this, "Exchanges", key);
        }

        private void btnSelectXsltTemplate_Click(object sender, EventArgs e)
        {
            // The last used template folder is remembered between sessions; when none is stored,
            // the ExchangeClient folder under the application root is used.
            string dir = InstanceInfo.Infrastructure.FormPlacementManager.loadProperty(null, "ExportData", "XSLTTemplateDir") as string;
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(InstanceInfo.Infrastructure.DesignerPaths.ApplicationRoot, "ExchangeClient");

            openFileDialog1.InitialDirectory = dir;
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                string directory = Path.GetDirectoryName(filename);
                //save property with template directory
                InstanceInfo.Infrastructure.FormPlacementManager.saveProperty(null, "ExportData", "XSLTTemplateDir", directory);
                this.Data.XsltTemplate = filename;
                // Checking the box raises chkTransform_CheckedChanged, which sets
                // Data.UseXsltTransform immediately.
                chkTransform.Checked = true;

                this.tbXsltTemplate.Text = filename;
            }
        }

        private void chkTransform_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Data in step immediately; FillData writes the same value again later.
            this.Data.UseXsltTransform = chkTransform.Checked;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that need disposing; controls
            // themselves are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelectDirectory = new System.Windows.Forms.Label();
            this.txFileName = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblSelectFormat = new System.Windows.Forms.Label();
            this.cbExportType = new System.Windows.Forms.ComboBox();
            this.dialog = new System.Windows.Forms.FolderBrowserDialog();
            this.chbWithFiles = new System.Windows.Forms.CheckBox();
            this.gbFormatCSV = new System.Windows.Forms.GroupBox();
            this.cbOutputEncoding = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbColumnSeparator = new System.Windows.Forms.ComboBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.chbColumnLabelsEnabled = new System.Windows.Forms.CheckBox();
            this.chbIdiomSeparatorEnabled = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLangs = new System.Windows.Forms.ComboBox();
            this.chbSelectLang = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblProfile = new System.Windows.Forms.Label();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.gbXml = new System.Windows.Forms.GroupBox();
            this.chkTransform = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelectXsltTemplate = new System.Windows.Forms.Button();
            this.tbXsltTemplate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbFormatCSV.SuspendLayout();
            this.gbXml.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectDirectory
            // 
            this.lblSelectDirectory.AutoSize = true;
            this.lblSelectDirectory.Location = new System.Drawing.Point(3, 128);
            this.lblSelectDirectory.Name = "lblSelectDirectory";
            this.lblSelectDirectory.Size = new System.Drawing.Size(150, 13);
            this.lblSelectDirectory.TabIndex = 0;
            this.lblSelectDirectory.Text = "Vyberte složku pro uložení dat";
            // 
            // txFileName
            // 
            this.txFileName.Location = new System.Drawing.Point(6, 144);
            this.txFileName.Name = "txFileName";
            this.txFileName.Size = new System.Drawing.Size(282, 20);
            this.txFileName.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(294, 142);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(31, 23);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lblSelectFormat
            // 
            this.lblSelectFormat.AutoSize = true;
            this.lblSelectFormat.Location = new System.Drawing.Point(3, 77);
            this.lblSelectFormat.Name = "lblSelectFormat";
            this.lblSelectFormat.Size = new System.Drawing.Size(227, 13);
            this.lblSelectFormat.TabIndex = 3;
            this.lblSelectFormat.Text = "Vyberte požadovaný formát exportovaných dat";
            // 
            // cbExportType
            // 
            this.cbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportType.FormattingEnabled = true;
            this.cbExportType.Items.AddRange(new object[] {
            "XML soubor",
            "CSV soubor (MS Excel)",
            "TXT soubor"});
            this.cbExportType.Location = new System.Drawing.Point(6, 93);
            this.cbExportType.Name = "cbExportType";
            this.cbExportType.Size = new System.Drawing.Size(132, 21);
            this.cbExportType.TabIndex = 4;
            this.cbExportType.SelectedIndexChanged += new System.EventHandler(this.cbExportType_SelectedIndexChanged);
            // 
            // chbWithFiles
            // 
            this.chbWithFiles.AutoSize = true;
            this.chbWithFiles.Location = new System.Drawing.Point(6, 215);
            this.chbWithFiles.Name = "chbWithFiles";
            this.chbWithFiles.Size = new System.Drawing.Size(306, 17);
            this.chbWithFiles.TabIndex = 8;
            this.chbWithFiles.Text = "Exportovat včetně přidružených obrázků a dalších souborů";
            this.chbWithFiles.UseVisualStyleBackColor = true;
            // 
            // gbFormatCSV
            // 
            this.gbFormatCSV.Controls.Add(this.cbOutputEncoding);
            this.gbFormatCSV.Controls.Add(this.label1);
            this.gbFormatCSV.Controls.Add(this.cbColumnSeparator);
            this.gbFormatCSV.Controls.Add(this.lblSeparator);
            this.gbFormatCSV.Controls.Add(this.chbColumnLabelsEnabled);
            this.gbFormatCSV.Controls.Add(this.chbIdiomSeparatorEnabled);
            this.gbFormatCSV.Location = new System.Drawing.Point(0, 240);
            this.gbFormatCSV.Name = "gbFormatCSV";
            this.gbFormatCSV.Size = new System.Drawing.Size(343, 123);
            this.gbFormatCSV.TabIndex = 9;
            this.gbFormatCSV.TabStop = false;
            this.gbFormatCSV.Text = "Formát TXT";
            // 
            // cbOutputEncoding
            // 
            this.cbOutputEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutputEncoding.FormattingEnabled = true;
            this.cbOutputEncoding.Items.AddRange(new object[] {
            "ANSI",
            "UTF-8"});
            this.cbOutputEncoding.Location = new System.Drawing.Point(74, 86);
            this.cbOutputEncoding.Name = "cbOutputEncoding";
            this.cbOutputEncoding.Size = new System.Drawing.Size(121, 21);
            this.cbOutputEncoding.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Kódování:";
            // 
            // cbColumnSeparator
            // 
            this.cbColumnSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumnSeparator.FormattingEnabled = true;
            this.cbColumnSeparator.Items.AddRange(new object[] {
            "středník",
            "čárka",
            "tabulátor"});
            this.cbColumnSeparator.Location = new System.Drawing.Point(74, 62);
            this.cbColumnSeparator.Name = "cbColumnSeparator";
            this.cbColumnSeparator.Size = new System.Drawing.Size(121, 21);
            this.cbColumnSeparator.TabIndex = 13;
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Location = new System.Drawing.Point(3, 65);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(62, 13);
            this.lblSeparator.TabIndex = 12;
            this.lblSeparator.Text = "Oddělovač:";
            // 
            // chbColumnLabelsEnabled
            // 
            this.chbColumnLabelsEnabled.AutoSize = true;
            this.chbColumnLabelsEnabled.Checked = true;
            this.chbColumnLabelsEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColumnLabelsEnabled.Location = new System.Drawing.Point(6, 18);
            this.chbColumnLabelsEnabled.Name = "chbColumnLabelsEnabled";
            this.chbColumnLabelsEnabled.Size = new System.Drawing.Size(172, 17);
            this.chbColumnLabelsEnabled.TabIndex = 11;
            this.chbColumnLabelsEnabled.Text = "Názvy sloupců v prvním řádku";
            this.chbColumnLabelsEnabled.UseVisualStyleBackColor = true;
            // 
            // chbIdiomSeparatorEnabled
            // 
            this.chbIdiomSeparatorEnabled.AutoSize = true;
            this.chbIdiomSeparatorEnabled.Location = new System.Drawing.Point(6, 41);
            this.chbIdiomSeparatorEnabled.Name = "chbIdiomSeparatorEnabled";
            this.chbIdiomSeparatorEnabled.Size = new System.Drawing.Size(160, 17);
            this.chbIdiomSeparatorEnabled.TabIndex = 10;
            this.chbIdiomSeparatorEnabled.Text = "Uvozovat jednotlivé sloupce";
            this.chbIdiomSeparatorEnabled.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 10;
            // 
            // cbLangs
            // 
            this.cbLangs.FormattingEnabled = true;
            this.cbLangs.Location = new System.Drawing.Point(194, 180);
            this.cbLangs.Name = "cbLangs";
            this.cbLangs.Size = new System.Drawing.Size(131, 21);
            this.cbLangs.TabIndex = 11;
            // 
            // chbSelectLang
            // 
            this.chbSelectLang.AutoSize = true;
            this.chbSelectLang.Location = new System.Drawing.Point(6, 182);
            this.chbSelectLang.Name = "chbSelectLang";
            this.chbSelectLang.Size = new System.Drawing.Size(182, 17);
            this.chbSelectLang.TabIndex = 12;
            this.chbSelectLang.Text = "Exportovat pouze texty pro jazyk:";
            this.chbSelectLang.UseVisualStyleBackColor = true;
            this.chbSelectLang.CheckedChanged += new System.EventHandler(this.chbSelectLang_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(261, 20);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "Vítá vás průvodce exportem dat";
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(3, 44);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(71, 13);
            this.lblProfile.TabIndex = 3;
            this.lblProfile.Text = "Vyberte profil:";
            // 
            // cbProfile
            // 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Items.AddRange(new object[] {
            "Nový"});
            this.cbProfile.Location = new System.Drawing.Point(80, 41);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(245, 21);
            this.cbProfile.TabIndex = 4;
            this.cbProfile.SelectedIndexChanged += new System.EventHandler(this.cbProfile_SelectedIndexChanged);
            this.cbProfile.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbProfile_Format);
            // 
            // gbXml
            // 
            this.gbXml.Controls.Add(this.btnSelectXsltTemplate);
            this.gbXml.Controls.Add(this.tbXsltTemplate);
            this.gbXml.Controls.Add(this.label2);
            this.gbXml.Controls.Add(this.chkTransform);
            this.gbXml.Location = new System.Drawing.Point(0, 241);
            this.gbXml.Name = "gbXml";
            this.gbXml.Size = new System.Drawing.Size(343, 124);
            this.gbXml.TabIndex = 14;
            this.gbXml.TabStop = false;
            this.gbXml.Text = "Formát XML";
            // 
            // chkTransform
            // 
            this.chkTransform.AutoSize = true;
            this.chkTransform.Location = new System.Drawing.Point(23, 31);
            this.chkTransform.Name = "chkTransform";
            this.chkTransform.Size = new System.Drawing.Size(94, 17);
            this.chkTransform.TabIndex = 0;
            this.chkTransform.Text = "Transformovat";
            this.chkTransform.UseVisualStyleBackColor = true;
            this.chkTransform.CheckedChanged += new System.EventHandler(this.chkTransform_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnSelectXsltTemplate
            // 
            this.btnSelectXsltTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectXsltTemplate.Location = new System.Drawing.Point(296, 82);
            this.btnSelectXsltTemplate.Name = "btnSelectXsltTemplate";
            this.btnSelectXsltTemplate.Size = new System.Drawing.Size(31, 23);
            this.btnSelectXsltTemplate.TabIndex = 5;
            this.btnSelectXsltTemplate.Text = "...";
            this.btnSelectXsltTemplate.UseVisualStyleBackColor = true;
            this.btnSelectXsltTemplate.Click += new System.EventHandler(this.btnSelectXsltTemplate_Click);
            // 
            // tbXsltTemplate
            // 
            this.tbXsltTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbXsltTemplate.Location = new System.Drawing.Point(23, 84);
            this.tbXsltTemplate.Name = "tbXsltTemplate";
            this.tbXsltTemplate.Size = new System.Drawing.Size(267, 20);
            this.tbXsltTemplate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Vyberte transformační šablonu";
            // 
            // UserExport2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbXml);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.chbSelectLang);
            this.Controls.Add(this.cbLangs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbFormatCSV);
            this.Controls.Add(this.chbWithFiles);
            this.Controls.Add(this.cbProfile);
            this.Controls.Add(this.cbExportType);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.lblSelectFormat);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.txFileName);
            this.Controls.Add(this.lblSelectDirectory);
            this.Name = "UserExport2";
            this.Size = new System.Drawing.Size(414, 370);
            this.gbFormatCSV.ResumeLayout(false);
            this.gbFormatCSV.PerformLayout();
            this.gbXml.ResumeLayout(false);
            this.gbXml.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblSelectDirectory;
        private System.Windows.Forms.TextBox txFileName;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Label lblSelectFormat;
        private System.Windows.Forms.ComboBox cbExportType;
        private System.Windows.Forms.FolderBrowserDialog dialog;
        private System.Windows.Forms.CheckBox chbWithFiles;
        private System.Windows.Forms.GroupBox gbFormatCSV;
        private System.Windows.Forms.ComboBox cbColumnSeparator;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.CheckBox chbColumnLabelsEnabled;
        private System.Windows.Forms.CheckBox chbIdiomSeparatorEnabled;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLangs;
        private System.Windows.Forms.CheckBox chbSelectLang;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbOutputEncoding;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProfile;
        /// <summary>
        /// Index 0 always holds the new-profile string; LoadConfig adds ExportProfile objects after
        /// it, and cbProfile_Format displays them by name.
        /// </summary>
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.GroupBox gbXml;
        private System.Windows.Forms.Button btnSelectXsltTemplate;
        private System.Windows.Forms.TextBox tbXsltTemplate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkTransform;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        #endregion
    }
}
