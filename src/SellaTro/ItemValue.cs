/*
 * Pairs a display name with an index, and shows the name when listed.
 */
using System;

namespace SellaTro
{
	public class ItemValue
	{
		public int Index
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// NewValue goes to Index.
		/// </summary>
		public void SetInfo(string NewName, int NewValue)
		{
			this.Index = NewValue;
			this.Name = NewName;
		}

		public override string ToString()
		{
			return this.Name;
		}
	}
}
