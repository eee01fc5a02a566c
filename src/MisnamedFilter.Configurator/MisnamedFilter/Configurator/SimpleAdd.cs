/*
 * Shows a dialog that collects an email address and a display name as plain text, each paired with
 * a match mode picked from a drop-down list. The private constructor builds the controls and then
 * fills both mode lists, selecting the first entry. The public constructor adds the parent form
 * and copies its font. Typing in either text box runs Validate, so OK is enabled only while both
 * boxes are non-empty. Once the dialog closes, the pattern properties escape the entered text and
 * anchor it according to the chosen mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MisnamedFilter.Configurator {
	public class SimpleAdd : Form {
		
		private enum Mode { Is, StartsWith, EndsWith, Contains };
		
		private class ModeItem {
			
			private Mode mMode;
			
			public ModeItem(Mode mode) {
				this.mMode = mode;
			}
			
			override public string ToString() {
				switch(this.mMode) {
					case Mode.Is:
						return "Is";
					case Mode.StartsWith:
						return "Starts With";
					case Mode.EndsWith:
						return "Ends With";
					case Mode.Contains:
						return "Contains";
					default:
						return null;
				}
			}
			
			/// <summary>
			/// Regex metacharacters are escaped first so the text matches literally; for example
			/// "a.b" in Starts With mode becomes "^a\.b".
			/// </summary>
			internal string CreatePattern(string text) {
				string pattern = Regex.Escape(text);
				
				switch(this.mMode) {
					case Mode.Is:
						return string.Format("^{0}$", pattern);
					case Mode.StartsWith:
						return string.Format("^{0}", pattern);
					case Mode.EndsWith:
						return string.Format("{0}$", pattern);
					case Mode.Contains:
						return pattern;
					default:
						return null;
				}
			}
		}
		
		
		private Main mParent;
		
		private System.ComponentModel.IContainer components;
		private MisnamedFilter.Configurator.DividerPanel.DividerPanel dividerPanel;
		private System.Windows.Forms.TableLayoutPanel bottomButtonsLayout;
		private System.Windows.Forms.Button mOK;
		private System.Windows.Forms.Button mCancel;
		private System.Windows.Forms.ComboBox mAddressMode;
		private System.Windows.Forms.TextBox mAddress;
		private System.Windows.Forms.TextBox mName;
		private System.Windows.Forms.ComboBox mNameMode;
		
		
		private SimpleAdd() {
			InitializeComponent();
			PopulateModeCombos();
		}
		
		public SimpleAdd(Main parent) : this() {
			this.mParent = parent;
			
			this.Font = parent.Font;
		}
		
		/// <summary>
		/// Shows the help and cancels the event, so the form does not switch into its context-help
		/// cursor mode.
		/// </summary>
		protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e) {
			Main.ShowHelp();
			e.Cancel = true;
		}
		
		private void Validate(object sender, EventArgs e) {
			this.mOK.Enabled = !string.IsNullOrEmpty(mAddress.Text) && !string.IsNullOrEmpty(mName.Text);
		}

		public string AddressSetName {
			get { return this.mAddress.Text; }
		}

		/// <summary>
		/// The cast relies on PopulateModeCombos having selected an item, and the DropDownList
		/// style lets the user pick only one of the ModeItem entries.
		/// </summary>
		public string AddressPattern {
			get { return ((ModeItem)this.mAddressMode.SelectedItem).CreatePattern(this.mAddress.Text); }
		}

		public string NamePattern {
			get { return ((ModeItem)mNameMode.SelectedItem).CreatePattern(this.mName.Text); }
		}


		private void PopulateModeCombos() {
			object[] items = new [] { new ModeItem(Mode.Is), new ModeItem(Mode.StartsWith), new ModeItem(Mode.EndsWith), new ModeItem(Mode.Contains) };
			
			// Both combos are sized to fit "Starts With", the longest label, plus the scroll bar
			// width for the drop-down arrow and 5 pixels of slack.
			using(Graphics g = this.mAddress.CreateGraphics()) {
				this.mNameMode.Width = this.mAddressMode.Width =
					SystemInformation.VerticalScrollBarWidth + 5 +
					(int)g.MeasureString(new ModeItem(Mode.StartsWith).ToString(), this.mAddress.Font).Width;
			}

			this.mAddressMode.Items.Clear();
			this.mAddressMode.Items.AddRange(items);
			this.mAddressMode.SelectedIndex = 0;
			this.mNameMode.Items.Clear();
			this.mNameMode.Items.AddRange(items);
			this.mNameMode.SelectedIndex = 0;
		}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		
		private void InitializeComponent() {
			this.mAddressMode = new System.Windows.Forms.ComboBox();
			this.mAddress = new System.Windows.Forms.TextBox();
			this.mName = new System.Windows.Forms.TextBox();
			this.mNameMode = new System.Windows.Forms.ComboBox();
			this.mOK = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			dividerPanel = new MisnamedFilter.Configurator.DividerPanel.DividerPanel();
			bottomButtonsLayout = new System.Windows.Forms.TableLayoutPanel();
			System.Windows.Forms.TableLayoutPanel mainLayout = new System.Windows.Forms.TableLayoutPanel();
			System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label description = new System.Windows.Forms.Label();
			System.Windows.Forms.Label addressLabel = new System.Windows.Forms.Label();
			mainLayout.SuspendLayout();
			dividerPanel.SuspendLayout();
			bottomButtonsLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainLayout
			// 
			mainLayout.BackColor = System.Drawing.Color.Transparent;
			mainLayout.ColumnCount = 3;
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			mainLayout.Controls.Add(nameLabel, 0, 2);
			mainLayout.Controls.Add(dividerPanel, 0, 4);
			mainLayout.Controls.Add(description, 0, 0);
			mainLayout.Controls.Add(addressLabel, 0, 1);
			mainLayout.Controls.Add(this.mAddressMode, 1, 1);
			mainLayout.Controls.Add(this.mAddress, 2, 1);
			mainLayout.Controls.Add(this.mName, 2, 2);
			mainLayout.Controls.Add(this.mNameMode, 1, 2);
			mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			mainLayout.Location = new System.Drawing.Point(0, 0);
			mainLayout.Name = "mainLayout";
			mainLayout.Padding = new System.Windows.Forms.Padding(4);
			mainLayout.RowCount = 5;
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.Size = new System.Drawing.Size(360, 139);
			mainLayout.TabIndex = 0;
			// 
			// nameLabel
			// 
			nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			nameLabel.AutoSize = true;
			nameLabel.Location = new System.Drawing.Point(7, 72);
			nameLabel.Name = "nameLabel";
			nameLabel.Size = new System.Drawing.Size(75, 13);
			nameLabel.TabIndex = 11;
			nameLabel.Text = "Display &Name:";
			// 
			// dividerPanel
			// 
			dividerPanel.AutoSize = true;
			dividerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			dividerPanel.BorderSide = System.Windows.Forms.Border3DSide.Top;
			mainLayout.SetColumnSpan(dividerPanel, 3);
			dividerPanel.Controls.Add(bottomButtonsLayout);
			dividerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			dividerPanel.Location = new System.Drawing.Point(4, 101);
			dividerPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			dividerPanel.Name = "dividerPanel";
			dividerPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			dividerPanel.Size = new System.Drawing.Size(352, 34);
			dividerPanel.TabIndex = 6;
			// 
			// bottomButtonsLayout
			// 
			bottomButtonsLayout.AutoSize = true;
			bottomButtonsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			bottomButtonsLayout.ColumnCount = 3;
			bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			bottomButtonsLayout.Controls.Add(this.mOK, 1, 0);
			bottomButtonsLayout.Controls.Add(this.mCancel, 2, 0);
			bottomButtonsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			bottomButtonsLayout.Location = new System.Drawing.Point(0, 5);
			bottomButtonsLayout.Margin = new System.Windows.Forms.Padding(0);
			bottomButtonsLayout.Name = "bottomButtonsLayout";
			bottomButtonsLayout.RowCount = 1;
			bottomButtonsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			bottomButtonsLayout.Size = new System.Drawing.Size(352, 29);
			bottomButtonsLayout.TabIndex = 5;
			// 
			// mOK
			// 
			this.mOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mOK.Enabled = false;
			this.mOK.Location = new System.Drawing.Point(193, 3);
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size(75, 23);
			this.mOK.TabIndex = 0;
			this.mOK.Text = "OK";
			this.mOK.UseVisualStyleBackColor = true;
			// 
			// mCancel
			// 
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point(274, 3);
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size(75, 23);
			this.mCancel.TabIndex = 1;
			this.mCancel.Text = "Cancel";
			this.mCancel.UseVisualStyleBackColor = true;
			// 
			// description
			// 
			description.AutoSize = true;
			mainLayout.SetColumnSpan(description, 3);
			description.Location = new System.Drawing.Point(7, 4);
			description.Name = "description";
			description.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
			description.Size = new System.Drawing.Size(345, 34);
			description.TabIndex = 7;
			description.Text = "Enter the email address and the valid display name for the email address below, as" +
    " plain text (no regular expressions).";
			// 
			// addressLabel
			// 
			addressLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			addressLabel.AutoSize = true;
			addressLabel.Location = new System.Drawing.Point(7, 45);
			addressLabel.Name = "addressLabel";
			addressLabel.Size = new System.Drawing.Size(76, 13);
			addressLabel.TabIndex = 8;
			addressLabel.Text = "&Email Address:";
			// 
			// mAddressMode
			// 
			this.mAddressMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mAddressMode.FormattingEnabled = true;
			this.mAddressMode.Location = new System.Drawing.Point(89, 41);
			this.mAddressMode.Name = "mAddressMode";
			this.mAddressMode.Size = new System.Drawing.Size(100, 21);
			this.mAddressMode.TabIndex = 9;
			// 
			// mAddress
			// 
			this.mAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAddress.Location = new System.Drawing.Point(195, 41);
			this.mAddress.Name = "mAddress";
			this.mAddress.Size = new System.Drawing.Size(158, 20);
			this.mAddress.TabIndex = 10;
			this.mAddress.TextChanged += new System.EventHandler(this.Validate);
			// 
			// mName
			// 
			this.mName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mName.Location = new System.Drawing.Point(195, 68);
			this.mName.Name = "mName";
			this.mName.Size = new System.Drawing.Size(158, 20);
			this.mName.TabIndex = 13;
			this.mName.TextChanged += new System.EventHandler(this.Validate);
			// 
			// mNameMode
			// 
			this.mNameMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mNameMode.FormattingEnabled = true;
			this.mNameMode.Location = new System.Drawing.Point(89, 68);
			this.mNameMode.Name = "mNameMode";
			this.mNameMode.Size = new System.Drawing.Size(100, 21);
			this.mNameMode.TabIndex = 12;
			// 
			// SimpleAdd
			// 
			this.AcceptButton = this.mOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size(360, 139);
			this.Controls.Add(mainLayout);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(305, 167);
			this.Name = "SimpleAdd";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Simple Add";
			mainLayout.ResumeLayout(false);
			mainLayout.PerformLayout();
			dividerPanel.ResumeLayout(false);
			dividerPanel.PerformLayout();
			bottomButtonsLayout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
