extern alias plugin;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using GlobalObjects = plugin::GlobalObjects;
using Module1 = plugin::Module1;
using PluginSettings = plugin::MisnamedFilter.Settings;

// The plug-in's state is static and both parts share settings files, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the plug-in through the entry points its host calls: init, onLearn and config.
/// </summary>
public unsafe class PluginTests {
	static readonly string Folder = PluginSettings.GetSettingsFolder();
	static readonly string SettingsFile = Path.Combine(Folder, "Misnamed Filter.settings.xml");

	/// <summary>
	/// Writes a settings file holding the given AddressSet elements, then starts the plug-in as its
	/// host does.
	/// </summary>
	static void Init(string sets = "", bool autoLearn = true) {
		Directory.CreateDirectory(Folder);
		File.WriteAllText(SettingsFile, $"<MisnamedFilter autoLearn=\"{autoLearn.ToString().ToLower()}\">{sets}</MisnamedFilter>");
		Module1.init();
	}

	static string Set(string name, string addressPattern, params string[] namePatterns) {
		return $"<AddressSet descriptiveName=\"{name}\"><EmailAddressPatterns><EmailAddressPattern>{addressPattern}</EmailAddressPattern></EmailAddressPatterns>" +
			$"<NamePatterns>{string.Concat(namePatterns.Select(p => $"<NamePattern>{p}</NamePattern>"))}</NamePatterns></AddressSet>";
	}

	/// <summary>Hands the message over as the host does, as an ANSI char*.</summary>
	static int Learn(int flag, string message) {
		IntPtr text = Marshal.StringToHGlobalAnsi(message);
		try {
			return Module1.onLearn((short)flag, (sbyte*)text);
		} finally {
			Marshal.FreeHGlobal(text);
		}
	}

	/// <summary>The saved file's sets, each as "name: address patterns | name patterns".</summary>
	static string[] Saved() {
		return new PluginSettings().AddressSets.Select(s => $"{s.DescriptiveName}: {string.Join(" ", s.AddressPatterns)} | {string.Join(" ", s.NamePatterns)}").ToArray();
	}

	[Fact]
	public void InitLoadsTheSettingsAndFindsTheHeaderDecoder() {
		Init(Set("Friends", "^ann@x\\.com$", "^Ann$"), autoLearn: false);

		Assert.False(GlobalObjects.Settings.AutoLearn);
		Assert.Equal("Friends", GlobalObjects.Settings.AddressSets.Single().DescriptiveName);
		Assert.Equal("Jürgen Müller", Module1.DecodeHeaderValue("=?utf-8?B?SsO8cmdlbiBNw7xsbGVy?="));
	}

	[Fact]
	public void OnLearnPutsEachNamedAddressInAMatchingOrNewSetAndSaves() {
		Init(Set("Friends", "@example\\.com$", "^Ann$"));

		Assert.Equal(1, Learn(0, "From: me@here.org\r\nTo: Ann Other <ann@example.com>, \"Smith, Bob\" <bob@example.org>\r\n" +
			"Cc: =?utf-8?B?SsO8cmdlbiBNw7xsbGVy?= <jm@example.de>\r\nSubject: hi\r\n\r\nbody\r\n"));

		Assert.Equal(new[] {
			"Friends: @example\\.com$ | ^Ann$ ^Ann\\ Other$",
			"(auto) bob@example.org: ^bob@example\\.org$ | ^Smith,\\ Bob$",
			"(auto) jm@example.de: ^jm@example\\.de$ | ^Jürgen\\ Müller$",
		}, Saved());
	}

	[Theory]
	[InlineData(1, true, "To: Ann <ann@x.com>\r\n\r\nbody")]
	[InlineData(0, false, "To: Ann <ann@x.com>\r\n\r\nbody")]
	[InlineData(0, true, "To: Ann <ann@x.com>\r\nSubject: no blank line ends the headers\r\n")]
	public void OnLearnLearnsNothingFromSpamWithAutoLearnOffOrWithoutHeaderEnd(int flag, bool autoLearn, string message) {
		Init(autoLearn: autoLearn);

		Assert.Equal(1, Learn(flag, message));
		Assert.Empty(GlobalObjects.Settings.AddressSets);
	}

	[Fact]
	public void OnLearnReadsFoldedToCcAndBccHeadersOnly() {
		Init();

		Learn(0, "To: Ann <ann@x.com>,\n\tBob <bob@x.com>\nReply-To: Eve <eve@x.com>\nBcc: Cy <cy@x.com>,\n Dee <dee@x.com>\n" +
			"Cc: plain@x.com\n\nTo: Fay <fay@x.com>\n");
		// With CRLF, a name folded onto its own line keeps no CR.
		Learn(0, "Bcc: Zed\r\n <zed@x.com>\r\n\r\n");

		Assert.Equal(new[] { "(auto) ann@x.com", "(auto) bob@x.com", "(auto) cy@x.com", "(auto) dee@x.com", "(auto) zed@x.com" },
			GlobalObjects.Settings.AddressSets.Select(s => s.DescriptiveName));
		Assert.Equal("^Zed$", GlobalObjects.Settings.AddressSets.Last().NamePatterns.Single());
	}

	[Fact]
	public void OnLearnSkipsInvalidPatterns() {
		Init(Set("Broken", "(") + Set("Friends", "@x\\.com$", "["));

		Learn(0, "To: Ann <ann@x.com>\r\n\r\n");

		Assert.Equal(new[] { "Broken: ( | ", "Friends: @x\\.com$ | [ ^Ann$" }, Saved());
	}

	[Fact]
	public void ConfigSavesRunsTheConfiguratorAndReloads() {
		Init();
		GlobalObjects.Settings.AddressSets.Add(new plugin::MisnamedFilter.AddressSet { DescriptiveName = "Unsaved" });
		// In the configurator's place: a program that turns auto-learn off in the file beside it.
		string configurator = Path.Combine(Folder, "Misnamed Filter.Configurator.exe");
		File.WriteAllText(configurator, "#!/bin/sh\nsed -i 's/autoLearn=\"true\"/autoLearn=\"false\"/' \"$(dirname \"$0\")/Misnamed Filter.settings.xml\"\n");
		Process.Start("chmod", $"+x \"{configurator}\"").WaitForExit();
		try {
			Module1.config(null);
		} finally {
			File.Delete(configurator);
		}

		Assert.False(GlobalObjects.Settings.AutoLearn);
		Assert.Equal("Unsaved", GlobalObjects.Settings.AddressSets.Single().DescriptiveName);
	}
}
