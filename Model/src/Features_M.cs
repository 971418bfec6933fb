/*
 * A plain record pairing an integer id with name and description strings.
 */
namespace Model
{
    public class Features_M
    {
        public int Features_Id { get; set; }
        public string Features_Name { get; set; }
        public string Features_Desc { get; set; }
    }
}
