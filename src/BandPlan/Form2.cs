/*
 * Licence confirmation dialog. Each button first closes the form and then reports the choice
 * through the callback given to the constructor: 1 for ACCEPT, 0 for DECLINE.
 */
using System;
using System.Windows.Forms;

namespace BandPlan
{
    public partial class Form2 : Form
    {
        Func<int, int> FormInfo;

        public Form2(Func<int, int> formInfo)
        {
            InitializeComponent();
            FormInfo = formInfo;
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            this.Close();
            FormInfo(1);    //l'utente accetta: scrive le bande
        }

        private void buttonDecline_Click(object sender, EventArgs e)
        {
            this.Close();
            FormInfo(0);    //l'utente rifiuta: non scrive nulla
        }
    }
}
