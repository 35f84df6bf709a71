/*
 * Tests two features: language packs (lmMultiLanguage with lmConfig and lmResource) and backup
 * save and load (lmDataStorage) of the lmModules singleton. The language tests export the packs to
 * a Lang folder next to the program, switch and load them, and check what the saved config file
 * holds. The backup tests flatten every public field of the modules into "path=value" strings and
 * change every stored value in place. Comparing these snapshots shows which values a load brings
 * back. Language and module data are process-wide, so the tests put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
            // This is where ExportLangPackages writes the pack, for example Lang/English.xml under
            // the program folder.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", language + ".xml");
        }

        private static string SavedLanguage()
        {
            // Reads the config file from disk, so the asserts check what was saved and not only
            // what is in memory.
            using (var reader = new StreamReader(lmConfig.ConfigFilePath))
            {
                return ((lmConfig)new XmlSerializer(typeof(lmConfig)).Deserialize(reader))._defaultLanguage;
            }
        }

        private static XmlDocument ShippedPack(string language)
        {
            var doc = new XmlDocument();
            // Loads the pack from the manifest resource named "Lang.<language>.xml" in the
            // program's assembly, not from the exported file.
            using (var stream = typeof(lmConfig).Assembly.GetManifestResourceStream("Lang." + language + ".xml"))
            {
                doc.Load(stream);
            }
            return doc;
        }

        [Fact]
        public void SwitchingLanguageChangesTextsBothWaysAndIsKept()
        {
            lmConfig config = lmConfig.GetInstance();
            lmResource resource = lmResource.GetInstance();
            // The packs are exported first, so the files LoadLanguage reads exist.
            lmMultiLanguage.ExportLangPackages();
            var form = new FormShowInfo();
            // This text must survive every language reload (see the textBox assert below).
            form.AppendInfo("data");
            Control button = form.Controls["btnConfirm"];
            string message;
            try
            {
                Assert.True(lmMultiLanguage.SetDefaultLanguage(config.LanguageList[0], out message), message);
                Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
                Assert.Equal("确定", button.Text);

                // The main window's language button path: the setter keeps the choice.
                config.defaultLanguage = config.LanguageList[1];
                // LoadDict reloads the strings into lmResource's dictionary for the language just
                // chosen.
                lmMultiLanguage.LoadDict();
                Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
                Assert.Equal("OK", button.Text);
                Assert.Equal("data" + Environment.NewLine, form.Controls["textBox"].Text);
                Assert.Equal("Ask", resource._strDict["Ask"]);
                // The dictionary is refilled in the same lmResource instance, not swapped for a
                // new one.
                Assert.Same(resource, lmResource.GetInstance());
                // Setting defaultLanguage alone also writes the config file, which then names
                // English.
                Assert.Equal("English", SavedLanguage());
                Assert.False(config.isChinese);

                // The System page's path.
                Assert.True(lmMultiLanguage.SetDefaultLanguage(config.LanguageList[0], out message), message);
                lmMultiLanguage.LoadDict();
                Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
                Assert.Equal("确定", button.Text);
                Assert.Equal("询问", resource._strDict["Ask"]);
                Assert.Equal("Chinese", SavedLanguage());
            }
            finally
            {
                // Whatever failed, the first language in the list and its dictionary are restored
                // for the other tests.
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
            // An unknown name is refused with a message that names it, and the current language
            // stays as it was.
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
            var form = new FormShowInfo();
            string message;
            try
            {
                // The pack file is overwritten with text that is not XML. The load must fail, name
                // the file, and leave the button with the text it was built with.
                File.WriteAllText(path, "not a pack");
                Assert.False(lmMultiLanguage.LoadLanguage(form, out message));
                Assert.Contains(path, message);
                Assert.Equal("OK", form.Controls["btnConfirm"].Text);
                // The dictionary still holds every key, from the packs shipped in the program.
                lmMultiLanguage.LoadDict();
                // The failure text is still found, because LoadDict reads the packs from the
                // assembly and not from the broken file.
                Assert.Equal("加载语言包失败。", lmResource.GetInstance()._strDict["LoadLanguageFailed"]);
            }
            finally
            {
                File.Delete(path);
            }
            // Exporting again rewrites the deleted pack, and the load then succeeds.
            lmMultiLanguage.ExportLangPackages();
            Assert.True(lmMultiLanguage.LoadLanguage(form, out message), message);
            Assert.Equal("确定", form.Controls["btnConfirm"].Text);
        }

        [Fact]
        public void BothPacksHoldEveryKeyTheCodeReadsAndTheSameControls()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the program folder until it reaches the folder that holds src/Lang.
            while (!Directory.Exists(Path.Combine(dir, "src", "Lang")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            var keys = new HashSet<string>();
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "src"), "*.cs", SearchOption.AllDirectories))
            {
                // Collects every literal key the sources read as _strDict["..."]. A key built at
                // run time would not be found.
                foreach (Match m in Regex.Matches(File.ReadAllText(file), "_strDict\\[\"([^\"]+)\"\\]"))
                {
                    keys.Add(m.Groups[1].Value);
                }
            }
            // A known key must turn up, which shows the scan actually read the sources.
            Assert.Contains("ConnectionInterruption", keys);

            var controls = new List<string[]>();
            foreach (string language in lmConfig.GetInstance().LanguageList)
            {
                XmlDocument doc = ShippedPack(language);
                var packKeys = doc.SelectNodes("/Language/Strings/String").Cast<XmlElement>().Select(e => e.GetAttribute("Key"));
                // Every key the code reads must be in each pack, and a pack may hold more keys
                // than that.
                Assert.Empty(keys.Except(packKeys));
                // Each control is listed as "FormName.ControlName" in document order. Assert.Equal
                // on the arrays below then needs the same entries in the same order in both packs.
                controls.Add(doc.SelectNodes("/Language/Form/Control").Cast<XmlElement>()
                    .Select(e => ((XmlElement)e.ParentNode).GetAttribute("Name") + "." + e.GetAttribute("Name")).ToArray());
            }
            Assert.Equal(controls[0], controls[1]);
        }

        // Every stored value of the modules, by path (public fields, as the model keeps them).
        private static void Flatten(object obj, string path, List<string> values)
        {
            // Array items get their index in the path, as in ".mic._groups[1][4]". Strings,
            // primitives and enums are leaves written as "path=value". Any other object is walked
            // through its public instance fields.
            if (obj is Array)
            {
                int i = 0;
                foreach (object item in (Array)obj)
                {
                    Flatten(item, path + "[" + i++ + "]", values);
                }
            }
            else if (obj is string || obj.GetType().IsPrimitive || obj.GetType().IsEnum)
            {
                values.Add(path + "=" + obj);
            }
            else
            {
                foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Flatten(field.GetValue(obj), path + "." + field.Name, values);
                }
            }
        }

        private static List<string> Snapshot()
        {
            var values = new List<string>();
            // The root path is empty, so every entry starts with ".", as in ".music._hpfFreq=77".
            Flatten(lmModules.GetInstance(), "", values);
            return values;
        }

        private static object Next(object value)
        {
            // Each kind of value gets a value that differs from it. A bool flips. A string is
            // trimmed and "x" is added, so "a " becomes "ax". An enum moves to the next member and
            // wraps around.
            if (value is bool) return !(bool)value;
            if (value is string) return ((string)value).Trim() + "x";
            if (value.GetType().IsEnum)
            {
                Array all = Enum.GetValues(value.GetType());
                return all.GetValue((Array.IndexOf(all, value) + 1) % all.Length);
            }
            // A number becomes value % 100 + 1: 77 becomes 78, 99 becomes 100 and 100 becomes 1.
            // The result is converted back to the field's own type.
            return Convert.ChangeType(Convert.ToInt64(value) % 100 + 1, value.GetType());
        }

        // Changes every stored value in memory, in place.
        private static void Mutate(object obj)
        {
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(obj);
                // Arrays are changed item by item and never replaced, so the array instances stay
                // the same for the Assert.Same checks in the backup test.
                if (value is Array) MutateItems((Array)value);
                else if (value is string || value.GetType().IsValueType) field.SetValue(obj, Next(value));
                else Mutate(value);
            }
        }

        private static void MutateItems(Array array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                object item = array.GetValue(i);
                // Nested arrays, such as the mic groups, are walked the same way.
                if (item is Array) MutateItems((Array)item);
                else if (item is string || item.GetType().IsValueType) array.SetValue(Next(item), i);
                else Mutate(item);
            }
        }

        [Fact]
        public void BackupRestoresTheValuesIntoTheSameInstancesAndKeepsTheDevicesIdModeLevelAndPasswords()
        {
            lmModules modules = lmModules.GetInstance();
            lmSystemModule system = modules.system;
            lmEQ.lmEQ band = modules.mic._groups[1][4];
            string[] names = system._deviceModeNames;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string original = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string message;
            // The current data is saved first and loaded back in finally, so the other tests see
            // the module data they had before.
            lmDataStorage.Save(original);
            try
            {
                Mutate(modules);
                // The mode name is set after the change, so the backup holds "Party" for mode 2.
                system.SetDeviceModeName(2, "Party");
                var saved = Snapshot();
                lmDataStorage.Save(path);

                // The current mode, the user level and the passwords changed since the backup
                // (the device id too) stay as they are; every other value comes back.
                Mutate(modules);
                var changed = Snapshot();
                Assert.Empty(saved.Intersect(changed));
                string[] keptFields = { "_deviceId", "_deviceModeCall", "_user", "_keyboardLockPassword", "_systemAuthorityPassword" };
                // A value is kept when its path names one of these system fields, either whole
                // ("=") or as an array item ("[").
                Func<string, bool> kept = v => keptFields.Any(f => v.StartsWith(".system." + f + "=") || v.StartsWith(".system." + f + "["));

                Assert.True(lmDataStorage.Load(path, out message), message);
                Assert.Equal(saved.Where(v => !kept(v)), Snapshot().Where(v => !kept(v)));
                // The kept fields keep the values from after the second change, and everything
                // else returns to the backup.
                Assert.Equal(changed.Where(kept), Snapshot().Where(kept));
                // Each kept field must really appear in the snapshot, so the filter above cannot
                // match nothing.
                Assert.All(keptFields, f => Assert.Contains(changed, v => kept(v) && v.Contains(f)));
                // The load copies values into the existing objects, so the module, the band and
                // the names array are the same instances as before.
                Assert.Same(system, modules.system);
                Assert.Same(band, modules.mic._groups[1][4]);
                Assert.Same(names, system._deviceModeNames);
                Assert.Equal("Party", system.GetDeviceModeName(2));
            }
            finally
            {
                lmDataStorage.Load(original, out message);
                File.Delete(original);
                File.Delete(path);
            }
        }

        [Fact]
        public void FileThatIsNotABackupLoadsAsFalseAndLeavesTheData()
        {
            string good = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string bad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string message;
            try
            {
                lmDataStorage.Save(good);
                var before = Snapshot();

                File.WriteAllText(bad, "not a backup");
                // Text that is not XML is refused, and the message names the file.
                Assert.False(lmDataStorage.Load(bad, out message));
                Assert.Contains(bad, message);

                File.WriteAllText(bad, "<Config><port>8889</port></Config>");
                // Well-formed XML that is not a backup is refused too, with a message.
                Assert.False(lmDataStorage.Load(bad, out message));
                Assert.NotEmpty(message);

                // A backup whose first value is fine but a later one is broken: nothing is kept.
                var doc = new XmlDocument();
                doc.Load(good);
                XmlNode first = doc.SelectSingleNode("/lmDataStorage/music/_hpfFreq");
                // The first value is made valid but different (+7) and a later one unreadable. The
                // load must then fail without applying even the first value.
                first.InnerText = (int.Parse(first.InnerText) + 7).ToString();
                doc.SelectSingleNode("/lmDataStorage/system/_micStartVolume").InnerText = "three";
                doc.Save(bad);
                Assert.False(lmDataStorage.Load(bad, out message));
                Assert.NotEmpty(message);
                // The modules match the snapshot taken before any of the failed loads.
                Assert.Equal(before, Snapshot());
            }
            finally
            {
                File.Delete(good);
                File.Delete(bad);
            }
        }
    }
}
