namespace MisnamedFilter.Configurator
{
	partial class Tester
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mEmailAddress = new System.Windows.Forms.TextBox();
			this.mDisplayName = new System.Windows.Forms.TextBox();
			this.mResults = new System.Windows.Forms.TreeView();
			this.mResultSummary = new System.Windows.Forms.Label();
			this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.mClose = new System.Windows.Forms.Button();
			this.dividerPanel = new DividerPanel.DividerPanel();
			this.bottomButtonsLayout = new System.Windows.Forms.TableLayoutPanel();
			System.Windows.Forms.TableLayoutPanel mainLayout = new System.Windows.Forms.TableLayoutPanel();
			System.Windows.Forms.Label emailAddressLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label displayNameLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label matchesAddressSetsLabel = new System.Windows.Forms.Label();
			mainLayout.SuspendLayout();
			this.dividerPanel.SuspendLayout();
			this.bottomButtonsLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainLayout
			// 
			mainLayout.BackColor = System.Drawing.Color.Transparent;
			mainLayout.ColumnCount = 2;
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			mainLayout.Controls.Add(emailAddressLabel, 0, 0);
			mainLayout.Controls.Add(this.mEmailAddress, 0, 1);
			mainLayout.Controls.Add(displayNameLabel, 1, 0);
			mainLayout.Controls.Add(this.mDisplayName, 1, 1);
			mainLayout.Controls.Add(matchesAddressSetsLabel, 0, 2);
			mainLayout.Controls.Add(this.mResults, 0, 3);
			mainLayout.Controls.Add(this.mResultSummary, 0, 4);
			mainLayout.Controls.Add(this.dividerPanel, 0, 5);
			mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			mainLayout.Location = new System.Drawing.Point(0, 0);
			mainLayout.Name = "mainLayout";
			mainLayout.Padding = new System.Windows.Forms.Padding(4);
			mainLayout.RowCount = 6;
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			mainLayout.Size = new System.Drawing.Size(402, 230);
			mainLayout.TabIndex = 0;

			emailAddressLabel.AutoSize = true;
			emailAddressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			emailAddressLabel.Location = new System.Drawing.Point(7, 4);
			emailAddressLabel.Name = "emailAddressLabel";
			emailAddressLabel.Size = new System.Drawing.Size(191, 13);
			emailAddressLabel.TabIndex = 0;
			emailAddressLabel.Text = "Email Address:";

			this.mEmailAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mEmailAddress.Location = new System.Drawing.Point(7, 20);
			this.mEmailAddress.Name = "mEmailAddress";
			this.mEmailAddress.Size = new System.Drawing.Size(191, 20);
			this.mEmailAddress.TabIndex = 1;
			this.mEmailAddress.TextChanged += new System.EventHandler(this.mEmailAddress_TextChanged);

			displayNameLabel.AutoSize = true;
			displayNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			displayNameLabel.Location = new System.Drawing.Point(204, 4);
			displayNameLabel.Name = "displayNameLabel";
			displayNameLabel.Size = new System.Drawing.Size(191, 13);
			displayNameLabel.TabIndex = 2;
			displayNameLabel.Text = "Name:";

			this.mDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mDisplayName.Location = new System.Drawing.Point(204, 20);
			this.mDisplayName.Name = "mDisplayName";
			this.mDisplayName.Size = new System.Drawing.Size(191, 20);
			this.mDisplayName.TabIndex = 3;
			this.mDisplayName.TextChanged += new System.EventHandler(this.mDisplayName_TextChanged);
			this.mDisplayName.Enter += new System.EventHandler(this.mDisplayName_Enter);
			this.mDisplayName.Leave += new System.EventHandler(this.mDisplayName_Leave);

			matchesAddressSetsLabel.AutoSize = true;
			mainLayout.SetColumnSpan(matchesAddressSetsLabel, 2);
			matchesAddressSetsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			matchesAddressSetsLabel.Location = new System.Drawing.Point(7, 43);
			matchesAddressSetsLabel.Name = "matchesAddressSetsLabel";
			matchesAddressSetsLabel.Size = new System.Drawing.Size(388, 13);
			matchesAddressSetsLabel.TabIndex = 4;
			matchesAddressSetsLabel.Text = "Matches:";

			mainLayout.SetColumnSpan(this.mResults, 2);
			this.mResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mResults.Location = new System.Drawing.Point(7, 59);
			this.mResults.Name = "mResults";
			this.mResults.Size = new System.Drawing.Size(388, 101);
			this.mResults.TabIndex = 7;

			mainLayout.SetColumnSpan(this.mResultSummary, 2);
			this.mResultSummary.AutoSize = true;
			this.mResultSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mResultSummary.Location = new System.Drawing.Point(7, 163);
			this.mResultSummary.Name = "mResultSummary";
			this.mResultSummary.Size = new System.Drawing.Size(388, 26);
			this.mResultSummary.TabIndex = 9;
			this.mResultSummary.Text = "This email address and name would NOT indicate spam, because all address sets whic" +
				"h have matching address patterns also have name patterns that match.";

			this.mToolTip.AutomaticDelay = 0;
			this.mToolTip.ShowAlways = true;
			this.mToolTip.UseAnimation = false;

			// 
			// dividerPanel
			// 
			this.dividerPanel.AutoSize = true;
			this.dividerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dividerPanel.BorderSide = System.Windows.Forms.Border3DSide.Top;
			mainLayout.SetColumnSpan(this.dividerPanel, 2);
			this.dividerPanel.Controls.Add(this.bottomButtonsLayout);
			this.dividerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dividerPanel.Location = new System.Drawing.Point(4, 192);
			this.dividerPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.dividerPanel.Name = "dividerPanel";
			this.dividerPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.dividerPanel.Size = new System.Drawing.Size(394, 34);
			this.dividerPanel.TabIndex = 8;
			// 
			// bottomButtonsLayout
			// 
			this.bottomButtonsLayout.AutoSize = true;
			this.bottomButtonsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bottomButtonsLayout.ColumnCount = 2;
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bottomButtonsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.bottomButtonsLayout.Controls.Add(this.mClose, 1, 0);
			this.bottomButtonsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomButtonsLayout.Location = new System.Drawing.Point(0, 5);
			this.bottomButtonsLayout.Margin = new System.Windows.Forms.Padding(0);
			this.bottomButtonsLayout.Name = "bottomButtonsLayout";
			this.bottomButtonsLayout.RowCount = 1;
			this.bottomButtonsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.bottomButtonsLayout.Size = new System.Drawing.Size(394, 29);
			this.bottomButtonsLayout.TabIndex = 5;
			// 
			// mClose
			// 
			this.mClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mClose.Location = new System.Drawing.Point(316, 3);
			this.mClose.Name = "mClose";
			this.mClose.Size = new System.Drawing.Size(75, 23);
			this.mClose.TabIndex = 1;
			this.mClose.Text = "Close";
			this.mClose.UseVisualStyleBackColor = true;
			this.mClose.Click += new System.EventHandler(this.mClose_Click);
			// 
			// Tester
			// 
			this.AcceptButton = this.mClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mClose;
			this.ClientSize = new System.Drawing.Size(402, 230);
			this.Controls.Add(mainLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 150);
			this.Name = "Tester";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tester";
			mainLayout.ResumeLayout(false);
			mainLayout.PerformLayout();
			this.dividerPanel.ResumeLayout(false);
			this.dividerPanel.PerformLayout();
			this.bottomButtonsLayout.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TextBox mEmailAddress;
		private System.Windows.Forms.TreeView mResults;
		private DividerPanel.DividerPanel dividerPanel;
		private System.Windows.Forms.Button mClose;
		private System.Windows.Forms.TableLayoutPanel bottomButtonsLayout;
		private System.Windows.Forms.TextBox mDisplayName;
		private System.Windows.Forms.Label mResultSummary;
		private System.Windows.Forms.ToolTip mToolTip;
	}
}
