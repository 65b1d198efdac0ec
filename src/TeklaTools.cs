/*
 * Turns Tekla parts into QCPart records and pushes a chosen subset back to the model view.
 * GetPartSelection takes parts from the current selection or from the whole model, depending on
 * ViewTools.optionSelection. It maps each part through ReturQCPart and caches the list in
 * ViewTools.qcParts. SelectAndShowPartsInModel selects or highlights the parts in
 * ViewTools.objSelected, according to the two ViewTools flags.
 */
using QCLibraryTekla.PartProperties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;


namespace  QC_Part_Management  
{
    class TeklaTools
    {
        public static Model MyModel { get; set; }
        /// <summary>
        /// Creates the Model on the first call, then reports its live connection status; the
        /// instance is kept even when it is not connected.
        /// </summary>
        public static bool IsModelConnected()
        {
            if (MyModel == null) 
            {
                MyModel = new Model();
            }
            if (!MyModel.GetConnectionStatus())
            {                   
                return false; 
            }
            return true; 
        }

        /// <summary>
        ///  It restarts the visibility of the temporary states in tekla Structures
        /// </summary>

        public static void RestartVisibility() 
        { 
        ModelObjectVisualization.ClearAllTemporaryStates();
        }

        public static List<QCPart> GetPartSelection()
        {
            List<QCPart> parts = new List<QCPart>();
            List< ModelObject> objs= new List<ModelObject>();
            // Only 0 and 1 are handled; any other value leaves objs as the empty list, so the
            // method returns null.
            if (ViewTools.optionSelection == 0) 
            {
                objs = QCLibraryTekla.SelectionElements.ReturnPartsSelection();
            }
            else if (ViewTools.optionSelection == 1) 
            {
                objs = QCLibraryTekla.SelectionElements.GerPartsModel(MyModel);
            }

            // Callers get null, not an empty list, when nothing is found, and ViewTools.qcParts
            // keeps its previous value in that case.
            if ( objs == null || !objs.Any()) 
            {
                return null; 
            }

            // The foreach casts each ModelObject to Part, so a non-Part object in the list throws
            // InvalidCastException.
            foreach (Part p in  objs) 
            {
  
                parts.Add(ReturQCPart(p));
                
            }
            ViewTools.qcParts = parts;
            return  parts; 
        }
        public static QCPart  ReturQCPart( Part p) 
        {
        QCPart part =new QCPart();
        Hashtable array = new Hashtable();
        QCLibraryTekla.Attributes attributes = new QCLibraryTekla.Attributes();    
        p.GetAllReportProperties(attributes.PartArrayString, attributes.PartArrayDouble, new ArrayList(), ref array);
        part.Ubication = QCLibraryTekla.AttributeValuesTools.StringValueToString(array["QC_UBICATION"]);
        part.Level = QCLibraryTekla.AttributeValuesTools.StringValueToString(array["QC_LEVEL"]);
        part.Aplication = p.Finish;
        part.Type = p.Name;
        part.Volume = QCLibraryTekla.AttributeValuesTools.DoubleValueToDouble(array["VOLUME"], 2, 1000000000);
        part.Formwork = QCLibraryTekla.AttributeValuesTools.DoubleValueToDouble(array["QC_FORMWORK"], 3, 1000);
        part.Op = QCLibraryTekla.AttributeValuesTools.StringValueToString(array["QC_OP"]);
        part.Id =p.Identifier.GUID.ToString(); 
        // Keeps the Tekla Part itself so that SelectAndShowPartsInModel can hand it back to the
        // model through GetPartsSelect.
        part.part = p;
        

        return part; 
        }

        public static void SelectAndShowPartsInModel() 
        {      
            if (ViewTools.objSelected.Count == 0) { return; } // just in case
            List<ModelObject> objsSelected  = GetPartsSelect();
            ModelObjectSelector ModelSelect = new ModelObjectSelector();
            if (ViewTools.selectInModel) ModelSelect.Select(new ArrayList(objsSelected));
            if (ViewTools.showInModel) 
            {
                // With showing on but selecting off, selecting an empty list clears whatever the
                // user had selected before the rest of the model is made transparent.
                if (!ViewTools.selectInModel) ModelSelect.Select(new ArrayList());         
                ModelObjectVisualization.SetTransparencyForAll(TemporaryTransparency.TRANSPARENT);
            
                ModelObjectVisualization.SetTemporaryState(objsSelected, new Tekla.Structures.Model.UI.Color(0,0,1)); //blue
             }
         
          }

        private static List<ModelObject> GetPartsSelect() {
            List<ModelObject> objsParts = new List<ModelObject>();
            foreach (QCPart part in ViewTools.objSelected) 
            {
                objsParts.Add(part.part);

            }      
            return objsParts; 
        }
        

    }
}
