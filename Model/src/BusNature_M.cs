/*
 * Holds an integer id, a name and a description, and each setter stores its value unchanged in a
 * private field.
 */
namespace Model
{
    public class BusNature_M
    {
        private int _busnature_id;
        public int BusNature_Id
        {
            set { _busnature_id = value; }
            get { return _busnature_id; }
        }

        /// <summary>
        /// The name and description default to null rather than to empty strings.
        /// </summary>
        private string _busnature_name;
        public string BusNature_Name
        {
            set { _busnature_name = value; }
            get { return _busnature_name; }
        }

        private string _busnature_desc;
        public string BusNature_Desc
        {
            set { _busnature_desc = value; }
            get { return _busnature_desc; }
        }
    }
}
