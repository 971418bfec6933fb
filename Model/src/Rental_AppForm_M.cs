/*
 * Holds one rental application as a mutable record. Each private field backs one public property
 * whose getter and setter read and write it directly, with no validation, conversion or computed
 * values. Callers may set the properties in any order, and no static state is shared between
 * instances.
 */
using System;

namespace Model
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so a new instance starts with null strings,
    /// zero numbers and Application_Date equal to DateTime.MinValue until callers assign them.
    /// </summary>
    public class Rental_AppForm_M
    {
        private string application_No;
        private DateTime application_Date;
        private string application_Cate;
        private string status;
        private string application_Type;
        private string agreement_Type;
        private string request_By;
        private string premises;
        private string prospective_Tenant;
        private string employer_Personal;
        /// <summary>
        /// Stored as an int, so it reads 0 when never set, and a reader cannot tell an unset value
        /// from an assigned 0.
        /// </summary>
        private int business_Nature;
        private string tenant_Type;
        private string tenant_Proven;
        private string source;
        private string nation;
        /// <summary>
        /// The three existing-term values are plain strings, so any text, including null or empty,
        /// is kept exactly as given without parsing or range checks.
        /// </summary>
        private string existing_Term_LicFeeMth;
        private string existing_Term_LicFee_Psf;
        private string existing_Term_LicPeriod;
        /// <summary>
        /// Being an int, the area holds whole units only; a fractional figure must be rounded or
        /// truncated by the caller before it is assigned.
        /// </summary>
        private int total_Area;
        private string area_Type;
        /// <summary>
        /// Both averages are stored as given. The class does not derive the per-area average from
        /// the rental and Total_Area, so callers must keep the two consistent.
        /// </summary>
        private decimal monthly_Face_Rental_Avg;
        private decimal monthly_Face_Psf_Avg;
        private int agency_Id;
        private int agency_Fee_Months;
        /// <summary>
        /// The fee amount is independent of the rate and months. For example, changing
        /// Agency_Fee_Months from 1 to 2 leaves Agency_Fee_Amt unchanged until a caller sets it
        /// too.
        /// </summary>
        private decimal agency_Fee_Rate;
        private decimal agency_Fee_Amt;
        private string agent_Name;
        private string agent_Lic;
        private string agent_Remark;
        private string specical_Condition;
        private string recommendation;
        private string remark;
        private int existing_Vacancy_Sf;
        private decimal existing_Vacancy_Rate;
        /// <summary>
        /// Each getter returns exactly what was last assigned, null included, because no accessor
        /// transforms or checks the value.
        /// </summary>
        public string Application_No { get => application_No; set => application_No = value; }
        public DateTime Application_Date { get => application_Date; set => application_Date = value; }
        public string Application_Cate { get => application_Cate; set => application_Cate = value; }
        public string Status { get => status; set => status = value; }
        public string Application_Type { get => application_Type; set => application_Type = value; }
        public string Agreement_Type { get => agreement_Type; set => agreement_Type = value; }
        public string Request_By { get => request_By; set => request_By = value; }
        public string Premises { get => premises; set => premises = value; }
        public string Prospective_Tenant { get => prospective_Tenant; set => prospective_Tenant = value; }
        public string Employer_Personal { get => employer_Personal; set => employer_Personal = value; }
        public int Business_Nature { get => business_Nature; set => business_Nature = value; }
        public string Tenant_Type { get => tenant_Type; set => tenant_Type = value; }
        public string Tenant_Proven { get => tenant_Proven; set => tenant_Proven = value; }
        public string Source { get => source; set => source = value; }
        public string Nation { get => nation; set => nation = value; }
        public string Existing_Term_LicFeeMth { get => existing_Term_LicFeeMth; set => existing_Term_LicFeeMth = value; }
        public string Existing_Term_LicFee_Psf { get => existing_Term_LicFee_Psf; set => existing_Term_LicFee_Psf = value; }
        public string Existing_Term_LicPeriod { get => existing_Term_LicPeriod; set => existing_Term_LicPeriod = value; }
        public int Total_Area { get => total_Area; set => total_Area = value; }
        public string Area_Type { get => area_Type; set => area_Type = value; }
        public decimal Monthly_Face_Rental_Avg { get => monthly_Face_Rental_Avg; set => monthly_Face_Rental_Avg = value; }
        public decimal Monthly_Face_Psf_Avg { get => monthly_Face_Psf_Avg; set => monthly_Face_Psf_Avg = value; }
        public int Agency_Id { get => agency_Id; set => agency_Id = value; }
        public int Agency_Fee_Months { get => agency_Fee_Months; set => agency_Fee_Months = value; }
        public decimal Agency_Fee_Rate { get => agency_Fee_Rate; set => agency_Fee_Rate = value; }
        public decimal Agency_Fee_Amt { get => agency_Fee_Amt; set => agency_Fee_Amt = value; }
        public string Agent_Name { get => agent_Name; set => agent_Name = value; }
        public string Agent_Lic { get => agent_Lic; set => agent_Lic = value; }
        public string Agent_Remark { get => agent_Remark; set => agent_Remark = value; }
        public string Specical_Condition { get => specical_Condition; set => specical_Condition = value; }
        public string Recommendation { get => recommendation; set => recommendation = value; }
        public string Remark { get => remark; set => remark = value; }
        public int Existing_Vacancy_Sf { get => existing_Vacancy_Sf; set => existing_Vacancy_Sf = value; }
        /// <summary>
        /// Like the vacancy area above, the rate is kept as given, so negative or out-of-range
        /// values are accepted unchanged.
        /// </summary>
        public decimal Existing_Vacancy_Rate { get => existing_Vacancy_Rate; set => existing_Vacancy_Rate = value; }
    }

}
