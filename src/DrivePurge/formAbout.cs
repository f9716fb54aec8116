using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DrivePurge
{
    public partial class formAbout : Form
    {
        private void UpdateLanguage()
        {
            int tmpFontSize;

            try
            {
                // Convert.ToInt32 throws on text such as 8.5, and the catch then uses 8, so only
                // whole point sizes take effect.
                tmpFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                tmpFontSize = 8;
            }
            this.Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), tmpFontSize);

            // A translation has to keep the {0} placeholder to show the product name here and the
            // version below.
            this.Text = Lng.Str("About.Form.Title", "Info über {0}", Application.ProductName);
            this.lblVersion.Text = Lng.Str("About.lblVersion", "Version {0}", Application.ProductVersion);
            this.btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
        }

        public formAbout()
        {
            InitializeComponent();
        }

        private void formAbout_Load(object sender, EventArgs e)
        {
            UpdateLanguage();

            lblProduct.Text = Application.ProductName;
            object[] oAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            // Without the attribute the label keeps its designer text.
            if (oAttributes.Length > 0)
            {
                lblCopyright.Text = ((AssemblyCopyrightAttribute)oAttributes[0]).Copyright;
            }
        }
    }
}
