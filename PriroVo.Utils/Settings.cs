/*
 * Loads and saves the program's settings as one XML element per public field, matched by field
 * name. Reflection lists the public instance fields once. The constructor lays any saved value
 * over each field's default and records the string form of every field; Save compares the current
 * values against those strings to decide what to write. Save reads the file again first, so
 * elements it does not touch, including names that match no field, are written back as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace PriroVo.Utils
{
    /// <summary>
    /// The program's settings, kept in PriroVo.settings.xml beside the program. A new instance
    /// reads what was saved last; Save writes only the values this instance changed, so it never
    /// undoes what another instance saved. Path settings are relative to the program's folder.
    /// </summary>
    public class Settings
    {
        public string userRegistrationInfo = "";
        public long userId = 0;
        public string userLoginName = "";
        public string userEmail = "";
        public string userRegistrationTime = "";
        public string runningMode = "release";
        /// <summary>
        /// Program.Start runs the database upgrade whenever this reads 0.
        /// </summary>
        public int databaseUpdated = 0;
        public long lastUpdateTime = 0;
        public string updateUrl = "http://www.familytree-client.example/downloads/PriroVoSetup.txt";
        public string databasePathname = "\\db\\PriroVo.db";
        public string tableCreationScriptPathname = "\\db\\PriroVo.sql";
        public string logFilePathname = "\\log\\PriroVo.log";
        public string xmlFilePathname = "\\xml\\";
        public string tempFilePathname = "\\temp\\";
        public string cachePathname = "\\cache\\";
        public string xmlBackupHeadNodeName = "PriroVoBackup";
        public string xmlCopyHeadNodeName = "PriroVoCopy";
        public bool checkOwnership = false;
        public int memberDescAllowedStringLength = 1000;
        public int memberStoryAllowedStringLength = 2000;
        public int familyDescAllowedStringLength = 1000;
        public int familyPaiAllowedStringLength = 200;
        public int photoDescStringLength = 200;
        public int descListedStringLength = 50;
        /// <summary>
        /// FormMain refuses to add a spouse, friend or story once a member's list holds exactly
        /// these counts.
        /// </summary>
        public int allowedSpouseNumberPerMember = 5;
        public int allowedFriendNumberPerMember = 20;
        public int allowedStoryNumberPerMember = 50;

        /// <summary>
        /// Placed beside the program, in the application's base directory, whatever the current
        /// directory is.
        /// </summary>
        private static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PriroVo.settings.xml");
        private static readonly FieldInfo[] fields = typeof(Settings).GetFields(BindingFlags.Public | BindingFlags.Instance);
        /// <summary>
        /// The string form of each field as this instance last read or saved it; Save compares
        /// against it.
        /// </summary>
        private readonly Dictionary<string, string> loaded = new Dictionary<string, string>();

        public Settings()
        {
            Dictionary<string, string> saved = ReadFile();
            foreach (FieldInfo f in fields)
            {
                if (saved.ContainsKey(f.Name))
                {
                    // Converts the saved text to the field's type: "42" becomes 42L for userId and
                    // "True" becomes true for checkOwnership. Text that does not convert throws
                    // out of the constructor.
                    f.SetValue(this, Convert.ChangeType(saved[f.Name], f.FieldType));
                }
                // Recorded whether or not the file held the field, so Save can spot a change to
                // any field.
                loaded[f.Name] = Convert.ToString(f.GetValue(this));
            }
        }

        public void Save()
        {
            // Reading the file again picks up values other instances saved since this one was
            // built.
            Dictionary<string, string> saved = ReadFile();
            foreach (FieldInfo f in fields)
            {
                string value = Convert.ToString(f.GetValue(this));
                if (value != loaded[f.Name])
                {
                    // Updating loaded as well means a later Save from this instance writes only
                    // changes made after this one.
                    saved[f.Name] = loaded[f.Name] = value;
                }
            }
            XElement root = new XElement("settings");
            foreach (KeyValuePair<string, string> kv in saved)
            {
                root.Add(new XElement(kv.Key, kv.Value));
            }
            // The whole file is rewritten from the merged dictionary, one child element per key.
            root.Save(file);
        }

        private static Dictionary<string, string> ReadFile()
        {
            Dictionary<string, string> saved = new Dictionary<string, string>();
            if (File.Exists(file))
            {
                foreach (XElement e in XElement.Load(file).Elements())
                {
                    saved[e.Name.LocalName] = e.Value;
                }
            }
            return saved;
        }
    }
}
