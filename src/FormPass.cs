/*
 * A password dialog that unlocks the parent Form1: on a match it sets the parent's password flag,
 * shows five of its panels and closes itself, while a mismatch shows a localized error and leaves
 * the dialog open for another try.
 */
using System;
using System.Windows.Forms;

namespace SensorManager
{
    public class FormPass : Form
    {
        public Form1 MyParentForm;

        public FormPass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MyParentForm must be set before OK is clicked, because both the stored hash and the
        /// message strings are read through it.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            // La contrasenya val quan el seu MD5 és el Hash de CSM.xml.
            if (Form1.MD5Hash(textBoxPassword.Text) == MyParentForm.XmlReadConfiguration("Hash"))
            {
                // The parent's flag and panels are set before Close, so they are already in place
                // when the dialog closes.
                MyParentForm.boPassword = true;
                MyParentForm.panelServer.Visible = true;
                MyParentForm.panelModem.Visible = true;
                MyParentForm.panelEthernet.Visible = true;
                MyParentForm.panelWifi.Visible = true;
                MyParentForm.panelLoop.Visible = true;
                Close();
            }
            else
            {
                // Both texts come from the parent's resource manager, so they follow the culture
                // the parent loaded.
                MessageBox.Show(MyParentForm.rm.GetString("password incorrecto"), MyParentForm.rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void InitializeComponent()
        {
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxPassword.Location = new System.Drawing.Point(12, 12);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxPassword.TabIndex = 0;
            this.buttonOK.Location = new System.Drawing.Point(218, 10);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(305, 45);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormPass";
            this.Text = "Password";
        }

        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonOK;
    }
}
