using System;
using System.Windows.Forms;

namespace obroRen
{
    public partial class frmAbouts : Form
    {
        /// <summary>
        /// The program's name and version are those of the main window's title.
        /// </summary>
        public frmAbouts()
        {
            InitializeComponent();
            Form main = Application.OpenForms["frmMain"];
            if (main != null)
            {
                lblAppName.Text = main.Text;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
