CREATE TABLE PersonalHistoryList (PersonalHistoryListID INTEGER PRIMARY KEY, MakeDate TEXT, Comment TEXT);
CREATE TABLE Info (InfoID INTEGER, Name TEXT, NameKana TEXT, Birth TEXT, Age TEXT, Sex TEXT, Address TEXT, Tel TEXT);
CREATE TABLE SchoolEducation (SchoolEducationID INTEGER, EducationYear TEXT, EducationMonth TEXT, EducationName TEXT);
CREATE TABLE WorkHistory (WorkHistoryID INTEGER, WorkYear TEXT, WorkMonth TEXT, WorkName TEXT);
CREATE TABLE License (LicenseID INTEGER, LicenseYear TEXT, LicenseMonth TEXT, LicenseName TEXT);
CREATE TABLE WishContents (WishContentsID INTEGER, WishContents TEXT, WishHope TEXT);
CREATE INDEX SchoolEducationIndex ON SchoolEducation (SchoolEducationID);
CREATE INDEX WorkHistoryIndex ON WorkHistory (WorkHistoryID);
CREATE INDEX LicenseIndex ON License (LicenseID);
