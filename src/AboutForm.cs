using System;
using System.Windows.Forms;

namespace VisualMD5
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            // The name and version come from the assembly, so they follow the build.
            label_Name.Text = Application.ProductName;
            label_Version.Text = Application.ProductVersion;
        }
    }
}
