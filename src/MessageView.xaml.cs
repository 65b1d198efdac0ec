using System.Windows;

namespace QC_Part_Management
{
    /// <summary>
    /// A dialog with a title, a message and an OK button that closes it.
    /// </summary>
    public partial class MessageView : Window
    {
        public MessageView(string title, string message)
        {
            InitializeComponent();
            Title = title;
            MessageText.Text = message;
        }
    }
}
