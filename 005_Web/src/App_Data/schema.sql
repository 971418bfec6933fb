-- The database schema: one table for each model in 002_Model that has members, loaded by run.sh.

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

-- The first user, to log in with: user code admin, password admin (stored as its MD5 hash).
INSERT IGNORE INTO sys_user (user_id, user_code, user_name, password, state)
VALUES (1, 'admin', 'Administrator', '21232f297a57a5a743894a0e4a801fc3', 0);
