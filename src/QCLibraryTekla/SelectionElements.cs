/*
 * Gathers the parts either from the objects currently selected in the model or from the whole
 * model. Both public methods hand their enumerator to the shared filter, which drops every object
 * that is not a Part.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace QCLibraryTekla
{
    public static class SelectionElements
    {
        /// <summary>
        /// The parts among the objects selected in the model.
        /// </summary>
        public static List<ModelObject> ReturnPartsSelection()
        {
            return Parts(new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects());
        }

        /// <summary>
        /// Every part of the model.
        /// </summary>
        public static List<ModelObject> GerPartsModel(Model model)
        {
            return Parts(model.GetModelObjectSelector().GetAllObjects());
        }

        /// <summary>
        /// Returns an empty list rather than null when no part is found, and keeps the enumerator's
        /// order.
        /// </summary>
        private static List<ModelObject> Parts(ModelObjectEnumerator objects)
        {
            List<ModelObject> parts = new List<ModelObject>();
            while (objects.MoveNext())
            {
                // For example, a selection holding a beam and a plain ModelObject yields only the
                // beam.
                if (objects.Current is Part)
                {
                    parts.Add(objects.Current);
                }
            }
            return parts;
        }
    }
}
