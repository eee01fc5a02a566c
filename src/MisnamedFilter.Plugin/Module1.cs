using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisnamedFilter;

/// <summary>
/// Entry points for the filter host; each works against the shared parsers and settings held in
/// GlobalObjects.
/// </summary>
class Module1 {
	internal static int init() {
		// Leading commas are consumed so each match starts at the display name; a bare address
		// without a name before angle brackets is never matched.
		var emailParserExpr = @"(,\s*)*(?<name>(?:[^,]+[^""',]|""[^""]+""|'[^']+'))\s+<(?<address>[^>]+)>";
		// Multiline plus the continuation group lets a folded To, Cc or Bcc header, whose next
		// lines start with whitespace, be read as one body.
		var headerParserExpr = @"^(to|b?cc): ?(?<header>.*(\n\s.*)*)$";
		Type mimeBasePart;

		// Create the parsers
		GlobalObjects.EmailParser = new Regex(emailParserExpr, RegexOptions.Compiled | RegexOptions.ExplicitCapture);
		GlobalObjects.HeaderParser = new Regex(headerParserExpr, RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase | RegexOptions.Multiline);

		// Load the settings
		GlobalObjects.Settings = new Settings();

		// Use reflection to find the .NET method for decoding headers in the System.Net.Mime namespace
		try {
			// The type is looked up by name, so on a framework without it the result is null and
			// DecodeHeaderValue returns its input unchanged.
			mimeBasePart = typeof(System.Net.Mime.TransferEncoding).Assembly.GetType("System.Net.Mime.MimeBasePart");
			if (mimeBasePart != null) {
				GlobalObjects.DecodeHeaderValue = mimeBasePart.GetMethod("DecodeHeaderValue", BindingFlags.Static | BindingFlags.NonPublic);
			}
		} catch (Exception) {
			// Gracefully ignore if this isn't available for some reason
		}
		return 0;
	}

	internal static unsafe void config(HWND__ *parent) {
		DirectoryInfo settingsFolder;

		// The settings file is kept in this folder, so it must exist before Save writes to it or
		// an editor opens the file.
		settingsFolder = new DirectoryInfo(Settings.GetSettingsFolder());

		// It doesn't exist - create it
		if (!settingsFolder.Exists) {
			try {
				settingsFolder.Create();
			} catch (Exception e) {
				// Stops here, because without the folder neither the save nor either editor can
				// work.
				MessageBox.Show($"Could not create settings folder folder:\n\n {settingsFolder}\n\n{e.Message}");
				return;
			}
		}

		// Save the settings first
		GlobalObjects.Settings.Save();

		// The companion editor is looked for in a subfolder beside this assembly.
		string configExePath = Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location), "Misnamed Filter\\Misnamed Filter.Configurator.exe");

		// Try to find the config tool
		if (!File.Exists(configExePath)) {
			// If you can't find the config tool, just open the file up in notepad
			Process.Start("notepad.exe", Path.Combine(settingsFolder.FullName, "Misnamed Filter.settings.xml")).WaitForExit();
		} else {
			// Blocks until the editor closes, so the Reload below reads what was saved there.
			Process.Start(configExePath).WaitForExit();
		}

		// Reload the settings
		GlobalObjects.Settings.Reload();
	}

	internal static string GetDisplayName(Match match) {
		var group = match.Groups["name"];

		if (group.Success) {
			// Quotes around a display name are removed.
			return group.Value.Trim(GlobalObjects.DisplayNameTrimChars);
		}
		return null;
	}

	/// <summary>
	/// Falls back to the raw value when the decoder is missing or throws, so encoded words then
	/// stay as they are.
	/// </summary>
	internal static string DecodeHeaderValue(string value) {
		if (GlobalObjects.DecodeHeaderValue != null) {
			try {
				return (string)GlobalObjects.DecodeHeaderValue.Invoke(null, new object[] { value });
			} catch (Exception) {
				// No action - proceed to letting the decoding fail normally
			}
		}
		return value;
	}

	internal static string GetAddress(Match match) {
		return match.Groups["address"].Value;
	}

	internal static string GetHeaderBody(Match match) {
		return match.Groups["header"].Value;
	}

	/// <summary>
	/// Learns only when flag is 0 and AutoLearn is on; the return value is always 1, whatever
	/// happens.
	/// </summary>
	internal static unsafe int onLearn(short flag, sbyte *messageText) {
		AddressSet addresses = null;

		if (flag == 0 && GlobalObjects.Settings.AutoLearn) {
			var startOfContents = new string(messageText);
			// Headers end at the first blank line, tried as CRLF, then LF, then CR; with none of
			// them nothing is learned.
			var headerEndIndex = startOfContents.IndexOf("\r\n\r\n");

			if (headerEndIndex == -1) {
				headerEndIndex = startOfContents.IndexOf("\n\n");
				if (headerEndIndex == -1) {
					headerEndIndex = startOfContents.IndexOf("\r\r");
				}
			}
			if (headerEndIndex > -1) {
				var settingsChanged = false;
				var headers = startOfContents.Substring(0, headerEndIndex);
				foreach (Match headerMatch in GlobalObjects.HeaderParser.Matches(headers)) {
					foreach (Match match in GlobalObjects.EmailParser.Matches(GetHeaderBody(headerMatch))) {
						var displayName = GetDisplayName(match);

						if (!string.IsNullOrEmpty(displayName)) {
							var decodedDisplayName = DecodeHeaderValue(displayName);
							var address = GetAddress(match);

							// The address goes to the first set with a matching pattern;
							// invalid patterns are skipped rather than aborting the
							// message.
							addresses = null;
							// Check first to see if the address is in any of the lists
							foreach (var addressSet in GlobalObjects.Settings.AddressSets) {
								foreach (var pattern in addressSet.AddressPatterns) {
									if (!string.IsNullOrEmpty(pattern)) {
										try {
											if (Regex.IsMatch(address, pattern, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase)) {
												addresses = addressSet;
												break;
											}
										} catch (ArgumentException) {
											// Gracefully ignore invalid regexes
										}
									}
									if (addresses != null) {
										break;
									}
								}
								if (addresses != null) {
									break;
								}
							}

							// If not, create a new set for it
							if (addresses == null) {
								addresses = new AddressSet();
								addresses.DescriptiveName = $"(auto) {address}";
								// The escaped, anchored pattern matches only this exact
								// address, ignoring case.
								addresses.AddressPatterns.Add($"^{Regex.Escape(address)}$");

								GlobalObjects.Settings.AddressSets.Add(addresses);

								// Don't need to save here - it will get saved in the foreach loop below if the name isn't already in there
							}

							// Check whether the name is already in there or not
							var found = false;

							foreach (var pattern in addresses.NamePatterns) {
								if (!string.IsNullOrEmpty(pattern)) {
									try {
										// Both the raw and the decoded name are tried, so a
										// set holding either form counts as already known.
										if (Regex.IsMatch(displayName, pattern, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase) ||
											Regex.IsMatch(decodedDisplayName, pattern, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase)) {
											found = true;
											break;
										}
									} catch (ArgumentException) {
										// Gracefully ignore invalid regexes
									}
								}
							}

							// If not, add it - and remember to save it when we're done.
							if (!found) {
								// The decoded name is stored, so one learned from an
								// encoded header later matches its decoded form too.
								addresses.NamePatterns.Add($"^{Regex.Escape(decodedDisplayName)}$");
								settingsChanged = true;
							}
						}
					}
				}
				// Saves once per message, and only when a name was added.
				if (settingsChanged) {
					GlobalObjects.Settings.Save();
				}
			}
		}

		// Don't care if this fails or whatever
		return 1;
	}
}
