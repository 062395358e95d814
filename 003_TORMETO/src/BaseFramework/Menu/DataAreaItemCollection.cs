/*
 * Holds the data-area items together with a separate list of item groups and a few display
 * settings that the constructor sets to defaults: a caption, an empty default size, a visible
 * company list and a new Organization. Add, Clear, Count, the indexer and enumeration all work on
 * the item list only, and groups are reached solely through Groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TORMETO.BaseFramework.Menu
{
	[Serializable]
	public class DataAreaItemCollection : IEnumerable<DataAreaItem>
	{
		public DataAreaItemCollection()
		{
			this.AreaSelectCaption = "データ領域";
			this.DefaultSize = Size.Empty;
			this.DefaultCompanyListVisible = true;
			this.Organization = new Organization();
		}

		public string AreaSelectCaption { get; set; }
		public Size DefaultSize { get; set; }
		public bool DefaultCompanyListVisible { get; set; }

		public Organization Organization { get; set; }

		private List<DataAreaItem> m_DataAreaItems = new List<DataAreaItem>();
		private List<DataAreaItemGroup> m_DataAreaItemGroups = new List<DataAreaItemGroup>();

		public void Add(DataAreaItem dataAreaItem)
		{
			this.m_DataAreaItems.Add(dataAreaItem);
		}

		/// <summary>
		/// Empties only the item list; the list behind Groups keeps its contents.
		/// </summary>
		public void Clear()
		{
			this.m_DataAreaItems.Clear();
		}

		public int Count
		{
			get
			{
				return this.m_DataAreaItems.Count;
			}
		}

		public DataAreaItem this[int index]
		{
			get
			{
				return this.m_DataAreaItems[index];
			}
		}

		/// <summary>
		/// Returns the live list, so callers add or remove groups on it directly.
		/// </summary>
		public List<DataAreaItemGroup> Groups
		{
			get
			{
				return this.m_DataAreaItemGroups;
			}
		}

		#region IEnumerable<DataAreaItem> メンバ

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.m_DataAreaItems.GetEnumerator();
		}

		public IEnumerator<DataAreaItem> GetEnumerator()
		{
			return this.m_DataAreaItems.GetEnumerator();
		}

		#endregion
	}
}
