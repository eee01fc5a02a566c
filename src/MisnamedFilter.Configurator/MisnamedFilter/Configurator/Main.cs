/*
 * Edits a list of address sets, each with a descriptive name, email address patterns and name
 * patterns, and saves them through Settings. When the form is first shown, LoadSettings fills the
 * address set list, and PopulateControlsFromAddressSet loads the selected set into the pattern
 * lists and text boxes. Edits in the text boxes write straight into the selected AddressSet
 * object, which is the same object held in the list box, and then rerun every open Tester window.
 * OK copies the list box items into the settings and saves them, while Cancel closes without
 * calling Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace MisnamedFilter.Configurator
{
	public partial class Main : Form
	{
		/// <summary>
		/// Stays null until LoadSettings first runs, which happens when the form is shown.
		/// </summary>
		private Settings mSettings;
		/// <summary>
		/// Set only while a list item is replaced in place, so the SelectedIndexChanged handlers
		/// skip repopulating the editors in the middle of an edit.
		/// </summary>
		private bool mSuspendSelectionTracking;
		/// <summary>
		/// Open tester windows that get BeginTest after each pattern change; a tester leaves this
		/// list when it closes.
		/// </summary>
		private List<Tester> mTesters = new List<Tester>();

		public Main()
		{
			// The font must be applied through SetFont, because the overridden Font setter ignores
			// every assignment, including the one the designer code makes.
			this.SetFont(sDefaultFont);
			InitializeComponent();

			// The help button is shown only if readme.html sits beside the assembly.
			if (!File.Exists(GetHelpFilePath()))
			{
				HelpButton = false;
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Settings load here rather than in the constructor, so the controls and their event
			// handlers are already wired when selection changes fire.
			this.LoadSettings();
		}

		private void mOK_Click(object sender, EventArgs e)
		{
			SaveSettings();
			Close();
		}

		private void mCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SaveSettings()
		{
			mSettings.AutoLearn = mAutoLearn.Checked;
			// The list is rebuilt from the list box in display order, so sets removed in the form
			// disappear and new ones are included.
			mSettings.AddressSets.Clear();
			foreach (AddressSet set in mAddressSets.Items)
			{
				mSettings.AddressSets.Add(set);
			}
			mSettings.Save();
		}

		private void LoadSettings()
		{
			if (mSettings == null)
			{
				mSettings = new Settings();
			}
			mSettings.Reload();
			mAutoLearn.Checked = mSettings.AutoLearn;

			mAddressSets.Items.Clear();
			foreach (AddressSet addressSet in mSettings.AddressSets)
			{
				mAddressSets.Items.Add(addressSet);
			}
			// With no stored sets, a placeholder set is added and selected so the editors are not
			// left empty and disabled.
			if (mAddressSets.Items.Count == 0)
			{
				// Add a blank one to make it a bit more obvious what's going
				// on.
				this.AddNewAddressSet();
			}
			else
			{
				mAddressSets.SelectedIndex = 0;
			}
			// Repopulates explicitly, so the editors match the selection whether or not setting
			// SelectedIndex raised an event.
			this.PopulateControlsFromAddressSet();
		}

		public override System.Drawing.Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				// Ignore request to set the font.  It's not that I don't
				// _want_ to be able to set the font, but the designer
				// generated code tries to set it anyway.  The net effect is
				// the wrong font being set.
			}
		}

		public void SetFont(System.Drawing.Font font)
		{
			// Goes through base.Font because this class's Font setter does nothing.
			base.Font = font;
		}

		private void mAddressSets_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mSuspendSelectionTracking)
			{
				this.PopulateControlsFromAddressSet();
			}
		}

		private void PopulateControlsFromAddressSet()
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			// The list is cleared before its text box, so the TextChanged event raised by Clear
			// sees SelectedIndex -1 and writes nothing back into the set.
			mEmailAddressPatterns.Items.Clear();
			mEmailAddressPattern.Clear();
			mNamePatterns.Items.Clear();
			mNamePattern.Clear();
			if (set == null)
			{
				mRemoveAddressSet.Enabled = false;
				mAddressSetBox.Enabled = false;
				mAddressSetBox.Text = "No address set selected";
				mDescriptiveName.Clear();
			}
			else
			{
				mRemoveAddressSet.Enabled = true;
				mAddressSetBox.Enabled = true;
				mAddressSetBox.Text = set.DescriptiveName;
				mDescriptiveName.Text = set.DescriptiveName;
				foreach (string pattern in set.AddressPatterns)
				{
					mEmailAddressPatterns.Items.Add(pattern);
				}
				// Selecting index 0 raises SelectedIndexChanged, which fills the pattern editor;
				// with no patterns, the calls at the end disable that editor instead.
				if (set.AddressPatterns.Count > 0)
				{
					mEmailAddressPatterns.SelectedIndex = 0;
				}

				foreach (string pattern in set.NamePatterns)
				{
					mNamePatterns.Items.Add(pattern);
				}
				if (set.NamePatterns.Count > 0)
				{
					mNamePatterns.SelectedIndex = 0;
				}
			}
			this.PopulateControlsFromEmailAddressPattern();
			this.PopulateControlsFromNamePattern();
		}

		private void mEmailAddressPatterns_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mSuspendSelectionTracking)
			{
				this.PopulateControlsFromEmailAddressPattern();
			}
		}

		private void PopulateControlsFromEmailAddressPattern()
		{
			string pattern = mEmailAddressPatterns.SelectedItem as string;
			if (pattern == null)
			{
				mRemoveEmailAddressPattern.Enabled = false;
				mEmailAddressPattern.Clear();
				mEmailAddressPattern.Enabled = false;
			}
			else
			{
				mRemoveEmailAddressPattern.Enabled = true;
				mEmailAddressPattern.Enabled = true;
				// Setting the text raises TextChanged, but the handler finds the value unchanged
				// and writes nothing.
				mEmailAddressPattern.Text = pattern;
			}
		}

		private void mNamePatterns_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mSuspendSelectionTracking)
			{
				this.PopulateControlsFromNamePattern();
			}
		}

		private void PopulateControlsFromNamePattern()
		{
			string pattern = mNamePatterns.SelectedItem as string;
			if (pattern == null)
			{
				mRemoveNamePattern.Enabled = false;
				mNamePattern.Clear();
				mNamePattern.Enabled = false;
			}
			else
			{
				mRemoveNamePattern.Enabled = true;
				mNamePattern.Enabled = true;
				mNamePattern.Text = pattern;
			}
		}

		private void mDescriptiveName_TextChanged(object sender, EventArgs e)
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null
				&& set.DescriptiveName != mDescriptiveName.Text)
			{
				set.DescriptiveName = mDescriptiveName.Text;
				mAddressSetBox.Text = set.DescriptiveName;
				mSuspendSelectionTracking = true;
				// Putting the same object back into its slot makes the list box refresh that
				// entry's text; tracking is suspended so the refresh does not repopulate the
				// editors.
				mAddressSets.Items[mAddressSets.Items.IndexOf(set)] = set;
				mSuspendSelectionTracking = false;
			}
		}

		private void mEmailAddressPattern_TextChanged(object sender, EventArgs e)
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null)
			{
				// List box positions mirror positions in set.AddressPatterns; for example, editing
				// the second entry updates index 1 in both places.
				int index = mEmailAddressPatterns.SelectedIndex;
				if (index > -1)
				{
					string newValue = mEmailAddressPattern.Text;
					if (set.AddressPatterns[index] != newValue)
					{
						set.AddressPatterns[index] = newValue;
						mSuspendSelectionTracking = true;
						mEmailAddressPatterns.Items[index] = newValue;
						mSuspendSelectionTracking = false;
						this.UpdateTesters();
					}
				}
			}
		}

		private void mNamePattern_TextChanged(object sender, EventArgs e)
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null)
			{
				int index = mNamePatterns.SelectedIndex;
				if (index > -1)
				{
					string newValue = mNamePattern.Text;
					if (set.NamePatterns[index] != newValue)
					{
						set.NamePatterns[index] = newValue;
						mSuspendSelectionTracking = true;
						mNamePatterns.Items[index] = newValue;
						mSuspendSelectionTracking = false;
						this.UpdateTesters();
					}
				}
			}
		}

		private void mSimpleAdd_Click(object sender, EventArgs e)
		{
			this.SimpleAdd();
		}

		private void SimpleAdd()
		{
			SimpleAdd simpleAdd = new SimpleAdd(this);
			if (simpleAdd.ShowDialog(this) == DialogResult.OK)
			{
				string emailAddressPattern = simpleAdd.AddressPattern;
				string namePattern = simpleAdd.NamePattern;
				AddressSet set = null;

				// Reuses the first set whose address patterns contain the exact entered pattern;
				// otherwise it creates a new set named from the dialog.
				foreach (AddressSet aSet in this.GetAddressSets())
				{
					if (aSet.AddressPatterns.Contains(emailAddressPattern))
					{
						set = aSet;
						break;
					}
				}

				if (set == null)
				{
					set = new AddressSet();
					set.DescriptiveName = simpleAdd.AddressSetName;
					set.AddressPatterns.Add(emailAddressPattern);
					mAddressSets.Items.Add(set);
				}

				// Repeating the same input adds no duplicate name pattern.
				if (!set.NamePatterns.Contains(namePattern))
				{
					set.NamePatterns.Add(namePattern);
				}

				mAddressSets.SelectedItem = set;
				this.PopulateControlsFromAddressSet();

				this.UpdateTesters();
			}
		}

		private void mAddAddressSet_Click(object sender, EventArgs e)
		{
			AddNewAddressSet();
		}

		private void AddNewAddressSet()
		{
			AddressSet newSet = new AddressSet();
			newSet.DescriptiveName = "<new address set>";
			// Each list starts with one empty pattern, so the new set has an item selected and its
			// editors enabled.
			newSet.AddressPatterns.Add(string.Empty);
			newSet.NamePatterns.Add(string.Empty);
			// Items.Add returns the new index; selecting it raises SelectedIndexChanged, which
			// loads the set into the editors.
			mAddressSets.SelectedIndex = mAddressSets.Items.Add(newSet);
			mDescriptiveName.Focus();
			mDescriptiveName.SelectAll();

			this.UpdateTesters();
		}

		private void mAddEmailAddressPattern_Click(object sender, EventArgs e)
		{
			AddNewEmailAddressPattern();
		}

		private void AddNewEmailAddressPattern()
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null)
			{
				string newPattern = "<new email address pattern>";
				// The pattern is appended to both the set and the list box, which keeps their
				// indices aligned.
				set.AddressPatterns.Add(newPattern);
				mEmailAddressPatterns.SelectedIndex =
					mEmailAddressPatterns.Items.Add(newPattern);
				mEmailAddressPattern.Focus();
				mEmailAddressPattern.SelectAll();

				this.UpdateTesters();
			}
		}

		private void mAddNamePattern_Click(object sender, EventArgs e)
		{
			AddNewNamePattern();
		}

		private void AddNewNamePattern()
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null)
			{
				string newPattern = "<new name pattern>";
				set.NamePatterns.Add(newPattern);
				mNamePatterns.SelectedIndex = mNamePatterns.Items.Add(newPattern);
				mNamePattern.Focus();
				mNamePattern.SelectAll();

				this.UpdateTesters();
			}
		}

		private void mRemoveAddressSet_Click(object sender, EventArgs e)
		{
			RemoveSelectedAddressSet();
		}

		private void RemoveSelectedAddressSet()
		{
			// Only the list box changes here; the set leaves the stored settings when SaveSettings
			// rebuilds the list.
			RemoveSelectedItem(mAddressSets);
		}

		private void mRemoveEmailAddressPattern_Click(object sender, EventArgs e)
		{
			RemoveSelectedEmailAddressPattern();
		}

		private void RemoveSelectedEmailAddressPattern()
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null)
			{
				// The list box item is removed first, and the returned index is then removed from
				// the set's list to keep the two aligned.
				int index = RemoveSelectedItem(mEmailAddressPatterns);
				if (index > -1)
				{
					set.AddressPatterns.RemoveAt(index);
				}
			}
		}

		private void mRemoveNamePattern_Click(object sender, EventArgs e)
		{
			RemoveSelectedNamePattern();
		}

		private void RemoveSelectedNamePattern()
		{
			AddressSet set = mAddressSets.SelectedItem as AddressSet;
			if (set != null)
			{
				int index = RemoveSelectedItem(mNamePatterns);
				if (index > -1)
				{
					set.NamePatterns.RemoveAt(index);
				}
			}
		}

		private int RemoveSelectedItem(ListBox listBox)
		{
			int index = listBox.SelectedIndex;
			if (index > -1)
			{
				listBox.Items.RemoveAt(index);
				// Keeps the selection near the removed item. With 3 items, removing index 2
				// selects min(1, 2) = 1; removing the only item gives min(-1, 0) = -1, which
				// clears the selection.
				listBox.SelectedIndex = Math.Min(
					listBox.Items.Count - 1, index);
				this.UpdateTesters();
				return index;
			}
			else
			{
				return -1;
			}
		}

		private void UpdateTesters()
		{
			foreach (Tester tester in mTesters)
			{
				tester.BeginTest();
			}
		}

		private void mTest_Click(object sender, EventArgs e)
		{
			Tester tester = new Tester(this);
			mTesters.Add(tester);
			// A closed tester is disposed, so it must leave the list that UpdateTesters reruns.
			tester.FormClosed += delegate { mTesters.Remove(tester); };
			tester.Show(this);
		}

		internal IEnumerable<AddressSet> GetAddressSets()
		{
			// Yields the live list box items, so callers see edits that have not been saved yet.
			foreach (AddressSet set in mAddressSets.Items)
			{
				yield return set;
			}
		}

		protected override void OnHelpButtonClicked(CancelEventArgs e)
		{
			ShowHelp();
			// Cancelling stops the form from entering its context-help pointer mode after the help
			// file has been opened.
			e.Cancel = true;
		}

		internal static void ShowHelp()
		{
			string helpFile = GetHelpFilePath();
			if (File.Exists(helpFile))
			{
				// Opens the file with the program the shell associates with it.
				Process.Start(helpFile);
			}
		}

		private static string GetHelpFilePath()
		{
			return Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "readme.html");
		}

		/// <summary>
		/// Applied in the constructor through SetFont.
		/// </summary>
		private static readonly Font sDefaultFont = new Font("MS Shell Dlg 2", 8.0f);
	}
}
