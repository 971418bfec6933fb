/*
 * Holds one option row for an application, with identifiers, an integer Option_Yr_At, a string
 * Option_Type and three decimal amounts, all as get/set properties.
 */
namespace Model
{
    public class Rental_AppForm_Option
    {
        private string _application_no;
        public string Application_No
        {
            set { _application_no = value; }
            get { return _application_no; }
        }

        private int _details_rowid;
        public int Details_RowId
        {
            set { _details_rowid = value; }
            get { return _details_rowid; }
        }

        private int _optionid;
        public int OptionId
        {
            set { _optionid = value; }
            get { return _optionid; }
        }

        private int _option_yr_at;
        public int Option_Yr_At
        {
            set { _option_yr_at = value; }
            get { return _option_yr_at; }
        }

        /// <summary>
        /// Kept as free text, and no set of allowed type values is enforced here.
        /// </summary>
        private string _option_type;
        public string Option_Type
        {
            set { _option_type = value; }
            get { return _option_type; }
        }

        /// <summary>
        /// One statement declares three decimal backing fields, one for each property below, and
        /// each starts at 0.
        /// </summary>
        private decimal _option_capped, _option_capped_bottom, _option_autorenew;
        public decimal Option_Capped
        {
            set { _option_capped = value; }
            get { return _option_capped; }
        }

        /// <summary>
        /// Option_Capped and Option_Capped_Bottom are stored separately, and nothing compares the
        /// two values.
        /// </summary>
        public decimal Option_Capped_Bottom
        {
            set { _option_capped_bottom = value; }
            get { return _option_capped_bottom; }
        }

        /// <summary>
        /// Typed decimal, so any decimal value is stored as given.
        /// </summary>
        public decimal Option_Auto_Renew
        {
            set { _option_autorenew = value; }
            get { return _option_autorenew; }
        }
    }
}
