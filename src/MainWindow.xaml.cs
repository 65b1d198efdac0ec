/*
 * Connects the window's controls to the static ViewTools and TeklaTools classes, which hold the
 * shared state between them. The parts button checks for an open model, stores the chosen option
 * and fills the grid with the parts it gets back. Each grid selection change copies both check
 * boxes and the selected rows into ViewTools and then asks TeklaTools to select or show them in
 * the model. The reset button clears that display.
 */
using QCLibraryTekla.PartProperties;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace QC_Part_Management
{
    /// <summary>
    /// Joins the controls to ViewTools and TeklaTools.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // The view model is set before InitializeComponent, so it is already in place when the
            // XAML's bindings are created.
            DataContext = new ViewModel();
            InitializeComponent();
        }

        private void GetParts_Click(object sender, RoutedEventArgs e)
        {
            if (!TeklaTools.IsModelConnected())
            {
                new MessageView("Warning message", "No open tekla model was found").ShowDialog();
                return;
            }
            // GetPartSelection reads this index from ViewTools, so it has to be stored first; the
            // tests use 0 for the model's current selection and 1 for the whole model.
            ViewTools.optionSelection = OptionBox.SelectedIndex;
            List<QCPart> parts = TeklaTools.GetPartSelection();
            // A null result leaves the grid showing its earlier rows.
            if (parts == null)
            {
                new MessageView("Warning message", "No parts were found").ShowDialog();
                return;
            }
            PartsGrid.ItemsSource = parts;
        }

        private void PartsGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewTools.selectInModel = SelectBox.IsChecked == true;
            ViewTools.showInModel = ShowBox.IsChecked == true;
            // SelectAndShowPartsInModel takes no arguments and reads the flags and this copy of
            // the selected rows from ViewTools.
            ViewTools.objSelected = new ObservableCollection<object>(PartsGrid.SelectedItems.Cast<object>());
            TeklaTools.SelectAndShowPartsInModel();
        }

        private void RestartVisibility_Click(object sender, RoutedEventArgs e)
        {
            TeklaTools.RestartVisibility();
        }
    }
}
