using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using lmCore;

namespace renbeRen
{
    /// <summary>
    /// The language packs: Lang\Chinese.xml and Lang\English.xml beside the program, shipped inside
    /// the program as well. A pack holds the message texts (&lt;String Key="..."&gt;) and, per window,
    /// the texts of its controls (&lt;Form Name="..."&gt;&lt;Control Name="..."&gt;).
    /// </summary>
    public static class lmMultiLanguage
    {
        private static string PackFilePath(string language)
        {
            return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang"), language + ".xml");
        }

        private static Stream OpenShippedPack(string language)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("Lang." + language + ".xml");
        }

        /// <summary>
        /// Writes the shipped packs into the Lang folder where they are missing there. A folder that
        /// cannot be written leaves the program on its shipped texts.
        /// </summary>
        public static void ExportLangPackages()
        {
            foreach (string language in lmConfig.GetInstance().LanguageList)
            {
                string path = PackFilePath(language);
                if (File.Exists(path))
                {
                    continue;
                }
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream stream = OpenShippedPack(language))
                    using (FileStream file = File.Create(path))
                    {
                        stream.CopyTo(file);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Refills lmResource._strDict from the current language: the shipped pack first, then the
        /// pack file beside the program over it, so every key is there even when the file is not.
        /// </summary>
        public static void LoadDict()
        {
            string language = lmConfig.GetInstance().defaultLanguage;
            Dictionary<string, string> dict = lmResource.GetInstance()._strDict;
            dict.Clear();

            XmlDocument doc = new XmlDocument();
            using (Stream stream = OpenShippedPack(language))
            {
                doc.Load(stream);
            }
            AddStrings(doc, dict);

            string message;
            if (ReadPack(language, out doc, out message))
            {
                AddStrings(doc, dict);
            }
        }

        private static void AddStrings(XmlDocument doc, Dictionary<string, string> dict)
        {
            foreach (XmlElement element in doc.SelectNodes("/Language/Strings/String"))
            {
                dict[element.GetAttribute("Key")] = element.InnerText;
            }
        }

        private static bool ReadPack(string language, out XmlDocument doc, out string message)
        {
            string path = PackFilePath(language);
            doc = new XmlDocument();
            message = "";
            try
            {
                doc.Load(path);
                return true;
            }
            catch (Exception ex)
            {
                message = path + ": " + ex.Message;
                doc = null;
                return false;
            }
        }

        /// <summary>
        /// Sets the texts of the form's controls that the current pack names for this form, child
        /// controls included (windows hosted inside it load their own). Other controls keep their
        /// texts. Returns false with a message when the pack cannot be read.
        /// </summary>
        public static bool LoadLanguage(Form form, out string message)
        {
            XmlDocument doc;
            if (!ReadPack(lmConfig.GetInstance().defaultLanguage, out doc, out message))
            {
                return false;
            }
            string formName = string.IsNullOrEmpty(form.Name) ? form.GetType().Name : form.Name;
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (XmlElement element in doc.SelectNodes("/Language/Form[@Name='" + formName + "']/Control"))
            {
                texts[element.GetAttribute("Name")] = element.InnerText;
            }
            if (texts.Count > 0)
            {
                ApplyTexts(form.Controls, texts);
            }
            return true;
        }

        private static void ApplyTexts(Control.ControlCollection controls, Dictionary<string, string> texts)
        {
            foreach (Control control in controls)
            {
                if (control is Form)
                {
                    continue;
                }
                string text;
                if (texts.TryGetValue(control.Name, out text))
                {
                    control.Text = text;
                }
                ApplyTexts(control.Controls, texts);
            }
        }

        /// <summary>
        /// Makes the language current and saves the settings; the caller reloads the texts.
        /// </summary>
        public static bool SetDefaultLanguage(string language, out string message)
        {
            lmConfig config = lmConfig.GetInstance();
            if (Array.IndexOf(config.LanguageList, language) < 0)
            {
                message = "Unknown language: " + language;
                return false;
            }
            try
            {
                config._defaultLanguage = language;
                config.SaveToConfigFile();
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            message = "";
            return true;
        }
    }
}
