using Tekla.Structures.Model;

namespace QCLibraryTekla.PartProperties
{
    /// <summary>
    /// One grid row; part is a field, so the grid's generated columns leave it out.
    /// </summary>
    public class QCPart
    {
        public string Ubication { get; set; }
        public string Level { get; set; }
        public string Aplication { get; set; }
        public string Type { get; set; }
        public double Volume { get; set; }
        public double Formwork { get; set; }
        public string Op { get; set; }
        public string Id { get; set; }
        public Part part;
    }
}
