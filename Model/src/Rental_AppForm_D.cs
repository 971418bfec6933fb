/*
 * Carries one detail record for an application as mutable auto-properties. It is keyed by the
 * string Application_No and the integer Detail_RowId. Its values cover floor, unit, area, rentals,
 * fees, periods, deposit and clauses. No property is computed from another, and nothing is
 * validated. Derived figures, such as the monthly and net effective rentals, hold only what the
 * caller sets. Unset members keep their defaults: null for strings, zero for numbers, and
 * DateTime.MinValue for dates.
 */
using System;

namespace Model
{
    public class Rental_AppForm_D
    {
        public int Detail_RowId { get; set; }
        public string Application_No { get; set; }
        public string Floor { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Both area values are strings, while the rental figures are decimals, so any arithmetic
        /// on an area needs the caller to parse it first.
        /// </summary>
        public string Area_Mfa { get; set; }
        public string Area_Sa { get; set; }
        public decimal Amount { get; set; }

        public decimal Amount_Is_Omr { get; set; }

        public decimal Rental_Psf { get; set; }
        
        /// <summary>
        /// DateTime is non-nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// Nothing enforces From being on or before To.
        /// </summary>
        public DateTime Rental_Period_From { get; set; }
        public DateTime Rental_Period_To { get; set; }
        /// <summary>
        /// Months and days are held as separate ints, and neither is normalised into the other. For
        /// example, 14 days stays 14 and is not turned into months.
        /// </summary>
        public int Free_Period_Months { get; set; }
        public int Free_Period_Days { get; set; }

        public string Occupants { get; set; }
        public string Family { get; set; }


        public decimal Monthly_Face_Rental { get; set; }

        public decimal Monthly_Face_Rental_Mfa { get; set; }
        public decimal Monthly_Face_Rental_Sa { get; set; }

        /// <summary>
        /// This is an int rather than a bool, and no range is imposed, so any integer is accepted.
        /// </summary>
        public int Incl_CarPack { get; set; }

        public decimal Monthly_Cp_Rental { get; set; }
        public decimal Monthly_Cp_Rental_Mfa { get; set; }
        public decimal Monthly_Cp_Rental_Sa { get; set; }
        public decimal Variation_PervTerm { get; set; }
        /// <summary>
        /// These net effective values are int, while the matching Rate values are decimal. Storing
        /// a decimal here needs an explicit cast, which truncates: 12.75m becomes 12.
        /// </summary>
        public int NetEffective_Rental { get; set; }
        public decimal NetEffective_Rental_Rate { get; set; }
        public int NetEffective_Rental_Psf { get; set; }
        public int NetEffective_Rental_Psf_Mfa { get; set; }
        public int NetEffective_Rental_Psf_Sa { get; set; }
        public decimal NetEffective_Rental_Rate_Psf { get; set; }

        /// <summary>
        /// Each fee pairs a string _InEx value with a decimal _Amt. Nothing ties the two together,
        /// so an amount can be set with no flag, or the reverse.
        /// </summary>
        public string ManagementFee_InEx { get; set; }
        public decimal ManagementFee_Amt { get; set; }
        public int ManagementFee_Biz { get; set; }
        public string ACFee_InEx { get; set; }
        public decimal ACFee_Amt { get; set; }
        public int ACFee_Biz { get; set; }
        public decimal ACFee_StdAmt { get; set; }
        /// <summary>
        /// Unlike the DateTime period pairs, the AC fee bounds are strings, so no date parsing or
        /// ordering applies to them.
        /// </summary>
        public string ACFee_From { get; set; }
        public string ACFee_To { get; set; }
        public decimal ACFee_ExAmt { get; set; }

        public string PromoLevyFee_InEx { get; set; }
        public decimal PromoLevyFee_Amt { get; set; }
        public string RatesFee_InEx { get; set; }
        public decimal RatesFee_Amt { get; set; }
        public string GovRentFee_InEx { get; set; }
        public decimal GovRentFee_Amt { get; set; }
        public string SpecialFee_InEx { get; set; }
        public decimal SpecialFee_Amt { get; set; }
        public string SpecialFee_Remark { get; set; }

        public string Turnover_Rent { get; set; }
        public string Lease_Terms { get; set; }
        public string Commence_From { get; set; }
        public string Commence_To { get; set; }
        public string Brak_Clause { get; set; }
        /// <summary>
        /// The date defaults to DateTime.MinValue when unset. It is independent of the string
        /// Brak_Clause and Break_Clause_Remark.
        /// </summary>
        public DateTime Break_Clause_Date { get; set; }
        public string Break_Clause_Remark { get; set; }
        public string Licence_Period { get; set; }
        public DateTime Licence_Period_From { get; set; }
        public DateTime Licence_Period_To { get; set; }
        public decimal Licence_Period_Amt { get; set; }
        /// <summary>
        /// The deposit amount and month count are stored separately, and neither is derived from
        /// the other or from a rental.
        /// </summary>
        public decimal Deposit_Amt { get; set; }
        public int Deposit_Months { get; set; }
        public string Deposit_Remark { get; set; }

        /// <summary>
        /// The int Features has the same shape as Features_M.Features_Id, but nothing here links
        /// the two.
        /// </summary>
        public int Features { get; set; }
        public string Features_Desc { get; set; }
        public int Additional_Guarantee { get; set; }
        public decimal Additional_Guarantee_Amt { get; set; }
        public decimal Additional_Guarantee_Cash { get; set; }
        public string Additional_Guarantee_Desc { get; set; }
        public int Handover_Condition { get; set; }
        public string Handover_Desc { get; set; }
        public int Landlord_Prov { get; set; }
        public string Landlord_Prov_Remark { get; set; }
        public decimal Landlord_Prov_EstAmt { get; set; }
        public decimal Landlord_Prov_Amortized { get; set; }
        public string Landlord_Prov_NonStd { get; set; }
        public decimal Landlord_Prov_NonStd_EstAmt { get; set; }
        public decimal Landlord_Prov_NonStd_Amortized { get; set; }

        /// <summary>
        /// These yes/no-like checks and clauses are free strings, and no format or allowed value is
        /// enforced.
        /// </summary>
        public string Bank_Compliance { get; set; }
        public string Credit_Checking { get; set; }
        public string Is_Exclusive_Chk { get; set; }
        public string Exclusive_Chk_Remark { get; set; }
        public string Is_First_Refusal_Chk { get; set; }
        public string First_Refusal_Chk_Remark { get; set; }
        public string Have_Exclusive { get; set; }
        public string First_Refusal_Company { get; set; }
        public string Relocation_Clause { get; set; }
        public string Relocation_Clause_Variations { get; set; }
        public string SaleRedev_Clause { get; set; }
        public string SaleRedev_Clause_Variations { get; set; }
    }
}
