/*
 * Drives the editor end to end on the V11 sample. It syncs the item combo from a section 2 row,
 * edits a reward cell and picks another item, then saves. It then reloads ResetSystem.txt and
 * checks both the edits and the untouched sections.
 */
using System.Windows.Forms;
using Xunit;

namespace SellaTro.Tests
{
	public class MainTest
	{
		[Fact]
		public void EditsAreSavedToResetSystemTxt()
		{
			using (new WorkingFolder(ResetInformationTest.V11File))
			{
				using (Main main = new Main(1))
				{
					// Showing the form and pumping messages raises Load, which fills the grids.
					main.Show();
					Application.DoEvents();

					// Grids live inside tab pages, so a recursive Find is needed, unlike for the
					// top-level combo and button.
					DataGridView items = (DataGridView)main.Controls.Find("Section2", true)[0];
					ComboBox itemList = (ComboBox)main.Controls["ItemList"];

					// Row 0 holds group 7, index 3, which the sync handler maps to Bronze Helm.
					items.CurrentCell = items[0, 0];
					Assert.Equal("Bronze Helm", ((ItemValue)itemList.SelectedItem).Name);

					((DataGridView)main.Controls.Find("Section3", true)[0])[2, 0].Value = "750";
					// Position 4 in the sample item list is Ring of Ice, group 13 index 8, which
					// is written into row 0.
					itemList.SelectedIndex = 4;
					((Button)main.Controls["SaveButton"]).PerformClick();
					main.Close();
				}

				ResetInformation info = new ResetInformation();
				info.Version = 11;
				info.LoadResetSystem();

				Assert.Equal(750, info.m_ResetReward[0].LevelUpPoint);
				ResetItemReq req = info.m_ResetItemReq[0];
				Assert.Equal(new[] { 3, 13 * 512 + 8, 9, 63, 255, 2 }, new[] { req.ItemReqIndex, req.ItemID, req.ItemLevel, req.ItemExcellent, req.ItemDurability, req.ItemCount });
				Assert.Equal(1, info.m_ResetItemReq[1].ItemID);
				Assert.Equal(new[] { 50, 60 }, new[] { info.m_ResetSurprise[0].ResetMode, info.m_ResetSurprise[1].ResetMode });
				Assert.Equal(new[] { 5, 10, 15, 20 }, info.m_ResetLimit[1].Limit);
				Assert.Equal(30, info.m_ResetSchedule[0].Minutes);
				Assert.Equal(3, info.m_ResetBase[0].ItemReqIndex);
			}
		}
	}
}
