/*
 * Checks that the master view page, placed in a WizardForm without being shown, labels its field
 * "Master Page name:" and that typing into its text box makes the name readable from the wizard as
 * ViewName.
 */
namespace SpringExtWeb.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Practices.WizardFramework;
    using SpringExtWeb.CustomWizardPages.CreateMasterViewPage;
    using Xunit;

    public class WizardPageTests
    {
        [Fact]
        public void MasterViewPageHandsTypedNameToRecipe()
        {
            using (WizardForm wizard = new WizardForm())
            {
                CreateMasterViewPage page = new CreateMasterViewPage(wizard);
                wizard.Controls.Add(page);

                Assert.Equal("Master Page name:", page.Controls.OfType<Label>().Single().Text);
                page.Controls.OfType<TextBox>().Single().Text = "Site";
                Assert.Equal("Site", wizard.GetValue("ViewName"));
            }
        }
    }
}
