/*
 * Checks the main window's language page and the language-file helpers in Utils. The first test
 * copies the shipped French and English string files into the program's start-up folder, opens the
 * language page, and picks French and then English, checking that the selected code and the button
 * labels follow each choice. The second test stores a one-entry table to a temporary file and
 * loads it back.
 */
using System.Collections;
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
				// The copy is skipped when both names resolve to the same full path, so a file is
				// never copied onto itself.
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
			// Choosing French leaves this licence key label in English, while the load button is
			// translated.
			Assert.Equal("Licence Key", Get<Label>(Get<LicenseOptionPanel>(form, "licenseOptionPanel"), "lblLicenseKey").Text);

			languages.SelectedIndex = languages.FindString("English");

			Assert.Equal("en", Get<string>(form, "selectedLanguage"));
			Assert.Equal("Load From File", Get<Button>(form, "buttonLoadFromFile").Text);
			form.Dispose();
		}

		[Fact]
		public void StoredLanguageFileLoadsBack()
		{
			Hashtable table = new Hashtable();
			table.Add("buttonLoadFromFile", "Lire fichier");
			string file = Path.Combine(Path.GetTempPath(), "welbetix-language.xml");

			Utils.storeLanguageFile(table, file);

			Assert.Single(table);
			// Storing leaves the table's single entry in place, and loading the file returns a
			// table that can be looked up by the same key.
			Assert.Equal("Lire fichier", Utils.loadLanguageFile(file)["buttonLoadFromFile"]);
		}
	}
}
