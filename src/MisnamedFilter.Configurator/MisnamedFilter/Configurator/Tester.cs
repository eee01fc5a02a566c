using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Net.Mime;

namespace MisnamedFilter.Configurator
{
	public partial class Tester : Form
	{
		/// <summary>
		/// Starts signalled so the first BeginTest does not block; BeginTest resets it as it
		/// queues a test and PerformTest sets it when done.
		/// </summary>
		private ManualResetEvent mTestRunning = new ManualResetEvent(true);
		private Main mParent;

		public Tester()
		{
			InitializeComponent();

			try
			{
				// MimeBasePart and its DecodeHeaderValue are internal, so they are found by
				// reflection; if either is absent the field stays null and names are matched
				// undecoded.
				var mimeBasePartType = typeof(TransferEncoding).Assembly.GetType("System.Net.Mime.MimeBasePart");
				if (mimeBasePartType != null)
				{
					mDecodeHeaderValue = mimeBasePartType.GetMethod("DecodeHeaderValue", BindingFlags.Static | BindingFlags.NonPublic);
				} 
			}
			catch (Exception)
			{
				// do nothing, we'll just not decode header values
			}
		}

		internal Tester(Main parent)
			: this()
		{
			this.mParent = parent;
			this.Font = parent.Font;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// Waits for the aborted test to end, so its worker never calls Invoke on the closed form.
			AbortTest();
		}

		private void mClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mDisplayName_Enter(object sender, EventArgs e)
		{
			UpdateDisplayNameToolTip();
		}

		private void mDisplayName_Leave(object sender, EventArgs e)
		{
			mToolTip.Hide(mDisplayName);
		}

		private void UpdateDisplayNameToolTip()
		{
			if (mToolTip.Site != null)
			{
				// The tooltip shows the decoded name only when decoding changes more than letter
				// case.
				string decoded = DecodeHeaderValue(mDisplayName.Text);
				if (decoded.Equals(mDisplayName.Text, StringComparison.OrdinalIgnoreCase))
				{
					mToolTip.Hide(mDisplayName);
				}
				else
				{
					mToolTip.Show(decoded, mDisplayName, 0, mDisplayName.Height);
				}
			}
		}

		private void mEmailAddress_TextChanged(object sender, EventArgs e)
		{
			BeginTest();
		}

		private void mDisplayName_TextChanged(object sender, EventArgs e)
		{
			UpdateDisplayNameToolTip();
			BeginTest();
		}

		internal void BeginTest()
		{
			// Stops any running test before the new one starts; the text is read afterwards, in case a
			// newer one arrived meanwhile.
			AbortTest();

			TestParameters parameters;
			parameters.EmailAddress = mEmailAddress.Text;
			parameters.DisplayName = mDisplayName.Text;
			// A test needs both an address and a name; with either empty the tree keeps the old
			// results. A close handled while waiting has disposed the form, so it starts none.
			if (IsDisposed || string.IsNullOrEmpty(parameters.EmailAddress) ||
				string.IsNullOrEmpty(parameters.DisplayName))
			{
				return;
			}
			// Copied so the worker thread iterates its own list rather than the parent's.
			parameters.AddressSets = new List<AddressSet>(mParent.GetAddressSets());

			mAbortTest = false;
			// Cleared only after the old test has finished, so no stale match lands in the new
			// tree.
			mResults.Nodes.Clear();
			UpdateSummary();

			// Reset here, not on the worker, so a BeginTest that comes before the worker starts
			// still waits for this test.
			mTestRunning.Reset();
			ThreadPool.QueueUserWorkItem(PerformTest, parameters);
		}

		private delegate void MatchFound(string addressSetName, string emailAddressPattern, string namePattern);

		private struct TestParameters
		{
			public List<AddressSet> AddressSets;
			public string EmailAddress;
			public string DisplayName;
		}

		private volatile bool mAbortTest;
		private MethodInfo mDecodeHeaderValue;

		private void AbortTest()
		{
			// Flags any running test to stop at its next pattern check and waits for it to end.
			// Messages are pumped while waiting, so its pending Invoke can run and it can set the event.
			mAbortTest = true;
			while (!mTestRunning.WaitOne(10))
			{
				Application.DoEvents();
			}
		}

		private void PerformTest(object state)
		{
			TestParameters parameters = (TestParameters)state;
			foreach (var addressSet in parameters.AddressSets)
			{
				foreach (var addressPattern in addressSet.AddressPatterns)
				{
					if (string.IsNullOrEmpty(addressPattern)) continue;
					try
					{
						if (Regex.IsMatch(parameters.EmailAddress, addressPattern, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase))
						{
							lock (mTestRunning)
							{
								// A null name pattern records an address match alone, which
								// OnMatchFound shows in red as spam.
								Invoke(new MatchFound(OnMatchFound), new object[] { addressSet.DescriptiveName, addressPattern, null });
							}

							foreach (var namePattern in addressSet.NamePatterns)
							{
								if (string.IsNullOrEmpty(namePattern)) continue;
								try
								{
									// The name is tried raw and decoded, so a pattern written for
									// either form matches.
									if (Regex.IsMatch(parameters.DisplayName, namePattern, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase) ||
										Regex.IsMatch(DecodeHeaderValue(parameters.DisplayName), namePattern, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase))
									{
										lock (mTestRunning)
										{
											Invoke(new MatchFound(OnMatchFound), new object[] { addressSet.DescriptiveName, addressPattern, namePattern });
										}
									}
								}
								catch (ArgumentException e)
								{
									lock (mTestRunning)
									{
										Invoke(new MatchFound(OnMatchFound), new object[] { addressSet.DescriptiveName, addressPattern, string.Format("! Regex Error in Name Pattern \"{0}\": {1}", namePattern, e.Message) });
									}
								}
								// The abort flag is checked after each pattern, so one slow regex
								// still runs to its end.
								if (mAbortTest) break;
							}
						}
					}
					catch (ArgumentException e)
					{
						lock (mTestRunning)
						{
							// An invalid address pattern is shown in place of the pattern with a
							// null name, so it also counts toward spam.
							Invoke(new MatchFound(OnMatchFound), new object[] { addressSet.DescriptiveName, string.Format("! Regex Error in Address Pattern \"{0}\": {1}", addressPattern, e.Message), null });
						}
					}
					if (mAbortTest) break;
				}
				if (mAbortTest) break;
			}

			mTestRunning.Set();
		}

		private void OnMatchFound(string addressSetName, string emailAddressPattern, string namePattern)
		{
			// Nodes are keyed by their text, so the same set or pattern reported twice reuses one
			// node.
			if (!mResults.Nodes.ContainsKey(addressSetName))
			{
				mResults.Nodes.Add(addressSetName, addressSetName);
			}
			var addressSetNode = mResults.Nodes[addressSetName];

			var addressPatternNode = addressSetNode.Nodes[emailAddressPattern];
			if (addressPatternNode == null)
			{
				addressPatternNode = addressSetNode.Nodes.Add(emailAddressPattern, emailAddressPattern);
				addressPatternNode.ForeColor = Color.Red;
				addressSetNode.Expand();
			}
			if (namePattern != null)
			{
				// One matching name pattern clears the red for the whole address pattern.
				addressPatternNode.ForeColor = mResults.ForeColor;
				if (!addressPatternNode.Nodes.ContainsKey(namePattern))
				{
					addressPatternNode.Nodes.Add(namePattern, namePattern);
					addressPatternNode.Expand();
				}
			}

			UpdateSummary();
		}

		private void UpdateSummary()
		{
			foreach (TreeNode addressSetNode in mResults.Nodes)
			{
				foreach (TreeNode addressPatternNode in addressSetNode.Nodes)
				{
					// Spam if any matched address pattern has no matching name pattern beneath it.
					if (addressPatternNode.Nodes.Count == 0)
					{
						mResultSummary.Text = "This email address and name WOULD indicate spam, as there are address patterns which match which have no name paterns that match (indicated in red).";
						return;
					}
				}
			}
			mResultSummary.Text = "This email address and name would NOT indicate spam, because all address sets which have matching address patterns also have name patterns that match.";
		}

		private string DecodeHeaderValue(string value)
		{
			if (mDecodeHeaderValue != null)
			{
				try
				{
					// Static method, so the target is null; any failure falls back to the raw
					// value.
					return (string)mDecodeHeaderValue.Invoke(null, new object[] { value });
				}
				catch (Exception)
				{
					// ignore, just returned undecoded value
				}
			}
			return value;
		}
	}
}
