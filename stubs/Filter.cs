// Stand-in for the shop's filter library: a named set of conditions over an entity's fields, one
// "field operator value" a line with the operators =, <>, < and >. A value of "?" is given only
// when the export runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Quaretix.InShop.UserFilters
{
	public class Filter
	{
		/// <summary>Marks a condition's value that is given at export time.</summary>
		public const string ValueMark = "?";

		private static readonly Regex conditionPattern = new Regex(@"^\s*(\S+?)\s*(<>|=|<|>)\s*(.*?)\s*$");

		public Filter()
		{
			this.Conditions = new List<string>();
		}

		/// <summary>0 until the filter manager stores the filter.</summary>
		public int ID { get; set; }
		public string Name { get; set; }
		public List<string> Conditions { get; set; }
		public object ExternalValue { get; set; }
		/// <summary>The module whose filters list this one.</summary>
		public Guid ModuleGuid { get; set; }
		/// <summary>When set, only records with these IDs pass and the conditions are not used.</summary>
		public int[] SelectedIDs { get; set; }

		public bool NeedValue
		{
			get { return this.Conditions.Exists(needsValue); }
		}

		/// <summary>The conditions that wait for a value.</summary>
		public string ToolTip
		{
			get { return string.Join(Environment.NewLine, this.Conditions.FindAll(needsValue).ToArray()); }
		}

		public void CopyTo(Filter filter)
		{
			filter.ID = this.ID;
			filter.Name = this.Name;
			filter.Conditions = new List<string>(this.Conditions);
			filter.ExternalValue = this.ExternalValue;
			filter.SelectedIDs = this.SelectedIDs;
			filter.ModuleGuid = this.ModuleGuid;
		}

		/// <summary>
		/// Puts the value into every condition that waits for one; with storeAsExternal the value is
		/// kept as ExternalValue too.
		/// </summary>
		public void SetValueInConditions(object value, bool storeAsExternal)
		{
			for (int i = 0; i < this.Conditions.Count; i++)
			{
				if (needsValue(this.Conditions[i]))
				{
					Match match = conditionPattern.Match(this.Conditions[i]);
					this.Conditions[i] = match.Groups[1].Value + " " + match.Groups[2].Value + " " + Convert.ToString(value, CultureInfo.InvariantCulture);
				}
			}
			if (storeAsExternal)
				this.ExternalValue = value;
		}

		/// <summary>
		/// Whether a record passes: by ID when SelectedIDs is set, else every condition must hold.
		/// Numbers compare as numbers, other texts ignoring case; a missing field is empty.
		/// </summary>
		public bool Passes(int id, IDictionary<string, string> fields)
		{
			if (this.SelectedIDs != null)
				return Array.IndexOf(this.SelectedIDs, id) >= 0;
			foreach (string condition in this.Conditions)
			{
				Match match = conditionPattern.Match(condition);
				if (!match.Success)
					throw new FormatException("Invalid filter condition: " + condition);
				string fieldValue;
				if (!fields.TryGetValue(match.Groups[1].Value, out fieldValue))
					fieldValue = string.Empty;
				int compared = compare(fieldValue, match.Groups[3].Value);
				bool holds;
				switch (match.Groups[2].Value)
				{
					case "=": holds = compared == 0; break;
					case "<>": holds = compared != 0; break;
					case "<": holds = compared < 0; break;
					default: holds = compared > 0; break;
				}
				if (!holds)
					return false;
			}
			return true;
		}

		private static int compare(string left, string right)
		{
			decimal leftNumber, rightNumber;
			if (decimal.TryParse(left, NumberStyles.Number, CultureInfo.InvariantCulture, out leftNumber)
				&& decimal.TryParse(right, NumberStyles.Number, CultureInfo.InvariantCulture, out rightNumber))
				return leftNumber.CompareTo(rightNumber);
			return string.Compare(left, right, StringComparison.CurrentCultureIgnoreCase);
		}

		private static bool needsValue(string condition)
		{
			Match match = conditionPattern.Match(condition);
			return match.Success && match.Groups[3].Value == ValueMark;
		}
	}
}
