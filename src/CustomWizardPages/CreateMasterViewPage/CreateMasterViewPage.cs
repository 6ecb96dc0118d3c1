/*
 * A wizard page that reuses the view-creation page from CreateViewPageBase for master pages. It
 * only changes the inherited view-name label's text and size. Both constructors call
 * InitializeComponent to apply these settings.
 */
using Microsoft.Practices.WizardFramework;
using System.Windows.Forms;
using SpringExtWeb.CustomWizardPages.CreateViewPageBase;
namespace SpringExtWeb.CustomWizardPages.CreateMasterViewPage
{
	public class CreateMasterViewPage : CreateViewPageBase.CreateViewPageBase
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose(true) call, not
			// during finalization.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _viewNameLabel
            // 
            this._viewNameLabel.Size = new System.Drawing.Size(99, 13);
            this._viewNameLabel.Text = "Master Page name:";
            // 
            // CreateMasterViewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CreateMasterViewPage";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	
	    #region Constructors (2) 

        public CreateMasterViewPage()
        {
            InitializeComponent();
        }

        public CreateMasterViewPage(WizardForm wizard) :base(wizard)
		{
			InitializeComponent();
		}
	
	    #endregion Constructors (2) 
	}
}
