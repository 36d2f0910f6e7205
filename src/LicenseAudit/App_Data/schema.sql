-- The audit database; start.sh makes App_Data/audit.db from it when it is missing.
CREATE TABLE AuditUser (AuditUserKey INTEGER PRIMARY KEY, UserName TEXT NOT NULL, EmployeeID TEXT, Department TEXT, Supervisor TEXT);
CREATE TABLE PurchasedLicense (LicenseKey INTEGER PRIMARY KEY, LicenseName TEXT NOT NULL, LicenseType TEXT NOT NULL);
CREATE TABLE AuditDetail (AuditUserKey INTEGER NOT NULL REFERENCES AuditUser, LicenseKey INTEGER NOT NULL REFERENCES PurchasedLicense, Login TEXT NOT NULL, Logout TEXT);

-- A row a licence a user logged in with; dotted columns are the search page's common IDs.
CREATE VIEW UserSearch AS
SELECT u.AuditUserKey, u.UserName,
	(SELECT MAX(Login) FROM AuditDetail WHERE AuditUserKey = u.AuditUserKey) AS LastLogin,
	(SELECT MAX(Logout) FROM AuditDetail WHERE AuditUserKey = u.AuditUserKey) AS LastLogout,
	u.UserName AS "User.UserName", l.LicenseName AS "User.Details.Licenses.LicenseName",
	u.EmployeeID AS "User.EmployeeID", u.Department AS "User.Department", u.Supervisor AS "User.Supervisor"
FROM AuditUser u
LEFT JOIN AuditDetail d ON d.AuditUserKey = u.AuditUserKey
LEFT JOIN PurchasedLicense l ON l.LicenseKey = d.LicenseKey;

CREATE VIEW LicenseSearch AS
SELECT LicenseKey, LicenseName, LicenseName AS "PurchasedLicense.LicenseName", LicenseType AS "PurchasedLicense.LicenseType"
FROM PurchasedLicense;
