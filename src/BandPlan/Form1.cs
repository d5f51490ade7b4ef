/*
 * Finds serial ports with a responding device, reads the device's identity, and when its type and
 * firmware allow it, writes one built-in band table into the device's memory while adding a record
 * to a small log kept on the device. The Discovery button probes every port, and the Open button
 * runs OpenSerialPortService, which calls GoService to fill the serial and version labels and
 * enable writing. The write button opens Form2 with FormInfo as its callback. FormInfo compares
 * the device's zone 4 with Bande, adds a log record in zone 13 through AggiungiRecordLogBande and
 * WriteLog, then writes zone 4 through WriteZona. All device traffic goes through SendCmd on the
 * shared Port field, and each higher-level routine opens that port itself and closes it again when
 * done.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Diagnostics;

namespace BandPlan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each table is hex text with two characters per byte, turned into bytes by
        /// StringToByteArray. The constructor reads the bytes as 9-byte records: two big-endian
        /// 32-bit values followed by one byte. WriteZona sends the same bytes to zone 4 as 21
        /// blocks of 9 bytes. Trailing all-zero records are left out of the grid but are sent like
        /// any other record.
        /// </summary>
        string BandeItalia     = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF080030A32C001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeItalia_60m = "001B9E50001E848001003567E00039FBC0010051A84C0051E2E401006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF080030A32C001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeGermania   = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeGermania_60m = "001B9E50001E848001003567E00039FBC0010051A84C0051E2E401006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeGermania_Transverter = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D513001019BFCC001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeGermania_60m_Transverter = "001B9E50001E848001003567E00039FBC0010051A84C0051E2E401006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D513001019BFCC001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeNorvegia   = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017980A0017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeNorvegia_60m = "001B9E50001E848001003567E00039FBC001005042E000528CD001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017980A0017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandNetherlands = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandNetherlands_60m = "001B9E50001E848001003567E00039FBC0010051A2700053291001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeSvezia     = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeSvezia_60m = "001B9E50001E848001003567E00039FBC0010051A84C0051E2E401006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeENG        = "001B9E50001E848001003567E00039FBC00100503D0400527F2401006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF080030A32C001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeENG_54     = "001B9E50001E848001003567E00039FBC00100503D0400527F2401006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800337F98001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeStatiUniti   = "001B7740001E848001003567E0003D0900010051564400515C2001005194C400519AA0010051BDC80051C3A4010051F66C0051FC48010052736C0052794801006ACFC0006F63A001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800337F98001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeAustralia    = "001B7740001C9C3801003567E0003875200100399E000039FBC001006ACFC0006F63A001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800337F98001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeGrecia       = "001B9E50001C3A9001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandeTaiwan       = "001B7740001CFDE001003567E0003598B40100362B3000365C0401006ACFC0006C566001009A9250009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101ACC5A001C52FA00102FAF08002FB21540102FC9E3002FCCF0401000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandSblocDeTelek  = "001B774001C52FA00102FAF0800337F98001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandJapan         = "001B9E50001BD8E801001D1B2C001D2EB401003567E000368CD8010036EA9800371D600100382700003842580100387CF00038B3A001003924E800398690010039D898003A0F4801006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800337F98001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandBelgio        = "001B9E50001E848001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        string BandSpagna        = "001B9E50001C3A9001003567E00039FBC001006ACFC0006DDD0001009A1D20009AE0700100D59F8000DAF6B0010113B220011538C00101406F4001474D1001017BCA90017D51300101AB3F0001C52FA00102FAF0800319750001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        /// <summary>
        /// Used only to build the window title.
        /// </summary>
        string ver="2.0";
        /// <summary>
        /// The selected hex table. The constructor fills the grid from it, and FormInfo both
        /// compares the device's zone 4 against it and writes it to the device.
        /// </summary>
        string Bande = "";
        /// <summary>
        /// Title is shown in lblTitle. WriteLog copies TipoUtente into byte 1 and Tipobande into
        /// byte 2 of each log record. A TipoUtente of 1 also makes the form taller, forces a write
        /// even when the table already matches, and skips the call sign check.
        /// </summary>
        string Title = "";
        private byte Tipobande = 0;
        private byte TipoUtente = 0;
        /// <summary>
        /// Shared by every routine. Each one closes any open port, assigns a new SerialPort and
        /// closes it when done. Only SendCmd and GoService expect to receive it already open.
        /// </summary>
        SerialPort Port;
        Form2 LicenceForm;
        /// <summary>
        /// Set by GoService from the firmware reply. Only the value 2 lets the write button be
        /// enabled.
        /// </summary>
        int TipoFDM = 0;


        public Form1()
        {
            InitializeComponent();
            // Lists the port names only and does no probing. The Discovery button later replaces
            // this list with the ports that actually answer.
            DiscoveryPort();

            // Fixes culture-dependent formatting on the UI thread to en-US, whatever the system
            // settings are.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");

            string Utente = "U";

            // Each assignment replaces the previous one, so the table in effect is the one
            // assigned after this run of lines.
            Bande = BandeItalia;
            Bande = BandeItalia_60m;
            Bande = BandeGermania;
            Bande = BandeGermania_60m;
            Bande = BandeGermania_Transverter;
            Bande = BandeGermania_60m_Transverter;
            Bande = BandeNorvegia;
            Bande = BandeNorvegia_60m;
            Bande = BandNetherlands;
            Bande = BandNetherlands_60m;
            Bande = BandeSvezia;
            Bande = BandeSvezia_60m;
            Bande = BandeENG;
            Bande = BandeENG_54;
            Bande = BandeStatiUniti;
            Bande = BandeAustralia;
            Bande = BandeGrecia;
            Bande = BandeTaiwan;
            Bande = BandSblocDeTelek;
            Bande = BandJapan;
            Bande = BandBelgio;
            Bande = BandSpagna;

            // The grid displays this table and the write sends it. Title, Tipobande and TipoUtente
            // below are stored in the log next to it, so they have to describe the same table.
            Bande = BandeSvezia; //usa di default


            Title = "SWEDEN";
            Tipobande = 17;
            TipoUtente = 2;

            Utente = "U";


            // The designer places the log buttons, the checkbox and the grid from y=555 downward.
            // A height of 580 leaves them outside the window, so only a TipoUtente of 1 can read
            // or reset the log.
            if (TipoUtente != 1)
            {
                this.Height = 580;
            }
            else
            {
                this.Height = 865;
            }

            this.Text = "BPS ver." + ver + "-" + Utente;
            lblTitle.Text = "Band Plan " + Title;


            // Nrecord is the byte count divided by 9, so a trailing partial record is ignored. For
            // example, 190 bytes give 21 records and the last byte is skipped.
            byte[] b = StringToByteArray(Bande);
            byte[] L = new byte[4];
            int Nr = b.Length;
            int rword = 9;
            int Nrecord = Nr / rword;
            int i;

            dataGridBande.Rows.Clear();
            for (i = 0; i < Nrecord; i++)
            {

                // The table stores each value with its most significant byte first, while
                // BitConverter reads machine order, which is little-endian on x86 and x64. That is
                // why the bytes are reversed into L. For example, 00 00 01 02 becomes L = 02 01 00
                // 00, and Ifreq1 = 258.
                L[0] = b[(i * rword) + 3];
                L[1] = b[(i * rword) + 2];
                L[2] = b[(i * rword) + 1];
                L[3] = b[(i * rword) + 0];
                int Ifreq1 = BitConverter.ToInt32(L, 0);

                L[0] = b[(i * rword) + 7];
                L[1] = b[(i * rword) + 6];
                L[2] = b[(i * rword) + 5];
                L[3] = b[(i * rword) + 4];
                int Ifreq2 = BitConverter.ToInt32(L, 0);

                int Itx = b[(i * rword) + 8];
                // A record with either value at zero is padding and gets no row. The # column
                // shows the record position i, so row numbers skip any zero record that sits
                // between used ones.
                if ((Ifreq1 != 0) && (Ifreq2 != 0))
                {
                    dataGridBande.Rows.Add(i, Ifreq1, Ifreq2);
                }

            }
            dataGridBande.Refresh();
        }

        /// <summary>
        /// Closes the shared port if it is open, then fills the combo with every name the OS
        /// reports and selects the last one. The device itself is not contacted.
        /// </summary>
        void DiscoveryPort()
        {
            if (Port != null && Port.IsOpen)
                Port.Close();

            comboBoxCOM.Items.Clear();
            string[] PortList = SerialPort.GetPortNames();
            foreach (string s in PortList)
            {
                comboBoxCOM.Items.Add(s);
            }
            if (comboBoxCOM.Items.Count > 0)
                comboBoxCOM.SelectedIndex = comboBoxCOM.Items.Count - 1;


        }

        private void buttonDiscovery_Click(object sender, EventArgs e)
        {
            // Opening and writing are switched off first. Only a port that answers below turns
            // Open back on, and writing stays off until GoService approves the device.
            buttonOpen.Enabled = false;
            buttonWRBANDE.Enabled = false;

            buttonOpen.Refresh();

            textBoxSN.Text = "";
            textBoxSN.Refresh();
            labelverUI.Text = "Ver UI:";
            labelverUI.Refresh();


            // The bar starts at 10, advances 1 per port, and jumps to its Maximum when the scan
            // ends.
            progressBarBande.Value = 0;
            progressBarBande.Value = progressBarBande.Value + 10;
            progressBarBande.Refresh();

            comboBoxCOM.Text = "";
            comboBoxCOM.Items.Clear();
            comboBoxCOM.Refresh();

            Thread.Sleep(20);
            string[] PortList = SerialPort.GetPortNames();




            foreach (string COM in PortList)
            {
                progressBarBande.Value = progressBarBande.Value + 1;
                progressBarBande.Refresh();

                if (Port != null && Port.IsOpen) Port.Close();

                // First try uses the binary framing that every later command needs: 38400 baud, 8
                // data bits, no parity, two stop bits, and a 500 ms read timeout.
                Port = new SerialPort(COM, 38400, Parity.None, 8, StopBits.Two);
                Port.ReadTimeout = 500;

                try
                {

                    int stato = 0;


                    int cont = 0;
                    Port.Open();
                    byte[] buf = new byte[1024];
                    // This four-byte ASCII text command is sent only in the fallback path below,
                    // at several baud rates with one stop bit.
                    byte[] Cmd = new byte[4];

                    Cmd[0] = (byte)'S';
                    Cmd[1] = (byte)'E';
                    Cmd[2] = (byte)'1';
                    Cmd[3] = (byte)';';

                    // At most two model queries, each waiting 250 ms. SendCmd resends once
                    // internally, so up to four frames go out before the fallback starts.
                    while (cont < 2)
                    {
                        stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 250);     //read model number 
                        if (stato == 0) break;
                        cont++;
                    }

                    // A port that answered is listed and closed, and the Open and Read Log buttons
                    // are enabled. The loop then moves on to the next port.
                    if (stato == 0)
                    {

                        string model = BitConverter.ToString(buf, 0, 1).Replace("-", " ");

                        comboBoxCOM.Items.Add(COM);
                        Port.Close();
                        buttonOpen.Enabled = true;
                        buttonReadLogBande.Enabled = true;

                    }
                    else
                    {
                        // No reply with binary framing. The text command is sent at 9600, 38400,
                        // 57600 and 115200 baud, with one stop bit, in that order. Each attempt
                        // opens the port, writes, waits 500 ms and closes. An exception at any
                        // rate is caught so the next rate is still tried.
                        Port.Close();
                        Port = new SerialPort(COM, 9600, Parity.None, 8, StopBits.One);
                        Port.ReadTimeout = 500;
                        if (Port.IsOpen)
                        {
                            Port.Close();
                        }
                        try
                        {
                            Port.Open();
                            Port.Write(Cmd, 0, Cmd.Length);
                            Thread.Sleep(500);
                            Port.Close();
                        }
                        catch (Exception)
                        {
                            Port.Close();
                        }

                        Port = new SerialPort(COM, 38400, Parity.None, 8, StopBits.One);
                        Port.ReadTimeout = 500;
                        if (Port.IsOpen)
                        {
                            Port.Close();
                        }
                        try
                        {
                            Port.Open();
                            Port.Write(Cmd, 0, Cmd.Length);
                            Thread.Sleep(500);
                            Port.Close();
                        }
                        catch (Exception)
                        {
                            Port.Close();
                        }

                        Port = new SerialPort(COM, 57600, Parity.None, 8, StopBits.One);
                        Port.ReadTimeout = 500;
                        if (Port.IsOpen)
                        {
                            Port.Close();
                        }
                        try
                        {
                            Port.Open();
                            Port.Write(Cmd, 0, Cmd.Length);
                            Thread.Sleep(500);
                            Port.Close();
                        }
                        catch (Exception)
                        {
                            Port.Close();
                        }

                        Port = new SerialPort(COM, 115200, Parity.None, 8, StopBits.One);
                        Port.ReadTimeout = 500;
                        if (Port.IsOpen)
                        {
                            Port.Close();
                        }
                        try
                        {
                            Port.Open();
                            Port.Write(Cmd, 0, Cmd.Length);
                            Thread.Sleep(500);
                            Port.Close();
                        }
                        catch (Exception)
                        {
                            Port.Close();
                        }

                        if (Port != null && Port.IsOpen)
                        {
                            Port.Close();
                        }
                        // Back to binary framing to check whether the device answers after the
                        // text commands.
                        Port = new SerialPort(COM, 38400, Parity.None, 8, StopBits.Two);
                        Port.ReadTimeout = 500;





                        // Exceptions from opening or talking to this port are swallowed, so a busy
                        // or missing port simply drops out of the scan.
                        try
                        {
                            Port.Open();
                            // The first query waits 500 ms. Further 250 ms queries are started
                            // while less than 1.5 s has passed since that first query finished.
                            // Each call can take twice its wait because of the internal resend, so
                            // the whole retry can run past 1.5 s.
                            stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 500);     //read model number 


                            Stopwatch sw = Stopwatch.StartNew();
                            while ((stato != 0) && (sw.ElapsedMilliseconds < 1500))
                            {
                                stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 250);     //read model number 
                            }
                            sw.Stop();


                            if (stato == 0)
                            {
                                buttonOpen.Enabled = true;
                                buttonReadLogBande.Enabled = true;
                                comboBoxCOM.Items.Add(COM);
                                Port.Close();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }//fine try
                catch (Exception)
                {
                }
            }//fine foreach




            // labelINFO is cleared here and only filled again when at least one port answered.
            progressBarBande.Value = progressBarBande.Maximum;
            labelINFO.Text = "";
            // buttonOpen is enabled only when some port answered. If none did, the warning is
            // shown and the combo stays empty.
            if (buttonOpen.Enabled == false)
            {
                MessageBox.Show("No FDM-DUO connected.\n\nPlease connect an FDM-DUO and repeat the Discovery.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (comboBoxCOM.Items.Count > 0)
                comboBoxCOM.SelectedIndex = comboBoxCOM.Items.Count - 1;

            // The count equals the number of ports that answered, because only those were added
            // back to the combo.
            labelINFO.Text = "Found " + comboBoxCOM.Items.Count + " FDM-DUO";

        }

        /// <summary>
        /// Clears the identity labels and disables writing. It then runs the open-and-identify
        /// sequence and re-enables Open whatever the outcome.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            textBoxSN.Text = "";
            textBoxSN.Refresh();
            labelverUI.Text = "Ver UI:";
            buttonOpen.Enabled = false;
            buttonOpen.Refresh();

            if (Port != null && Port.IsOpen)
                Port.Close();

            buttonWRBANDE.Enabled = false;
            OpenSerialPortService();
            buttonOpen.Enabled = true;
        }

        /// <summary>
        /// Opens the port named in the combo with binary framing. Returns 0 on success, or 1 after
        /// showing an error box. Every zone read and write starts here, so each one gets a freshly
        /// opened port. Callers turn the 1 into their own error code.
        /// </summary>
        private int OpenSerialPort()
        {
            try
            {
                if (Port != null && Port.IsOpen)
                    Port.Close();

                // An empty or unknown port name makes Open throw, which ends in the error box and
                // a return of 1.
                Port = new SerialPort(comboBoxCOM.Text, 38400, Parity.None, 8, StopBits.Two);
                Port.ReadTimeout = 500;

                try
                {
                    Port.Open();
                    return 0;

                }
                catch (Exception)
                {
                    MessageBox.Show("COM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }

            }//fine try
            catch (Exception)
            {
                MessageBox.Show("COM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
        }


        //=========================================================
        private int SendCmd(byte data1, byte data2,byte data3,byte data4,byte cmd, int readNByte, ref byte[] CmdRead, int Timeouts)
        {
            // Every exchange with the device goes through here. It sends a five-byte frame and,
            // when readNByte > 0, waits for exactly readNByte reply bytes in CmdRead. Returns 0 on
            // success, 1 on TimeoutException, 2 on a short read, 3 when no full reply arrives even
            // after one resend, and 4 when the port is closed. Other exceptions reach the caller.
            byte[] Cmd = new byte[5];
            int Cont=0;

          try
            {



                // The caller must open Port before calling. This method never opens it.
                if (!Port.IsOpen) return (4);   //error

                // The frame is the four data bytes in order, then the command byte. Before it is
                // sent, any pending input is drained into CmdRead, so a late reply to an earlier
                // command is not taken as the reply to this one.
                Cmd[0] = data1;
                Cmd[1] = data2;
                Cmd[2] = data3;
                Cmd[3] = data4;
                Cmd[4] = cmd;



                while (Port.BytesToRead != 0) Cont = Port.Read(CmdRead, 0, readNByte);
                Port.Write(Cmd, 0, Cmd.Length);


                if (readNByte > 0)
                {

                    // Busy-waits on the UI thread by polling BytesToRead. The wait ends only when
                    // the count exactly equals readNByte or when Timeouts milliseconds pass, so a
                    // reply longer than expected also runs into the timeout.
                    Stopwatch sw = Stopwatch.StartNew();
                    do { } while ((Port.BytesToRead != readNByte) && (sw.ElapsedMilliseconds < Timeouts));
                    sw.Stop();

                    if (Port.BytesToRead == readNByte)
                    {
                        Cont = Port.Read(CmdRead, 0, readNByte);
                    }
                    else
                    {
                        // The same frame is resent once. A single call can therefore block for
                        // about twice Timeouts, for example 500 ms when Timeouts is 250.
                        Port.Write(Cmd, 0, Cmd.Length);


                        sw = Stopwatch.StartNew();
                        do { } while ((Port.BytesToRead != readNByte) && (sw.ElapsedMilliseconds < Timeouts));
                        sw.Stop();

                        if (Port.BytesToRead == readNByte)
                        {
                            Cont = Port.Read(CmdRead, 0, readNByte);
                        }
                        else
                        {
                            return (3);   //error
                        }
                    }
                    // Read returns only what is buffered, up to readNByte. Fewer bytes than
                    // requested are reported as 2.
                    if (Cont < readNByte) return (2);   //error
                }
            }//fine try
            catch (System.TimeoutException)
            {
                return (1);   //error
            }

            return (0);    //no error
        }

       

        /// <summary>
        /// Runs the same probe as discovery, but only on the selected port. The fallback pauses 100
        /// ms instead of 500 ms, failures are reported in message boxes, and on a reply GoService
        /// runs while the port is still open, after which the port is closed.
        /// </summary>
        private void OpenSerialPortService()
        {
            byte[] Cmd = new byte[4];

            Cmd[0] = (byte)'S';
            Cmd[1] = (byte)'E';
            Cmd[2] = (byte)'1';
            Cmd[3] = (byte)';';

            int Stato = 1;
            byte[] buf = new byte[1024];

            try
            {
                if (OpenSerialPort() == 1) { return; }

                // The loop runs once, so this is a single query plus SendCmd's own resend.
                for (int cont = 0; cont < 1; cont++)
                {
                    Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 250);     //read model number 

                    if (Stato == 0) break;
                }

                if (Stato == 0)
                {

                    string model = BitConverter.ToString(buf, 0, 1).Replace("-", " ");

                    // GoService expects the port to be open and leaves closing it to this method.
                    GoService();
                    Port.Close();
                    buttonOpen.Enabled = true;

                }
                else
                {
                    Port.Close();
                    // Same text-command fallback as discovery. Here a failure at any baud rate
                    // shows an error and ends the whole attempt.
                    Port = new SerialPort(comboBoxCOM.Text, 9600, Parity.None, 8, StopBits.One);
                    Port.ReadTimeout = 500;
                    if (Port.IsOpen)
                    { Port.Close(); }
                    try
                    {
                        Port.Open();
                        Port.Write(Cmd, 0, Cmd.Length);
                        Thread.Sleep(100);
                        Port.Close();
                    }
                    catch (Exception)
                    {
                        Port.Close();
                        MessageBox.Show( "COM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Port = new SerialPort(comboBoxCOM.Text, 38400, Parity.None, 8, StopBits.One);
                    Port.ReadTimeout = 500;
                    if (Port.IsOpen)
                    { Port.Close(); }
                    try
                    {
                        Port.Open();
                        Port.Write(Cmd, 0, Cmd.Length);
                        Thread.Sleep(100);
                        Port.Close();
                    }
                    catch (Exception)
                    {
                        Port.Close();
                        MessageBox.Show( "COM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Port = new SerialPort(comboBoxCOM.Text, 57600, Parity.None, 8, StopBits.One);
                    Port.ReadTimeout = 500;
                    if (Port.IsOpen)
                    { Port.Close(); }
                    try
                    {
                        Port.Open();
                        Port.Write(Cmd, 0, Cmd.Length);
                        Thread.Sleep(100);
                        Port.Close();
                    }
                    catch (Exception)
                    {
                        Port.Close();
                        MessageBox.Show( "COM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Port = new SerialPort(comboBoxCOM.Text, 115200, Parity.None, 8, StopBits.One);
                    Port.ReadTimeout = 500;
                    if (Port.IsOpen)
                    { Port.Close(); }
                    try
                    {
                        Port.Open();
                        Port.Write(Cmd, 0, Cmd.Length);
                        Thread.Sleep(100);
                        Port.Close();
                    }
                    catch (Exception)
                    {
                        Port.Close();
                        MessageBox.Show( "COM error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    // Reopens with binary framing. On failure OpenSerialPort has already shown its
                    // error box.
                    if (OpenSerialPort() == 1)
                    { return; }

                    Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 500);  //read model number


                    //conta per 1,5 secondi al massimo in attesa che il DUO risponda
                    Stopwatch sw = Stopwatch.StartNew();
                    while ((Stato != 0) && (sw.ElapsedMilliseconds < 1500))
                    {
                        Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 250);     //read model number 
                    }
                    sw.Stop();


                    if (Stato == 0)
                    {
                        buttonOpen.Enabled = true;
                        GoService();
                        Port.Close();
                    }
                    else
                    {
                        MessageBox.Show( "FDM-DUO Service error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }//fine try
            catch (Exception)
            {
                Port.Close();
                MessageBox.Show( "FDM-DUO error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queries the open port in a fixed order: model, then a 3-byte firmware identifier, then
        /// the 64-byte data area, then a 1-byte query. Any failed step closes the port and returns
        /// before the write button is enabled. The serial and version labels are filled only if the
        /// data-area read succeeds.
        /// </summary>
        private void GoService()
        {
            byte[] buf = new byte[1024];
            int Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 250);     //read model number 

            if (Stato != 0)
            {
                Port.Close();
                return;
            }

            // The 3-byte reply decides TipoFDM below. Only bytes 0 and 2 are examined.
            Stato = SendCmd(3, 5, 2, 0xFE, 0xD6, 3, ref buf, 250);      //read versione firmwere
            if (Stato != 0)
            {
                Port.Close();
                return;
            }

            string model = BitConverter.ToString(buf, 0, 3).Replace("-", " ");

        
            //determina se il firmware e' dell'FDM-DUO non T
            if ((buf[0] == 0x54) && (buf[2] == 0xBD))
            {
                TipoFDM = 1;
            }
            else
            {
                if ((buf[0] == 0x26) && (buf[2] == 0xA6))
                {
                    TipoFDM = 2;
                }
                else
                {
                    TipoFDM = 0;
                }
            }


            // From this 64-byte reply, bytes 8 and 9 give the UI version, bytes 40 and 41 hold a
            // marker, and bytes 42 to 55 hold the serial characters.
            Stato = SendCmd(0x40, 0x00, 0x02, 0xFE, 0xD6, 0x40, ref buf, 250);   //read data area
            if (Stato != 0)
            {
                Port.Close();
                return;
            }

            model = BitConverter.ToString(buf, 0, 64).Replace("-", " ");


            // Without the marker bytes the label shows a fixed text instead of a serial number.
            if ((buf[40] == 0xB3) && (buf[41] == 0xAE))
            {
                string model1;
                model1 = "";
                // Each of the 14 bytes becomes a char with that code, with no trimming, so zero
                // bytes stay in the displayed text.
                for (int i = 0; i < 14; i++) model1 = model1 + Convert.ToChar(buf[42 + i]);
                textBoxSN.Text = model1;
            }
            else
            {
                textBoxSN.Text = "SN non impostato!";
            }


            // For example, buf[8] = 3 and buf[9] = 6 display "ver UI: 3.6".
            int VER1 = buf[8];
            int VER2 = buf[9];
            labelverUI.Text = "ver UI: " + VER1 + "." + VER2;


            Thread.Sleep(50);

            // leggo lo stato del pulsante Descriambling
            Stato = SendCmd(0, 0, 0x01, 0xAA, 0x55, 0x01, ref buf, 250);      //read Descriambling
            // This query must succeed too. Otherwise the method returns before the write button
            // can be enabled.
            if (Stato != 0)
            {
                Port.Close();
                return;
            }

            // True for a major version above 3, or for major 3 with minor 6 or more. So 3.5 gives
            // false, while 3.6 and 4.0 give true.
            bool FwUpdate = false;
            if (VER1 > 3)
            {
                FwUpdate = true;
            }
            else if ((VER1 == 3) && (VER2 >= 6))
            {
                FwUpdate = true;
            }

            // attiva il tasto di scrittura bande solo se il fdm duo e' di tipo 2 e la versione del firmware e' almeno 3.6

            if (TipoFDM == 2)
            {

                if (FwUpdate == true)
                {
                    buttonWRBANDE.Enabled = true;
                }
                else
                {
                    labelINFO.Text = "FDM-DUO firmware version not enabled to update Band Plan.";
                }
            }
            else
            {
                labelINFO.Text = "FDM-DUO is not Transceiver type, Band Plan not enabled.";
            }
        }

        private void buttonWRBANDE_Click(object sender, EventArgs e)
        {

            // Form2 is shown modelessly with FormInfo as its callback, so this handler returns
            // immediately. The write happens only when FormInfo is called with 1.
            LicenceForm = new Form2(FormInfo);
            LicenceForm.TopMost = true;
            LicenceForm.Show();
            LicenceForm.Refresh();
            progressBarBande.Value = progressBarBande.Minimum + 1;
            progressBarBande.Refresh();


        }

        /// <summary>
        /// cmd 0 resets the progress bar. cmd 1 runs the whole read, compare, log and write
        /// sequence. Other values do nothing. The return is 0 in every case, so the caller cannot
        /// tell success from failure; outcomes are shown only in message boxes.
        /// </summary>
        private int FormInfo(int cmd)
        {
            string strRead;
            int stato;

            switch (cmd)
            {
                case 0:
                    progressBarBande.Value = progressBarBande.Minimum;
                    break;
                case 1:

                    // The zone comes back as uppercase hex without separators. The comparison with
                    // Bande is an exact string match, so length and letter case must match as well
                    // as the bytes.
                    stato = ReadZona(4, out strRead);
                    if (stato == 0)
                    {
                        progressBarBande.Value = progressBarBande.Value + 10;

                        // A matching table is not rewritten and gets no log entry, unless
                        // TipoUtente is 1, which always logs and writes.
                        if ((strRead != Bande) || (TipoUtente == 1))
                        {
                            // The log record is written before the band table, so a failed table
                            // write still leaves a new log record on the device.
                            stato = AggiungiRecordLogBande();
                            if (stato == 0)
                            {
                                progressBarBande.Value = progressBarBande.Value + 10;
                                stato = WriteZona(4, Bande);
                                if (stato == 0)
                                {
                                    progressBarBande.Value = progressBarBande.Maximum;
                                    progressBarBande.Refresh();
                                    MessageBox.Show("Band Plan updated.\n\nPlease restart the FDM-DUO.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return 0;
                                }
                            }
                        }
                        else
                        {
                            progressBarBande.Value = progressBarBande.Minimum;
                            progressBarBande.Refresh();
                            MessageBox.Show("Band Plan is already updated.\n\nPlease restart the FDM-DUO.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return 0;
                        }

                    }

                    // Reached on any failure. What a stato value means depends on the step that
                    // set it. ReadZona gives 1 when the port fails to open and 2 or 3 for
                    // communication. AggiungiRecordLogBande adds 4 for a missing call sign or one
                    // containing a space. WriteZona and WriteLog give 2 when the port fails to
                    // open and 3 for communication.
                    progressBarBande.Value = progressBarBande.Minimum;
                    progressBarBande.Refresh();

                    switch (stato)
                    {
                        case 1:
                            MessageBox.Show( "COM PORT error, Band Plan not upgraded.\n\nPlease try again or contact EVRIVEX.", "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                        case 3:
                            MessageBox.Show( "COM COMMUNICATION error, Band Plan not upgraded.\n\nPlease try again or contact EVRIVEX.", "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 4:
                            MessageBox.Show( "CALLSIGN error, CallSign not inserted.\n\nPlease try again.", "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }

                    break;
            }

            return (0);
        }


        /// <summary>
        /// Each even index starts a two-digit hex byte, so "0A10" becomes {0x0A, 0x10} and an empty
        /// string becomes an empty array. An odd length makes Substring throw on the last
        /// character, and non-hex text throws FormatException.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }



        /// <summary>
        /// Opens its own port, checks that the device answers, reads the zone in fixed-size blocks,
        /// appends each block to strhex as hex, and closes the port. Zone 4 is 21 × 9 = 189 bytes,
        /// or 378 hex characters. Zone 13 is 8 × 16 = 128 bytes, or 256 characters. Any other zone
        /// reads no blocks. Returns 0, 1 when the port fails to open, 2 when the device does not
        /// answer, or 3 on a timeout. On failure strhex holds only the blocks read so far.
        /// </summary>
        int ReadZona(byte zona, out string strhex)
        {
            strhex = "";
            int i;

            byte read_bytes = 64;
            int repeat = 0;
            DataTable DT = new DataTable("Data Table");
            DT.Columns.Add("Addr");
            DT.Columns.Add("Value");

            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");

            if (zona == 4)
            {
                repeat = 21;
                read_bytes = 9;
            }
            else if (zona == 13)
            {
                repeat = 8;
                read_bytes = 16;
            }

            byte[] tmpstr = new byte[read_bytes*repeat];
            try
            {
                int Stato = 0;
                byte[] buf = new byte[1024];

                if (OpenSerialPort() == 1) { return 1; } //errore

                Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 500);     //read model number 
                if (Stato != 0)
                {
                    Port.Close();
                    return (2);
                }

                string model = BitConverter.ToString(buf, 0, 1).Replace("-", " ");




                Thread.Sleep(100);
                int n = 0;
                int cont = 0;

                while (repeat > 0)
                {
                    // The request gives the block length, the block number and the zone, followed
                    // by the fixed read bytes, and expects read_bytes bytes back. The block number
                    // is cast to byte, which is enough for the 21 blocks used here.
                    Stato = SendCmd(read_bytes, (byte)cont, zona, 0xFE, 0xD6, read_bytes, ref buf, 500);
                    if (Stato != 0)
                    {
                        Port.Close();
                        return (2);
                    }

                    // Dashes are removed and BitConverter writes uppercase, giving the same form
                    // as the band tables. FormInfo's string comparison depends on that.
                    model = BitConverter.ToString(buf, 0, read_bytes).Replace("-", "");
                    strhex = strhex + model;
                    for (i = 0; i < read_bytes; i++) DT.Rows.Add(i, buf[i]);


                    for (i = 0; i < read_bytes; i++) tmpstr[n * read_bytes + i] = buf[i];
                    repeat--;
                    cont++;
                    n++;
                }

                Port.Close();

            }
            catch (System.TimeoutException)
            {
                Port.Close();
                return (3);   //error
            }


            return (0);
        }





        /// <summary>
        /// Writes hex data into a zone block by block and then sends a closing command for the
        /// zone. Returns 0 on success, 1 for empty data, 2 when the port fails to open, or 3 for
        /// any communication failure or a model reply whose first byte is not zero. Zone 4 uses 21
        /// blocks of 9 bytes and zone 13 uses 8 blocks of 16.
        /// </summary>
        int WriteZona(byte zona, string dati)
        {
            int Stato = 0;



            // Empty data is rejected before the port is touched.
            if (dati.Length == 0) return (1);


            byte write_bytes = 64;
            int repeat = 0;

            if (zona == 4)
            {
                repeat = 21;
                write_bytes = 9;
            }
            if (zona == 13)
            {
                repeat = 8;
                write_bytes = 16;
            }

            byte[] buf = new byte[1024];
            try
            {

                if (OpenSerialPort() == 1) { return 2; } //errore


                Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 500);     //read model number 
                if (Stato != 0)
                {
                    Port.Close();
                    return (3);
                }

                string model = BitConverter.ToString(buf, 0, 1).Replace("-", " ");
                // Writing continues only when the first byte of the model reply is 0.
                if (model != "00") { return 3; }


                // flash must hold at least repeat × write_bytes bytes: 189 for zone 4 and 128 for
                // zone 13. Anything beyond that is not sent. Fewer bytes cause an
                // IndexOutOfRangeException, which the TimeoutException handler does not catch.
                byte[] flash = StringToByteArray(dati);
                int n = 0;

                //non si deve scrivere CII wb
                if (zona != 0x02)
                {
                    for (int cont = 0; cont < repeat; cont++)
                    {
                        // Each block starts with a header giving its length, its block number and
                        // the zone, before the data chunks follow.
                        Stato = SendCmd(write_bytes, (byte)cont, zona, 0x01, 0xD6, 0x01, ref buf, 500);
                        if (Stato != 0)
                        {
                            Port.Close();
                            return (3);
                        }


                        // Data goes out four bytes per frame. For zone 4 the 9 bytes give bl = 2
                        // and bw = 1: two full frames, then one frame holding a single data byte
                        // padded with zeros, so n advances 9 per block. For zone 13, 16 bytes give
                        // bl = 4 and bw = 0.
                        int bl = write_bytes / 4;
                        int bw = write_bytes % 4;

                        for (int j = 0; j < bl; j++)
                        {
                            Stato = SendCmd(flash[n + 0], flash[n + 1], flash[n + 2], flash[n + 3], 0xDE, 0x01, ref buf, 500);
                            n = n + 4;
                            if (Stato != 0)
                            {
                                Port.Close();
                                return (3);
                            }
                        }
                        if (bw > 0)
                        {
                            switch (bw)
                            {
                                case 4:
                                    Stato = SendCmd(flash[n + 0], flash[n + 1], flash[n + 2], flash[n + 3], 0xDE, 0x01, ref buf, 500);
                                    n = n + 4;
                                    break;
                                case 3:
                                    Stato = SendCmd(flash[n + 0], flash[n + 1], flash[n + 2], 0, 0xDE, 0x01, ref buf, 500);
                                    n = n + 3;
                                    break;
                                case 2:
                                    Stato = SendCmd(flash[n + 0], flash[n + 1], 0, 0, 0xDE, 0x01, ref buf, 500);
                                    n = n + 2;
                                    break;
                                case 1:
                                    Stato = SendCmd(flash[n + 0], 0, 0, 0, 0xDE, 0x01, ref buf, 500);
                                    n = n + 1;
                                    break;
                            }
                            if (Stato != 0)
                            {
                                Port.Close();
                                return (3);
                            }
                        }
                    }

                    // The closing command for the zone is sent once, after all blocks have been
                    // written.
                    Stato = SendCmd(0, 0xFF, zona, 0x01, 0xC5, 0x01, ref buf, 500);
                    if (Stato != 0)
                    {
                        Port.Close();
                        return (3);
                    }

                    if (model != "00") { return 3; }
                    model = BitConverter.ToString(buf, 0, 1).Replace("-", " ");
                }
                model = "OK";


            }
            catch (System.TimeoutException)
            {
                Port.Close();
                return (3);   //error
            }
            Port.Close();

            return (0);
        }

        /// <summary>
        /// Builds one 16-byte log record and writes it to slot offset (0 to 7) of zone 13, as a
        /// block header plus four 4-byte frames. Unlike WriteZona, no closing command follows.
        /// Returns 0, 2 when the port fails to open, or 3 for communication failures.
        /// </summary>
        int WriteLog(byte offset, byte index, string calsign)
        {
            int Stato = 0;
            byte[] buf = new byte[1024];
            try
            {

                if (OpenSerialPort() == 1) { return 2; } //errore


                Stato = SendCmd(0, 0, 0, 0xFE, 0xCA, 0x01, ref buf, 500);     //read model number 
                if (Stato != 0)
                {
                    Port.Close();
                    return (3);
                }

                string model = BitConverter.ToString(buf, 0, 1).Replace("-", " ");
                if (model != "00") { return 3; }


                // Encoding.ASCII turns non-ASCII characters into '?'. Only the first 8 bytes are
                // kept, and shorter call signs stay zero-padded from the array's initial zeros.
                byte[] TxCalSign = Encoding.ASCII.GetBytes(calsign);
                byte[] flash = new byte[16];

                DateTime myDateTime = DateTime.Now;

                flash[0] = index;
                flash[1] = TipoUtente;         //EVRIVEX=1; E'il tipo di utente: EVRIVEX, E, U(distributore)
                flash[2] = Tipobande;           //tipologia di bande
                // Local time is used. The year is stored as its offset from 2000 so it fits in one
                // byte.
                flash[3] = (byte)myDateTime.Day;
                flash[4] = (byte)myDateTime.Month;
                flash[5] = (byte)(myDateTime.Year - 2000);
                flash[6] = (byte)myDateTime.Hour;
                flash[7] = (byte)myDateTime.Minute;

                int n = 0;
                for (n = 0; n < 8; n++)
                {
                    if (n < TxCalSign.Length)
                    {
                        flash[8 + n] = TxCalSign[n];
                    }
                }


                //carica 4 byte alla volta

                Stato = SendCmd(16, offset, 13, 0x01, 0xD6, 0x01, ref buf, 500);
                if (Stato != 0)
                {
                    Port.Close();
                    return (3);
                }

                // Four frames of four bytes cover the whole 16-byte record in order.
                for (int j = 0; j < 4; j++)
                {
                    Stato = SendCmd(flash[j * 4 + 0], flash[j * 4 + 1], flash[j * 4 + 2], flash[j * 4 + 3], 0xDE, 0x01, ref buf, 500);

                    if (Stato != 0)
                    {
                        Port.Close();
                        return (3);
                    }
                }

            }
            catch (System.TimeoutException)
            {
                Port.Close();
                return (3);   //error
            }
            Port.Close();

            return (0);
        }

        /// <summary>
        /// Reads zone 13 as eight 16-byte slots and treats each slot's first byte as a sequence
        /// number in a ring, then picks the slot and index for the new record. It then checks the
        /// call sign and writes the record through WriteLog. Returns ReadZona's or WriteLog's error
        /// code, 4 for a missing call sign or one containing a space, or 0.
        /// </summary>
        private int AggiungiRecordLogBande()
        {
            //apre la zona 13. determina su che riga inserire il logbande. sostituisce o inserisce la nuova riga
            //scrive la nuova zona 13

            try
            {
                int status;
                string strimp;

                status = ReadZona(13, out strimp);
                if (status != 0)
                { return (status); }


                // dati holds 128 bytes. dati[i] is the sequence number of the slot that starts at
                // byte i.
                byte[] dati = StringToByteArray(strimp);


                byte offsetw = 0;

                int i = 0;
                byte myrecord;
                bool trovatoposto = false;
                byte index = 1;

                // Compares each slot's number with the next slot's, where slot 7 wraps to slot 0.
                // A consecutive run keeps walking; the first break gives the new index (previous +
                // 1) and the slot after the break. Example: indexes 1, 2, 3 then an empty slot; at
                // slot 2, 3 + 1 ≠ 0, so index 4 goes into slot 3. A full ring 1..8 stops at slot 7
                // (9 ≠ 1), so index 9 overwrites slot 0, the oldest.
                while (!trovatoposto)
                {
                    // A zero at the current slot ends the walk at once. For an empty log this
                    // means slot 0 with index 1.
                    if (dati[i] == 0x00) break;

                    myrecord = dati[i];
                    byte prossimorecord = 0;
                    if (i >= 16 * 7)
                        prossimorecord = dati[0];
                    else
                        prossimorecord = dati[i + 16];


                    // 0xFF followed by 1 counts as consecutive, so the sequence wraps from 255 to
                    // 1 rather than to 0.
                    if ((myrecord != 0xff) || (prossimorecord != 1))
                    {
                        if (myrecord+1 != prossimorecord)
                        {
                            if (myrecord == 0xff)
                                index = 1;
                            else
                                index = (byte)(myrecord + 1);

                            if (i >= 16 * 7)
                            {
                                i = 0;
                                break;
                            }
                            else
                            {
                            

                                i = i + 16;
                                break;
                            }
                        }
                        else
                        {
                            if (myrecord == prossimorecord)
                            {
                                index = 1;

                                if (i >= 16 * 7)
                                {
                                    i = 0;
                                    break;
                                }
                                else
                                {
                                    i = i + 16;
                                    break;
                                }
                            }
                        }
                    }

                    i = i + 16;
                }

                // Converts the byte position into a slot number for WriteLog. For example, i = 48
                // gives slot 3.
                offsetw = (byte)(i/16);

                string calSign = textBoxCalSign.Text;

                bool b = ((calSign.IndexOfAny(new char[] { ' ' })) != -1);
                // When TipoUtente is 1, an empty call sign or one with spaces is accepted and
                // written as given.
                if (TipoUtente != 1)
                {
                    if ((calSign == "") || (b == true))
                    {
                        return (4);
                    }
                }

                // ReadZona has already closed the port, so WriteLog opens it again for the write.
                status = WriteLog(offsetw, index, calSign);

                if (status != 0)
                { return (status); }

            }
            catch (System.TimeoutException)
            {
                Port.Close();
                return (3);   //error
            }



            Port.Close();
            return (0);
        }




        /// <summary>
        /// The reset button is usable only while this box is ticked.
        /// </summary>
        private void checkBoxEnableResetLog_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnableResetLog.Checked == true)
            {
                buttonResetLogBande.Enabled = true;
            }
            else
            {
                buttonResetLogBande.Enabled = false;
            }
        }

        /// <summary>
        /// After a Yes/No confirmation, writes 128 zero bytes (256 hex characters) to zone 13. Each
        /// slot then starts with 0, which both the log reader and AggiungiRecordLogBande treat as
        /// empty.
        /// </summary>
        private void buttonResetLogBande_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Sei proprio sicuro di voler cancellare il log bande ?", "Attenzione",
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
            {
                byte[] dati = new byte[128];
                for (int i = 0; i < 128; i++) dati[i] = 0;
                String strhex = BitConverter.ToString(dati, 0, dati.Length).Replace("-", "");
                byte zona = 13;
                WriteZona(zona, strhex);
            }
        }

        /// <summary>
        /// Reads zone 13 and shows one row per slot, eight rows in all. If the read fails, the
        /// method returns silently and the grid keeps its old contents.
        /// </summary>
        private void buttonReadLogBande_Click(object sender, EventArgs e)
        {
            int stato = ReadZona(13, out string strimp);
            if (stato != 0) return;
            byte[] dati = StringToByteArray(strimp);
            String calsign;
            String strNazione = "null";
            String strUser = "null";
            dataGridViewLogBande.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                // A first byte of 0 marks an empty slot, which is shown as a row of "null".
                if (dati[i*16] != 0)
                {

                    int index = dati[i*16];
                    int utente = dati[i * 16+1];
                    strNazione = "null";
                    strUser = "null";
                    // User and band codes outside the listed values keep the "null" text.
                    switch (utente)
                    {
                        case 1:
                            strUser = utente.ToString() + " - Evrivex";
                            break;
                        case 2:
                            strUser = utente.ToString() + " - Acquirente";
                            break;
                        case 3:
                            strUser = utente.ToString() + " - Distributore";
                            break;
                    }
                    int nazione = dati[i * 16 + 2];
                    switch (nazione)
                    {
                        case 1:
                            strNazione = nazione.ToString() + " - Italia";
                            break;
                        case 2:
                            strNazione = nazione.ToString() + " - Germania";
                            break;
                        case 3:
                            strNazione = nazione.ToString() + " - Gran Bretagna";
                            break;
                        case 4:
                            strNazione = nazione.ToString() + " - Stati Uniti";
                            break;
                        case 5:
                            strNazione = nazione.ToString() + " - Giappone";
                            break;
                        case 6:
                            strNazione = nazione.ToString() + " - Francia";
                            break;
                        case 7:
                            strNazione = nazione.ToString() + " - Norvegia";
                            break;
                        case 8:
                            strNazione = nazione.ToString() + " - Australia";
                            break;
                    }
                    // The 8 call sign bytes are decoded as UTF-8, so the zero padding stays in the
                    // string as NUL characters.
                    calsign = System.Text.Encoding.UTF8.GetString(dati,i*16+8,8);
                    // Day, month and year are joined with backslashes, and hour and minute with a
                    // colon, each as two digits. For example, hour 7 and minute 9 show as "07:09".
                    // The year shows as its offset from 2000.
                    String datetime = dati[i * 16 + 3].ToString("00") + "\\" + dati[i * 16 + 4].ToString("00") + "\\" + dati[i * 16 + 5].ToString("00") + " " + dati[i * 16 + 6].ToString("00") + ":" + dati[i * 16 + 7].ToString("00");
                    dataGridViewLogBande.Rows.Add(index, strNazione, strUser, datetime, calsign);
                }
                else
                {
                    dataGridViewLogBande.Rows.Add("null", "null", "null", "null", "null");
                }

            }
        }

    }
}
