-- Audited users, licences and logins to test and try the module on.
INSERT INTO AuditUser VALUES (1, 'alice', 'E1', 'Finance', 'carol'), (2, 'bob', 'E2', 'IT', 'carol'), (3, 'carol', 'E3', 'Finance', 'dave'), (4, 'dave', 'E4', 'IT', NULL);
INSERT INTO PurchasedLicense VALUES (1, 'Office Pro', 'Server'), (2, 'Office Basic', 'Desktop'), (3, 'Office Client', 'Client'), (4, 'Visio', 'Desktop');
INSERT INTO AuditDetail VALUES
	(1, 1, '2026-11-02 09:00', '2026-11-02 17:00'),
	(1, 1, '2026-11-04 09:00', '2026-11-04 12:00'),
	(1, 2, '2026-11-03 09:00', '2026-11-03 17:30'),
	(2, 4, '2026-11-02 08:00', '2026-11-02 16:00'),
	(3, 3, '2026-11-05 10:00', NULL),
	(3, 2, '2026-11-01 10:00', '2026-11-01 11:00');
