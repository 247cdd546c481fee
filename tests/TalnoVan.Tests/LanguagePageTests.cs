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
		public void ChoosingFrenchThenEnglishRelabelsTheWindow()
		{
			// the build puts strings.fr.txt and strings.en.txt beside the program
			foreach (string name in new[] { "strings.fr.txt", "strings.en.txt" })
			{
				string shipped = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, name);
				string besideProgram = Path.Combine(Application.StartupPath, name);
				if (Path.GetFullPath(shipped) != Path.GetFullPath(besideProgram))
					File.Copy(shipped, besideProgram, true);
			}
			frmWelbeTix form = Start();
			Click(form, "buttonSelectLanguage_Click");
			ListBox languages = Get<ListBox>(form, "listBoxSelectLanguage");
			int french = languages.FindString("French");
			Assert.True(french >= 0);

			languages.SelectedIndex = french;

			Assert.Equal("fr", Get<string>(form, "selectedLanguage"));
			Assert.Equal("Lire fichier", Get<Button>(form, "buttonLoadFromFile").Text);
			Assert.Equal("Licence Key", Get<Label>(Get<LicenseOptionPanel>(form, "licenseOptionPanel"), "lblLicenseKey").Text);

			languages.SelectedIndex = languages.FindString("English");

			Assert.Equal("en", Get<string>(form, "selectedLanguage"));
			Assert.Equal("Load From File", Get<Button>(form, "buttonLoadFromFile").Text);
			form.Dispose();
		}
	}
}
