/*
 * Holds static state shared across the app: the part-source option, the last part list, the user's
 * chosen items and the select and show flags.
 */
using QCLibraryTekla.PartProperties;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace  QC_Part_Management  
{
    class ViewTools
    {
        public static int optionSelection { get; set; }
        public static List<QCPart> qcParts { get; set; }
        public static ObservableCollection<object> objSelected { get; set; }
        public static bool selectInModel { get; set; }
        public static bool showInModel { get; set; } 
        
    }
}
