using System.Reflection;
using System.Windows.Forms;

namespace ASCOM.USBIO
{
    /// <summary>
    /// The About box that the setup dialog opens: the driver's name and its assembly version.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            Label labelAbout = new Label();
            labelAbout.AutoSize = true;
            labelAbout.Location = new System.Drawing.Point(12, 12);
            labelAbout.Text = "ASCOM USB-IO Telescope Driver\nVersion " + Assembly.GetExecutingAssembly().GetName().Version;
            this.Controls.Add(labelAbout);
            this.Text = "About";
        }
    }
}
