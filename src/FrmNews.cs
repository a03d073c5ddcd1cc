using System;
using System.Windows.Forms;

namespace CardPlatClient
{
    public partial class FrmNews : Form
    {
        public FrmNews(string content)
        {
            InitializeComponent();
            txtContent.Text = content.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void FrmNews_Shown(object sender, EventArgs e)
        {
            txtContent.Select(0, 0);
            btnOK.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
