/*
 * Test helpers. Radio starts the stubs/fdmduo process and deletes the port path when disposed, and
 * Window shows Form1 and drives it by control name. A 100 ms Windows Forms timer answers every
 * open message box by clicking the button whose text equals Answer, and it records each box's text
 * in Messages, so modal boxes opened during a click do not stall a test. Parallel runs are
 * disabled because all tests share one port path and the application-wide OpenForms list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BandPlan.Tests
{
    // the FDM-DUO stand-in (stubs/fdmduo) for one test; the tests run under stubs/serial.sh
    sealed class Radio : IDisposable
    {
        public const string PortName = "/dev/ttyUSB0";
        readonly Process process;

        public Radio(string args = "")
        {
            // Walks up parent directories from the test output folder to the first one that
            // contains stubs.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            process = Process.Start(new ProcessStartInfo(Path.Combine(dir, "stubs", "fdmduo"), args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the process prints one line, so the port exists before the form looks
            // for it.
            process.StandardOutput.ReadLine();   // the link is made
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            // Removing the port path lets a later test without a Radio find no device.
            File.Delete(PortName);
        }
    }

    // Form1 as Program.Main creates it, its message boxes answered from a Windows Forms timer
    sealed class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();
        public readonly List<string> Messages = new List<string>();
        public string Answer = "OK";
        readonly Timer timer = new Timer { Interval = 100 };

        public Window()
        {
            Form.Show();
            timer.Tick += AnswerMessageBox;
            timer.Start();
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches the whole control tree; Single throws unless exactly one control has that
            // name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        public void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        public void Connect()
        {
            Click("buttonDiscovery");
            Click("buttonOpen");
        }

        // WRITE BAND, then ACCEPT or DECLINE in the licence window
        public void WriteBand(string callSign, string licence = "buttonAccept")
        {
            Find<TextBox>("textBoxCalSign").Text = callSign;
            Click("buttonWRBANDE");
            Form2 licenceForm = Application.OpenForms.OfType<Form2>().Single();
            ((Button)licenceForm.Controls.Find(licence, true).Single()).PerformClick();
        }

        public string[][] LogRows()
        {
            Click("buttonReadLogBande");
            // Trailing NUL characters are trimmed from each cell value so it compares equal to
            // plain strings.
            return Find<DataGridView>("dataGridViewLogBande").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString().TrimEnd('\0')).ToArray())
                .ToArray();
        }

        void AnswerMessageBox(object sender, EventArgs e)
        {
            // ToArray takes a snapshot first, because clicking a button closes the box and changes
            // OpenForms while it is being enumerated.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
            {
                // Reads the box text from a private field by reflection, since the box form
                // exposes no public property for it.
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                // Single throws if no button text matches Answer, for example when Answer is OK
                // but the box shows Yes and No.
                box.Controls.OfType<Button>().Single(b => b.Text == Answer).PerformClick();
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            Form.Dispose();
        }
    }
}
