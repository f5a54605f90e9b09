/*
 * Builds a drop-down tree from an import schema so the user can pick an import mode (Always, None,
 * OnlyNew, NotEmpty) for each node, then turns the edited schema back into XML.
 * FillDropDownTreeView loads the schema merged with external settings, caches it in importScheme
 * under schemaPath, and converts it recursively through GetPatternNode into pattern nodes whose
 * Tag is the matching SchemaSetuperItem. User edits arrive in treeView_ValueChanged. It writes the
 * chosen value straight into the tagged SchemaSetuperItem, recolours the affected nodes and may
 * push the value up to the parent. SaveExternalSchema later reads the cached item for the same
 * schemaPath, so FillDropDownTreeView must have run for that path first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Quaretix.InShop.Designer.Languages;
using Quaretix.InShop.Designer.Modules.Exchange.Properties;
using Quaretix.InShop.Designer.GUI.Components;
using System.Xml;
using Quaretix.InShop.BusinessLayer.BusinessConfig.Schemes;
using Quaretix.InShop.BusinessLayer;
using System.IO;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
    public class ImportSchemaSetuperUIHelper
    {
        /// <summary>
        /// These four strings do two jobs. They are the schema values compared against
        /// AvailableValues and DisplayValue, and they are also the keys of the images in the tree's
        /// ImageList, so a node's ImageKey can be set to its value directly.
        /// </summary>
        public const string AlwaysValue = "Always";
        public const string NoneValue = "None";
        public const string OnlyNewValue = "OnlyNew";
        public const string NotEmptyValue = "NotEmpty";

        #region class ItemObject
        /// <summary>
        /// Wraps a raw schema value together with its translated caption. The drop-down shows Text
        /// through ToString, while equality looks only at Item, so two wrappers holding the same
        /// value but different texts count as equal.
        /// </summary>
        public class ItemObject
        {
            private object item = null;
            private string text = null;

            public ItemObject()
            {
            }

            public ItemObject(object item)
                :this(item, null)
            {
            }

            public ItemObject(object item, string text)
            {
                Item = item;
                Text = text;
            }

            public object Item
            {
                get
                {
                    return item;
                }
                set
                {
                    item = value;
                }
            }

            public string Text
            {
                get
                {
                    return text;
                }
                set
                {
                    text = value;
                }
            }

            public override bool Equals(object obj)
            {
                ItemObject itemObj = obj as ItemObject;
                if (itemObj == null)
                    return false;

                // Text is ignored here. This lets showChildrenAsEnabled match a node's SetValue
                // against a freshly built wrapper around "None".
                return Item.Equals(itemObj.Item);
            }

            public override string ToString()
            {
                return text;
            }
        }
        #endregion

        /// <summary>
        /// Used only by GetPatternNode to translate the value captions.
        /// </summary>
        private LanguageManager languageManager;
        /// <summary>
        /// Dictionary of SchemaSetuperItem
        /// Key = schmeaPath 
        /// value = SchemaSetuperItem(importSchema)
        /// </summary>
        private Dictionary<string, SchemaSetuperItem> importScheme = new Dictionary<string, SchemaSetuperItem>();

        #region Constructor
        public ImportSchemaSetuperUIHelper(LanguageManager languageManager)
        {
            this.languageManager = languageManager;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Naplni treeView daty ze schematu
        /// </summary>
        public void FillDropDownTreeView(DropDownTreeView treeView, string schemaPath, XmlDocument externalSchemaSetting)
        {
            // The schema is reloaded with externalSchemaSetting on every call, so a repeated call
            // for a known path rebuilds the tree from fresh data instead of from the cache.
            SchemaSetuperItem importSchemaItem = SchemaSetuper.GeSchemaWithExternalValues(schemaPath, externalSchemaSetting);
            // Only the first call for a given schemaPath creates a new ImageList. Later calls for
            // that path keep the images already assigned to the tree.
            if (!importScheme.ContainsKey(schemaPath))
            {
                importScheme.Add(schemaPath, importSchemaItem);

                //pridani obrazku a eventy -> pouze poprve, pri zmene radice je vse ulozeno ve slovniku
                treeView.ImageList = new ImageList();
                treeView.ImageList.Images.Add(AlwaysValue, Resources.Always);
                treeView.ImageList.Images.Add(NoneValue, Resources.None);
                treeView.ImageList.Images.Add(OnlyNewValue, Resources.OnlyNew);
                treeView.ImageList.Images.Add(NotEmptyValue, Resources.NotEmpty);

                // Removing the handler before adding it keeps exactly one subscription when the
                // same tree view is filled several times. Without the removal, each fill would
                // attach another handler and every change would be processed repeatedly.
                treeView.ValueChanged -= new EventHandler<ValueChangedEventArgs>(treeView_ValueChanged);
                treeView.ValueChanged += new EventHandler<ValueChangedEventArgs>(treeView_ValueChanged);

                //naplneni stromu celym schematem
                treeView.CreateTreeNodes(GetPatternNode(importSchemaItem));
                //expandovani prvku
                treeView.Nodes[0].Expand();       
            }
            else //aktualizovat pouze pokud se schema uz vytvorilo
            {
                // The cache must point at the item the rebuilt tree is editing. The ValueChanged
                // handler writes into that item through the node Tag, and SaveExternalSchema
                // serialises whatever the cache holds.
                importScheme[schemaPath] = importSchemaItem;
                treeView.ValueChanged -= new EventHandler<ValueChangedEventArgs>(treeView_ValueChanged);
                treeView.ValueChanged += new EventHandler<ValueChangedEventArgs>(treeView_ValueChanged);                
                //naplneni stromu celym schematem
                treeView.CreateTreeNodes(GetPatternNode(importSchemaItem));
                //expandovani prvku
                treeView.Nodes[0].Expand();       
            }
        }

        /// <summary>
        /// Ulozi schemaSetup do souboru a vrati jeho XML
        /// </summary>
        /// <param name="schemaPath">Cesta ke schematu</param>
        /// <param name="fileName">Soubor do ktereho se schema ulozi</param>
        /// <returns>XML schematu definovaneho uzivatelem; null when the file could not be written</returns>
        public string SaveExternalSchema(string schemaPath, string fileName)
        {
            // The indexer throws KeyNotFoundException when FillDropDownTreeView never ran for
            // schemaPath. The item carries every DisplayValue written by treeView_ValueChanged.
            SchemaSetuperItem schemaSetupper = importScheme[schemaPath];
            XmlDocument importSchemaSetting = SchemaSetuper.GetExternalSchema(schemaSetupper); //schema definovane uzivatelem (zmeny na obrazovce)
            
            //ulozeni souboru i pokud je vsechno na defaultu (zalozka Preview)
            try
            {
                // With a null or empty fileName nothing is written, but the XML string is still
                // returned. When the document has no content, an empty file is written so that any
                // earlier content of the file is replaced.
                if (!string.IsNullOrEmpty(fileName))
                {
                    if (String.IsNullOrEmpty(importSchemaSetting.OuterXml) == false)
                        importSchemaSetting.Save(fileName);
                    else
                        File.WriteAllText(fileName, String.Empty);
                }                
            }
            catch (IOException)
            {
                // Nothing was saved, which the caller is told by null.
                return null;
            }

            // Only an IOException turns the result into null. Any other exception thrown while
            // writing reaches the caller.
            return importSchemaSetting.OuterXml;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Vyber slova pro combo box do dropdownu
        /// </summary>
        public DropDownTreeViewPatternNode GetPatternNode(SchemaSetuperItem schemaSetuperItem)
        {
            // Tag links the UI node back to its schema item, which is how treeView_ValueChanged
            // finds the item to update.
            DropDownTreeViewPatternNode patternNode = new DropDownTreeViewPatternNode();
            patternNode.Tag = schemaSetuperItem;
            
            foreach (object availValue in schemaSetuperItem.AvailableValues)
			{
                // Values are matched by their string form. Anything other than Always, OnlyNew or
                // NotEmpty, including "None" or an unknown string, gets the None caption.
                string availValueStr = availValue.ToString();

                // Item keeps the original object, so the value written back later is the schema's
                // own value and not the translated caption.
                ItemObject item = new ItemObject(availValue);
                //ziskani prekladu
                if (availValueStr == AlwaysValue)
                    item.Text = languageManager.GetString(3903); //Always
                else if (availValueStr == OnlyNewValue)
                    item.Text = languageManager.GetString(3904); //OnlyNew
                else if (availValueStr == NotEmptyValue)
                    item.Text = languageManager.GetString(4089); //NotEmpty
                else
                    item.Text = languageManager.GetString(3905); //None

                patternNode.AvailableValues.Add(item);
			}

            // When DisplayText is null or empty, the node falls back to the item's Name.
            patternNode.DisplayText = schemaSetuperItem.DisplayText;
            if (string.IsNullOrEmpty(patternNode.DisplayText))
                patternNode.DisplayText = schemaSetuperItem.Name;

            //nastavit display value
            patternNode.SetValue = new ItemObject(schemaSetuperItem.DisplayValue);

            //neni zobrazitelne kdyz not visible nebo je import node
            patternNode.Visible = (schemaSetuperItem.Path == "import" ? false : schemaSetuperItem.Visible);

            //multivaluepicker
            if( String.IsNullOrEmpty( schemaSetuperItem.KeySelection ) == false )
            {
                // KeySelection chooses the condition type attached to the node. A non-empty value
                // other than "Languages" or "Storerooms" leaves Conditions unset.
                if (schemaSetuperItem.KeySelection == "Languages")
                {
                    // The condition receives both the raw Keys string and the entities resolved
                    // from it.
                    var languages = getLanguageListByKeys(schemaSetuperItem.Keys);
                    patternNode.Conditions = new LanguagesCondition(schemaSetuperItem.Keys, languages);
                }
                else if (schemaSetuperItem.KeySelection == "Storerooms")
                {
                    var storerooms = getStoreroomListByKeys(schemaSetuperItem.Keys);
                    patternNode.Conditions = new StoreroomsCondition(schemaSetuperItem.Keys, storerooms);
                }
            }

            //vytvoreni subnodu (rekurzivne) -> prochazeni obsahu importSchematiKonfigurovaniImportuu
            foreach (SchemaSetuperItem item in schemaSetuperItem.Items)
            {
                // Recursion follows the schema, so children keep their schema order and the tree
                // has the schema's depth.
                patternNode.Items.Add(GetPatternNode(item));
            }

            return patternNode;
        }
        /// <summary>
        /// Parses keys with JSKeys and takes the entry named "Language". Each of its values is
        /// resolved as an external ID through BusinessCore, and the list keeps the order of those
        /// values. Empty keys or a missing entry give an empty list, and whatever each lookup
        /// returns is added unchanged.
        /// </summary>
        private List<BusinessLayer.Language> getLanguageListByKeys(string keys)
        {
            List<BusinessLayer.Language> languages = new List<BusinessLayer.Language>();
            if (String.IsNullOrEmpty(keys))
                return languages;

            var jskeys = new JSKeys(keys);
            var languageKey = jskeys.FindName("Language");
            if (languageKey != null)
            {
                foreach (string key in languageKey.Values)
                {
                    var lang = InstanceInfo.Infrastructure.BusinessCore.GetLanguageByExtID(key);
                    languages.Add(lang);
                }
            }
            return languages;
        }
        /// <summary>
        /// Works like getLanguageListByKeys, but reads the "Storeroom" entry and resolves each
        /// value with GetStoreroom.
        /// </summary>
        private List<Storeroom> getStoreroomListByKeys(string keys)
        {
            List<BusinessLayer.Storeroom> storerooms = new List<Storeroom>();
            if (String.IsNullOrEmpty(keys))
                return storerooms;

            var jskeys = new JSKeys(keys);
            var storeroomKey = jskeys.FindName("Storeroom");
            if (storeroomKey != null)
            {
                foreach (string key in storeroomKey.Values)
                {
                    var storeroom = InstanceInfo.Infrastructure.BusinessCore.GetStoreroom(key);
                    storerooms.Add(storeroom);
                }
            }
            return storerooms;
        }
        #endregion

        #region Events
        /// <summary>
        /// A null NewValue is ignored. Otherwise the new value is stored in the node's schema item,
        /// and the node's colour, its children's colours and its icon are updated to match.
        /// </summary>
        void treeView_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ItemObject patternNodeItemObj = (ItemObject)e.NewValue;
                // A wrapper whose Item is null is treated as Always.
                string value = patternNodeItemObj.Item != null ? patternNodeItemObj.Item.ToString() : AlwaysValue;

                ((SchemaSetuperItem)e.DropDownTreeNode.PatternNode.Tag).DisplayValue = value;

                // None greys the node and, recursively, its whole subtree.
                if (value == NoneValue)
                {
                    e.DropDownTreeNode.ForeColor = Color.Gray;
                    showChildrenAsDisabled(e.DropDownTreeNode);
                }
                else //nastavit v nalevo na stejnou hodnotu + zarovnat
                {
                    // Any other value turns the node black and restores its direct children,
                    // except children whose own value is None.
                    e.DropDownTreeNode.ForeColor = Color.Black;
                    showChildrenAsEnabled(e.DropDownTreeNode);

                    // A parent with no value, or with None, is set to the same value as the child.
                    // For example, choosing OnlyNew under a parent set to None switches that
                    // parent to OnlyNew through SetupNodeValue.
                    DropDownTreeNode parent = e.DropDownTreeNode.Parent as DropDownTreeNode;
                    if (parent != null && (parent.PatternNode.SetValue == null || (((ItemObject)parent.PatternNode.SetValue).Item != null && ((ItemObject)parent.PatternNode.SetValue).Item.ToString() == NoneValue)))
                        ((DropDownTreeView)sender).SetupNodeValue(parent, e.NewValue);
                }

                //natsaveni stejne imageindexu
                e.DropDownTreeNode.ImageKey = value;
                // Both image keys equal the value, which matches the keys registered in
                // FillDropDownTreeView, so the icon stays the same when the node is selected.
                e.DropDownTreeNode.SelectedImageKey = value;
            }
        }

        /// <summary>
        /// Recurses through every descendant, whatever each one's own value is.
        /// </summary>
        private void showChildrenAsDisabled(DropDownTreeNode node)
        {
            foreach (DropDownTreeNode item in node.Nodes)
            {
                item.ForeColor = Color.Gray;
                showChildrenAsDisabled(item);
            }
        }

        /// <summary>
        /// Touches only direct children, so grandchildren keep their colour. A child with a null
        /// SetValue does not equal the None wrapper, so it turns black.
        /// </summary>
        private void showChildrenAsEnabled(DropDownTreeNode node)
        {
            foreach (DropDownTreeNode item in node.Nodes)
            {
                if (!new ItemObject(NoneValue).Equals(item.PatternNode.SetValue))
                    item.ForeColor = Color.Black;
            }
        }
        #endregion
    }
}
