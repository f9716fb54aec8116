using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrivePurge
{
    public partial class formSplash : Form
    {
        private void UpdateLanguage()
        {
            int tmpFontSize;

            try
            {
                tmpFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                tmpFontSize = 8;
            }
            this.Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), tmpFontSize);

            this.lblStatus.Text = Lng.Str("Splash.Status.Starting", "Starte Programm...");
        }

        public formSplash()
        {
            InitializeComponent();
        }

        private void formSplash_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            lblProduct.Text = Application.ProductName;
        }

        /// <summary>
        /// Shows the next loading step. formMain_Load keeps the UI thread busy meanwhile, so the
        /// pending messages are handled here: a refresh alone does not draw the splash under Mono,
        /// whose window is shown only once its map event has been processed.
        /// </summary>
        public void UpdateStatusMessage(string sMessage)
        {
            lblStatus.Text = sMessage;
            Application.DoEvents();
        }
    }
}
