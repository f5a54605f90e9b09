using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quaretix.InShop.BusinessLayer;

namespace Quaretix.InShop.Designer.GUI.Components
{
	/// <summary>
	/// Tree made from a tree of pattern nodes; each node holds a value that the user picks from a
	/// drop-down shown over the clicked node.
	/// </summary>
	public class DropDownTreeView : TreeView
	{
		private ComboBox cbValues = new ComboBox();
		private DropDownTreeNode editedNode = null;

		public event EventHandler<ValueChangedEventArgs> ValueChanged;

		public DropDownTreeView()
		{
			this.cbValues.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbValues.Width = 150;
			this.cbValues.Visible = false;
			this.cbValues.SelectionChangeCommitted += new EventHandler(this.cbValues_SelectionChangeCommitted);
			this.cbValues.Leave += new EventHandler(this.cbValues_Leave);
			this.Controls.Add(this.cbValues);
		}

		#region Public methods
		/// <summary>
		/// Replaces the nodes with one node per visible pattern node; a hidden one's items take its
		/// place. ValueChanged is raised for every node's initial value.
		/// </summary>
		public void CreateTreeNodes(DropDownTreeViewPatternNode root)
		{
			this.BeginUpdate();
			this.Nodes.Clear();
			this.addNodes(this.Nodes, root);
			this.EndUpdate();
		}

		/// <summary>
		/// Stores the value in the node's pattern node, shows it and raises ValueChanged.
		/// </summary>
		public void SetupNodeValue(DropDownTreeNode node, object value)
		{
			node.PatternNode.SetValue = value;
			node.UpdateText();
			if (this.ValueChanged != null)
				this.ValueChanged(this, new ValueChangedEventArgs(value, node));
		}
		#endregion

		#region Methods
		/// <summary>
		/// A node's initial value is raised once its subtree is built and before it joins its
		/// parent, so the handler colours the subtree and leaves the parent as it is.
		/// </summary>
		private void addNodes(TreeNodeCollection nodes, DropDownTreeViewPatternNode patternNode)
		{
			if (!patternNode.Visible)
			{
				foreach (DropDownTreeViewPatternNode item in patternNode.Items)
					this.addNodes(nodes, item);
				return;
			}
			DropDownTreeNode node = new DropDownTreeNode(patternNode);
			foreach (DropDownTreeViewPatternNode item in patternNode.Items)
				this.addNodes(node.Nodes, item);
			this.SetupNodeValue(node, patternNode.SetValue);
			nodes.Add(node);
		}
		#endregion

		#region Events
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			// Clicks on the plus/minus sign only expand or collapse.
			if (!e.Node.Bounds.Contains(e.Location))
				return;
			this.editedNode = (DropDownTreeNode)e.Node;
			this.cbValues.Items.Clear();
			this.cbValues.Items.AddRange(this.editedNode.PatternNode.AvailableValues.ToArray());
			this.cbValues.SelectedItem = this.editedNode.PatternNode.SetValue;
			this.cbValues.Location = e.Node.Bounds.Location;
			this.cbValues.Visible = true;
			this.cbValues.Focus();
			this.cbValues.DroppedDown = true;
		}

		private void cbValues_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.cbValues.Visible = false;
			this.SetupNodeValue(this.editedNode, this.cbValues.SelectedItem);
		}

		private void cbValues_Leave(object sender, EventArgs e)
		{
			this.cbValues.Visible = false;
		}
		#endregion
	}

	/// <summary>
	/// A node of the DropDownTreeView, made from its pattern node.
	/// </summary>
	public class DropDownTreeNode : TreeNode
	{
		public DropDownTreeNode(DropDownTreeViewPatternNode patternNode)
		{
			this.PatternNode = patternNode;
		}

		public DropDownTreeViewPatternNode PatternNode { get; private set; }

		/// <summary>
		/// The display text, the text of the value (the available value equal to SetValue) and the
		/// names of the conditions, e.g. "Název: Vždy přepsat [Čeština, English]".
		/// </summary>
		internal void UpdateText()
		{
			object value = this.PatternNode.AvailableValues.Find(item => item.Equals(this.PatternNode.SetValue));
			this.Text = string.Format("{0}: {1}", this.PatternNode.DisplayText, value);
			if (this.PatternNode.Conditions != null)
				this.Text += " [" + string.Join(", ", this.PatternNode.Conditions.Names) + "]";
		}
	}

	/// <summary>
	/// What a DropDownTreeView node is made from.
	/// </summary>
	public class DropDownTreeViewPatternNode
	{
		public DropDownTreeViewPatternNode()
		{
			this.AvailableValues = new List<object>();
			this.Items = new List<DropDownTreeViewPatternNode>();
			this.Visible = true;
		}

		/// <summary>
		/// The caller's object behind the node.
		/// </summary>
		public object Tag { get; set; }

		/// <summary>
		/// The values of the drop-down; their ToString is shown.
		/// </summary>
		public List<object> AvailableValues { get; private set; }

		public string DisplayText { get; set; }
		public object SetValue { get; set; }

		/// <summary>
		/// A hidden pattern node gets no tree node; its items take its place.
		/// </summary>
		public bool Visible { get; set; }

		public KeyCondition Conditions { get; set; }
		public List<DropDownTreeViewPatternNode> Items { get; private set; }
	}

	public class ValueChangedEventArgs : EventArgs
	{
		public ValueChangedEventArgs(object newValue, DropDownTreeNode dropDownTreeNode)
		{
			this.NewValue = newValue;
			this.DropDownTreeNode = dropDownTreeNode;
		}

		public object NewValue { get; private set; }
		public DropDownTreeNode DropDownTreeNode { get; private set; }
	}

	/// <summary>
	/// Records that a node's keys select; their names are shown beside the node.
	/// </summary>
	public abstract class KeyCondition
	{
		protected KeyCondition(string keys, List<string> names)
		{
			this.Keys = keys;
			this.Names = names;
		}

		public string Keys { get; private set; }
		public List<string> Names { get; private set; }
	}

	public class LanguagesCondition : KeyCondition
	{
		public LanguagesCondition(string keys, List<Language> languages)
			: base(keys, languages.ConvertAll(item => item.Name))
		{
		}
	}

	public class StoreroomsCondition : KeyCondition
	{
		public StoreroomsCondition(string keys, List<Storeroom> storerooms)
			: base(keys, storerooms.ConvertAll(item => item.Name))
		{
		}
	}
}
