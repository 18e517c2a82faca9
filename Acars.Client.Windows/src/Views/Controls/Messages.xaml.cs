/*
 * Messages view that loads its XAML and sets the injected MessagesViewModel as the data context
 * for its bindings.
 */
using System.Windows.Controls;
using Acars.Client.Windows.ViewModels.Controls;

namespace Acars.Client.Windows.Views.Controls
{
    /// <summary>
    ///     Interaction logic for Messages.xaml
    /// </summary>
    public partial class Messages : UserControl
    {
        public Messages(MessagesViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
