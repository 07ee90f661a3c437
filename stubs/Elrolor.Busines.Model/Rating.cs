// Stands in for the rating types of the maker's business-model assembly (Elrolor.Busines.Model.Rating):
// the rating service's proxy reads them from its answers.
namespace Elrolor.Busines.Model.Rating
{
    using System;

    public class RatingDescription
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class RatingDescriptionExtended : RatingDescription
    {
    }

    public class RatingDataDescriptionForEmitent
    {
        public long FininstId { get; set; }

        public int RatingId { get; set; }

        public string Value { get; set; }

        public DateTime Date { get; set; }
    }

    public class RatingDataDescriptionForInstrument
    {
        public string Isin { get; set; }

        public int RatingId { get; set; }

        public string Value { get; set; }

        public DateTime Date { get; set; }
    }
}
