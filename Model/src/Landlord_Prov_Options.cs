/*
 * Pairs an id with an option name and an integer checked marker, each exposed as a plain get/set
 * property.
 */
namespace Model
{
    public class Landlord_Prov_Options
    {
        private int _landlord_prov_id;
        public int Landlord_Prov_Id
        {
            set { _landlord_prov_id = value; }
            get { return _landlord_prov_id; }
        }

        private string _landlord_prov_optName;
        public string Landlord_Prov_OptName
        {
            set { _landlord_prov_optName = value; }
            get { return _landlord_prov_optName; }
        }

        /// <summary>
        /// The field is an int, not a bool, so any integer is accepted, and nothing here limits it
        /// to 0 and 1.
        /// </summary>
        private int _landlord_prov_checked;
        public int Landlord_Prov_Checked
        {
            set { _landlord_prov_checked = value; }
            get { return _landlord_prov_checked; }
        }
    }
}
