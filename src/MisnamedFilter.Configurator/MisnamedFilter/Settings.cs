using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Collections.Generic;

namespace MisnamedFilter {
	public class Settings {
		
		bool mAutoLearn;
		List<AddressSet> mAddressSets;
		
		public Settings() {
			this.Reload();
		}
		
		
		/// <summary>
		/// Reload resets to defaults first (no address sets, auto-learn on), so a missing or
		/// unreadable file leaves those defaults and no values from an earlier load remain.
		/// </summary>
		public void Reload() {
			this.mAddressSets = new List<AddressSet>();
			this.mAutoLearn = true;
			string name = GetFileName();
			if(File.Exists(name)) {
				XmlDocument doc = new XmlDocument();
				try {
					doc.Load(name);
				}
				catch(Exception ex) {
					MessageBox.Show(string.Format("Could not load settings file from:\n\n  {0}\n\n{1}", name, ex.Message));
					// Dropping the document skips parsing, so a failed load keeps the defaults
					// above.
					doc = null;
				}
				if(doc != null) {
					mAutoLearn = XmlConvert.ToBoolean(doc.DocumentElement.GetAttribute("autoLearn"));
					foreach(XmlElement xmlAddressSet in doc.DocumentElement.SelectNodes("AddressSet")) {
						mAddressSets.Add(new AddressSet(xmlAddressSet));
					}
				}
			}
		}
		
		
		/// <summary>
		/// Writes the same shape Reload reads: an autoLearn attribute on the root plus one
		/// AddressSet child per set. A failed write is shown to the user, not thrown.
		/// </summary>
		public void Save() {
			// The XML document that will have our settings in.
			XmlDocument doc = new XmlDocument();
			
			// Create the root of everything...
			doc.AppendChild(doc.CreateElement("MisnamedFilter"));
			doc.DocumentElement.SetAttribute("autoLearn", XmlConvert.ToString(mAutoLearn));
			
			// ...and populate it.
			foreach(AddressSet addressSet in mAddressSets) {
				doc.DocumentElement.AppendChild(addressSet.Serialise(doc));
			}
			
			try {
				// Save the settings to file.
				doc.Save(GetFileName());
			}
			catch(Exception ex) {
				// Show the exception.
				MessageBox.Show(string.Format("Could not save settings file to:\n\n  {0}\n\n{1}", GetFileName(), ex.Message));
			}
		}


		string GetFileName() {
			string dir;
			// A ConfigDir value of 0 selects the per-user folder; any other value, or no value
			// (default 1), selects the assembly's folder.
			if((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Spamihilator", "ConfigDir", 1) == 0) {
				// The registry points to the current user directory, so we use the UAC safe path
				// to put the configuration file...
				dir = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Spamihilator\plugins\Misnamed Filter");
			}
			else {
				// ...otherwise to the directory this assembly lives in.
				dir = Path.GetDirectoryName(typeof(Settings).Assembly.Location);
			}
			
			// Reload and Save both call this, so they always use the same file.
			return Path.Combine(dir, "Misnamed Filter.settings.xml");
		}

		public List<AddressSet> AddressSets {
			get { return this.mAddressSets; }
		}

		public bool AutoLearn {
			get { return this.mAutoLearn; }
			set { this.mAutoLearn = value; }
		}
	}
}
