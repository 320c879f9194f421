/*
 * Shows read progress: each SetSatus call moves the bar and restarts the timer, so a gap longer
 * than its interval closes the dialog with Abort, while EndRead closes it with OK.
 */
using System;
using System.Windows.Forms;

namespace GrozaTVD
{
    public partial class frmReadData : Form
    {
        public frmReadData()
        {
            InitializeComponent();
        }

        private void frmReadData_Load(object sender, EventArgs e)
        {
            pbStatus.Value = 0;            
        }

        public void SetSatus(int n)
        {
            tmrConnection.Stop();
            // Maximum grows to fit n so Value stays in range, while the label keeps showing
            // max_numb.
            if (pbStatus.Maximum < n)
                pbStatus.Maximum = n;
            if (n > 0)
                pbStatus.Value = n - 1;
            pbStatus.Value = n;
            lNumb.Text = n + "/" + max_numb;
            tmrConnection.Start();
            this.Refresh();
        }

        public void EndRead()
        {
            DialogResult = DialogResult.OK;
        }

        public void SetMaxValue(int value)
        {
            max_numb = value;
            pbStatus.Maximum = value;
        }

        private void tmrConnection_Tick(object sender, EventArgs e)
        {
            // Fires only when no SetSatus call arrived within the timer's 3000 ms interval.
            DialogResult = DialogResult.Abort;
        }

        private void cmdCancelRead_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the dialog stays open until the reader checks cancel_read.
            cancel_read = true;
        }
    }
}
