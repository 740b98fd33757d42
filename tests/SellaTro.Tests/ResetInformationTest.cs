/*
 * Checks ResetInformation's loaders against files in a temp working folder. The inputs are the
 * item list, a version 10 sample from the test output and an inline version 11 text.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SellaTro.Tests
{
	public class ResetInformationTest
	{
		/// <summary>
		/// Section 2's first row reads ItemReqIndex 3, group 7, index 3, level 9, option 1, skill
		/// 1, luck 0, excellent 63, durability 255 and count 2.
		/// </summary>
		internal const string V11File =
			"0\n0 0 0 0 400 0 100 0 0 0 0 1000000 3 0\nend\n" +
			"1\n0 1 0 1 2 0 1 0 0 1\nend\n" +
			"2\n3 7 3 9 1 1 0 63 255 2\n4 0 1 0 0 0 0 0 0 1\nend\n" +
			"3\n0 0 500 0 0 0 -1\nend\n" +
			"4\n50 0 2 1 100 0 0 0 0 0\n60 1 3 1 200 0 0 0 0 0\nend\n" +
			"5\n1 5 10 15 20\n2 9 9 9 9\nend\n" +
			"6\n0 12 25 -1 20 30\nend\n";

		[Fact]
		public void LoadItemsReadsEachGroupsColumns()
		{
			// An empty ResetSystem.txt, since only the item list is read here.
			using (new WorkingFolder(""))
			{
				ResetInformation info = new ResetInformation();
				info.LoadItems();

				Assert.Equal(
					new[] { "0/0 Short Sword", "0/1 Long Sword", "7/3 Bronze Helm", "12/0 Small Wings", "13/8 Ring of Ice", "14/13 Jewel of Bless", "15/5 Scroll of Fire" },
					info.m_ItemList.Select(i => i.Type + "/" + i.Index + " " + i.Name));
			}
		}

		[Fact]
		public void LoadResetSystemV10HasNoExcellentColumns()
		{
			using (new WorkingFolder(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ResetSystem.txt"))))
			{
				ResetInformation info = new ResetInformation();
				info.LoadResetSystem();

				ResetItemReq req = info.m_ResetItemReq[1];
				// Version is not set here; excellent and durability are expected as 0 when their
				// columns are absent.
				Assert.Equal(new[] { 1, 9, 2, 1, 1, 0, 0, 1 }, new[] { req.ItemID, req.ItemLevel, req.ItemOption, req.ItemSkill, req.ItemLuck, req.ItemExcellent, req.ItemDurability, req.ItemCount });
				Assert.Equal(2, info.m_ResetBase.Count);
			}
		}

		[Fact]
		public void LoadResetSystemV11()
		{
			using (new WorkingFolder(V11File))
			{
				ResetInformation info = new ResetInformation();
				info.Version = 11;
				info.LoadResetSystem();

				ResetItemReq req = info.m_ResetItemReq[0];
				// 7 * 512 + 3 shows the loader packing group and index into ItemID.
				Assert.Equal(new[] { 3, 7 * 512 + 3, 9, 63, 255, 2 }, new[] { req.ItemReqIndex, req.ItemID, req.ItemLevel, req.ItemExcellent, req.ItemDurability, req.ItemCount });
				Assert.Equal(1, info.m_ResetItemReq[1].ItemID);
				// The settings row's last value, 1, reads as true; its fifth value, 2, stays a
				// number.
				Assert.True(info.m_ResetInfo[0].WarpToSafe);
				Assert.Equal(2, info.m_ResetInfo[0].ResetInventory);

				// Indexes are list positions, since each surprise row starts with ResetMode
				// instead.
				Assert.Equal(new[] { 0, 1 }, info.m_ResetSurprise.Select(s => s.Index));
				Assert.Equal(new[] { 50, 60 }, info.m_ResetSurprise.Select(s => s.ResetMode));

				// The limit row beginning with 1 fills slot 1, while slot 0 stays all zero.
				Assert.Equal(new int[4], info.m_ResetLimit[0].Limit);
				Assert.Equal(new[] { 5, 10, 15, 20 }, info.m_ResetLimit[1].Limit);
				// Schedule row 0 12 25 -1 20 30 maps, after its index, to month, day, day of week,
				// hour and minutes.
				Assert.Equal(new[] { 12, 25, -1, 20, 30 }, new[] { info.m_ResetSchedule[0].Month, info.m_ResetSchedule[0].Day, info.m_ResetSchedule[0].DayOfWeek, info.m_ResetSchedule[0].Hour, info.m_ResetSchedule[0].Minutes });
			}
		}
	}
}
