/*
 * Checks the window as it first appears, before any radio is involved: its title, its heading and
 * the ten-row band table. Each row's cells are joined with spaces, and the first and last rows are
 * compared.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BandPlan.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShowsTheSwedishBandPlan()
        {
            using (var window = new Window())
            {
                Assert.Equal("BPS ver.2.0-U", window.Form.Text);
                Assert.Equal("Band Plan SWEDEN", window.Text("lblTitle"));
                var rows = window.Find<DataGridView>("dataGridBande").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                Assert.Equal(10, rows.Length);
                Assert.Equal("0 1810000 2000000", rows[0]);
                Assert.Equal("9 50000000 52000000", rows[9]);
            }
        }
    }
}
