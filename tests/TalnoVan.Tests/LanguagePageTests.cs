using System.IO;
using System.Windows.Forms;
using TalnoVan;
using WelbeTix;
using Xunit;
using static TalnoVan.Tests.FormDriver;

namespace TalnoVan.Tests
{
	public class LanguagePageTests
	{
		[Fact]
		public void ChoosingFrenchRelabelsTheWindow()
		{
			// the build puts strings.fr.txt beside the program
			string shipped = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "strings.fr.txt");
			string besideProgram = Path.Combine(Application.StartupPath, "strings.fr.txt");
			if (Path.GetFullPath(shipped) != Path.GetFullPath(besideProgram))
				File.Copy(shipped, besideProgram, true);
			frmWelbeTix form = Start();
			Click(form, "buttonSelectLanguage_Click");
			ListBox languages = Get<ListBox>(form, "listBoxSelectLanguage");
			int french = languages.FindString("French");
			Assert.True(french >= 0);

			languages.SelectedIndex = french;

			Assert.Equal("fr", Get<string>(form, "selectedLanguage"));
			Assert.Equal("Lire fichier", Get<Button>(form, "buttonLoadFromFile").Text);
			Assert.Equal("Licence Key", Get<Label>(Get<LicenseOptionPanel>(form, "licenseOptionPanel"), "lblLicenseKey").Text);
			form.Dispose();
		}
	}
}
