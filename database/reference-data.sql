-- Reference rows the code hard-codes (ids match the constants and enums in 001/004), and the account the
-- program starts with. Loaded once into a new database after schema.sql.
-- Per-project lookups (incident statuses, types, priorities, severities) and the default workflow are not
-- here: Project.Insert creates them for every new project.

-- DataAccess.ArtifactType
INSERT INTO TST_ARTIFACT_TYPE (ARTIFACT_TYPE_ID, NAME, ACTIVE_YN) VALUES
	(1, 'Requirement', 'Y'), (2, 'Test Case', 'Y'), (3, 'Incident', 'Y'), (4, 'Release', 'Y');

-- Project.ProjectRole* (ProjectRoleSystemAdministrator = -2 is never stored)
INSERT INTO TST_PROJECT_ROLE (PROJECT_ROLE_ID, NAME, ACTIVE_YN) VALUES
	(1, 'Project Owner', 'Y'), (2, 'Manager', 'Y'), (3, 'Developer', 'Y'), (4, 'Tester', 'Y'),
	(5, 'Observer', 'Y'), (6, 'Incident User', 'Y');

-- TestCase.ExecutionStatus* and their captions
INSERT INTO TST_EXECUTION_STATUS (EXECUTION_STATUS_ID, NAME, ACTIVE_YN) VALUES
	(1, 'Failed', 'Y'), (2, 'Passed', 'Y'), (3, 'Not Run', 'Y'), (4, 'N/A', 'Y');

-- Requirement.Importance* and Requirement.ScopeLevel*
INSERT INTO TST_IMPORTANCE (IMPORTANCE_ID, NAME, ACTIVE_YN) VALUES
	(1, '1 - Critical', 'Y'), (2, '2 - High', 'Y'), (3, '3 - Medium', 'Y'), (4, '4 - Low', 'Y');
INSERT INTO TST_SCOPE_LEVEL (SCOPE_LEVEL_ID, NAME, ACTIVE_YN) VALUES
	(1, 'Requested', 'Y'), (2, 'Planned', 'Y'), (3, 'In Progress', 'Y'), (4, 'Completed', 'Y');

-- TestRun.TestRunType
INSERT INTO TST_TEST_RUN_TYPE (TEST_RUN_TYPE_ID, NAME) VALUES (1, 'Manual'), (2, 'Automated');

-- CustomProperty.CustomPropertyType; each custom property is named after its TST_ARTIFACT_CUSTOM_PROPERTY column
INSERT INTO TST_CUSTOM_PROPERTY_TYPE (CUSTOM_PROPERTY_TYPE_ID, NAME) VALUES (1, 'Text'), (2, 'List');
INSERT INTO TST_CUSTOM_PROPERTY (CUSTOM_PROPERTY_ID, CUSTOM_PROPERTY_TYPE_ID, NAME, ACTIVE_YN)
	SELECT n, 1, 'TEXT_' || to_char(n, 'FM00'), 'Y' FROM generate_series(1, 10) n
	UNION ALL SELECT n + 10, 2, 'LIST_' || to_char(n, 'FM00'), 'Y' FROM generate_series(1, 10) n;

-- Incident fields: NAME is the IncidentData column the web pages ask for (IsFieldActive, list columns).
-- Ids 1-14 are those Project.Insert gives field states in the default workflow (3 = IncidentTypeId, per
-- DataAccessTest); LIST_CONFIG_YN marks the 12 columns the incident list can show, LIST_DEFAULT_YN/POSITION
-- their default visibility and order; WORKFLOW_CONFIG_YN the fields a workflow switches on and off.
INSERT INTO TST_ARTIFACT_FIELD (ARTIFACT_FIELD_ID, ARTIFACT_TYPE_ID, NAME, CAPTION, LIST_CONFIG_YN, LIST_DEFAULT_YN,
		LIST_DEFAULT_POSITION, WORKFLOW_CONFIG_YN, ACTIVE_YN) VALUES
	(1, 3, 'SeverityId', 'Severity', 'Y', 'N', 7, 'Y', 'Y'),
	(2, 3, 'PriorityId', 'Priority', 'Y', 'Y', 1, 'Y', 'Y'),
	(3, 3, 'IncidentTypeId', 'Type', 'Y', 'Y', 5, 'Y', 'Y'),
	(4, 3, 'IncidentStatusId', 'Status', 'Y', 'Y', 2, 'N', 'Y'),
	(5, 3, 'OpenerId', 'Detected By', 'Y', 'Y', 3, 'Y', 'Y'),
	(6, 3, 'OwnerId', 'Owned By', 'Y', 'Y', 4, 'Y', 'Y'),
	(7, 3, 'DetectedReleaseId', 'Detected Release', 'Y', 'Y', 8, 'Y', 'Y'),
	(8, 3, 'ResolvedReleaseId', 'Resolved Release', 'Y', 'Y', 9, 'Y', 'Y'),
	(9, 3, 'VerifiedReleaseId', 'Verified Release', 'Y', 'Y', 10, 'Y', 'Y'),
	(10, 3, 'CreationDate', 'Detected On', 'Y', 'Y', 6, 'N', 'Y'),
	(11, 3, 'LastUpdateDate', 'Last Modified', 'Y', 'Y', 11, 'N', 'Y'),
	(12, 3, 'Resolution', 'Resolution', 'N', 'N', NULL, 'Y', 'Y'),
	(14, 3, 'ClosedDate', 'Closed On', 'Y', 'N', 12, 'Y', 'Y');

-- Setting collections the web pages keep per project and user (PageLayout PROJECT_SETTINGS_* names)
INSERT INTO TST_PROJECT_COLLECTION (PROJECT_COLLECTION_ID, NAME) VALUES
	(1, 'IncidentFiltersList'), (2, 'IncidentSortExpression'), (3, 'IncidentPaginationSize'),
	(4, 'RequirementFiltersList'), (5, 'TestCaseFiltersList'), (6, 'TestCaseSelectedRelease'),
	(7, 'ReleaseFiltersList');

-- User.UserSystemAdministrator = 1. Initial password "PleaseChange", stored as
-- FormsAuthentication.HashPasswordForStoringInConfigFile(password, "md5"): upper-case hex MD5.
INSERT INTO TST_USER (USER_ID, FIRST_NAME, LAST_NAME, MIDDLE_INITIAL, USER_NAME, PASSWORD, EMAIL_ADDRESS,
		LAST_OPENED_PROJECT_ID, ADMIN_YN, ACTIVE_YN) VALUES
	(1, 'System', 'Administrator', NULL, 'administrator', upper(md5('PleaseChange')), 'administrator@example.com',
		NULL, 'Y', 'Y');
SELECT setval(pg_get_serial_sequence('TST_USER', 'user_id'), (SELECT MAX(USER_ID) FROM TST_USER));
