// What both parts do alike: the start, sign-in, Browse, Save Configuration, Cancel and the settings file.
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace WindowsApplication3
{
    [TestFixture]
    public partial class Form1Tests
    {
        [Test]
        public void StartWithSavedSettingsSignsInAgain()
        {
            Form1 form = Shown(SignedIn + "missing.xlsx\n");

            // The saved path does not exist, so the start stays on the setup panel after signing
            // in again, and the import panel stays hidden.
            Assert.IsTrue(Find<GroupBox>(form, "setup").Visible);
            Assert.IsFalse(Find<GroupBox>(form, "import").Visible);
            // The fields are filled again from the file: id1 shows the dealer's name, and id3
            // reads OK once the saved password has been accepted.
            Assert.AreEqual(new[] { "100", "admin", "secret", "missing.xlsx", "Sample Motors", "OK" },
                Texts(form, "textBox1", "textBox2", "textBox3", "label2", "id1", "id3"));
            // The showrooms of dealer 100 are listed again without any typing.
            Assert.AreEqual(2, Find<ComboBox>(form, "comboBox1").Items.Count);
        }

        [Test]
        public void SignInShowsTheDealerChecksTheUserAndListsTheShowrooms()
        {
            Form1 form = Shown(null);
            Find<TextBox>(form, "textBox1").Text = "100";
            // Each field unlocks the next one, so setting the dealer ID alone looks up the
            // dealer's name and enables the user field.
            Assert.AreEqual("Sample Motors", Texts(form, "id1")[0]);
            Assert.IsTrue(Find<TextBox>(form, "textBox2").Enabled);
            Find<TextBox>(form, "textBox2").Text = "nobody";
            Assert.AreEqual("User ID does not exist", Texts(form, "id2")[0]);
            // An unknown user keeps the password field disabled.
            Assert.IsFalse(Find<TextBox>(form, "textBox3").Enabled);
            Find<TextBox>(form, "textBox2").Text = "admin";
            Assert.IsTrue(Find<TextBox>(form, "textBox3").Enabled);

            Find<TextBox>(form, "textBox3").Text = "wrong";
            // The expected text, trailing space included, has to match the form's message exactly.
            Assert.AreEqual("Password do not exist ", Texts(form, "id3")[0]);
            Assert.IsFalse(Find<Button>(form, "button3").Enabled);
            Find<TextBox>(form, "textBox3").Text = "secret";
            Assert.AreEqual("OK", Texts(form, "id3")[0]);
            Assert.IsTrue(Find<Button>(form, "button3").Enabled && Find<ComboBox>(form, "comboBox1").Enabled);
            ComboBox showrooms = Find<ComboBox>(form, "comboBox1");
            // GetItemText compares the text the combo box displays, whatever objects the items
            // are.
            CollectionAssert.AreEqual(new[] { "Main", "North" }, showrooms.Items.Cast<object>().Select(item => showrooms.GetItemText(item)));
        }

        [Test]
        public void SignInTakesOnlyThePasswordOfTheUser()
        {
            Form1 form = Shown(null);
            Find<TextBox>(form, "textBox1").Text = "100";
            Find<TextBox>(form, "textBox2").Text = "admin";
            Find<TextBox>(form, "textBox3").Text = "other"; // the password of clerk, another user of dealer 100
            // The password is checked against this user alone, not against any user of the dealer.
            Assert.AreEqual("Password do not exist ", Texts(form, "id3")[0]);
        }

        [Test]
        public void BrowseShowsTheChosenFile()
        {
            Form1 form = Shown(SignedIn + "\n");
            Choose(form, Workbook);
            Click(form, "button3");

            // Choose runs before button3 is clicked, and label2 then shows the chosen path.
            Assert.AreEqual(Workbook, Texts(form, "label2")[0]);
        }

        [Test]
        public void SaveConfigurationWithAPathShowsTheImportPanel()
        {
            Form1 form = Shown(null);
            Click(form, "button1");
            // With no path, Save Configuration stays on the setup panel.
            Assert.IsTrue(Find<GroupBox>(form, "setup").Visible);

            Find<Label>(form, "label2").Text = "missing.xlsx";
            Click(form, "button1");
            // Any path, even one that does not exist, switches from setup to import at this step.
            Assert.IsFalse(Find<GroupBox>(form, "setup").Visible);
            Assert.IsTrue(Find<GroupBox>(form, "import").Visible);
        }

        [Test]
        public void CancelExits()
        {
            Form1 form = Shown(null);
            Click(form, "button2");

            // Cancel (button2) closes and disposes the form.
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void ClosingSavesTheSettingsOnlyWithAPath()
        {
            Shown(null).Close();
            // Closing without a path writes no settings file at all.
            Assert.IsFalse(File.Exists(Settings));

            // The [Other] section must survive, Name and LOC1 in [Info] are replaced in place, and
            // new keys go after Info's last key, as IniWriteValue inserts them.
            File.WriteAllText(Settings, "[Other]\nName=kept\n[Info]\nName=1\nLOC1=old.xlsx\n");
            Form1 form = Shown(null);
            Find<TextBox>(form, "textBox1").Text = "100";
            Find<TextBox>(form, "textBox2").Text = "admin";
            Find<TextBox>(form, "textBox3").Text = "secret";
            Find<Label>(form, "label2").Text = "new.xlsx";
            Find<ComboBox>(form, "comboBox1").SelectedValue = "2";
            form.Close();

            string saved = File.ReadAllText(Settings);
            // The expected text uses \n line ends, as File.WriteAllLines writes them where
            // Environment.NewLine is \n; UserName, Password and then Showroom follow in the order
            // the form writes them.
            StringAssert.StartsWith("[Other]\nName=kept\n[Info]\nName=100\nLOC1=new.xlsx\nUserName=admin\nPassword=", saved);
            StringAssert.EndsWith("\nShowroom=2\n", saved);
            // The password is stored encrypted for the current user and Base64 encoded, so the
            // plain word never appears.
            StringAssert.DoesNotContain("secret", saved);
            form = Shown(null);
            // A new form reads the protected password back, and signing in with it succeeds.
            Assert.AreEqual(new[] { "secret", "OK" }, Texts(form, "textBox3", "id3"));
            // The chosen showroom is restored from the saved value.
            Assert.AreEqual("2", Find<ComboBox>(form, "comboBox1").SelectedValue);
        }
    }
}
