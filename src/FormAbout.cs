/*
 * Shows the application's product name and version in two labels; the OK button closes the window
 * and is also the accept button, so Enter closes it too.
 */
using System;
using System.Windows.Forms;

namespace SensorManager
{
    public class FormAbout : Form
    {
        public Form1 MyParentForm;

        public FormAbout()
        {
            InitializeComponent();
            labelNom.Text = ProductName;
            labelVersio.Text = ProductVersion;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelNom = new System.Windows.Forms.Label();
            this.labelVersio = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelNom.Location = new System.Drawing.Point(12, 12);
            this.labelNom.Name = "labelNom";
            this.labelNom.Size = new System.Drawing.Size(200, 20);
            this.labelNom.TabIndex = 0;
            this.labelVersio.Location = new System.Drawing.Point(12, 36);
            this.labelVersio.Name = "labelVersio";
            this.labelVersio.Size = new System.Drawing.Size(200, 20);
            this.labelVersio.TabIndex = 1;
            this.buttonOK.Location = new System.Drawing.Point(137, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(224, 99);
            this.Controls.Add(this.labelNom);
            this.Controls.Add(this.labelVersio);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormAbout";
            this.Text = "About";
        }

        private System.Windows.Forms.Label labelNom;
        private System.Windows.Forms.Label labelVersio;
        private System.Windows.Forms.Button buttonOK;
    }
}
