/*
 * Holds an id, a name and a remark, each behind a get/set property that stores the value without
 * checks.
 */
namespace Model
{
    public class Landlord_Prov_M
    {
        /// <summary>
        /// Landlord_Prov_Options declares a property with the same name, Landlord_Prov_Id,
        /// alongside its option name and checked marker.
        /// </summary>
        private int _landlord_prov_id;
        public int Landlord_Prov_Id
        {
            set { _landlord_prov_id = value; }
            get { return _landlord_prov_id; }
        }

        private string _landlord_prov_name;
        public string Landlord_Prov_Name
        {
            set { _landlord_prov_name = value; }
            get { return _landlord_prov_name; }
        }

        private string _landlord_prov_remark;
        public string Landlord_Prov_Remark
        {
            set { _landlord_prov_remark = value; }
            get { return _landlord_prov_remark; }
        }
    }
}
