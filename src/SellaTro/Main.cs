/*
 * Builds an editor form for the reset data. On load it reads the item list and ResetSystem.txt
 * through ResetInformation, creates one grid tab per section with columns in file order, fills
 * each grid from the loaded lists and binds the item combo to section 2. Items are keyed by group
 * * 512 + index, so the combo and the grid's ItemGroup and ItemIndex cells convert in both
 * directions. Saving ignores the loaded objects and writes every grid's cells, in column order,
 * straight back to ResetSystem.txt in the working folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SellaTro
{
	/// <summary>
	/// The reset editor: one tab per ResetSystem.txt section and the item list for section 2.
	/// </summary>
	public partial class Main : Form
	{
		private ResetInformation m_Info;
		/// <summary>
		/// Grids in section order; position 0 to 6 is both the tab and the number written on save.
		/// </summary>
		private DataGridView[] m_Sections;

		// True while the combo follows the grid, so that its change is not written back.
		private bool m_Following;

		/// <summary>
		/// Takes the version picker's list position: 0 for V10 and earlier, 1 for V11.
		/// </summary>
		public Main(int FileVersion)
		{
			InitializeComponent();

			this.m_Info = new ResetInformation();
			// Any other position, including out-of-range ones, selects version 10; the version
			// decides whether section 2 has the two excellent columns.
			this.m_Info.Version = (FileVersion == 1) ? 11 : 10;
		}

		private void Main_Load(object sender, EventArgs e)
		{
			// LoadItems empties m_ResetBase, so it goes first.
			this.m_Info.LoadItems();
			this.m_Info.LoadResetSystem();

			foreach (ItemInfo info in this.m_Info.m_ItemList)
			{
				ItemValue item = new ItemValue();
				// Packs type and index into one key, e.g. type 7 index 3 gives 3587; the grid
				// handlers split it back with / and % 512.
				item.SetInfo(info.Name, info.Type * 512 + info.Index);
				this.ItemList.Items.Add(item);
			}

			// The leading space keeps the appended names separate when the column string is split
			// on spaces.
			string excellent = (this.m_Info.Version == 11) ? " ItemExcellent ItemDurability" : "";

			this.m_Sections = new DataGridView[]
			{
				this.AddSection("0 ResetBase", "Index ResetType AccountLevel InfoIndex Value MinValue MaxValue WCCoins WPCoins GPCoins ZenType ZenAmount ItemReqIndex ItemRewardIndex"),
				this.AddSection("1 ResetSettings", "Index ResetStats ResetLeaderShip ResetLevelPoints ResetInventory ResetSkills ResetQuest ResetSkillTree ResetGoblinPoints WarpToSafe"),
				this.AddSection("2 ResetItemReq", "ItemReqIndex ItemGroup ItemIndex ItemLevel ItemOption ItemSkill ItemLuck" + excellent + " ItemCount"),
				this.AddSection("3 ResetReward", "Index LevelUpPointType LevelUpPoint WCCoins WPCoins GPCoins EventBagID"),
				this.AddSection("4 ResetSurprise", "ResetMode ResetNumber AccountLevel EventBagID ItemCount LevelUpPoint WCCoins WPCoins GPCoins ZenAmount"),
				this.AddSection("5 ResetLimit", "Index Limit0 Limit1 Limit2 Limit3"),
				this.AddSection("6 ResetSchedule", "Index Month Day DayOfWeek Hour Minutes"),
			};

			foreach (ResetBase info in this.m_Info.m_ResetBase)
			{
				this.m_Sections[0].Rows.Add(info.Index, info.ResetType, info.AccountLevel, info.InfoIndex, info.Value, info.MinValue, info.MaxValue, info.WCCoins, info.WPCoins, info.GPCoins, info.ZenType, info.ZenAmount, info.ItemReqIndex, info.ItemRewardIndex);
			}

			foreach (ResetSettings info in this.m_Info.m_ResetInfo)
			{
				// Flags are shown as 0 or 1 so they save as numbers; ResetInventory is already
				// numeric and goes in as is.
				this.m_Sections[1].Rows.Add(info.Index, Convert.ToInt32(info.ResetStats), Convert.ToInt32(info.ResetLeaderShip), Convert.ToInt32(info.ResetLevelPoints), info.ResetInventory, Convert.ToInt32(info.ResetSkills), Convert.ToInt32(info.ResetQuest), Convert.ToInt32(info.ResetSkillTree), Convert.ToInt32(info.ResetGoblinPoints), Convert.ToInt32(info.WarpToSafe));
			}

			foreach (ResetItemReq info in this.m_Info.m_ResetItemReq)
			{
				// ItemID is split into the two visible columns, e.g. 6664 shows as group 13, index
				// 8.
				List<object> cells = new List<object> { info.ItemReqIndex, info.ItemID / 512, info.ItemID % 512, info.ItemLevel, info.ItemOption, info.ItemSkill, info.ItemLuck };

				// Cells must follow the header order built above, so the two extra values are
				// added only when those columns exist.
				if (this.m_Info.Version == 11)
				{
					cells.Add(info.ItemExcellent);
					cells.Add(info.ItemDurability);
				}

				cells.Add(info.ItemCount);
				this.m_Sections[2].Rows.Add(cells.ToArray());
			}

			foreach (ResetReward info in this.m_Info.m_ResetReward)
			{
				this.m_Sections[3].Rows.Add(info.Index, info.LevelUpPointType, info.LevelUpPoint, info.WCCoins, info.WPCoins, info.GPCoins, info.EventBagID);
			}

			foreach (ResetSurprise info in this.m_Info.m_ResetSurprise)
			{
				this.m_Sections[4].Rows.Add(info.ResetMode, info.ResetNumber, info.AccountLevel, info.EventBagID, info.ItemCount, info.LevelUpPoint, info.WCCoins, info.WPCoins, info.GPCoins, info.ZenAmount);
			}

			// Always two rows, labelled by list position rather than any index from the file, so
			// both lists need at least two entries.
			for (int index = 0; index < 2; index++)
			{
				int[] limit = this.m_Info.m_ResetLimit[index].Limit;
				ResetSchedule schedule = this.m_Info.m_ResetSchedule[index];

				this.m_Sections[5].Rows.Add(index, limit[0], limit[1], limit[2], limit[3]);
				this.m_Sections[6].Rows.Add(index, schedule.Month, schedule.Day, schedule.DayOfWeek, schedule.Hour, schedule.Minutes);
			}

			// Attached only after the rows exist, so filling does not fire it; it is then run once
			// to match the combo to the starting row.
			this.m_Sections[2].CurrentCellChanged += new EventHandler(this.ItemReq_CurrentCellChanged);
			this.ItemReq_CurrentCellChanged(this.m_Sections[2], EventArgs.Empty);
		}

		private DataGridView AddSection(string title, string columns)
		{
			DataGridView grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			// Only the first character is kept, giving names like Section2 that callers use to
			// look grids up.
			grid.Name = "Section" + title.Substring(0, 1);

			foreach (string column in columns.Split(' '))
			{
				// Header text doubles as the column name, so cells can be read as
				// row.Cells["ItemGroup"].
				grid.Columns.Add(column, column);
			}

			TabPage page = new TabPage(title);
			page.Controls.Add(grid);
			this.Sections.TabPages.Add(page);
			return grid;
		}

		/// <summary>
		/// Selects the item of the current section 2 row in the combo.
		/// </summary>
		private void ItemReq_CurrentCellChanged(object sender, EventArgs e)
		{
			DataGridViewRow row = this.m_Sections[2].CurrentRow;
			// Set before touching the combo, whose SelectedIndexChanged handler would otherwise
			// write the selection back into this row.
			this.m_Following = true;
			// Cleared first, so a row whose key has no item shows an empty combo instead of the
			// previous match.
			this.ItemList.SelectedIndex = -1;

			if (row != null && !row.IsNewRow)
			{
				// Cell values may be ints from loading or strings typed by the user; Convert
				// handles both, and an empty cell counts as 0.
				int id = Convert.ToInt32(row.Cells["ItemGroup"].Value) * 512 + Convert.ToInt32(row.Cells["ItemIndex"].Value);

				foreach (ItemValue item in this.ItemList.Items)
				{
					if (item.Index == id)
					{
						// No break: if two items share a key, the last one stays selected.
						this.ItemList.SelectedItem = item;
					}
				}
			}

			this.m_Following = false;
		}

		/// <summary>
		/// Writes the chosen item's group and index into the current section 2 row.
		/// </summary>
		private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ItemValue item = this.ItemList.SelectedItem as ItemValue;
			DataGridViewRow row = this.m_Sections[2].CurrentRow;

			// Ignores changes made while following the grid, cleared selections and the grid's
			// blank new row.
			if (this.m_Following || item == null || row == null || row.IsNewRow)
			{
				return;
			}

			// Key 6664 writes group 13 and index 8.
			row.Cells["ItemGroup"].Value = item.Index / 512;
			row.Cells["ItemIndex"].Value = item.Index % 512;
		}

		/// <summary>
		/// Writes ResetSystem.txt back: each section's number, its rows with tab-separated cells, then end.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			// A relative path, so the file lands in the current working folder and the whole file
			// is replaced.
			using (StreamWriter writer = new StreamWriter("ResetSystem.txt"))
			{
				for (int number = 0; number < this.m_Sections.Length; number++)
				{
					writer.WriteLine(number);

					foreach (DataGridViewRow row in this.m_Sections[number].Rows)
					{
						if (row.IsNewRow)
						{
							continue;
						}

						List<string> cells = new List<string>();

						foreach (DataGridViewCell cell in row.Cells)
						{
							// Null cells are written as empty text.
							cells.Add(Convert.ToString(cell.Value));
						}

						// Tabs separate the cells; the tokenizer treats them as blanks when
						// reading back.
						writer.WriteLine(string.Join("\t", cells));
					}

					writer.WriteLine("end");
				}
			}
		}
	}
}
