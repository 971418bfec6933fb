/*
 * Describes a unit with string premises, floor and unit identifiers plus four integer area
 * figures, each reading zero when unset.
 */
namespace Model
{
    public class Unit_M
    {
        public string Unit_Id { get; set; }
        public string Premises { get; set; }
        public string Premises_Shortname { get; set; }
        public string Floor { get; set; }
        public string Unit { get; set; }
        public int Gross_Area { get; set; }
        public int Net_Area { get; set; }
        public int Lettable_Area { get; set; }
        public int Rentable_Area { get; set; }
    }
}
