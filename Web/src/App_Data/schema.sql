-- The database schema: one table for each model in Model that has members, loaded by run.sh.

CREATE TABLE IF NOT EXISTS sys_user (
  user_id INT NOT NULL AUTO_INCREMENT,
  user_code VARCHAR(200),
  user_name VARCHAR(200),
  password VARCHAR(200),
  state INT NOT NULL DEFAULT 0,
  PRIMARY KEY (user_id)
);

CREATE TABLE IF NOT EXISTS sys_role (
  role_code VARCHAR(200) NOT NULL,
  role_name VARCHAR(200),
  state VARCHAR(200),
  remark VARCHAR(200),
  PRIMARY KEY (role_code)
);

CREATE TABLE IF NOT EXISTS Agency_M (
  Agency_Id INT NOT NULL AUTO_INCREMENT,
  Agency_Name VARCHAR(200),
  Agency_Desc VARCHAR(200),
  PRIMARY KEY (Agency_Id)
);

CREATE TABLE IF NOT EXISTS Unit_M (
  Unit_Id VARCHAR(200) NOT NULL,
  Premises VARCHAR(200),
  Premises_Shortname VARCHAR(200),
  Floor VARCHAR(200),
  Unit VARCHAR(200),
  Gross_Area INT,
  Net_Area INT,
  Lettable_Area INT,
  Rentable_Area INT,
  PRIMARY KEY (Unit_Id)
);

CREATE TABLE IF NOT EXISTS bas_company (
  company_code VARCHAR(200) NOT NULL,
  company_name VARCHAR(200),
  remark VARCHAR(200),
  state VARCHAR(200),
  creation_userid VARCHAR(200),
  creation_date DATETIME,
  update_userid VARCHAR(200),
  update_date DATETIME,
  PRIMARY KEY (company_code)
);

CREATE TABLE IF NOT EXISTS bas_department (
  department_code VARCHAR(200) NOT NULL,
  department_name VARCHAR(200),
  company VARCHAR(200),
  state VARCHAR(200),
  remark VARCHAR(200),
  PRIMARY KEY (department_code)
);

CREATE TABLE IF NOT EXISTS Features_M (
  Features_Id INT NOT NULL AUTO_INCREMENT,
  Features_Name VARCHAR(200),
  Features_Desc VARCHAR(200),
  PRIMARY KEY (Features_Id)
);

CREATE TABLE IF NOT EXISTS BusNature_M (
  BusNature_Id INT NOT NULL AUTO_INCREMENT,
  BusNature_Name VARCHAR(200),
  BusNature_Desc VARCHAR(200),
  PRIMARY KEY (BusNature_Id)
);

CREATE TABLE IF NOT EXISTS Add_Guarantee_M (
  Add_Guarantee_Id INT NOT NULL AUTO_INCREMENT,
  Add_Guarantee_Name VARCHAR(200),
  Add_Guarantee_Desc VARCHAR(200),
  PRIMARY KEY (Add_Guarantee_Id)
);

CREATE TABLE IF NOT EXISTS Handover_Con_M (
  Handover_Con_Id INT NOT NULL AUTO_INCREMENT,
  Handover_Con_Name VARCHAR(200),
  Handover_Con_Desc VARCHAR(200),
  PRIMARY KEY (Handover_Con_Id)
);

CREATE TABLE IF NOT EXISTS Landlord_Prov_M (
  Landlord_Prov_Id INT NOT NULL AUTO_INCREMENT,
  Landlord_Prov_Name VARCHAR(200),
  Landlord_Prov_Remark VARCHAR(200),
  PRIMARY KEY (Landlord_Prov_Id)
);

CREATE TABLE IF NOT EXISTS Landlord_Prov_Options (
  Landlord_Prov_Id INT NOT NULL,
  Landlord_Prov_OptName VARCHAR(200) NOT NULL,
  Landlord_Prov_Checked INT,
  PRIMARY KEY (Landlord_Prov_Id, Landlord_Prov_OptName)
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_M (
  Application_No VARCHAR(200) NOT NULL,
  Application_Date DATETIME,
  Application_Cate VARCHAR(200),
  Status VARCHAR(200),
  Application_Type VARCHAR(200),
  Agreement_Type VARCHAR(200),
  Request_By VARCHAR(200),
  Premises VARCHAR(200),
  Prospective_Tenant VARCHAR(200),
  Employer_Personal VARCHAR(200),
  Business_Nature INT,
  Tenant_Type VARCHAR(200),
  Tenant_Proven VARCHAR(200),
  Source VARCHAR(200),
  Nation VARCHAR(200),
  Existing_Term_LicFeeMth VARCHAR(200),
  Existing_Term_LicFee_Psf VARCHAR(200),
  Existing_Term_LicPeriod VARCHAR(200),
  Total_Area INT,
  Area_Type VARCHAR(200),
  Monthly_Face_Rental_Avg DECIMAL(18,2),
  Monthly_Face_Psf_Avg DECIMAL(18,2),
  Agency_Id INT,
  Agency_Fee_Months INT,
  Agency_Fee_Rate DECIMAL(18,2),
  Agency_Fee_Amt DECIMAL(18,2),
  Agent_Name VARCHAR(200),
  Agent_Lic VARCHAR(200),
  Agent_Remark VARCHAR(200),
  Specical_Condition VARCHAR(200),
  Recommendation VARCHAR(200),
  Remark VARCHAR(200),
  Existing_Vacancy_Sf INT,
  Existing_Vacancy_Rate DECIMAL(18,2),
  PRIMARY KEY (Application_No)
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_D (
  Detail_RowId INT NOT NULL AUTO_INCREMENT,
  Application_No VARCHAR(200),
  Floor VARCHAR(200),
  Unit VARCHAR(200),
  Area_Mfa VARCHAR(200),
  Area_Sa VARCHAR(200),
  Amount DECIMAL(18,2),
  Amount_Is_Omr DECIMAL(18,2),
  Rental_Psf DECIMAL(18,2),
  Rental_Period_From DATETIME,
  Rental_Period_To DATETIME,
  Free_Period_Months INT,
  Free_Period_Days INT,
  Occupants VARCHAR(200),
  Family VARCHAR(200),
  Monthly_Face_Rental DECIMAL(18,2),
  Monthly_Face_Rental_Mfa DECIMAL(18,2),
  Monthly_Face_Rental_Sa DECIMAL(18,2),
  Incl_CarPack INT,
  Monthly_Cp_Rental DECIMAL(18,2),
  Monthly_Cp_Rental_Mfa DECIMAL(18,2),
  Monthly_Cp_Rental_Sa DECIMAL(18,2),
  Variation_PervTerm DECIMAL(18,2),
  NetEffective_Rental INT,
  NetEffective_Rental_Rate DECIMAL(18,2),
  NetEffective_Rental_Psf INT,
  NetEffective_Rental_Psf_Mfa INT,
  NetEffective_Rental_Psf_Sa INT,
  NetEffective_Rental_Rate_Psf DECIMAL(18,2),
  ManagementFee_InEx VARCHAR(200),
  ManagementFee_Amt DECIMAL(18,2),
  ManagementFee_Biz INT,
  ACFee_InEx VARCHAR(200),
  ACFee_Amt DECIMAL(18,2),
  ACFee_Biz INT,
  ACFee_StdAmt DECIMAL(18,2),
  ACFee_From VARCHAR(200),
  ACFee_To VARCHAR(200),
  ACFee_ExAmt DECIMAL(18,2),
  PromoLevyFee_InEx VARCHAR(200),
  PromoLevyFee_Amt DECIMAL(18,2),
  RatesFee_InEx VARCHAR(200),
  RatesFee_Amt DECIMAL(18,2),
  GovRentFee_InEx VARCHAR(200),
  GovRentFee_Amt DECIMAL(18,2),
  SpecialFee_InEx VARCHAR(200),
  SpecialFee_Amt DECIMAL(18,2),
  SpecialFee_Remark VARCHAR(200),
  Turnover_Rent VARCHAR(200),
  Lease_Terms VARCHAR(200),
  Commence_From VARCHAR(200),
  Commence_To VARCHAR(200),
  Brak_Clause VARCHAR(200),
  Break_Clause_Date DATETIME,
  Break_Clause_Remark VARCHAR(200),
  Licence_Period VARCHAR(200),
  Licence_Period_From DATETIME,
  Licence_Period_To DATETIME,
  Licence_Period_Amt DECIMAL(18,2),
  Deposit_Amt DECIMAL(18,2),
  Deposit_Months INT,
  Deposit_Remark VARCHAR(200),
  Features INT,
  Features_Desc VARCHAR(200),
  Additional_Guarantee INT,
  Additional_Guarantee_Amt DECIMAL(18,2),
  Additional_Guarantee_Cash DECIMAL(18,2),
  Additional_Guarantee_Desc VARCHAR(200),
  Handover_Condition INT,
  Handover_Desc VARCHAR(200),
  Landlord_Prov INT,
  Landlord_Prov_Remark VARCHAR(200),
  Landlord_Prov_EstAmt DECIMAL(18,2),
  Landlord_Prov_Amortized DECIMAL(18,2),
  Landlord_Prov_NonStd VARCHAR(200),
  Landlord_Prov_NonStd_EstAmt DECIMAL(18,2),
  Landlord_Prov_NonStd_Amortized DECIMAL(18,2),
  Bank_Compliance VARCHAR(200),
  Credit_Checking VARCHAR(200),
  Is_Exclusive_Chk VARCHAR(200),
  Exclusive_Chk_Remark VARCHAR(200),
  Is_First_Refusal_Chk VARCHAR(200),
  First_Refusal_Chk_Remark VARCHAR(200),
  Have_Exclusive VARCHAR(200),
  First_Refusal_Company VARCHAR(200),
  Relocation_Clause VARCHAR(200),
  Relocation_Clause_Variations VARCHAR(200),
  SaleRedev_Clause VARCHAR(200),
  SaleRedev_Clause_Variations VARCHAR(200),
  PRIMARY KEY (Detail_RowId)
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_Option (
  Application_No VARCHAR(200) NOT NULL,
  Details_RowId INT NOT NULL,
  OptionId INT NOT NULL,
  Option_Yr_At INT,
  Option_Type VARCHAR(200),
  Option_Capped DECIMAL(18,2),
  Option_Capped_Bottom DECIMAL(18,2),
  Option_Auto_Renew DECIMAL(18,2),
  PRIMARY KEY (Application_No, Details_RowId, OptionId)
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_FreePeriod (
  Application_No VARCHAR(200),
  Details_RowId INT,
  Free_From DATETIME,
  Free_To DATETIME,
  Free_Months INT,
  Free_Days INT
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_Turnover (
  Application_No VARCHAR(200) NOT NULL,
  Details_RowId INT NOT NULL,
  Turnover_RowId INT NOT NULL,
  Turnover_Gst DECIMAL(18,2),
  Turnover_CompareSign1 VARCHAR(200),
  Turnover_Chk_Amt1 DECIMAL(18,2),
  Turnover_CompareSign2 VARCHAR(200),
  Turnover_Chk_Amt2 DECIMAL(18,2),
  PRIMARY KEY (Application_No, Details_RowId, Turnover_RowId)
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_Deposit_PaySchedule (
  Application_No VARCHAR(200) NOT NULL,
  Details_RowId INT NOT NULL,
  Deposit_PayShd_Id INT NOT NULL,
  Deposit_PayShd_Amt DECIMAL(18,2),
  Deposit_PayShd_DueDate DATETIME,
  PRIMARY KEY (Application_No, Details_RowId, Deposit_PayShd_Id)
);

CREATE TABLE IF NOT EXISTS Rental_AppForm_ApprovalTrace (
  Application_No VARCHAR(200),
  Login_Id VARCHAR(200),
  Status VARCHAR(200),
  Reasons VARCHAR(200),
  Submit_Date DATETIME
);

-- The first user, to log in with: user code admin, password admin (stored as its MD5 hash).
INSERT IGNORE INTO sys_user (user_id, user_code, user_name, password, state)
VALUES (1, 'admin', 'Administrator', '21232f297a57a5a743894a0e4a801fc3', 0);
