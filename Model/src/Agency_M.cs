/*
 * Carries an agency id, name and description as three plain get/set properties over private
 * fields, with no validation.
 */
namespace Model
{
    public class Agency_M
    {
        /// <summary>
        /// Defaults to 0, so an id that was never set reads the same as a real zero.
        /// </summary>
        private int _agency_id;
        public int Agency_Id
        {
            set { _agency_id = value; }
            get { return _agency_id; }
        }

        private string _agency_name;
        public string Agency_Name
        {
            set { _agency_name = value; }
            get { return _agency_name; }
        }

        private string _agency_desc;
        public string Agency_Desc
        {
            set { _agency_desc = value; }
            get { return _agency_desc; }
        }
    }
}
