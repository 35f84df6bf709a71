using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using lmCore;
using renbeRen;
using Xunit;

namespace Program.Tests
{
    [Collection("Singletons")]
    public class SettingsTests
    {
        private static string PackPath(string language)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", language + ".xml");
        }

        private static string SavedLanguage()
        {
            using (var reader = new StreamReader(lmConfig.ConfigFilePath))
            {
                return ((lmConfig)new XmlSerializer(typeof(lmConfig)).Deserialize(reader))._defaultLanguage;
            }
        }

        private static XmlDocument ShippedPack(string language)
        {
            var doc = new XmlDocument();
            using (var stream = typeof(lmConfig).Assembly.GetManifestResourceStream("Lang." + language + ".xml"))
            {
                doc.Load(stream);
            }
            return doc;
        }

        private static Form MakeForm()
        {
            var form = new Form { Name = "FormMain" };
            var panel = new Panel { Name = "lmPanelConnection" };
            panel.Controls.Add(new Button { Name = "btnConnect", Text = "联机" });
            panel.Controls.Add(new TextBox { Name = "txtData", Text = "data" });
            form.Controls.Add(panel);
            return form;
        }

        [Fact]
        public void SwitchingLanguageChangesTextsBothWaysAndIsKept()
        {
            lmConfig config = lmConfig.GetInstance();
            lmResource resource = lmResource.GetInstance();
            lmMultiLanguage.ExportLangPackages();
            Form form = MakeForm();
            Control button = form.Controls[0].Controls["btnConnect"];
            string message;
            try
            {
                // The main window's language button path: the setter keeps the choice.
                config.defaultLanguage = config.LanguageList[1];
                lmMultiLanguage.LoadDict();
                Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
                Assert.Equal("Connect", button.Text);
                Assert.Equal("data", form.Controls[0].Controls["txtData"].Text);
                Assert.Equal("Ask", resource._strDict["Ask"]);
                Assert.Same(resource, lmResource.GetInstance());
                Assert.Equal("English", SavedLanguage());
                Assert.False(config.isChinese);

                // The System page's path.
                Assert.True(lmMultiLanguage.SetDefaultLanguage(config.LanguageList[0], out message), message);
                lmMultiLanguage.LoadDict();
                Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
                Assert.Equal("联机", button.Text);
                Assert.Equal("询问", resource._strDict["Ask"]);
                Assert.Equal("Chinese", SavedLanguage());
            }
            finally
            {
                lmMultiLanguage.SetDefaultLanguage(config.LanguageList[0], out message);
                lmMultiLanguage.LoadDict();
            }
        }

        [Fact]
        public void UnknownLanguageIsRefusedAndNothingChanges()
        {
            lmConfig config = lmConfig.GetInstance();
            string before = config.defaultLanguage;
            string message;
            Assert.False(lmMultiLanguage.SetDefaultLanguage("Klingon", out message));
            Assert.Contains("Klingon", message);
            Assert.Equal(before, config.defaultLanguage);
        }

        [Fact]
        public void UnreadablePackFailsWithMessageAndExportRestoresIt()
        {
            lmConfig config = lmConfig.GetInstance();
            lmMultiLanguage.ExportLangPackages();
            string path = PackPath(config.defaultLanguage);
            Form form = MakeForm();
            string message;
            try
            {
                File.WriteAllText(path, "not a pack");
                Assert.False(lmMultiLanguage.LoadLanguage(form, out message));
                Assert.Contains(path, message);
                Assert.Equal("联机", form.Controls[0].Controls["btnConnect"].Text);
                // The dictionary still holds every key, from the packs shipped in the program.
                lmMultiLanguage.LoadDict();
                Assert.Equal("加载语言包失败。", lmResource.GetInstance()._strDict["LoadLanguageFailed"]);
            }
            finally
            {
                File.Delete(path);
            }
            lmMultiLanguage.ExportLangPackages();
            Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
        }

        [Fact]
        public void BothPacksHoldEveryKeyTheCodeReadsAndTheSameControls()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "src", "Lang")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            var keys = new HashSet<string>();
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "src"), "*.cs", SearchOption.AllDirectories))
            {
                foreach (Match m in Regex.Matches(File.ReadAllText(file), "_strDict\\[\"([^\"]+)\"\\]"))
                {
                    keys.Add(m.Groups[1].Value);
                }
            }
            Assert.Contains("ConnectionInterruption", keys);

            var controls = new List<string[]>();
            foreach (string language in lmConfig.GetInstance().LanguageList)
            {
                XmlDocument doc = ShippedPack(language);
                var packKeys = doc.SelectNodes("/Language/Strings/String").Cast<XmlElement>().Select(e => e.GetAttribute("Key"));
                Assert.Empty(keys.Except(packKeys));
                controls.Add(doc.SelectNodes("/Language/Form/Control").Cast<XmlElement>()
                    .Select(e => ((XmlElement)e.ParentNode).GetAttribute("Name") + "." + e.GetAttribute("Name")).ToArray());
            }
            Assert.Equal(controls[0], controls[1]);
        }
    }
}
