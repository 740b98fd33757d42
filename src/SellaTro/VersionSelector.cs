/*
 * Lets the user pick a file version and then opens the main window with that choice.
 */
using System;
using System.Windows.Forms;

namespace SellaTro
{
	public partial class VersionSelector : Form
	{
		public VersionSelector()
		{
			InitializeComponent();
		}

		private void ConfirmVersion_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until Main closes. Closing this startup form afterwards then ends
			// the application.
			this.Hide();

			Main main = new Main(FileVersion.SelectedIndex);
			main.ShowDialog();

			this.Close();
		}

		private void VersionSelector_Load(object sender, EventArgs e)
		{
			FileVersion.SelectedIndex = 0;
		}
	}
}
