/*
 * Drives the configurator's Main, SimpleAdd and Tester forms through controls looked up by name,
 * with sets written and read back through the configurator's Settings in the folder of its
 * assembly. Each test starts with no settings file and ends with every open form disposed. Save
 * and Set prepare the file, Open shows Main, and Saved flattens what was written for comparison.
 * Windows Forms timers act while a modal dialog runs or while PumpUntil pumps messages, and
 * HoldThePool holds up the Tester's thread-pool work. One test reads the same file through the
 * plug-in's Settings, which the plugin alias names.
 */
extern alias plugin;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MisnamedFilter;
using MisnamedFilter.Configurator;
using Xunit;

/// <summary>
/// Drives the configurator's windows through their own controls, on the settings file beside the
/// configurator assembly.
/// </summary>
public class ConfiguratorTests : IDisposable {
	/// <summary>
	/// The tests take this as the file the configurator's Settings writes; the first test copies it
	/// into the plug-in's folder.
	/// </summary>
	static readonly string Folder = Path.GetDirectoryName(typeof(Main).Assembly.Location);
	static readonly string SettingsFile = Path.Combine(Folder, "Misnamed Filter.settings.xml");

	public ConfiguratorTests() {
		// xUnit builds a new instance for each test, so every test starts with no file; the
		// blank-set test and Save both depend on that.
		File.Delete(SettingsFile);
	}

	public void Dispose() {
		// Copied to an array first, because disposing a form takes it out of Application.OpenForms
		// while the loop would still be enumerating it.
		foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
			form.Dispose();
		}
	}

	static AddressSet Set(string name, string addressPattern, params string[] namePatterns) {
		var set = new AddressSet { DescriptiveName = name };
		set.AddressPatterns.Add(addressPattern);
		set.NamePatterns.AddRange(namePatterns);
		return set;
	}

	/// <summary>
	/// new Settings() loads the file, which is how Saved reads it back, so these sets stand alone
	/// only because the constructor deleted the file first.
	/// </summary>
	static void Save(bool autoLearn, params AddressSet[] sets) {
		var settings = new Settings { AutoLearn = autoLearn };
		settings.AddressSets.AddRange(sets);
		settings.Save();
	}

	/// <summary>The saved file's sets, each as "name: address patterns | name patterns".</summary>
	static string[] Saved() {
		// For example, Set("Friends", "^ann@x\\.com$", "^Ann$", "^Annie$") reads back as "Friends:
		// ^ann@x\.com$ | ^Ann$ ^Annie$", and a set with no name patterns ends in "| ".
		return new Settings().AddressSets.Select(s => $"{s.DescriptiveName}: {string.Join(" ", s.AddressPatterns)} | {string.Join(" ", s.NamePatterns)}").ToArray();
	}

	static Main Open() {
		var main = new Main();
		main.Show();
		// Runs the messages queued by showing the form before any test reads its controls.
		Application.DoEvents();
		return main;
	}

	static T Find<T>(Control form, string name) where T : Control {
		// Searches nested controls too; Single throws when the name is missing or repeated, so a
		// renamed control fails the test at once.
		return (T)form.Controls.Find(name, true).Single();
	}

	static void Click(Control form, string name) {
		Find<Button>(form, name).PerformClick();
	}

	static void PumpUntil(Func<bool> done) {
		var deadline = DateTime.Now.AddSeconds(10);
		// Pumping lets timers and calls marshalled from worker threads run; the assert fails the
		// test after ten seconds instead of letting it hang.
		while (!done()) {
			Assert.True(DateTime.Now < deadline, "timed out");
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>Keeps the thread pool busy for the given time, so a test queued meanwhile starts late.</summary>
	static void HoldThePool(int milliseconds) {
		var busy = new ManualResetEvent(false);
		// Work items queued after these wait behind them until the event is set.
		for (int i = 0; i < 100; i++) {
			ThreadPool.QueueUserWorkItem(delegate { busy.WaitOne(); });
		}
		var release = new System.Windows.Forms.Timer { Interval = milliseconds };
		// This timer ticks only while this thread pumps messages, and it disposes itself so it
		// releases the pool once.
		release.Tick += delegate { release.Dispose(); busy.Set(); };
		release.Start();
	}

	/// <summary>Fills in the next Simple Add dialog from inside its modal loop and presses OK.</summary>
	static bool SimpleAdd(Main main, string address, string name) {
		// Stays true, which fails the caller's assert, if the dialog is never found; otherwise it
		// becomes true only if OK was enabled with both boxes empty or with the address alone.
		bool okWhileEmpty = true;
		var timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += delegate {
			// Visible picks the dialog now showing over one that an earlier call left in
			// OpenForms.
			var dialog = Application.OpenForms.OfType<SimpleAdd>().FirstOrDefault(d => d.Visible);
			if (dialog != null) {
				// Disposed on first sight so that only this one dialog gets filled.
				timer.Dispose();
				okWhileEmpty = Find<Button>(dialog, "mOK").Enabled;
				Find<TextBox>(dialog, "mAddress").Text = address;
				okWhileEmpty |= Find<Button>(dialog, "mOK").Enabled;
				Find<TextBox>(dialog, "mName").Text = name;
				Click(dialog, "mOK");
			}
		};
		timer.Start();
		// Blocks in the dialog's modal loop, which is where the timer above ticks and presses OK.
		Click(main, "mSimpleAdd");
		return okWhileEmpty;
	}

	[Fact]
	public void SettingsSaveToTheFileThatBothPartsRead() {
		Save(false, Set("Friends", "^ann@x\\.com$", "^Ann$", "^Annie$"));

		Assert.False(new Settings().AutoLearn);
		Assert.Equal(new[] { "Friends: ^ann@x\\.com$ | ^Ann$ ^Annie$" }, Saved());
		// The plug-in reads the same file in its own folder.
		Directory.CreateDirectory(plugin::MisnamedFilter.Settings.GetSettingsFolder());
		// Overwritten, since an earlier test may have left a file there.
		File.Copy(SettingsFile, Path.Combine(plugin::MisnamedFilter.Settings.GetSettingsFolder(), "Misnamed Filter.settings.xml"), true);
		var pluginSet = new plugin::MisnamedFilter.Settings().AddressSets.Single();
		Assert.Equal(new[] { "^ann@x\\.com$" }, pluginSet.AddressPatterns);
		Assert.Equal(new[] { "^Ann$", "^Annie$" }, pluginSet.NamePatterns);
	}

	[Fact]
	public void MainShowsTheSavedSetsWithTheFirstSelected() {
		Save(false, Set("Friends", "^ann@x\\.com$", "^Ann$", "^Annie$"), Set("Work", "@work\\.com$"));

		var main = Open();

		var sets = Find<ListBox>(main, "mAddressSets");
		Assert.Equal(new[] { "Friends", "Work" }, sets.Items.Cast<object>().Select(s => s.ToString()));
		Assert.Equal(0, sets.SelectedIndex);
		Assert.False(Find<CheckBox>(main, "mAutoLearn").Checked);
		Assert.Equal("^ann@x\\.com$", Find<TextBox>(main, "mEmailAddressPattern").Text);
		Assert.Equal(new object[] { "^Ann$", "^Annie$" }, Find<ListBox>(main, "mNamePatterns").Items.Cast<object>());
	}

	[Fact]
	public void MainStartsWithABlankSetWhenThereAreNone() {
		var main = Open();

		var sets = Find<ListBox>(main, "mAddressSets");
		Assert.Equal("<new address set>", sets.Items.Cast<object>().Single().ToString());
		Assert.Equal(0, sets.SelectedIndex);
		// The placeholder set is editable straight away.
		Assert.True(Find<TextBox>(main, "mEmailAddressPattern").Enabled);
	}

	[Fact]
	public void EditingSetsAndPatternsIsSavedByOk() {
		Save(true, Set("Friends", "^ann@x\\.com$", "^Ann$"), Set("Old", "^old@x\\.com$"));
		var main = Open();

		Find<CheckBox>(main, "mAutoLearn").Checked = false;
		Find<TextBox>(main, "mDescriptiveName").Text = "Pals";
		// Typing replaces the selected address pattern instead of adding one, as the assert on the
		// address pattern list shows.
		Find<TextBox>(main, "mEmailAddressPattern").Text = "@x\\.com$";
		Click(main, "mAddNamePattern");
		Find<TextBox>(main, "mNamePattern").Text = "^Annie$";
		Find<ListBox>(main, "mAddressSets").SelectedIndex = 1;
		// Removes "Old", the set at index 1.
		Click(main, "mRemoveAddressSet");
		Click(main, "mAddAddressSet");
		Find<TextBox>(main, "mDescriptiveName").Text = "New";
		Find<TextBox>(main, "mEmailAddressPattern").Text = "^new@y\\.com$";

		Assert.Equal(new object[] { "^new@y\\.com$" }, Find<ListBox>(main, "mEmailAddressPatterns").Items.Cast<object>());
		Assert.Equal(new[] { "Pals", "New" }, Find<ListBox>(main, "mAddressSets").Items.Cast<object>().Select(s => s.ToString()));
		Click(main, "mOK");
		// OK saves and then closes the form, which disposes it.
		Assert.True(main.IsDisposed);
		Assert.False(new Settings().AutoLearn);
		Assert.Equal(new[] { "Pals: @x\\.com$ | ^Ann$ ^Annie$", "New: ^new@y\\.com$ | " }, Saved());
	}

	[Fact]
	public void RemovingAPatternKeepsASelectionAndTheSetInStep() {
		Save(true, Set("Friends", "^a$", "^One$", "^Two$", "^Three$"));
		var main = Open();
		var names = Find<ListBox>(main, "mNamePatterns");
		// GetAddressSets hands out the live sets, so removals show up in set.NamePatterns before
		// any save.
		var set = main.GetAddressSets().Single();

		// With three patterns, removing index 1 keeps index 1, now "^Three$"; removing the last
		// item moves the selection back one, and removing the only one leaves none and disables
		// Remove.
		names.SelectedIndex = 1;
		Click(main, "mRemoveNamePattern");
		Assert.Equal(1, names.SelectedIndex);
		Assert.Equal("^Three$", Find<TextBox>(main, "mNamePattern").Text);
		Assert.Equal(new[] { "^One$", "^Three$" }, set.NamePatterns);

		Click(main, "mRemoveNamePattern");
		Assert.Equal(0, names.SelectedIndex);
		Assert.Equal(new[] { "^One$" }, set.NamePatterns);

		Click(main, "mRemoveNamePattern");
		Assert.Equal(-1, names.SelectedIndex);
		Assert.False(Find<Button>(main, "mRemoveNamePattern").Enabled);
		Assert.Empty(set.NamePatterns);
	}

	[Fact]
	public void CancelClosesWithoutSaving() {
		Save(true, Set("Friends", "^ann@x\\.com$", "^Ann$"));
		var main = Open();

		Find<CheckBox>(main, "mAutoLearn").Checked = false;
		Find<TextBox>(main, "mDescriptiveName").Text = "Pals";
		Click(main, "mCancel");

		Assert.True(main.IsDisposed);
		// The file still holds the values that Save wrote.
		Assert.True(new Settings().AutoLearn);
		Assert.Equal(new[] { "Friends: ^ann@x\\.com$ | ^Ann$" }, Saved());
	}

	[Fact]
	public void SimpleAddJoinsTheSetWithTheSameAddressPatternOrMakesOne() {
		Save(true, Set("Friends", "^ann@x\\.com$", "^Ann$"));
		var main = Open();

		Assert.False(SimpleAdd(main, "ann@x.com", "Ann B."));
		SimpleAdd(main, "bob@y.com", "Bob");

		Assert.Equal("bob@y.com", Find<ListBox>(main, "mAddressSets").SelectedItem.ToString());
		Click(main, "mOK");
		Assert.Equal(new[] { "Friends: ^ann@x\\.com$ | ^Ann$ ^Ann\\ B\\.$", "bob@y.com: ^bob@y\\.com$ | ^Bob$" }, Saved());
	}

	[Theory]
	[InlineData(0, "Is", "^john\\.s$")]
	[InlineData(1, "Starts With", "^john\\.s")]
	[InlineData(2, "Ends With", "john\\.s$")]
	[InlineData(3, "Contains", "john\\.s")]
	public void SimpleAddModesMakeEscapedPatterns(int mode, string label, string pattern) {
		// Neither form is shown; the dialog builds its patterns straight from its fields.
		using (var main = new Main())
		using (var dialog = new SimpleAdd(main)) {
			// The dot must come back escaped, and each mode adds its own anchors.
			Find<TextBox>(dialog, "mAddress").Text = "john.s";
			Find<ComboBox>(dialog, "mAddressMode").SelectedIndex = mode;
			Find<TextBox>(dialog, "mName").Text = "john.s";
			Find<ComboBox>(dialog, "mNameMode").SelectedIndex = mode;

			Assert.Equal(label, Find<ComboBox>(dialog, "mAddressMode").Text);
			Assert.Equal(pattern, dialog.AddressPattern);
			Assert.Equal(pattern, dialog.NamePattern);
		}
	}

	[Fact]
	public void TesterGivesTheVerdictAndRerunsWhenPatternsChange() {
		Save(true, Set("Friends", "^ann@x\\.com$", "^Ann$"));
		var main = Open();
		// The tester opens without blocking, since this test goes on after the click.
		Click(main, "mTest");
		var tester = Application.OpenForms.OfType<Tester>().Single();
		var summary = Find<Label>(tester, "mResultSummary");
		var results = Find<TreeView>(tester, "mResults");

		Find<TextBox>(tester, "mEmailAddress").Text = "ann@x.com";
		Find<TextBox>(tester, "mDisplayName").Text = "Eve";
		// The test runs off the UI thread, so the summary changes only while messages are pumped.
		PumpUntil(() => summary.Text.Contains("WOULD"));
		Assert.Equal(Color.Red, results.Nodes["Friends"].Nodes["^ann@x\\.com$"].ForeColor);

		// Typed a letter at a time, as a user does: each one starts a test while the last may run.
		foreach (string name in new[] { "A", "An", "Ann" }) {
			Find<TextBox>(tester, "mDisplayName").Text = name;
		}
		PumpUntil(() => summary.Text.Contains("NOT") && results.Nodes.Count > 0);
		Assert.Equal("^Ann$", results.Nodes["Friends"].Nodes["^ann@x\\.com$"].Nodes.Cast<TreeNode>().Single().Text);

		// Editing the selected name pattern in Main reruns the open tester; "Ann" stops matching
		// once the pattern is "^Bob$".
		Find<TextBox>(main, "mNamePattern").Text = "^Bob$";
		PumpUntil(() => summary.Text.Contains("WOULD"));

		// Two changes while the pool is busy, so the first test's worker starts only after the
		// second change: no stale match may land, and matching nothing says NOT.
		HoldThePool(300);
		Find<TextBox>(tester, "mDisplayName").Text = "Eve";
		Find<TextBox>(tester, "mEmailAddress").Text = "bob@y.com";
		// The pool is released after 300 ms, so one second gives any late worker time to report.
		var settle = DateTime.Now.AddMilliseconds(1000);
		PumpUntil(() => DateTime.Now > settle);
		Assert.Empty(results.Nodes);
		Assert.Contains("NOT", summary.Text);

		// Closed while its worker waits to report a match, with a name match still to report: the
		// close waits for the worker, so it never calls Invoke on the closed form (which ends the
		// program; the test host swallows that), and the finished results are shown.
		Find<TextBox>(tester, "mDisplayName").Text = "Bob";
		Find<TextBox>(tester, "mEmailAddress").Text = "ann@x.com";
		// Sleeps without pumping, so a worker can finish matching and then wait on the UI thread
		// to report.
		Thread.Sleep(200);
		Click(tester, "mClose");
		Assert.Equal("^Bob$", results.Nodes["Friends"].Nodes["^ann@x\\.com$"].Nodes.Cast<TreeNode>().Single().Text);
	}

	[Fact]
	public void TesterShowsRegexErrorsAndClosedTestersAreNotRerun() {
		// "(" and "[" are invalid regular expressions.
		Save(true, Set("Broken", "(", "^Ann$"), Set("Friends", "^ann@x\\.com$", "["));
		var main = Open();
		Click(main, "mTest");
		var tester = Application.OpenForms.OfType<Tester>().Single();
		var results = Find<TreeView>(tester, "mResults");

		Find<TextBox>(tester, "mEmailAddress").Text = "ann@x.com";
		Find<TextBox>(tester, "mDisplayName").Text = "Ann";
		PumpUntil(() => results.Nodes.ContainsKey("Friends") && results.Nodes["Friends"].Nodes[0].Nodes.Count > 0);
		Assert.StartsWith("! Regex Error in Address Pattern \"(\"", results.Nodes["Broken"].Nodes[0].Text);
		Assert.StartsWith("! Regex Error in Name Pattern \"[\"", results.Nodes["Friends"].Nodes[0].Nodes[0].Text);

		// Closed while a change waits for a held-back test: the close waits for that test, which
		// shows its first entry as it stops. A closed tester is disposed and starts no test, for
		// that change or a rerun (its worker's Invoke would end the program), so the entry stays.
		HoldThePool(300);
		// Nothing pumps messages after the Text assignments, so this timer can only tick while the
		// tester handles those changes; the IsDisposed assert below depends on that.
		var close = new System.Windows.Forms.Timer { Interval = 100 };
		close.Tick += delegate { close.Dispose(); Click(tester, "mClose"); };
		close.Start();
		Find<TextBox>(tester, "mDisplayName").Text = "Anna";
		Find<TextBox>(tester, "mDisplayName").Text = "Ann";
		Assert.True(tester.IsDisposed);
		// A closed tester must not rerun, so only the entry it showed as it stopped remains.
		Find<TextBox>(main, "mNamePattern").Text = "^Bob$";
		var settle = DateTime.Now.AddMilliseconds(500);
		PumpUntil(() => DateTime.Now > settle);
		Assert.Equal("Broken", results.Nodes.Cast<TreeNode>().Single().Text);
	}

	[Fact]
	public void HelpButtonShowsOnlyWithTheHelpPageBesideTheConfigurator() {
		string page = Path.Combine(Folder, "readme.html");
		using (var main = new Main()) {
			Assert.True(main.HelpButton);
		}
		// Moved away and restored in finally, because the page has to be present for the first
		// assert and for later runs.
		File.Move(page, page + ".away");
		try {
			using (var main = new Main()) {
				Assert.False(main.HelpButton);
			}
		} finally {
			File.Move(page + ".away", page);
		}
	}
}
