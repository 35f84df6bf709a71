using System;
using System.IO;
using System.Xml.Serialization;

namespace lmCore
{
    /// <summary>
    /// The program's settings, kept in one XML file beside the program (Config.xml). Every public
    /// field and read/write property not marked XmlIgnore is written by SaveToConfigFile() and read
    /// back at the next start; a setting added here as a public field joins the file by itself.
    /// </summary>
    [XmlRoot("Config")]
    public class lmConfig
    {
        public const string ConfigFileName = "Config.xml";

        private static lmConfig instance = null;

        private static readonly object locker = new object();

        /// <summary>
        /// The languages the packs exist for: [0] Chinese, [1] English. The pack of a language is
        /// Lang\&lt;name&gt;.xml beside the program.
        /// </summary>
        [XmlIgnore]
        public readonly string[] LanguageList = new string[] { "Chinese", "English" };

        /// <summary>
        /// The stored language (plain value, as read from the file).
        /// </summary>
        [XmlElement("defaultLanguage")]
        public string _defaultLanguage = "Chinese";

        /// <summary>
        /// The device address lmTCPClient starts from.
        /// </summary>
        public string ipAddress = "127.0.0.1";

        /// <summary>
        /// The device port lmTCPClient starts from.
        /// </summary>
        public int port = 8889;

        /// <summary>
        /// The analyser's settings.
        /// </summary>
        public renbeRen.AudioAnalysis.AudioParams audioParams = new renbeRen.AudioAnalysis.AudioParams();

        /// <summary>
        /// For the XML serializer; use GetInstance().
        /// </summary>
        public lmConfig()
        {
        }

        public static lmConfig GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = LoadFromConfigFile();
                }
                return instance;
            }
        }

        /// <summary>
        /// The full path of the settings file.
        /// </summary>
        public static string ConfigFilePath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileName);
            }
        }

        /// <summary>
        /// The current language. A change is saved at once, so it is kept for the next start.
        /// </summary>
        [XmlIgnore]
        public string defaultLanguage
        {
            get
            {
                return this._defaultLanguage;
            }
            set
            {
                if (this._defaultLanguage != value)
                {
                    this._defaultLanguage = value;
                    SaveToConfigFile();
                }
            }
        }

        [XmlIgnore]
        public bool isChinese
        {
            get
            {
                return this._defaultLanguage == LanguageList[0];
            }
        }

        public void SaveToConfigFile()
        {
            lock (locker)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(lmConfig));
                using (StreamWriter writer = new StreamWriter(ConfigFilePath, false, System.Text.Encoding.UTF8))
                {
                    serializer.Serialize(writer, this);
                }
            }
        }

        /// <summary>
        /// Reads the settings file; with no file, or one that cannot be read, the defaults hold.
        /// </summary>
        private static lmConfig LoadFromConfigFile()
        {
            lmConfig config = null;
            if (File.Exists(ConfigFilePath))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(lmConfig));
                    using (StreamReader reader = new StreamReader(ConfigFilePath))
                    {
                        config = serializer.Deserialize(reader) as lmConfig;
                    }
                }
                catch (Exception)
                {
                    config = null;
                }
            }
            if (config == null)
            {
                config = new lmConfig();
            }
            if (Array.IndexOf(config.LanguageList, config._defaultLanguage) < 0)
            {
                config._defaultLanguage = config.LanguageList[0];
            }
            return config;
        }
    }
}
