/*
 * Runs GetPartSelection, SelectAndShowPartsInModel and RestartVisibility against the model,
 * selection and visualization state, all of which are static. xUnit builds a new instance for each
 * test, so the constructor resets that state before every test. Each test sets the ViewTools
 * fields before it calls TeklaTools, in the same way the window does. The tests depend on xUnit
 * running the tests of one class one at a time, because they share this state.
 */
using QCLibraryTekla.PartProperties;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Xunit;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;

namespace QC_Part_Management.Tests
{
    /// <summary>
    /// The jobs through TeklaTools on the Tekla stand-in's shared static state.
    /// </summary>
    public class TeklaToolsTests
    {
        private readonly Beam first = new Beam { Name = "COLUMN", Finish = "CONCRETE" };
        private readonly Beam second = new Beam();

        public TeklaToolsTests()
        {
            Model.IsOpen = true;
            // The plain ModelObject between the beams checks that non-parts are skipped, so the
            // whole model yields two parts, with first at index 0.
            Model.Objects = new List<ModelObject> { first, new ModelObject(), second };
            ModelObjectSelector.Selected = new List<ModelObject>();
            ModelObjectVisualization.ClearAllTemporaryStates();
            // The cache is cleared so that the Same checks only see lists built in the current
            // test.
            ViewTools.qcParts = null;
            first.ReportProperties["QC_UBICATION"] = "A1";
            first.ReportProperties["QC_LEVEL"] = "L2";
            // The test expects 2.5 and 12.345 for these two values, which is volume divided by
            // 1,000,000,000 and formwork divided by 1,000.
            first.ReportProperties["VOLUME"] = 2500000000.0;
            first.ReportProperties["QC_FORMWORK"] = 12345.0;
        }

        /// <summary>
        /// Checks the connection before setting the option, in the same order the window uses.
        /// </summary>
        private static List<QCPart> GetParts(int option)
        {
            Assert.True(TeklaTools.IsModelConnected());
            ViewTools.optionSelection = option;
            return TeklaTools.GetPartSelection();
        }

        [Fact]
        public void GetPartsOfModelFillsEachField()
        {
            List<QCPart> parts = GetParts(1);

            Assert.Equal(2, parts.Count);
            Assert.Same(parts, ViewTools.qcParts);
            QCPart part = parts[0];
            // QC_OP is not set, so Op is expected to be ""; Aplication comes from Finish, Type
            // from Name, and Id from the GUID text.
            Assert.Equal(new object[] { "A1", "L2", "CONCRETE", "COLUMN", 2.5, 12.345, "", first.Identifier.GUID.ToString() },
                new object[] { part.Ubication, part.Level, part.Aplication, part.Type, part.Volume, part.Formwork, part.Op, part.Id });
            Assert.Same(first, part.part);
            // The second beam has no report properties, so its missing strings become "" and its
            // missing numbers become 0.
            Assert.Equal(new object[] { "", 0.0 }, new object[] { parts[1].Level, parts[1].Volume });
        }

        [Fact]
        public void GetPartsBySelectionTakesOnlySelectedParts()
        {
            // Only the beam should survive out of this selection of one part and one plain object.
            ModelObjectSelector.Selected = new List<ModelObject> { second, new ModelObject() };
            List<QCPart> cached = GetParts(0);
            Assert.Same(second, Assert.Single(cached).part);

            ModelObjectSelector.Selected = new List<ModelObject>();
            // An empty selection gives null, and the list cached by the earlier call stays in
            // place.
            Assert.Null(GetParts(0));
            Assert.Same(cached, ViewTools.qcParts);
        }

        [Fact]
        public void NoOpenModelIsNotConnected()
        {
            Model.IsOpen = false;

            Assert.False(TeklaTools.IsModelConnected());
        }

        [Fact]
        public void SelectInModelSelectsChosenParts()
        {
            // Index 1 of the whole-model list is the second beam.
            Choose(true, false, GetParts(1)[1]);

            Assert.Equal(new List<ModelObject> { second }, ModelObjectSelector.Selected);
            Assert.Empty(ModelObjectVisualization.TemporaryStates);
        }

        [Fact]
        public void ShowInModelColoursChosenPartsBlueAndOthersTransparent()
        {
            ModelObjectSelector.Selected = new List<ModelObject> { first };

            Choose(false, true, GetParts(1)[1]);

            // Showing with selection turned off is expected to clear the earlier model selection.
            Assert.Empty(ModelObjectSelector.Selected);
            Assert.Equal(TemporaryTransparency.TRANSPARENT, ModelObjectVisualization.Transparency);
            KeyValuePair<ModelObject, Color> state = Assert.Single(ModelObjectVisualization.TemporaryStates);
            // The chosen part turns blue (0, 0, 1) and every other object goes transparent.
            Assert.Equal(new object[] { second, 0.0, 0.0, 1.0 }, new object[] { state.Key, state.Value.Red, state.Value.Green, state.Value.Blue });
        }

        [Fact]
        public void EmptyChoiceChangesNothing()
        {
            ModelObjectSelector.Selected = new List<ModelObject> { first };

            // No rows are chosen, so the selection and the transparency must stay exactly as they
            // were.
            Choose(true, true);

            Assert.Equal(new List<ModelObject> { first }, ModelObjectSelector.Selected);
            Assert.Equal(TemporaryTransparency.VISIBLE, ModelObjectVisualization.Transparency);
        }

        [Fact]
        public void RestartVisibilityClearsColoursAndTransparency()
        {
            // The first part is coloured first so that RestartVisibility has something to clear.
            Choose(false, true, GetParts(1)[0]);

            TeklaTools.RestartVisibility();

            Assert.Empty(ModelObjectVisualization.TemporaryStates);
            Assert.Equal(TemporaryTransparency.VISIBLE, ModelObjectVisualization.Transparency);
        }

        /// <summary>
        /// Sets the same ViewTools fields, in the same order, as PartsGrid_SelectionChanged.
        /// </summary>
        private static void Choose(bool select, bool show, params QCPart[] parts)
        {
            ViewTools.selectInModel = select;
            ViewTools.showInModel = show;
            ViewTools.objSelected = new ObservableCollection<object>(parts);
            TeklaTools.SelectAndShowPartsInModel();
        }
    }
}
