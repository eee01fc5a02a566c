namespace MisnamedFilter.Configurator
{
	partial class Main
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mAddressSets = new System.Windows.Forms.ListBox();
			this.mAddAddressSet = new System.Windows.Forms.Button();
			this.mRemoveAddressSet = new System.Windows.Forms.Button();
			this.mAddressSetBox = new System.Windows.Forms.GroupBox();
			this.mDescriptiveName = new System.Windows.Forms.TextBox();
			this.mEmailAddressPattern = new System.Windows.Forms.TextBox();
			this.mEmailAddressPatterns = new System.Windows.Forms.ListBox();
			this.mAddEmailAddressPattern = new System.Windows.Forms.Button();
			this.mRemoveEmailAddressPattern = new System.Windows.Forms.Button();
			this.mNamePattern = new System.Windows.Forms.TextBox();
			this.mNamePatterns = new System.Windows.Forms.ListBox();
			this.mAddNamePattern = new System.Windows.Forms.Button();
			this.mRemoveNamePattern = new System.Windows.Forms.Button();
			this.dividerPanel = new DividerPanel.DividerPanel();
			this.bottomButtonsLayout = new System.Windows.Forms.TableLayoutPanel();
			this.mTest = new System.Windows.Forms.Button();
			this.mOK = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			this.optionsLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.mAutoLearn = new System.Windows.Forms.CheckBox();
			this.mSimpleAdd = new System.Windows.Forms.Button();
			System.Windows.Forms.TableLayoutPanel mainLayout;
			System.Windows.Forms.Label addressSetsLabel;
			System.Windows.Forms.FlowLayoutPanel addRemoveAddressSetLayout;
			System.Windows.Forms.TableLayoutPanel addressSetLayout;
			System.Windows.Forms.Label descriptiveNameLabel;
			System.Windows.Forms.GroupBox emailAddressPatternsBox;
			System.Windows.Forms.TableLayoutPanel emailAddressPatternsLayout;
			System.Windows.Forms.FlowLayoutPanel addRemoveEmailAddressPatternLayout;
			System.Windows.Forms.GroupBox namePatternsBox;
			System.Windows.Forms.TableLayoutPanel namePatternsLayout;
			System.Windows.Forms.FlowLayoutPanel addRemoveNamePatternsLayout;
			System.Windows.Forms.GroupBox optionsBox;
			mainLayout = new System.Windows.Forms.TableLayoutPanel();
			addressSetsLabel = new System.Windows.Forms.Label();
			addRemoveAddressSetLayout = new System.Windows.Forms.FlowLayoutPanel();
			addressSetLayout = new System.Windows.Forms.TableLayoutPanel();
			descriptiveNameLabel = new System.Windows.Forms.Label();
			emailAddressPatternsBox = new System.Windows.Forms.GroupBox();
			emailAddressPatternsLayout = new System.Windows.Forms.TableLayoutPanel();
			addRemoveEmailAddressPatternLayout = new System.Windows.Forms.FlowLayoutPanel();
			namePatternsBox = new System.Windows.Forms.GroupBox();
			namePatternsLayout = new System.Windows.Forms.TableLayoutPanel();
			addRemoveNamePatternsLayout = new System.Windows.Forms.FlowLayoutPanel();
			optionsBox = new System.Windows.Forms.GroupBox();
			mainLayout.SuspendLayout();
			addRemoveAddressSetLayout.SuspendLayout();
			this.mAddressSetBox.SuspendLayout();
			addressSetLayout.SuspendLayout();
			emailAddressPatternsBox.SuspendLayout();
			emailAddressPatternsLayout.SuspendLayout();
			addRemoveEmailAddressPatternLayout.SuspendLayout();
			namePatternsBox.SuspendLayout();
			namePatternsLayout.SuspendLayout();
			addRemoveNamePatternsLayout.SuspendLayout();
			this.dividerPanel.SuspendLayout();
			this.bottomButtonsLayout.SuspendLayout();
			optionsBox.SuspendLayout();
			this.optionsLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainLayout
			// 
			mainLayout.BackColor = System.Drawing.Color.Transparent;
			mainLayout.ColumnCount = 2;
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.50864F));
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.49136F));
			mainLayout.Controls.Add(addressSetsLabel, 0, 1);
			mainLayout.Controls.Add(this.mAddressSets, 0, 2);
			mainLayout.Controls.Add(addRemoveAddressSetLayout, 0, 3);
			mainLayout.Controls.Add(this.mAddressSetBox, 1, 1);
			mainLayout.Controls.Add(this.dividerPanel, 0, 4);
			mainLayout.Controls.Add(optionsBox, 0, 0);
			mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			mainLayout.Location = new System.Drawing.Point(0, 0);
			mainLayout.Name = "mainLayout";
			mainLayout.Padding = new System.Windows.Forms.Padding(4);
			mainLayout.RowCount = 5;
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.Size = new System.Drawing.Size(542, 366);
			mainLayout.TabIndex = 0;
			// 
			// addressSetsLabel
			// 
			addressSetsLabel.AutoSize = true;
			addressSetsLabel.Location = new System.Drawing.Point(7, 49);
			addressSetsLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			addressSetsLabel.Name = "addressSetsLabel";
			addressSetsLabel.Size = new System.Drawing.Size(72, 13);
			addressSetsLabel.TabIndex = 0;
			addressSetsLabel.Text = "Address &Sets:";
			// 
			// mAddressSets
			// 
			this.mAddressSets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAddressSets.FormattingEnabled = true;
			this.mAddressSets.IntegralHeight = false;
			this.mAddressSets.Location = new System.Drawing.Point(7, 65);
			this.mAddressSets.Name = "mAddressSets";
			this.mAddressSets.Size = new System.Drawing.Size(183, 199);
			this.mAddressSets.TabIndex = 1;
			this.mAddressSets.SelectedIndexChanged += new System.EventHandler(this.mAddressSets_SelectedIndexChanged);
			// 
			// addRemoveAddressSetLayout
			// 
			addRemoveAddressSetLayout.AutoSize = true;
			addRemoveAddressSetLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			addRemoveAddressSetLayout.Controls.Add(this.mAddAddressSet);
			addRemoveAddressSetLayout.Controls.Add(this.mRemoveAddressSet);
			addRemoveAddressSetLayout.Controls.Add(this.mSimpleAdd);
			addRemoveAddressSetLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			addRemoveAddressSetLayout.Location = new System.Drawing.Point(4, 267);
			addRemoveAddressSetLayout.Margin = new System.Windows.Forms.Padding(0);
			addRemoveAddressSetLayout.Name = "addRemoveAddressSetLayout";
			addRemoveAddressSetLayout.Size = new System.Drawing.Size(189, 58);
			addRemoveAddressSetLayout.TabIndex = 2;
			// 
			// mAddAddressSet
			// 
			this.mAddAddressSet.Location = new System.Drawing.Point(3, 3);
			this.mAddAddressSet.Name = "mAddAddressSet";
			this.mAddAddressSet.Size = new System.Drawing.Size(75, 23);
			this.mAddAddressSet.TabIndex = 0;
			this.mAddAddressSet.Text = "Add";
			this.mAddAddressSet.UseVisualStyleBackColor = true;
			this.mAddAddressSet.Click += new System.EventHandler(this.mAddAddressSet_Click);
			// 
			// mRemoveAddressSet
			// 
			this.mRemoveAddressSet.Location = new System.Drawing.Point(84, 3);
			this.mRemoveAddressSet.Name = "mRemoveAddressSet";
			this.mRemoveAddressSet.Size = new System.Drawing.Size(75, 23);
			this.mRemoveAddressSet.TabIndex = 1;
			this.mRemoveAddressSet.Text = "Remove";
			this.mRemoveAddressSet.UseVisualStyleBackColor = true;
			this.mRemoveAddressSet.Click += new System.EventHandler(this.mRemoveAddressSet_Click);
			// 
			// mAddressSetBox
			// 
			this.mAddressSetBox.Controls.Add(addressSetLayout);
			this.mAddressSetBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAddressSetBox.Location = new System.Drawing.Point(196, 49);
			this.mAddressSetBox.Name = "mAddressSetBox";
			mainLayout.SetRowSpan(this.mAddressSetBox, 3);
			this.mAddressSetBox.Size = new System.Drawing.Size(339, 273);
			this.mAddressSetBox.TabIndex = 3;
			this.mAddressSetBox.TabStop = false;
			this.mAddressSetBox.Text = "<Name of Address Set>";
			// 
			// addressSetLayout
			// 
			addressSetLayout.ColumnCount = 1;
			addressSetLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			addressSetLayout.Controls.Add(descriptiveNameLabel, 0, 0);
			addressSetLayout.Controls.Add(this.mDescriptiveName, 0, 1);
			addressSetLayout.Controls.Add(emailAddressPatternsBox, 0, 2);
			addressSetLayout.Controls.Add(namePatternsBox, 0, 3);
			addressSetLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			addressSetLayout.Location = new System.Drawing.Point(3, 16);
			addressSetLayout.Margin = new System.Windows.Forms.Padding(0);
			addressSetLayout.Name = "addressSetLayout";
			addressSetLayout.RowCount = 4;
			addressSetLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			addressSetLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			addressSetLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			addressSetLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			addressSetLayout.Size = new System.Drawing.Size(333, 254);
			addressSetLayout.TabIndex = 0;
			// 
			// descriptiveNameLabel
			// 
			descriptiveNameLabel.AutoSize = true;
			descriptiveNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			descriptiveNameLabel.Location = new System.Drawing.Point(3, 0);
			descriptiveNameLabel.Name = "descriptiveNameLabel";
			descriptiveNameLabel.Size = new System.Drawing.Size(327, 13);
			descriptiveNameLabel.TabIndex = 0;
			descriptiveNameLabel.Text = "Descriptive Name:";
			// 
			// mDescriptiveName
			// 
			this.mDescriptiveName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mDescriptiveName.Location = new System.Drawing.Point(3, 16);
			this.mDescriptiveName.Name = "mDescriptiveName";
			this.mDescriptiveName.Size = new System.Drawing.Size(327, 20);
			this.mDescriptiveName.TabIndex = 1;
			this.mDescriptiveName.TextChanged += new System.EventHandler(this.mDescriptiveName_TextChanged);
			// 
			// emailAddressPatternsBox
			// 
			emailAddressPatternsBox.Controls.Add(emailAddressPatternsLayout);
			emailAddressPatternsBox.Dock = System.Windows.Forms.DockStyle.Fill;
			emailAddressPatternsBox.Location = new System.Drawing.Point(3, 42);
			emailAddressPatternsBox.Name = "emailAddressPatternsBox";
			emailAddressPatternsBox.Size = new System.Drawing.Size(327, 101);
			emailAddressPatternsBox.TabIndex = 2;
			emailAddressPatternsBox.TabStop = false;
			emailAddressPatternsBox.Text = "Matching email address patterns";
			// 
			// emailAddressPatternsLayout
			// 
			emailAddressPatternsLayout.ColumnCount = 2;
			emailAddressPatternsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			emailAddressPatternsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			emailAddressPatternsLayout.Controls.Add(this.mEmailAddressPattern, 0, 0);
			emailAddressPatternsLayout.Controls.Add(this.mEmailAddressPatterns, 0, 1);
			emailAddressPatternsLayout.Controls.Add(addRemoveEmailAddressPatternLayout, 1, 0);
			emailAddressPatternsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			emailAddressPatternsLayout.Location = new System.Drawing.Point(3, 16);
			emailAddressPatternsLayout.Margin = new System.Windows.Forms.Padding(0);
			emailAddressPatternsLayout.Name = "emailAddressPatternsLayout";
			emailAddressPatternsLayout.RowCount = 2;
			emailAddressPatternsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			emailAddressPatternsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			emailAddressPatternsLayout.Size = new System.Drawing.Size(321, 82);
			emailAddressPatternsLayout.TabIndex = 0;
			// 
			// mEmailAddressPattern
			// 
			this.mEmailAddressPattern.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mEmailAddressPattern.Location = new System.Drawing.Point(3, 3);
			this.mEmailAddressPattern.Name = "mEmailAddressPattern";
			this.mEmailAddressPattern.Size = new System.Drawing.Size(234, 20);
			this.mEmailAddressPattern.TabIndex = 4;
			this.mEmailAddressPattern.TextChanged += new System.EventHandler(this.mEmailAddressPattern_TextChanged);
			// 
			// mEmailAddressPatterns
			// 
			this.mEmailAddressPatterns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mEmailAddressPatterns.FormattingEnabled = true;
			this.mEmailAddressPatterns.IntegralHeight = false;
			this.mEmailAddressPatterns.Location = new System.Drawing.Point(3, 29);
			this.mEmailAddressPatterns.Name = "mEmailAddressPatterns";
			this.mEmailAddressPatterns.Size = new System.Drawing.Size(234, 50);
			this.mEmailAddressPatterns.TabIndex = 0;
			this.mEmailAddressPatterns.SelectedIndexChanged += new System.EventHandler(this.mEmailAddressPatterns_SelectedIndexChanged);
			// 
			// addRemoveEmailAddressPatternLayout
			// 
			addRemoveEmailAddressPatternLayout.AutoSize = true;
			addRemoveEmailAddressPatternLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			addRemoveEmailAddressPatternLayout.Controls.Add(this.mAddEmailAddressPattern);
			addRemoveEmailAddressPatternLayout.Controls.Add(this.mRemoveEmailAddressPattern);
			addRemoveEmailAddressPatternLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			addRemoveEmailAddressPatternLayout.Location = new System.Drawing.Point(240, 0);
			addRemoveEmailAddressPatternLayout.Margin = new System.Windows.Forms.Padding(0);
			addRemoveEmailAddressPatternLayout.Name = "addRemoveEmailAddressPatternLayout";
			emailAddressPatternsLayout.SetRowSpan(addRemoveEmailAddressPatternLayout, 2);
			addRemoveEmailAddressPatternLayout.Size = new System.Drawing.Size(81, 82);
			addRemoveEmailAddressPatternLayout.TabIndex = 3;
			// 
			// mAddEmailAddressPattern
			// 
			this.mAddEmailAddressPattern.Location = new System.Drawing.Point(3, 3);
			this.mAddEmailAddressPattern.Name = "mAddEmailAddressPattern";
			this.mAddEmailAddressPattern.Size = new System.Drawing.Size(75, 23);
			this.mAddEmailAddressPattern.TabIndex = 0;
			this.mAddEmailAddressPattern.Text = "Add";
			this.mAddEmailAddressPattern.UseVisualStyleBackColor = true;
			this.mAddEmailAddressPattern.Click += new System.EventHandler(this.mAddEmailAddressPattern_Click);
			// 
			// mRemoveEmailAddressPattern
			// 
			this.mRemoveEmailAddressPattern.Location = new System.Drawing.Point(3, 32);
			this.mRemoveEmailAddressPattern.Name = "mRemoveEmailAddressPattern";
			this.mRemoveEmailAddressPattern.Size = new System.Drawing.Size(75, 23);
			this.mRemoveEmailAddressPattern.TabIndex = 1;
			this.mRemoveEmailAddressPattern.Text = "Remove";
			this.mRemoveEmailAddressPattern.UseVisualStyleBackColor = true;
			this.mRemoveEmailAddressPattern.Click += new System.EventHandler(this.mRemoveEmailAddressPattern_Click);
			// 
			// namePatternsBox
			// 
			namePatternsBox.Controls.Add(namePatternsLayout);
			namePatternsBox.Dock = System.Windows.Forms.DockStyle.Fill;
			namePatternsBox.Location = new System.Drawing.Point(3, 149);
			namePatternsBox.Name = "namePatternsBox";
			namePatternsBox.Size = new System.Drawing.Size(327, 102);
			namePatternsBox.TabIndex = 3;
			namePatternsBox.TabStop = false;
			namePatternsBox.Text = "Matching name patterns";
			// 
			// namePatternsLayout
			// 
			namePatternsLayout.ColumnCount = 2;
			namePatternsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			namePatternsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			namePatternsLayout.Controls.Add(this.mNamePattern, 0, 0);
			namePatternsLayout.Controls.Add(this.mNamePatterns, 0, 1);
			namePatternsLayout.Controls.Add(addRemoveNamePatternsLayout, 1, 0);
			namePatternsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			namePatternsLayout.Location = new System.Drawing.Point(3, 16);
			namePatternsLayout.Margin = new System.Windows.Forms.Padding(0);
			namePatternsLayout.Name = "namePatternsLayout";
			namePatternsLayout.RowCount = 2;
			namePatternsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			namePatternsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			namePatternsLayout.Size = new System.Drawing.Size(321, 83);
			namePatternsLayout.TabIndex = 0;
			// 
			// mNamePattern
			// 
			this.mNamePattern.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mNamePattern.Location = new System.Drawing.Point(3, 3);
			this.mNamePattern.Name = "mNamePattern";
			this.mNamePattern.Size = new System.Drawing.Size(234, 20);
			this.mNamePattern.TabIndex = 4;
			this.mNamePattern.TextChanged += new System.EventHandler(this.mNamePattern_TextChanged);
			// 
			// mNamePatterns
			// 
			this.mNamePatterns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mNamePatterns.FormattingEnabled = true;
			this.mNamePatterns.IntegralHeight = false;
			this.mNamePatterns.Location = new System.Drawing.Point(3, 29);
			this.mNamePatterns.Name = "mNamePatterns";
			this.mNamePatterns.Size = new System.Drawing.Size(234, 51);
			this.mNamePatterns.TabIndex = 0;
			this.mNamePatterns.SelectedIndexChanged += new System.EventHandler(this.mNamePatterns_SelectedIndexChanged);
			// 
			// addRemoveNamePatternsLayout
			// 
			addRemoveNamePatternsLayout.AutoSize = true;
			addRemoveNamePatternsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			addRemoveNamePatternsLayout.Controls.Add(this.mAddNamePattern);
			addRemoveNamePatternsLayout.Controls.Add(this.mRemoveNamePattern);
			addRemoveNamePatternsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			addRemoveNamePatternsLayout.Location = new System.Drawing.Point(240, 0);
			addRemoveNamePatternsLayout.Margin = new System.Windows.Forms.Padding(0);
			addRemoveNamePatternsLayout.Name = "addRemoveNamePatternsLayout";
			namePatternsLayout.SetRowSpan(addRemoveNamePatternsLayout, 2);
			addRemoveNamePatternsLayout.Size = new System.Drawing.Size(81, 83);
			addRemoveNamePatternsLayout.TabIndex = 3;
			// 
			// mAddNamePattern
			// 
			this.mAddNamePattern.Location = new System.Drawing.Point(3, 3);
			this.mAddNamePattern.Name = "mAddNamePattern";
			this.mAddNamePattern.Size = new System.Drawing.Size(75, 23);
			this.mAddNamePattern.TabIndex = 0;
			this.mAddNamePattern.Text = "Add";
			this.mAddNamePattern.UseVisualStyleBackColor = true;
			this.mAddNamePattern.Click += new System.EventHandler(this.mAddNamePattern_Click);
			// 
			// mRemoveNamePattern
			// 
			this.mRemoveNamePattern.Location = new System.Drawing.Point(3, 32);
			this.mRemoveNamePattern.Name = "mRemoveNamePattern";
			this.mRemoveNamePattern.Size = new System.Drawing.Size(75, 23);
			this.mRemoveNamePattern.TabIndex = 1;
			this.mRemoveNamePattern.Text = "Remove";
			this.mRemoveNamePattern.UseVisualStyleBackColor = true;
			this.mRemoveNamePattern.Click += new System.EventHandler(this.mRemoveNamePattern_Click);
			// 
			// dividerPanel
			// 
			this.dividerPanel.AutoSize = true;
			this.dividerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dividerPanel.BorderSide = System.Windows.Forms.Border3DSide.Top;
			mainLayout.SetColumnSpan(this.dividerPanel, 2);
			this.dividerPanel.Controls.Add(this.bottomButtonsLayout);
			this.dividerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dividerPanel.Location = new System.Drawing.Point(4, 328);
			this.dividerPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.dividerPanel.Name = "dividerPanel";
			this.dividerPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.dividerPanel.Size = new System.Drawing.Size(534, 34);
			this.dividerPanel.TabIndex = 5;
			// 
			// bottomButtonsLayout
			// 
			this.bottomButtonsLayout.AutoSize = true;
			this.bottomButtonsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bottomButtonsLayout.ColumnCount = 4;
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bottomButtonsLayout.Controls.Add(this.mTest, 0, 0);
			this.bottomButtonsLayout.Controls.Add(this.mOK, 2, 0);
			this.bottomButtonsLayout.Controls.Add(this.mCancel, 3, 0);
			this.bottomButtonsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomButtonsLayout.Location = new System.Drawing.Point(0, 5);
			this.bottomButtonsLayout.Margin = new System.Windows.Forms.Padding(0);
			this.bottomButtonsLayout.Name = "bottomButtonsLayout";
			this.bottomButtonsLayout.RowCount = 1;
			this.bottomButtonsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.bottomButtonsLayout.Size = new System.Drawing.Size(534, 29);
			this.bottomButtonsLayout.TabIndex = 5;
			// 
			// mTest
			// 
			this.mTest.Location = new System.Drawing.Point(3, 3);
			this.mTest.Name = "mTest";
			this.mTest.Size = new System.Drawing.Size(75, 23);
			this.mTest.TabIndex = 4;
			this.mTest.Text = "&Test";
			this.mTest.UseVisualStyleBackColor = true;
			this.mTest.Click += new System.EventHandler(this.mTest_Click);
			// 
			// mOK
			// 
			this.mOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mOK.Location = new System.Drawing.Point(375, 3);
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size(75, 23);
			this.mOK.TabIndex = 0;
			this.mOK.Text = "OK";
			this.mOK.UseVisualStyleBackColor = true;
			this.mOK.Click += new System.EventHandler(this.mOK_Click);
			// 
			// mCancel
			// 
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point(456, 3);
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size(75, 23);
			this.mCancel.TabIndex = 1;
			this.mCancel.Text = "Cancel";
			this.mCancel.UseVisualStyleBackColor = true;
			this.mCancel.Click += new System.EventHandler(this.mCancel_Click);
			// 
			// optionsBox
			// 
			optionsBox.AutoSize = false;
			optionsBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			mainLayout.SetColumnSpan(optionsBox, 2);
			optionsBox.Controls.Add(this.optionsLayout);
			optionsBox.Dock = System.Windows.Forms.DockStyle.Fill;
			optionsBox.Location = new System.Drawing.Point(4, 4);
			optionsBox.Margin = new System.Windows.Forms.Padding(0);
			optionsBox.Name = "optionsBox";
			optionsBox.Size = new System.Drawing.Size(534, 42);
			optionsBox.TabIndex = 6;
			optionsBox.TabStop = false;
			optionsBox.Text = "Options";
			// 
			// optionsLayout
			// 
			this.optionsLayout.AutoSize = true;
			this.optionsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.optionsLayout.Controls.Add(this.mAutoLearn);
			this.optionsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionsLayout.Location = new System.Drawing.Point(3, 16);
			this.optionsLayout.Name = "optionsLayout";
			this.optionsLayout.Size = new System.Drawing.Size(528, 23);
			this.optionsLayout.TabIndex = 0;
			// 
			// mAutoLearn
			// 
			this.mAutoLearn.AutoSize = true;
			this.mAutoLearn.Checked = true;
			this.mAutoLearn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mAutoLearn.Location = new System.Drawing.Point(3, 3);
			this.mAutoLearn.Name = "mAutoLearn";
			this.mAutoLearn.Size = new System.Drawing.Size(321, 17);
			this.mAutoLearn.TabIndex = 0;
			this.mAutoLearn.Text = "&Learn names for addresses from non-spam emails automatically";
			this.mAutoLearn.UseVisualStyleBackColor = true;
			// 
			// mSimpleAdd
			// 
			this.mSimpleAdd.AutoSize = true;
			this.mSimpleAdd.Location = new System.Drawing.Point(3, 32);
			this.mSimpleAdd.Name = "mSimpleAdd";
			this.mSimpleAdd.Size = new System.Drawing.Size(102, 23);
			this.mSimpleAdd.TabIndex = 2;
			this.mSimpleAdd.Text = "&Simple Add...";
			this.mSimpleAdd.UseVisualStyleBackColor = true;
			this.mSimpleAdd.Click += new System.EventHandler(this.mSimpleAdd_Click);
			// 
			// Main
			// 
			this.AcceptButton = this.mOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(542, 366);
			this.Controls.Add(mainLayout);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(313, 343);
			this.Name = "Main";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Configuration for Misnamed Filter";
			mainLayout.ResumeLayout(false);
			mainLayout.PerformLayout();
			addRemoveAddressSetLayout.ResumeLayout(false);
			addRemoveAddressSetLayout.PerformLayout();
			this.mAddressSetBox.ResumeLayout(false);
			addressSetLayout.ResumeLayout(false);
			addressSetLayout.PerformLayout();
			emailAddressPatternsBox.ResumeLayout(false);
			emailAddressPatternsLayout.ResumeLayout(false);
			emailAddressPatternsLayout.PerformLayout();
			addRemoveEmailAddressPatternLayout.ResumeLayout(false);
			namePatternsBox.ResumeLayout(false);
			namePatternsLayout.ResumeLayout(false);
			namePatternsLayout.PerformLayout();
			addRemoveNamePatternsLayout.ResumeLayout(false);
			this.dividerPanel.ResumeLayout(false);
			this.dividerPanel.PerformLayout();
			this.bottomButtonsLayout.ResumeLayout(false);
			optionsBox.ResumeLayout(false);
			optionsBox.PerformLayout();
			this.optionsLayout.ResumeLayout(false);
			this.optionsLayout.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox mAddressSets;
		private System.Windows.Forms.Button mAddAddressSet;
		private System.Windows.Forms.Button mRemoveAddressSet;
		private System.Windows.Forms.GroupBox mAddressSetBox;
		private System.Windows.Forms.TextBox mDescriptiveName;
		private System.Windows.Forms.Button mAddEmailAddressPattern;
		private System.Windows.Forms.Button mRemoveEmailAddressPattern;
		private System.Windows.Forms.ListBox mEmailAddressPatterns;
		private System.Windows.Forms.TextBox mEmailAddressPattern;
		private System.Windows.Forms.Button mAddNamePattern;
		private System.Windows.Forms.Button mRemoveNamePattern;
		private System.Windows.Forms.ListBox mNamePatterns;
		private System.Windows.Forms.TextBox mNamePattern;
		private System.Windows.Forms.Button mTest;
		private DividerPanel.DividerPanel dividerPanel;
		private System.Windows.Forms.Button mCancel;
		private System.Windows.Forms.Button mOK;
		private System.Windows.Forms.TableLayoutPanel bottomButtonsLayout;
		private System.Windows.Forms.FlowLayoutPanel optionsLayout;
		private System.Windows.Forms.CheckBox mAutoLearn;
		private System.Windows.Forms.Button mSimpleAdd;
	}
}
