/*
 * Holds an integer id with a name and description string, each kept in a private field behind a
 * plain get/set property.
 */
namespace Model
{
    public class Add_Guarantee_M
    {
        private int _add_guarantee_id;
        public int Add_Guarantee_Id
        {
            set { _add_guarantee_id = value; }
            get { return _add_guarantee_id; }
        }

        /// <summary>
        /// Both strings stay null until assigned, and the setters store null or empty values
        /// without change.
        /// </summary>
        private string _add_guarantee_name;
        public string Add_Guarantee_Name
        {
            set { _add_guarantee_name = value; }
            get { return _add_guarantee_name; }
        }

        private string _add_guarantee_desc;
        public string Add_Guarantee_Desc
        {
            set { _add_guarantee_desc = value; }
            get { return _add_guarantee_desc; }
        }
    }
}
