/*
 * Collects a new folder name and leaves the accepted name in txtDirResult, a hidden internal text
 * box that stays readable after the form closes. The constructor and both buttons clear
 * txtDirResult first, so an empty result means the name was never accepted. OK rejects an empty
 * name, or one holding any of the listed punctuation marks or a space, with an error box and keeps
 * the form open; otherwise it copies the name and closes.
 */
using System;
using System.Windows.Forms;

namespace QuaveVex {
    public partial class FormMakeDir : Form {
        //********パブリックメソッド***********************
        public FormMakeDir() {
            InitializeComponent();

            // Starts the result empty so a form closed without a successful OK reports no name.
            txtDirResult.Text = "";
        }


        //****************************************
        private void btnCancel_Click(object sender, EventArgs e) {
            // Both boxes are cleared so a cancelled dialog leaves no typed name behind.
            txtDirName.Text = "";
            txtDirResult.Text = "";

            Close();
        }


        //****************************************
        private void btnOK_Click(object sender, EventArgs e) {
            // Cleared before validating so any rejected attempt also leaves the result empty.
            txtDirResult.Text = "";

            //フォルダ名が入力されたかチェック
            if (txtDirName.Text == "") {
                // Only a completely empty entry is caught here; a name of spaces fails the
                // character check below.
                System.Windows.Forms.MessageBox.Show("Illegal folder name", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //不正な文字が入力されていないかチェック
            if (txtDirName.Text.Contains("/") |
                txtDirName.Text.Contains(",") |
                txtDirName.Text.Contains(".") |
                txtDirName.Text.Contains(";") |
                txtDirName.Text.Contains(":") |
                txtDirName.Text.Contains("+") |
                txtDirName.Text.Contains("*") |
                txtDirName.Text.Contains("!") |
                txtDirName.Text.Contains("#") |
                txtDirName.Text.Contains("$") |
                txtDirName.Text.Contains("%") |
                txtDirName.Text.Contains("&") |
                txtDirName.Text.Contains("(") |
                txtDirName.Text.Contains(")") |
                txtDirName.Text.Contains("=") |
                txtDirName.Text.Contains("|") |
                txtDirName.Text.Contains("^") |
                txtDirName.Text.Contains("~") |
                txtDirName.Text.Contains("[") |
                txtDirName.Text.Contains("]") |
                txtDirName.Text.Contains("<") |
                txtDirName.Text.Contains(">") |
                txtDirName.Text.Contains("?") |
                txtDirName.Text.Contains("@") |
                txtDirName.Text.Contains("`") |
                txtDirName.Text.Contains("\\") |
                txtDirName.Text.Contains("\"") |
                txtDirName.Text.Contains("'") |
                txtDirName.Text.Contains(" ")) {
                System.Windows.Forms.MessageBox.Show("Illegal folder name", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Focus goes back to the input so the user can correct the name while the form
                // stays open.
                txtDirName.Focus();
                return;
            }

            // Only a name that passed both checks reaches the result: "Data01" is copied, while
            // "my data" is rejected for its space.
            txtDirResult.Text = txtDirName.Text;

            Close();
        }

    }
}
