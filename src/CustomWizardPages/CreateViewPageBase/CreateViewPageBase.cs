/*
 * Provides a wizard page with a "View name:" label and a text box, and copies the box's contents
 * into the recipe's ViewName argument on every change.
 */
using Microsoft.Practices.WizardFramework;
using System.ComponentModel.Design;
using System.Windows.Forms;
namespace SpringExtWeb.CustomWizardPages.CreateViewPageBase
{
	public class CreateViewPageBase : CustomWizardPage
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Protected, unlike the text box, so derived pages can reach the label.
		/// </summary>
		protected Label _viewNameLabel;
		private TextBox _viewNameTextBox;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this._viewNameLabel = new System.Windows.Forms.Label();
			this._viewNameTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _viewNameLabel
			// 
			this._viewNameLabel.AutoSize = true;
			this._viewNameLabel.Location = new System.Drawing.Point(3, 6);
			this._viewNameLabel.Name = "_viewNameLabel";
			this._viewNameLabel.Size = new System.Drawing.Size(61, 13);
			this._viewNameLabel.TabIndex = 0;
			this._viewNameLabel.Text = "View name:";
			// 
			// _viewNameTextBox
			// 
			this._viewNameTextBox.Location = new System.Drawing.Point(108, 3);
			this._viewNameTextBox.Name = "_viewNameTextBox";
			this._viewNameTextBox.Size = new System.Drawing.Size(170, 20);
			this._viewNameTextBox.TabIndex = 1;
			this._viewNameTextBox.TextChanged += new System.EventHandler(this._viewNameTextBox_TextChanged);
			// 
			// CreateViewPageBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._viewNameLabel);
			this.Controls.Add(this._viewNameTextBox);
			this.Name = "CreateViewPageBase";
			this.Size = new System.Drawing.Size(290, 30);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Constructors (2) 

		public CreateViewPageBase()
		{
			InitializeComponent();
		}

		public CreateViewPageBase(WizardForm wizard) : base(wizard)
		{
			InitializeComponent();
		}

		#endregion Constructors (2) 

		/// <summary>
		/// Hands the typed name to the recipe as its "ViewName" argument.
		/// </summary>
		private void _viewNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// The page must be sited where GetService supplies IDictionaryService; each keystroke
			// overwrites ViewName with the whole current text, so an emptied box stores an empty
			// string.
			IDictionaryService dictionary = (IDictionaryService)GetService(typeof(IDictionaryService));
			dictionary.SetValue("ViewName", _viewNameTextBox.Text);
		}
	}
}
