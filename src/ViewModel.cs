/*
 * Backs a view with the two part-source choices, but only when a Tekla model is open; otherwise it
 * warns the user in a modal dialog.
 */
using QCLibraryTekla;
using System.Collections.Generic;
using System.Windows;
using Tekla.Structures.Model;


namespace QC_Part_Management  
{
    public class ViewModel
    {
        private List<string> _OptionSelection;
        public List<string> OptionSelection 
        {
            get => _OptionSelection;
            set => _OptionSelection = value;
        }
        public ViewModel() 
        {        
          if (TeklaTools.MyModel == null)
            {
                TeklaTools.MyModel = new Model();
            }
            if (!TeklaTools.MyModel.GetConnectionStatus()) 
            {
                MessageView message= new MessageView("Warning message", "No open tekla model was found");
                message.ShowDialog();
                // Returning here skips FillListsSelection, so OptionSelection stays null for this
                // instance.
                return; 
            }
            FillListsSelection();
        
        }
        private void FillListsSelection()
        {          
            // The list order lines up with the optionSelection values 0 and 1 that
            // TeklaTools.GetPartSelection tests.
            _OptionSelection = new List<string>();
            _OptionSelection.Add("By Selection");
            _OptionSelection.Add("All in Model");
                   
        }

    }
}
