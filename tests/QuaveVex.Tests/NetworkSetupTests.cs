using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class NetworkSetupTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Configure Network on the main window, unit 1 selected on the network screen</summary>
        static NetworkSettings OpenNetworkSetup(Form1 form, out formNetworkSetup setup)
        {
            Field<Button>(form, "btnNetworkSetup").PerformClick();
            setup = (formNetworkSetup)Application.OpenForms["formNetworkSetup"];
            TreeView tree = Field<TreeView>(setup, "trvAllUnit");
            tree.SelectedNode = tree.Nodes[0];
            NetworkSettings settings = Field<NetworkSettings>(setup, "networkSettings1");
            settings.Data_Chang_Flag = 1;
            return settings;
        }

        static string Query(string address, string key)
        {
            string reply;
            Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module(address), key, out reply));
            NIVISA.Instatnce.ComClose_processed();
            return reply;
        }

        [Fact]
        public void Apply_WritesTheSettingsAndTheUnitIsReadAgainAtItsNewAddress()
        {
            try
            {
                using (Form1 form = new Form1())
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                {
                    Form1.IP_BUF = new string[0];
                    form.Show();
                    form.SearchUnits();
                    Assert.Equal("mt8870a-a", Form1.UnitParam[0].DnsHostName);

                    formNetworkSetup setup;
                    NetworkSettings settings = OpenNetworkSetup(form, out setup);
                    Field<TextBox>(settings, "txtDnsHostName").Text = "qv-net";
                    Field<TextBox>(settings, "txtModuleIpV4_2").Text = "198.18.1.5";
                    Field<Button>(setup, "btnUpdate").PerformClick();

                    Assert.Equal(new[] { "Setup all parameter?" }, boxes.Texts);
                    Assert.Equal("qv-net", Form1.UnitParam[0].DnsHostName);
                    Assert.Equal("198.18.1.5", Form1.UnitParam[0].ModuleParam[1].IpAddress_Current);
                    Assert.Equal("6201000002", Form1.UnitParam[0].ModuleParam[1].ModuleSn);
                    Assert.Equal("qv-net-2", Query("198.18.1.5", "HOSTNAME?"));
                }
            }
            finally
            {
                Instruments.Start(Instruments.Unit1);
            }
        }

        [Fact]
        public void Apply_RefusesABadAddressAndAnEmptyHostNameBeforeSending()
        {
            using (Form1 form = new Form1())
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Form1.IP_BUF = new string[0];
                form.Show();
                form.SearchUnits();

                formNetworkSetup setup;
                NetworkSettings settings = OpenNetworkSetup(form, out setup);
                Field<TextBox>(settings, "txtModuleIpV4_1").Text = "224.18.1.1";
                Field<Button>(setup, "btnUpdate").PerformClick();
                Field<TextBox>(settings, "txtModuleIpV4_1").Text = "198.18.1.1";
                Field<TextBox>(settings, "txtDnsHostName").Text = "";
                Field<Button>(setup, "btnUpdate").PerformClick();

                Assert.Equal(new[] { "V4 IP Address: Module 1 parameter error", "Host Name: parameter error" }, boxes.Texts);
                Assert.Equal("198.18.1.1,198.18.1.2,198.18.1.103,198.18.1.104", Query("198.18.1.1", "IPV4_STATIC_ADDR_ALLMODULE?"));
                Assert.Equal("mt8870a-a-1", Query("198.18.1.1", "HOSTNAME?"));
                setup.Close();
            }
        }
    }
}
