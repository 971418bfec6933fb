/*
 * Holds one approval entry as string keys, status and reasons, plus a non-nullable Submit_Date.
 */
using System;

namespace Model
{
    public class Rental_AppForm_ApprovalTrace
    {
        public string Application_No { get; set; }
        public string Login_Id { get; set; }
        public string Status { get; set; }
        public string Reasons { get; set; }
        public DateTime Submit_Date { get; set; }
    }
}
