/*
 * Stores an id, a name and a description for one Handover_Con entry, through get/set properties
 * that write straight to private fields.
 */
namespace Model
{
    public class Handover_Con_M
    {
        /// <summary>
        /// As an int field, it reads 0 until the setter runs.
        /// </summary>
        private int _handover_con_id;
        public int Handover_Con_Id
        {
            set { _handover_con_id = value; }
            get { return _handover_con_id; }
        }

        private string _handover_con_name;
        public string Handover_Con_Name
        {
            set { _handover_con_name = value; }
            get { return _handover_con_name; }
        }

        private string _handover_con_desc;
        public string Handover_Con_Desc
        {
            set { _handover_con_desc = value; }
            get { return _handover_con_desc; }
        }
    }
}
