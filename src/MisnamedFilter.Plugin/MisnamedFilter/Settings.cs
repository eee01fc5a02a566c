/*
 * Loads and saves the plugin's settings as an XML file: an autoLearn flag plus a list of
 * AddressSet elements. The constructor loads straight away. Reload resets to defaults and then
 * overlays whatever the file holds. Save rebuilds the whole document from memory. Load and save
 * errors are shown in a message box rather than thrown.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MisnamedFilter
{
    internal class Settings
    {
        public List<AddressSet> AddressSets;
        public bool AutoLearn;

        public Settings()
        {
            Reload();
        }

        public void Reload()
        {
            // Resetting first means a missing or unreadable file leaves an empty list with
            // AutoLearn true.
            AddressSets = new List<AddressSet>();
            AutoLearn = true;
            string filename = GetFileName();
            if (File.Exists(filename))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // No external DTDs or entities are fetched while loading.
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(filename);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Format("Could not load settings file from:\n\n  {0}\n\n{1}", filename, exception.Message), "Misnamed Filter");
                    // A null document skips parsing below, so the defaults stay in effect.
                    xmlDoc = null;
                }
                if (xmlDoc != null)
                {
                    AutoLearn = XmlConvert.ToBoolean(xmlDoc.DocumentElement.GetAttribute("autoLearn"));
                    // Only direct AddressSet children of the root element are read.
                    foreach (XmlElement element in xmlDoc.DocumentElement.SelectNodes("AddressSet"))
                    {
                        AddressSets.Add(new AddressSet(element));
                    }
                }
            }
        }

        public void Save()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The root name and attribute written here are the ones Reload reads back.
            xmlDoc.AppendChild(xmlDoc.CreateElement("MisnamedFilter"));
            xmlDoc.DocumentElement.SetAttribute("autoLearn", XmlConvert.ToString(this.AutoLearn));
            foreach (AddressSet addressSet in this.AddressSets)
            {
                xmlDoc.DocumentElement.AppendChild(addressSet.Serialise(xmlDoc));
            }
            try
            {
                xmlDoc.Save(GetFileName());
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("Could not save settings file to:\n\n  {0}\n\n{1}", GetFileName(), exception.Message));
            }
        }

        public static string GetSettingsFolder()
        {
            string folder;
            // A missing ConfigDir value reads as 1. Only an explicit 0 selects the per-user
            // application data folder. Any other value selects the folder holding this assembly.
            if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Spamihilator", "ConfigDir", 1) == 0)
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Spamihilator\plugins");
            }
            else
            {
                folder = Path.GetDirectoryName(typeof(Settings).Assembly.Location);
            }
            return Path.Combine(folder, "Misnamed Filter");
        }

        private static string GetFileName()
        {
            // For example, with ConfigDir 0 the file lands in the application data folder under
            // plugins, in the "Misnamed Filter" subfolder.
            return Path.Combine(GetSettingsFolder(), "Misnamed Filter.settings.xml");
        }
    }
}
