/*
 * Holds one deposit amount and due date together with Application_No, Details_RowId and
 * Deposit_PayShd_Id, all as plain get/set properties with no validation.
 */
using System;

namespace Model
{
    public class Rental_AppForm_Deposit_PaySchedule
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

        private int _deposit_payshd_id;
        public int Deposit_PayShd_Id
        {
            set { _deposit_payshd_id = value; }
            get { return _deposit_payshd_id; }
        }

        /// <summary>
        /// Decimal keeps amounts exact in base ten, and negative or zero values are stored as
        /// given.
        /// </summary>
        private decimal _deposit_payshd_amt;
        public decimal Deposit_PayShd_Amt
        {
            set { _deposit_payshd_amt = value; }
            get { return _deposit_payshd_amt; }
        }

        /// <summary>
        /// The field is non-nullable, so a due date that was never set reads as DateTime.MinValue
        /// instead of null.
        /// </summary>
        private DateTime _deposit_payshd_duedate;
        public DateTime Deposit_PayShd_DueDate
        {
            set { _deposit_payshd_duedate = value; }
            get { return _deposit_payshd_duedate; }
        }
    }
}
