/*
 * Holds reset-system settings parsed from ResetSystem.txt and item names parsed from
 * Item/Item.txt, reading both through MemScript. In each file a section number is followed by rows
 * and closed by the string "end". The section number picks which struct a row fills and whether it
 * goes into a list or into a fixed two-slot array. When a file cannot be opened, or a parse
 * throws, a message box is shown and the application is ended instead of an error being returned.
 */
using System;
using System.Collections.Generic;
using ReadToken;
using System.Windows.Forms;

namespace SellaTro
{
	/// <summary>
	/// One item entry: Type is the section number the row appeared under, Index is the row's first
	/// field, and Name is its ninth field.
	/// </summary>
	public struct ItemInfo
	{
		public int Type;
		public int Index;
		public string Name;
	}

	/// <summary>
	/// One row of section 0 of ResetSystem.txt, with fields in file order.
	/// </summary>
	public struct ResetBase
	{
		public int Index;
		public int ResetType;
		public int AccountLevel;
		public int InfoIndex;
		public int Value;
		public int MinValue;
		public int MaxValue;
		public int WCCoins;
		public int WPCoins;
		public int GPCoins;
		public int ZenType;
		public int ZenAmount;
		public int ItemReqIndex;
		public int ItemRewardIndex;
	}

	/// <summary>
	/// One row of section 1; every bool comes from a number that is nonzero for true, while
	/// ResetInventory keeps the raw number.
	/// </summary>
	public struct ResetSettings
	{
		public int Index;
		public bool ResetStats;
		public bool ResetLeaderShip;
		public bool ResetLevelPoints;
		public int ResetInventory;
		public bool ResetSkills;
		public bool ResetQuest;
		public bool ResetSkillTree;
		public bool ResetGoblinPoints;	
		public bool WarpToSafe;
	}

	/// <summary>
	/// One row of section 2; ItemExcellent and ItemDurability are read from the file only when
	/// Version is 11.
	/// </summary>
	public struct ResetItemReq
	{
		public int ItemReqIndex;
		public int ItemID;
		public int ItemLevel;
		public int ItemOption;
		public int ItemSkill;
		public int ItemLuck;
		public int ItemExcellent;
		public int ItemDurability;
		public int ItemCount;
	}

	public struct ResetReward
	{
		public int Index;
		public int LevelUpPointType;
		public int LevelUpPoint;
		public int WCCoins;
		public int WPCoins;
		public int GPCoins;
		public int EventBagID;
	}

	/// <summary>
	/// One row of section 4; Index is a running count assigned while loading, not a value from the
	/// file.
	/// </summary>
	public struct ResetSurprise
	{
		public int Index;
		public int ResetMode;
		public int ResetNumber;
		public int AccountLevel;
		public int EventBagID;
		public int ItemCount;
		public int LevelUpPoint;
		public int WCCoins;
		public int WPCoins;
		public int GPCoins;
		public int ZenAmount;
	}

	/// <summary>
	/// Four values read from one section 5 row.
	/// </summary>
	public struct ResetLimit
	{
		public int[] Limit;
	}

	/// <summary>
	/// One row of section 6; the loader never assigns Year, so it stays 0.
	/// </summary>
	public struct ResetSchedule
	{
		public int Year;
		public int Month;
		public int Day;
		public int DayOfWeek;
		public int Hour;
		public int Minutes;
	}

	public class ResetInformation
	{
        /// <summary>
        /// Only the value 11 changes parsing, by adding two fields to section 2 rows; any other
        /// value uses the shorter row.
        /// </summary>
        public int Version = 10;
		public List<ResetBase> m_ResetBase;
		public List<ResetSettings> m_ResetInfo;
		public List<ResetItemReq> m_ResetItemReq;
		public List<ResetReward> m_ResetReward;
		public List<ResetSurprise> m_ResetSurprise;
		public List<ItemInfo> m_ItemList;
		/// <summary>
		/// Unlike the lists, these two arrays have exactly two slots each and are addressed by the
		/// index read from the row.
		/// </summary>
		public ResetLimit[] m_ResetLimit;
		public ResetSchedule[] m_ResetSchedule;

		public ResetInformation()
		{
			this.m_ResetBase = new List<ResetBase>();
			this.m_ResetInfo = new List<ResetSettings>();
			this.m_ResetItemReq = new List<ResetItemReq>();
			this.m_ResetReward = new List<ResetReward>();
			this.m_ResetSurprise = new List<ResetSurprise>();
            this.m_ItemList = new List<ItemInfo>();
			this.m_ResetLimit = new ResetLimit[2];
			// Both limit slots get a four-element array up front, so Limit can be indexed before
			// any section 5 row has been loaded.
			this.m_ResetLimit[0].Limit = new int[4];
			this.m_ResetLimit[1].Limit = new int[4];
			this.m_ResetSchedule = new ResetSchedule[2];
		}

		public void Clear()
		{
			// This nulls every collection except m_ItemList. The load methods call Clear on these
			// lists, so new lists must be assigned before another load; otherwise they end the
			// application through their catch.
			this.m_ResetBase = null;
			this.m_ResetInfo = null;
			this.m_ResetItemReq = null;
			this.m_ResetReward = null;
			this.m_ResetSurprise = null;
			this.m_ResetLimit = null;
			this.m_ResetSchedule = null;
		}

		/// <summary>
		/// Keeps only the type, index and name of each item. Every other field is read and
		/// discarded so that the next row starts in the right place, and how many fields are
		/// skipped depends on the section number.
		/// </summary>
		public void LoadItems()
		{
			MemScript s = new MemScript();

			try
			{
				if (s.SetBuffer("Item/Item.txt") == false)
				{
					MessageBox.Show("Failed to open Item/Item.txt file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Application.Exit asks the message loop to close, and the return stops
					// parsing; nothing is added to m_ItemList.
					Application.Exit();
					return;
				}

				this.m_ResetBase.Clear();

				while (true)
				{
					// The outer loop reads one section number per pass until the reader reports
					// TOKEN_END.
					if (s.GetToken() == TokenResult.TOKEN_END)
						break;

					int number = s.GetNumber();

					while (true)
					{
						// The inner loop handles one row per pass and stops when the token read
						// here is "end".
						if (s.GetAsString() == "end")
							break;

						ItemInfo info = new ItemInfo();
						info.Type = number;
						// The row's first field is taken with GetNumber, after the GetAsString
						// call that checked for "end".
						info.Index = s.GetNumber();
						s.GetAsNumber();
						s.GetAsNumber();
						s.GetAsNumber();
						s.GetAsNumber();
						s.GetAsNumber();
						s.GetAsNumber();
						s.GetAsNumber();
						info.Name = s.GetAsString();

						// Example: for a row in section 3, the code reads the index, seven skipped
						// numbers, the name, thirteen numbers here, the extra token below and
						// seven trailing numbers, which makes 30 reads in all.
						if (number >= 0 && number <= 5)
						{
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
						}
						else if (number >= 6 && number <= 11)
						{
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
						}
						else if (number == 12 || number == 13)
						{
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
						}
						else if (number == 14)
						{
							s.GetAsNumber();
							s.GetAsNumber();
						}
						else if (number == 15)
						{
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
						}

						if (number <= 11 || number == 13)
						{
							// Sections 0 to 11 and section 13 have one more token here, and its
							// value is not kept.
							s.GetToken();
						}

						// Every section except 14 ends with seven more numeric fields.
						if (number != 14)
						{
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
							s.GetAsNumber();
						}

						this.m_ItemList.Add(info);
					}
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Environment.Exit ends the process at once with exit code 0, after the message
				// box is closed.
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Fills the five lists and the two fixed arrays from ResetSystem.txt. How each row is read
		/// depends on the section number (0 to 6) that precedes it.
		/// </summary>
		public void LoadResetSystem()
		{
			MemScript s = new MemScript();

			try
			{
				if (s.SetBuffer("ResetSystem.txt") == false)
				{
					MessageBox.Show("Failed to open ResetSystem.txt file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Application.Exit();
					return;
				}

				// The lists are emptied so that a load replaces earlier rows. The m_ResetLimit and
				// m_ResetSchedule slots are not reset, and they keep their old values unless a row
				// overwrites them.
				this.m_ResetBase.Clear();
				this.m_ResetInfo.Clear();
				this.m_ResetItemReq.Clear();
				this.m_ResetReward.Clear();
				this.m_ResetSurprise.Clear();

				// Counts section 4 rows from 0 across the whole file, giving each surprise entry a
				// unique Index.
				int SurpriseIndex = 0;

				while (true)
				{
					if (s.GetToken() == TokenResult.TOKEN_END)
						break;

					int number = s.GetNumber();

					while (true)
					{
						if (s.GetAsString() == "end")
							break;

						// For a section number outside 0 to 6, no branch reads anything, so that
						// section's tokens are consumed one by one until "end".
						if (number == 0)
						{
							ResetBase info = new ResetBase();
							info.Index = s.GetNumber();
							info.ResetType = s.GetAsNumber();
							info.AccountLevel = s.GetAsNumber();
							info.InfoIndex = s.GetAsNumber();
							info.Value = s.GetAsNumber();
							info.MinValue = s.GetAsNumber();
							info.MaxValue = s.GetAsNumber();
							info.WCCoins = s.GetAsNumber();
                            info.WPCoins = s.GetAsNumber();
							info.GPCoins = s.GetAsNumber();
							info.ZenType = s.GetAsNumber();
							info.ZenAmount = s.GetAsNumber();
							info.ItemReqIndex = s.GetAsNumber();
							info.ItemRewardIndex = s.GetAsNumber();

							this.m_ResetBase.Add(info);
						}

						else if (number == 1)
						{
							ResetSettings info = new ResetSettings();
							info.Index = s.GetNumber();
							// Convert.ToBoolean on an int returns true for any nonzero value, so 0
							// gives false while 1 and 2 both give true.
							info.ResetStats = Convert.ToBoolean(s.GetAsNumber());
							info.ResetLeaderShip = Convert.ToBoolean(s.GetAsNumber());
							info.ResetLevelPoints = Convert.ToBoolean(s.GetAsNumber());
							info.ResetInventory = s.GetAsNumber();
							info.ResetSkills = Convert.ToBoolean(s.GetAsNumber());
							info.ResetQuest = Convert.ToBoolean(s.GetAsNumber());
							info.ResetSkillTree = Convert.ToBoolean(s.GetAsNumber());
							info.ResetGoblinPoints = Convert.ToBoolean(s.GetAsNumber());
							info.WarpToSafe = Convert.ToBoolean(s.GetAsNumber());

							this.m_ResetInfo.Add(info);
						}

						else if (number == 2)
						{
							ResetItemReq info = new ResetItemReq();
							info.ItemReqIndex = s.GetNumber();
							// C# evaluates operands left to right, so the first number read is
							// multiplied. Example: the numbers 7 and 3 give 7 * 512 + 3 = 3587.
							info.ItemID = s.GetAsNumber() * 512 + s.GetAsNumber();
							info.ItemLevel = s.GetAsNumber();
                            info.ItemOption = s.GetAsNumber();
							info.ItemSkill = s.GetAsNumber();
							info.ItemLuck = s.GetAsNumber();

							if (Version == 11)
							{
								info.ItemExcellent = s.GetAsNumber();
								info.ItemDurability = s.GetAsNumber();
							}

							// ItemCount is the last field in both row layouts, so it must be read
							// after the optional pair.
							info.ItemCount = s.GetAsNumber();

							this.m_ResetItemReq.Add(info);
						}

						else if (number == 3)
						{
							ResetReward info = new ResetReward();
							info.Index = s.GetNumber();
							info.LevelUpPointType = s.GetAsNumber();
							info.LevelUpPoint = s.GetAsNumber();
							info.WCCoins = s.GetAsNumber();
							info.WPCoins = s.GetAsNumber();
							info.GPCoins = s.GetAsNumber();
							info.EventBagID = s.GetAsNumber();

							this.m_ResetReward.Add(info);
						}

						else if (number == 4)
						{
							ResetSurprise info = new ResetSurprise();
							info.Index = SurpriseIndex++;
							// Because Index comes from the counter, the row's first field becomes
							// ResetMode.
							info.ResetMode = s.GetNumber();
							info.ResetNumber = s.GetAsNumber();
							info.AccountLevel = s.GetAsNumber();
							info.EventBagID = s.GetAsNumber();
							info.ItemCount = s.GetAsNumber();
							info.LevelUpPoint = s.GetAsNumber();
							info.WCCoins = s.GetAsNumber();
							info.WPCoins = s.GetAsNumber();
							info.GPCoins = s.GetAsNumber();
							info.ZenAmount = s.GetAsNumber();

							this.m_ResetSurprise.Add(info);
						}

						else if (number == 5)
						{
							ResetLimit info = new ResetLimit();
							// The slot number is read first; all four values are still read when
							// it is out of range, which keeps the following rows aligned.
							int index = s.GetNumber();

							info.Limit = new int[4];
							info.Limit[0] = s.GetAsNumber();
							info.Limit[1] = s.GetAsNumber();
							info.Limit[2] = s.GetAsNumber();
							info.Limit[3] = s.GetAsNumber();

							// Rows whose index is outside 0 or 1 are parsed and then dropped.
							if (index >= 0 && index <= 1)
							{
								this.m_ResetLimit[index] = info;
							}
						}

						else if (number == 6)
						{
							ResetSchedule info = new ResetSchedule();
							int index = s.GetNumber();

							// The field after the slot index is Month. Year is not part of the
							// row.
							info.Month = s.GetAsNumber();
							info.Day = s.GetAsNumber();
							info.DayOfWeek = s.GetAsNumber();
							info.Hour = s.GetAsNumber();
							info.Minutes = s.GetAsNumber();

							if (index >= 0 && index <= 1)
							{
								// The whole struct is replaced, so a slot written by a row always
								// has Year equal to 0.
								this.m_ResetSchedule[index] = info;
							}
						}
					}
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(0);
			}
		}
	}
}
