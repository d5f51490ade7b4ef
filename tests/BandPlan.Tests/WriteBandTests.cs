/*
 * Drives WRITE BAND through the licence window against a connected radio process, then checks the
 * message boxes, the progress bar and the band log. Messages keeps every box text in the order it
 * appeared, so its count and positions show which paths ran.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BandPlan.Tests
{
    public class WriteBandTests
    {
        [Fact]
        public void WritesThePlanOnceWithACallSign()
        {
            using (new Radio())
            using (var window = new Window())
            {
                window.Connect();
                // An empty call sign comes first, then a valid write, then an identical repeat;
                // each gives one box, checked in that order below.
                window.WriteBand("");
                window.WriteBand("SM5ABC");
                window.WriteBand("SM5ABC");

                Assert.Equal(3, window.Messages.Count);
                Assert.StartsWith("CALLSIGN error", window.Messages[0]);
                Assert.StartsWith("Band Plan updated.", window.Messages[1]);
                Assert.StartsWith("Band Plan is already updated.", window.Messages[2]);
            }
        }

        [Fact]
        public void DeclinedLicenceWritesNothing()
        {
            using (new Radio())
            using (var window = new Window())
            {
                window.Connect();
                window.WriteBand("SM5ABC", "buttonDecline");

                var progress = window.Find<ProgressBar>("progressBarBande");
                // Value staying at Minimum shows that no writing progress was made after DECLINE.
                Assert.Equal(progress.Minimum, progress.Value);
                Assert.Empty(window.Messages);
                Assert.All(window.LogRows(), row => Assert.Equal("null", row[0]));
                // A later accepted write still succeeds, so declining left nothing behind that
                // would block it.
                window.WriteBand("SM5ABC");
                Assert.StartsWith("Band Plan updated.", Assert.Single(window.Messages));
            }
        }

        [Fact]
        public void ReadLogShowsTheWrite()
        {
            using (new Radio())
            using (var window = new Window())
            {
                window.Connect();
                window.WriteBand("SM5ABC");

                string[][] rows = window.LogRows();
                Assert.Equal(8, rows.Length);
                Assert.Equal(new[] { "1", "null", "2 - Acquirente" }, rows[0].Take(3));
                // The format dd\\MM\\yy gives day, month and two-digit year separated by single
                // backslashes, followed by a space.
                Assert.StartsWith(DateTime.Now.ToString("dd\\\\MM\\\\yy "), rows[0][3]);
                Assert.Equal("SM5ABC", rows[0][4]);
                // Only the first of the eight log entries is filled; every cell of the other seven
                // reads null.
                Assert.All(rows.Skip(1), row => Assert.All(row, cell => Assert.Equal("null", cell)));
            }
        }

        [Fact]
        public void ResetLogBandeClearsTheLog()
        {
            using (new Radio())
            using (var window = new Window())
            {
                window.Connect();
                window.WriteBand("SM5ABC");
                var reset = window.Find<Button>("buttonResetLogBande");
                Assert.False(reset.Enabled);
                // Reset stays disabled until the check box is ticked, and Answer becomes Yes
                // because the confirmation box offers Yes and No instead of OK.
                window.Find<CheckBox>("checkBoxEnableResetLog").Checked = true;
                window.Answer = "Yes";
                window.Click("buttonResetLogBande");

                // Last is used because the box from the earlier write was recorded before the
                // confirmation.
                Assert.StartsWith("Sei proprio sicuro", window.Messages.Last());
                Assert.All(window.LogRows(), row => Assert.All(row, cell => Assert.Equal("null", cell)));
            }
        }
    }
}
