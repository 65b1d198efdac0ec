using System.Collections;

namespace QCLibraryTekla
{
    /// <summary>
    /// The report properties that TeklaTools.ReturQCPart reads, by type.
    /// </summary>
    public class Attributes
    {
        public ArrayList PartArrayString { get; } = new ArrayList { "QC_UBICATION", "QC_LEVEL", "QC_OP" };
        public ArrayList PartArrayDouble { get; } = new ArrayList { "VOLUME", "QC_FORMWORK" };
    }
}
