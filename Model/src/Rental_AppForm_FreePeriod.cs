/*
 * Records one free period for an application row, with a start date, an end date, and month and
 * day counts, each stored as given in a private field.
 */
using System;

namespace Model
{
    public class Rental_AppForm_FreePeriod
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

        private DateTime _free_from;
        public DateTime Free_From
        {
            set { _free_from = value; }
            get { return _free_from; }
        }

        private DateTime _free_to;
        public DateTime Free_To
        {
            set { _free_to = value; }
            get { return _free_to; }
        }

        /// <summary>
        /// Months and days are set separately, and nothing derives them from Free_From and Free_To
        /// or checks that Free_To is not earlier than Free_From.
        /// </summary>
        private int _free_months;
        public int Free_Months
        {
            set { _free_months = value; }
            get { return _free_months; }
        }

        private int _free_day;
        public int Free_Days
        {
            set { _free_day = value; }
            get { return _free_day; }
        }
    }
}
