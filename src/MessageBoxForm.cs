using System.Windows.Forms;

namespace TaldaRio
{
    /// <summary>
    /// Asks a question; ShowDialog returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public partial class MessageBoxForm : Form
    {
        public MessageBoxForm(string message)
        {
            InitializeComponent();
            this.messageLabel.Text = message;
        }
    }
}
