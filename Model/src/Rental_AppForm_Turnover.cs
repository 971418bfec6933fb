/*
 * Holds one turnover row for an application, with a GST figure and two pairs of a comparison-sign
 * string and a decimal amount, all as plain get/set properties.
 */
namespace Model
{
    public class Rental_AppForm_Turnover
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

        /// <summary>
        /// Turnover_RowId sits beside Details_RowId, and both are plain ints that default to 0.
        /// </summary>
        private int _turnover_rowid;
        public int Turnover_RowId
        {
            set { _turnover_rowid = value; }
            get { return _turnover_rowid; }
        }

        /// <summary>
        /// The three decimal backing fields share one declaration, and the properties that use them
        /// are spread through the class rather than placed next to it.
        /// </summary>
        private decimal _turnover_gst, _turnover_chk_amt1, _turnover_chk_amt2;
        public decimal Turnover_Gst
        {
            set { _turnover_gst = value; }
            get { return _turnover_gst; }
        }

        /// <summary>
        /// Both sign strings are stored as text, and this class neither parses them nor applies
        /// them to any amount.
        /// </summary>
        private string _turnover_comparesign1;
        public string Turnover_CompareSign1
        {
            set { _turnover_comparesign1 = value; }
            get { return _turnover_comparesign1; }
        }

        public decimal Turnover_Chk_Amt1
        {
            set { _turnover_chk_amt1 = value; }
            get { return _turnover_chk_amt1; }
        }

        private string _turnover_comparesign2;
        public string Turnover_CompareSign2
        {
            set { _turnover_comparesign2 = value; }
            get { return _turnover_comparesign2; }
        }

        public decimal Turnover_Chk_Amt2
        {
            set { _turnover_chk_amt2 = value; }
            get { return _turnover_chk_amt2; }
        }
    }
}
