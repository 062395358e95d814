/*
 * Window that lists the data manager's EList strings one per line. KeyPreview lets F1 reach the
 * form from any control, and both F1 and the button close the window, or end the program in
 * automatic mode.
 */
using System;

using System.Windows.Forms;

using System.Text;                          // 文字コード  UTF-8  EncodingでShift_JISを指定できるようにする

namespace HSConv
{
    public partial class F_Messages : Form
    {
        private C_DataManager objDM = C_DataManager.Instance;

        public F_Messages()
        {
            InitializeComponent();
        }

        public void showMessages(string strTitle)
        {
            this.Text = strTitle;

            // Appends to the existing text, so a second call repeats the lines.
            foreach (String tmpStr in objDM.EList)
            {
                Memo.Text += tmpStr + "\r\n";
            }
            return;
        }

        private void F1_Click(object sender, EventArgs e)
        {
            // In automatic mode, closing this window ends the whole application.
            if(objDM.IsAUTOMODE)
            {
                Application.Exit();
            }
            else {
                this.Close();
            }
        }

        private void F_Messages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                F1_Click(sender, e);
            }
        }
    }
}
