/*
 * Checks discovery and opening against the radio process. With the process running, discovery
 * selects its port and enables Open; without it, a warning box appears and Open stays disabled.
 * Opening shows the serial number and UI version, and the -r and -u 3.5 process arguments make the
 * form refuse band writing.
 */
using System.Windows.Forms;
using Xunit;

namespace BandPlan.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void DiscoveryFindsTheRadioInCatMode()
        {
            using (new Radio())
            using (var window = new Window())
            {
                window.Click("buttonDiscovery");

                // The expected port comes from Radio, so discovery must have picked the path that
                // the process created.
                Assert.Equal(Radio.PortName, window.Text("comboBoxCOM"));
                Assert.Equal("Found 1 FDM-DUO", window.Text("labelINFO"));
                Assert.True(window.Find<Button>("buttonOpen").Enabled);
                // No box was answered by the timer, so discovery raised no message.
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void DiscoveryWithoutRadioWarns()
        {
            using (var window = new Window())
            {
                window.Click("buttonDiscovery");

                Assert.StartsWith("No FDM-DUO connected.", Assert.Single(window.Messages));
                Assert.False(window.Find<Button>("buttonOpen").Enabled);
            }
        }

        [Fact]
        public void OpenShowsSerialNumberAndEnablesWriteBand()
        {
            using (new Radio())
            using (var window = new Window())
            {
                window.Connect();

                Assert.Equal("FDMDUO00012345", window.Text("textBoxSN"));
                Assert.Equal("ver UI: 3.6", window.Text("labelverUI"));
                Assert.True(window.Find<Button>("buttonWRBANDE").Enabled);
            }
        }

        /// <summary>
        /// Each argument makes the process report a condition that the form must show as the given
        /// info text, with WRITE BAND left disabled.
        /// </summary>
        [Theory]
        [InlineData("-r", "FDM-DUO is not Transceiver type, Band Plan not enabled.")]
        [InlineData("-u 3.5", "FDM-DUO firmware version not enabled to update Band Plan.")]
        public void OpenRefusesWriteBand(string radio, string info)
        {
            using (new Radio(radio))
            using (var window = new Window())
            {
                window.Connect();

                Assert.Equal(info, window.Text("labelINFO"));
                Assert.False(window.Find<Button>("buttonWRBANDE").Enabled);
            }
        }
    }
}
