-- Sample database the first commit's NUnit suite (006) asserts against. Test data only: loaded into a
-- fresh database after database/schema.sql and database/reference-data.sql. Rows are those the asserts
-- count or name, with the ids the tests use as constants.

-- Users 2-4 (1 is the administrator). Passwords: upper-case hex MD5 of the user name.
INSERT INTO TST_USER (USER_ID, FIRST_NAME, LAST_NAME, MIDDLE_INITIAL, USER_NAME, PASSWORD, EMAIL_ADDRESS, ADMIN_YN, ACTIVE_YN) VALUES
	(2, 'Fred', 'Bloggs', NULL, 'fredbloggs', upper(md5('fredbloggs')), 'fredbloggs@example.com', 'N', 'Y'),
	(3, 'Joe', 'Smith', 'P', 'joesmith', upper(md5('joesmith')), 'joesmith@example.com', 'N', 'Y'),
	(4, 'Mary', 'Jones', NULL, 'maryjones', upper(md5('maryjones')), 'maryjones@example.com', 'N', 'Y');

-- Projects and members: Fred manages 1, only observes 2 (so he cannot connect to it) and tests in 3;
-- Legacy Application is inactive.
INSERT INTO TST_PROJECT (PROJECT_ID, NAME, DESCRIPTION, WEBSITE, CREATION_DATE, ACTIVE_YN) VALUES
	(1, 'Library Information System', 'Sample application that allows users to manage books, authors and lending records for a typical branch library',
		'www.libraryinformationsystem.org', '2005-12-01', 'Y'),
	(2, 'Sample Application One', NULL, NULL, '2005-12-01', 'Y'),
	(3, 'Sample Application Two', NULL, NULL, '2005-12-01', 'Y'),
	(4, 'Legacy Application', NULL, NULL, '2004-01-01', 'N');
INSERT INTO TST_PROJECT_USER (PROJECT_ID, USER_ID, PROJECT_ROLE_ID) VALUES
	(1, 1, 1), (1, 2, 2), (1, 3, 5),
	(2, 1, 1), (2, 2, 5),
	(3, 1, 1), (3, 2, 4), (3, 4, 4),
	(4, 1, 1);

-- Fred's incident list settings (field 9 VerifiedReleaseId hidden in both projects; 14 ClosedDate shown
-- in 1, 1 SeverityId shown in 2) and saved filters/sort (ENTRY_TYPE_CODE is a TypeCode: 9 Int32, 18 String)
INSERT INTO TST_USER_ARTIFACT_FIELD (ARTIFACT_FIELD_ID, PROJECT_ID, USER_ID, VISIBLE_YN) VALUES
	(14, 1, 2, 'Y'), (9, 1, 2, 'N'), (1, 2, 2, 'Y'), (9, 2, 2, 'N');
INSERT INTO TST_PROJECT_COLLECTION_ENTRY (PROJECT_ID, USER_ID, PROJECT_COLLECTION_ID, ENTRY_KEY, ENTRY_VALUE, ENTRY_TYPE_CODE) VALUES
	(1, 2, 1, 'IncidentTypeId', '2', 9), (1, 2, 1, 'OpenerId', '2', 9),
	(1, 2, 2, 'SortExpression', 'PriorityName DESC', 18);

-- Incident statuses, workflow, transitions, types, priorities and severities, as Project.Insert creates
-- them for a new project: project 1 here, projects 2-4 copied from it below.
INSERT INTO TST_INCIDENT_STATUS (INCIDENT_STATUS_ID, PROJECT_ID, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN) VALUES
	(1, 1, 'New', 'Y', 'Y', 'Y'), (2, 1, 'Open', 'Y', 'N', 'Y'), (3, 1, 'Assigned', 'Y', 'N', 'Y'),
	(4, 1, 'Resolved', 'N', 'N', 'Y'), (5, 1, 'Closed', 'N', 'N', 'Y'), (6, 1, 'Not Reproducible', 'N', 'N', 'Y'),
	(7, 1, 'Duplicate', 'N', 'N', 'Y'), (8, 1, 'Reopen', 'Y', 'N', 'Y');
INSERT INTO TST_WORKFLOW (WORKFLOW_ID, PROJECT_ID, NAME, DEFAULT_YN, NOTIFY_YN, ACTIVE_YN) VALUES
	(1, 1, 'Default Workflow', 'Y', 'N', 'Y');
INSERT INTO TST_WORKFLOW_TRANSITION (WORKFLOW_TRANSITION_ID, WORKFLOW_ID, INPUT_INCIDENT_STATUS_ID, OUTPUT_INCIDENT_STATUS_ID, NAME,
		EXECUTE_BY_DETECTOR_YN, EXECUTE_BY_OWNER_YN, NOTIFY_DETECTOR_YN, NOTIFY_OWNER_YN) VALUES
	(1, 1, 1, 2, 'Review Incident', 'N', 'N', 'N', 'N'),
	(2, 1, 1, 3, 'Assign Incident', 'N', 'N', 'N', 'Y'),
	(3, 1, 2, 3, 'Assign Incident', 'N', 'N', 'N', 'Y'),
	(4, 1, 2, 7, 'Duplicate Incident', 'N', 'Y', 'N', 'N'),
	(5, 1, 3, 4, 'Resolve Incident', 'N', 'Y', 'Y', 'N'),
	(6, 1, 3, 6, 'Unable to Reproduce', 'N', 'Y', 'Y', 'N'),
	(7, 1, 3, 7, 'Duplicate Incident', 'N', 'Y', 'N', 'N'),
	(8, 1, 4, 5, 'Close Incident', 'Y', 'N', 'N', 'N'),
	(9, 1, 4, 8, 'Reopen Incident', 'Y', 'Y', 'N', 'Y'),
	(10, 1, 5, 8, 'Reopen Incident', 'Y', 'Y', 'N', 'Y'),
	(11, 1, 6, 8, 'Reopen Incident', 'Y', 'Y', 'N', 'Y'),
	(12, 1, 7, 8, 'Reopen Incident', 'Y', 'Y', 'N', 'Y'),
	(13, 1, 8, 3, 'Assign Incident', 'N', 'Y', 'N', 'Y'),
	(14, 1, 8, 4, 'Resolve Incident', 'N', 'Y', 'Y', 'N'),
	(15, 1, 8, 7, 'Duplicate Incident', 'N', 'Y', 'N', 'N'),
	(16, 1, 8, 6, 'Unable to Reproduce', 'N', 'Y', 'Y', 'N');
-- role type 1 Execute, 2 Notify
INSERT INTO TST_WORKFLOW_TRANSITION_ROLE (WORKFLOW_TRANSITION_ID, PROJECT_ROLE_ID, WORKFLOW_TRANSITION_ROLE_TYPE_ID) VALUES
	(1, 1, 1), (1, 2, 1), (2, 1, 1), (2, 2, 1), (3, 1, 1), (3, 2, 1), (8, 1, 1), (8, 2, 1), (12, 1, 1), (12, 2, 1),
	(6, 2, 2), (16, 2, 2);
-- (workflow, status, field, state 1 Active / 2 Required)
INSERT INTO TST_WORKFLOW_FIELD (WORKFLOW_ID, INCIDENT_STATUS_ID, ARTIFACT_FIELD_ID, WORKFLOW_FIELD_STATE_ID) VALUES
	(1, 1, 1, 1), (1, 1, 2, 1), (1, 1, 5, 1), (1, 1, 7, 1), (1, 1, 5, 2),
	(1, 2, 1, 1), (1, 2, 2, 1), (1, 2, 5, 1), (1, 2, 6, 1), (1, 2, 7, 1), (1, 2, 8, 1), (1, 2, 12, 1), (1, 2, 2, 2), (1, 2, 5, 2),
	(1, 3, 1, 1), (1, 3, 2, 1), (1, 3, 5, 1), (1, 3, 6, 1), (1, 3, 7, 1), (1, 3, 8, 1), (1, 3, 12, 1), (1, 3, 2, 2), (1, 3, 5, 2),
		(1, 3, 6, 2),
	(1, 4, 1, 1), (1, 4, 2, 1), (1, 4, 5, 1), (1, 4, 6, 1), (1, 4, 7, 1), (1, 4, 8, 1), (1, 4, 9, 1), (1, 4, 12, 1), (1, 4, 14, 1),
		(1, 4, 2, 2), (1, 4, 5, 2), (1, 4, 6, 2), (1, 4, 12, 2),
	(1, 5, 1, 1), (1, 5, 2, 1), (1, 5, 5, 1), (1, 5, 6, 1), (1, 5, 7, 1), (1, 5, 8, 1), (1, 5, 9, 1), (1, 5, 12, 1), (1, 5, 14, 1),
		(1, 5, 2, 2), (1, 5, 5, 2), (1, 5, 6, 2), (1, 5, 12, 2), (1, 5, 14, 2),
	(1, 6, 1, 1), (1, 6, 2, 1), (1, 6, 5, 1), (1, 6, 6, 1), (1, 6, 7, 1), (1, 6, 8, 1), (1, 6, 9, 1), (1, 6, 12, 1), (1, 6, 14, 1),
		(1, 6, 2, 2), (1, 6, 5, 2), (1, 6, 6, 2), (1, 6, 12, 2),
	(1, 7, 1, 1), (1, 7, 2, 1), (1, 7, 5, 1), (1, 7, 6, 1), (1, 7, 7, 1), (1, 7, 8, 1), (1, 7, 9, 1), (1, 7, 12, 1), (1, 7, 14, 1),
		(1, 7, 2, 2), (1, 7, 5, 2), (1, 7, 6, 2), (1, 7, 12, 2),
	(1, 8, 1, 1), (1, 8, 2, 1), (1, 8, 5, 1), (1, 8, 6, 1), (1, 8, 7, 1), (1, 8, 8, 1), (1, 8, 9, 1), (1, 8, 12, 1), (1, 8, 14, 1),
		(1, 8, 2, 2), (1, 8, 5, 2), (1, 8, 6, 2), (1, 8, 12, 2);
INSERT INTO TST_INCIDENT_TYPE (INCIDENT_TYPE_ID, PROJECT_ID, NAME, WORKFLOW_ID, ISSUE_YN, RISK_YN, DEFAULT_YN, ACTIVE_YN) VALUES
	(1, 1, 'Incident', 1, 'N', 'N', 'Y', 'Y'), (2, 1, 'Bug', 1, 'N', 'N', 'N', 'Y'), (3, 1, 'Enhancement', 1, 'N', 'N', 'N', 'Y'),
	(4, 1, 'Issue', 1, 'Y', 'N', 'N', 'Y'), (5, 1, 'Training', 1, 'N', 'N', 'N', 'Y'), (6, 1, 'Limitation', 1, 'N', 'N', 'N', 'Y'),
	(7, 1, 'Change Request', 1, 'N', 'N', 'N', 'Y'), (8, 1, 'Risk', 1, 'N', 'Y', 'N', 'Y');
INSERT INTO TST_INCIDENT_PRIORITY (PRIORITY_ID, PROJECT_ID, NAME, COLOR, ACTIVE_YN) VALUES
	(1, 1, '1 - Critical', 'f47457', 'Y'), (2, 1, '2 - High', 'f29e56', 'Y'), (3, 1, '3 - Medium', 'f5d857', 'Y'), (4, 1, '4 - Low', 'f4f356', 'Y');
INSERT INTO TST_INCIDENT_SEVERITY (SEVERITY_ID, PROJECT_ID, NAME, COLOR, ACTIVE_YN) VALUES
	(1, 1, '1 - Critical', 'f47457', 'Y'), (2, 1, '2 - High', 'f29e56', 'Y'), (3, 1, '3 - Medium', 'f5d857', 'Y'), (4, 1, '4 - Low', 'f4f356', 'Y');

-- Projects p = 2..4: the same rows, ids shifted by 8 (statuses, types), 16 (transitions), 4 (priorities,
-- severities) and 1 (workflow) per project
INSERT INTO TST_INCIDENT_STATUS (INCIDENT_STATUS_ID, PROJECT_ID, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN)
	SELECT INCIDENT_STATUS_ID + 8 * (p - 1), p, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN
	FROM TST_INCIDENT_STATUS, generate_series(2, 4) p WHERE PROJECT_ID = 1;
INSERT INTO TST_WORKFLOW (WORKFLOW_ID, PROJECT_ID, NAME, DEFAULT_YN, NOTIFY_YN, ACTIVE_YN)
	SELECT p, p, NAME, DEFAULT_YN, NOTIFY_YN, ACTIVE_YN FROM TST_WORKFLOW, generate_series(2, 4) p WHERE WORKFLOW_ID = 1;
INSERT INTO TST_WORKFLOW_TRANSITION (WORKFLOW_TRANSITION_ID, WORKFLOW_ID, INPUT_INCIDENT_STATUS_ID, OUTPUT_INCIDENT_STATUS_ID, NAME,
		EXECUTE_BY_DETECTOR_YN, EXECUTE_BY_OWNER_YN, NOTIFY_DETECTOR_YN, NOTIFY_OWNER_YN)
	SELECT WORKFLOW_TRANSITION_ID + 16 * (p - 1), p, INPUT_INCIDENT_STATUS_ID + 8 * (p - 1), OUTPUT_INCIDENT_STATUS_ID + 8 * (p - 1), NAME,
		EXECUTE_BY_DETECTOR_YN, EXECUTE_BY_OWNER_YN, NOTIFY_DETECTOR_YN, NOTIFY_OWNER_YN
	FROM TST_WORKFLOW_TRANSITION, generate_series(2, 4) p WHERE WORKFLOW_ID = 1;
INSERT INTO TST_WORKFLOW_TRANSITION_ROLE (WORKFLOW_TRANSITION_ID, PROJECT_ROLE_ID, WORKFLOW_TRANSITION_ROLE_TYPE_ID)
	SELECT WORKFLOW_TRANSITION_ID + 16 * (p - 1), PROJECT_ROLE_ID, WORKFLOW_TRANSITION_ROLE_TYPE_ID
	FROM TST_WORKFLOW_TRANSITION_ROLE, generate_series(2, 4) p WHERE WORKFLOW_TRANSITION_ID <= 16;
INSERT INTO TST_WORKFLOW_FIELD (WORKFLOW_ID, INCIDENT_STATUS_ID, ARTIFACT_FIELD_ID, WORKFLOW_FIELD_STATE_ID)
	SELECT p, INCIDENT_STATUS_ID + 8 * (p - 1), ARTIFACT_FIELD_ID, WORKFLOW_FIELD_STATE_ID
	FROM TST_WORKFLOW_FIELD, generate_series(2, 4) p WHERE WORKFLOW_ID = 1;
INSERT INTO TST_INCIDENT_TYPE (INCIDENT_TYPE_ID, PROJECT_ID, NAME, WORKFLOW_ID, ISSUE_YN, RISK_YN, DEFAULT_YN, ACTIVE_YN)
	SELECT INCIDENT_TYPE_ID + 8 * (p - 1), p, NAME, p, ISSUE_YN, RISK_YN, DEFAULT_YN, ACTIVE_YN
	FROM TST_INCIDENT_TYPE, generate_series(2, 4) p WHERE PROJECT_ID = 1;
INSERT INTO TST_INCIDENT_PRIORITY (PRIORITY_ID, PROJECT_ID, NAME, COLOR, ACTIVE_YN)
	SELECT PRIORITY_ID + 4 * (p - 1), p, NAME, COLOR, ACTIVE_YN FROM TST_INCIDENT_PRIORITY, generate_series(2, 4) p WHERE PROJECT_ID = 1;
INSERT INTO TST_INCIDENT_SEVERITY (SEVERITY_ID, PROJECT_ID, NAME, COLOR, ACTIVE_YN)
	SELECT SEVERITY_ID + 4 * (p - 1), p, NAME, COLOR, ACTIVE_YN FROM TST_INCIDENT_SEVERITY, generate_series(2, 4) p WHERE PROJECT_ID = 1;

-- Releases of project 1 in position order; 6 is the inactive one. Fred created 1, 4, 6 and 7.
INSERT INTO TST_RELEASE (RELEASE_ID, PROJECT_ID, CREATOR_ID, NAME, VERSION_NUMBER, DESCRIPTION, CREATION_DATE, POSITION, ACTIVE_YN) VALUES
	(1, 1, 2, 'Library System Release 1', '1.0.0.0', 'This is the initial release of the Library Management System', '2004-02-15', 1, 'Y'),
	(2, 1, 3, 'Library System Release 1 SP1', '1.0.1.0', 'This service pack fixes identified bugs and a small security vulnerability', '2004-05-05', 2, 'Y'),
	(3, 1, 3, 'Library System Release 1 SP2', '1.0.2.0', NULL, '2004-08-02', 3, 'Y'),
	(4, 1, 2, 'Library System Release 1.1', '1.1.0.0', NULL, '2004-11-01', 4, 'Y'),
	(5, 1, 3, 'Library System Release 1.1 SP1', '1.1.1.0', NULL, '2005-01-10', 5, 'Y'),
	(6, 1, 2, 'Library System Release 1.1 SP2', '1.1.2.0', NULL, '2005-02-14', 6, 'N'),
	(7, 1, 2, 'Library System Release 2005', '1.2.0.0', NULL, '2005-04-01', 7, 'Y');

-- Test cases of project 1 (16, none a folder): 1, 2, 3, 5, 6, 7 passed, 4 failed, the rest not run
INSERT INTO TST_TEST_CASE (TEST_CASE_ID, PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, CREATION_DATE, LAST_UPDATE_DATE,
		INDENT_LEVEL, FOLDER_YN, ACTIVE_YN) VALUES
	(1, 1, 2, 2, 2, 'Ability to log in', '2004-01-10', '2004-01-10', 'AAA', 'N', 'Y'),
	(2, 1, 2, 2, 2, 'Ability to create new book', '2004-01-10', '2006-05-02', 'AAB', 'N', 'Y'),
	(3, 1, 2, 2, 2, 'Ability to delete book', '2004-01-10', '2004-01-10', 'AAC', 'N', 'Y'),
	(4, 1, 1, 2, 2, 'Ability to edit existing book', '2004-01-10', '2004-01-10', 'AAD', 'N', 'Y'),
	(5, 1, 2, 2, 3, 'Ability to create new author', '2004-01-10', '2004-01-10', 'AAE', 'N', 'Y'),
	(6, 1, 2, 2, 3, 'Ability to reassign book to different author', '2004-01-10', '2004-01-10', 'AAF', 'N', 'Y'),
	(7, 1, 2, 2, 3, 'Ability to edit author', '2004-01-10', '2004-01-10', 'AAG', 'N', 'Y'),
	(8, 1, 3, 2, 3, 'Ability to delete author', '2004-01-10', '2004-01-10', 'AAH', 'N', 'Y'),
	(9, 1, 3, 2, NULL, 'Ability to lend book', '2004-01-10', '2004-01-10', 'AAI', 'N', 'Y'),
	(10, 1, 3, 2, NULL, 'Ability to return book', '2004-01-10', '2004-01-10', 'AAJ', 'N', 'Y'),
	(11, 1, 3, 2, NULL, 'Ability to renew loan', '2004-01-10', '2004-01-10', 'AAK', 'N', 'Y'),
	(12, 1, 3, 2, NULL, 'Ability to reserve book', '2004-01-10', '2004-01-10', 'AAL', 'N', 'Y'),
	(13, 1, 3, 2, NULL, 'Ability to list loans', '2004-01-10', '2004-01-10', 'AAM', 'N', 'Y'),
	(14, 1, 3, 2, NULL, 'Ability to list overdue loans', '2004-01-10', '2004-01-10', 'AAN', 'N', 'Y'),
	(15, 1, 3, 2, NULL, 'Ability to add borrower', '2004-01-10', '2004-01-10', 'AAO', 'N', 'Y'),
	(16, 1, 3, 2, NULL, 'Ability to remove borrower', '2004-01-10', '2004-01-10', 'AAP', 'N', 'Y');

-- Requirements of project 1 (27, none a summary): 1-7 in release 1. The COVERAGE_COUNT_* columns equal
-- what Requirement.RefreshCoverageStatus computes from TST_REQUIREMENT_TEST_CASE and the test case
-- statuses; 7 and 13-25 are not covered.
INSERT INTO TST_REQUIREMENT (REQUIREMENT_ID, PROJECT_ID, RELEASE_ID, SCOPE_LEVEL_ID, AUTHOR_ID, IMPORTANCE_ID, NAME, CREATION_DATE,
		LAST_UPDATE_DATE, INDENT_LEVEL, SUMMARY_YN, COVERAGE_COUNT_TOTAL, COVERAGE_COUNT_PASSED, COVERAGE_COUNT_FAILED) VALUES
	(1, 1, 1, 4, 2, 1, 'Ability to log in', '2004-01-05', '2004-01-05', 'AAA', 'N', 1, 1, 0),
	(2, 1, 1, 4, 2, 1, 'Ability to add new books', '2004-01-05', '2004-01-05', 'AAB', 'N', 1, 1, 0),
	(3, 1, 1, 4, 2, 2, 'Ability to delete books', '2004-01-05', '2004-01-05', 'AAC', 'N', 1, 1, 0),
	(4, 1, 1, 4, 2, 2, 'Ability to search for books', '2004-01-05', '2006-05-02', 'AAD', 'N', 1, 1, 0),
	(5, 1, 1, 4, 2, 2, 'Ability to add new authors', '2004-01-05', '2004-01-05', 'AAE', 'N', 2, 1, 0),
	(6, 1, 1, 4, 2, 3, 'Ability to edit existing books', '2004-01-05', '2004-01-05', 'AAF', 'N', 3, 2, 0),
	(7, 1, 1, 3, 2, 3, 'Ability to edit authors', '2004-01-05', '2004-01-05', 'AAG', 'N', 0, 0, 0),
	(8, 1, NULL, 4, 2, 1, 'Ability to associate books with different authors', '2004-01-05', '2004-01-05', 'AAH', 'N', 1, 1, 0),
	(9, 1, NULL, 3, 2, 2, 'Ability to delete authors', '2004-01-05', '2004-01-05', 'AAI', 'N', 1, 0, 1),
	(10, 1, NULL, 3, 2, 2, 'Ability to lend books', '2004-01-05', '2004-01-05', 'AAJ', 'N', 1, 0, 1),
	(11, 1, NULL, 3, 2, 3, 'Ability to return books', '2004-01-05', '2004-01-05', 'AAK', 'N', 1, 0, 0),
	(12, 1, NULL, 3, 2, 3, 'Ability to list loans', '2004-01-05', '2004-01-05', 'AAL', 'N', 1, 0, 0),
	(13, 1, NULL, 1, 2, NULL, 'Ability to list overdue loans', '2004-01-05', '2004-01-05', 'AAM', 'N', 0, 0, 0),
	(14, 1, NULL, 1, 2, NULL, 'Ability to send overdue notices', '2004-01-05', '2004-01-05', 'AAN', 'N', 0, 0, 0),
	(15, 1, NULL, 1, 2, NULL, 'Ability to charge late fees', '2004-01-05', '2004-01-05', 'AAO', 'N', 0, 0, 0),
	(16, 1, NULL, 1, 2, NULL, 'Ability to add borrowers', '2004-01-05', '2004-01-05', 'AAP', 'N', 0, 0, 0),
	(17, 1, NULL, 1, 2, NULL, 'Ability to edit borrowers', '2004-01-05', '2004-01-05', 'AAQ', 'N', 0, 0, 0),
	(18, 1, NULL, 1, 2, NULL, 'Ability to remove borrowers', '2004-01-05', '2004-01-05', 'AAR', 'N', 0, 0, 0),
	(19, 1, NULL, 1, 2, NULL, 'Ability to print library cards', '2004-01-05', '2004-01-05', 'AAS', 'N', 0, 0, 0),
	(20, 1, NULL, 1, 2, NULL, 'Ability to import book lists', '2004-01-05', '2004-01-05', 'AAT', 'N', 0, 0, 0),
	(21, 1, NULL, 1, 2, NULL, 'Ability to export book lists', '2004-01-05', '2004-01-05', 'AAU', 'N', 0, 0, 0),
	(22, 1, NULL, 1, 2, NULL, 'Ability to manage branches', '2004-01-05', '2004-01-05', 'AAV', 'N', 0, 0, 0),
	(23, 1, NULL, 1, 2, NULL, 'Ability to transfer books', '2004-01-05', '2004-01-05', 'AAW', 'N', 0, 0, 0),
	(24, 1, NULL, 1, 2, NULL, 'Ability to report usage', '2004-01-05', '2004-01-05', 'AAX', 'N', 0, 0, 0),
	(25, 1, NULL, 1, 2, NULL, 'Ability to archive records', '2004-01-05', '2004-01-05', 'AAY', 'N', 0, 0, 0),
	(26, 1, NULL, 2, 2, NULL, 'Ability to renew loans', '2004-01-05', '2004-01-05', 'AAZ', 'N', 2, 1, 0),
	(27, 1, NULL, 2, 2, NULL, 'Ability to reserve books', '2004-01-05', '2004-01-05', 'ABA', 'N', 6, 6, 0);
INSERT INTO TST_REQUIREMENT_TEST_CASE (REQUIREMENT_ID, TEST_CASE_ID) VALUES
	(1, 1), (2, 2), (3, 3), (4, 6), (5, 1), (5, 8), (6, 2), (6, 3), (6, 9), (8, 5), (9, 4), (10, 4), (11, 11), (12, 12),
	(26, 7), (26, 10), (27, 1), (27, 2), (27, 3), (27, 5), (27, 6), (27, 7);

-- Incidents of project 1: 57, 58, 59 and 61 are the four created since 12/9/2003
INSERT INTO TST_INCIDENT (INCIDENT_ID, PROJECT_ID, PRIORITY_ID, SEVERITY_ID, INCIDENT_STATUS_ID, INCIDENT_TYPE_ID, OPENER_ID, OWNER_ID,
		NAME, DESCRIPTION, RESOLUTION, CREATION_DATE, CLOSED_DATE, LAST_UPDATE_DATE) VALUES
	(6, 1, 2, 2, 2, 2, 2, NULL, 'Book not saved', 'Saving a new book fails', NULL, '2003-10-06', NULL, '2003-10-06'),
	(7, 1, 1, 1, 3, 2, 3, 2, 'Author list empty', 'The author list shows no authors', NULL, '2003-10-07', NULL, '2006-05-02'),
	(52, 1, 3, 3, 1, 1, 2, NULL, 'Slow search', 'Searching for a book takes too long', NULL, '2003-11-20', NULL, '2003-11-20'),
	(57, 1, 3, NULL, 7, 7, 3, NULL, 'Test Change Request', 'Duplicate', NULL, '2003-12-10', NULL, '2003-12-10'),
	(58, 1, 4, NULL, 1, 1, 3, NULL, 'Late fee wrong', 'Late fees are calculated wrongly', NULL, '2003-12-11', NULL, '2003-12-11'),
	(59, 1, 1, NULL, 2, 8, 2, NULL, 'Sample Risk 1', 'Description of Risk 1', NULL, '2003-12-12', NULL, '2003-12-12'),
	(61, 1, 2, 2, 3, 2, 2, 3, 'Loan not recorded', 'Lending a book is not recorded', NULL, '2003-12-15', NULL, '2003-12-15');

-- Change history (CHANGE_DATE newest first per artifact): requirement 4, test case 2, incident 7, release 1
INSERT INTO TST_ARTIFACT_HISTORY (ARTIFACT_HISTORY_ID, ARTIFACT_ID, ARTIFACT_TYPE_ID, CHANGER_ID, CHANGE_DATE, FIELD_NAME, FIELD_CAPTION,
		OLD_VALUE, OLD_VALUE_INT, NEW_VALUE, NEW_VALUE_INT) VALUES
	(1, 4, 1, 3, '2005-03-04', 'ScopeLevelId', 'Status', 'Requested', 1, 'In Progress', 3),
	(2, 2, 2, 3, '2005-03-04', 'OwnerId', 'Owner', NULL, NULL, 'Fred Bloggs', 2),
	(3, 7, 3, 3, '2005-03-04', 'IncidentStatusId', 'Status', 'New', 1, 'Open', 2),
	(4, 7, 3, 3, '2005-03-04', 'OwnerId', 'Owner', NULL, NULL, 'Fred Bloggs', 2),
	(5, 1, 4, 3, '2005-03-04', 'VersionNumber', 'Version Number', '1.0.0', NULL, '1.0.0.0', NULL),
	(6, 4, 1, 2, '2006-05-02', 'ScopeLevelId', 'Status', 'In Progress', 3, 'Completed', 4),
	(7, 2, 2, 2, '2006-05-02', 'Name', 'Name', 'Need to create new book', NULL, 'Ability to create new book', NULL),
	(8, 7, 3, 2, '2006-05-02', 'IncidentStatusId', 'Status', 'Open', 2, 'Assigned', 3),
	(9, 1, 4, 2, '2006-05-02', 'Name', 'Name', 'Library System 1', NULL, 'Library System Release 1', NULL);

-- Custom properties of project 1 and their list values (release values: 14-16 active, 17 inactive)
INSERT INTO TST_PROJECT_CUSTOM_PROPERTY (PROJECT_ID, ARTIFACT_TYPE_ID, CUSTOM_PROPERTY_ID, ALIAS) VALUES
	(1, 1, 1, 'URL'), (1, 1, 11, 'Difficulty'), (1, 1, 12, 'Requirement Type'),
	(1, 2, 1, 'URL'), (1, 2, 11, 'Test Type'),
	(1, 3, 2, 'Notes'), (1, 3, 12, 'Operating System'),
	(1, 4, 2, 'Notes'), (1, 4, 12, 'Operating System');
INSERT INTO TST_CUSTOM_PROPERTY_VALUE (CUSTOM_PROPERTY_VALUE_ID, CUSTOM_PROPERTY_ID, PROJECT_ID, ARTIFACT_TYPE_ID, NAME, ACTIVE_YN) VALUES
	(1, 11, 1, 1, 'Difficult', 'Y'), (2, 11, 1, 1, 'Moderate', 'Y'), (3, 11, 1, 1, 'Easy', 'Y'),
	(4, 12, 1, 1, 'Business Feature', 'Y'), (5, 12, 1, 1, 'Technical Quality', 'Y'),
	(6, 11, 1, 2, 'Functional Test', 'Y'), (7, 11, 1, 2, 'Regression Test', 'Y'),
	(8, 12, 1, 3, 'Windows 2000', 'Y'), (9, 12, 1, 3, 'Windows 2003', 'Y'), (10, 12, 1, 3, 'Windows Vista', 'Y'),
	(11, 12, 1, 3, 'Windows XP', 'Y'),
	(14, 12, 1, 4, 'Windows Vista', 'Y'), (15, 12, 1, 4, 'Windows XP', 'Y'), (16, 12, 1, 4, 'Windows 2000', 'Y'),
	(17, 12, 1, 4, 'Windows 98', 'N');
INSERT INTO TST_ARTIFACT_CUSTOM_PROPERTY (ARTIFACT_ID, ARTIFACT_TYPE_ID, PROJECT_ID, TEXT_01, TEXT_02, LIST_01, LIST_02) VALUES
	(4, 1, 1, 'http://www.libraries.org', NULL, 2, NULL),
	(2, 2, 1, 'http://www.libraryreferences.org', NULL, 6, NULL),
	(6, 3, 1, NULL, 'This may be hard to reproduce', NULL, 9),
	(1, 4, 1, NULL, 'This is the first version of the system', NULL, 14);

-- Identity columns continue after the explicit ids
DO $$DECLARE r record; BEGIN FOR r IN SELECT table_name, column_name FROM information_schema.columns WHERE table_schema='public' AND is_identity='YES' LOOP EXECUTE format('SELECT setval(pg_get_serial_sequence(%L,%L), COALESCE((SELECT MAX(%I) FROM %I),0)+1, false)', r.table_name, r.column_name, r.column_name, r.table_name); END LOOP; END$$;
