-- The schema of version 31, before UpgradeTo32: the tables that UpgradeTo32 .. UpgradeTo62 build on,
-- and task types 1 to 3 (UpgradeTo59 and UpgradeTo61 add 4 and 5). SchemaUpgrade.CreateBaseSchema
-- runs it one statement at a time, each ending with a semicolon.
create table WorkingDays ( IdWorkingDay int identity not null, WorkingDate datetime not null, AvailableMinutes int null, RealisationMinutes int null, IsCompleted bit not null, IsListClosed bit not null);
ALTER TABLE WorkingDays ADD CONSTRAINT WorkingDays_PK PRIMARY KEY (IdWorkingDay);
ALTER TABLE WorkingDays ADD CONSTRAINT WorkingDays_WorkingDate_UC UNIQUE (WorkingDate);

create table TaskTypes ( IdTaskType int identity not null, Name nvarchar(50) not null, ArgbColour int not null, IsSystem bit not null);
ALTER TABLE TaskTypes ADD CONSTRAINT TaskTypes_PK PRIMARY KEY (IdTaskType);

create table ActionRecurrences ( IdActionRecurrence int identity not null, Name nvarchar(500) null, DayNumber int null, OccurrenceCount int not null, RecurrenceType nvarchar(20) not null, Periodicity int null, WeekDays int null, MonthNumber int null, WeekOfMonth int null, FromDate datetime null, ToDate datetime null, RecurrenceRange nvarchar(20) not null);
ALTER TABLE ActionRecurrences ADD CONSTRAINT ActionRecurrences_PK PRIMARY KEY (IdActionRecurrence);

create table Tasks ( IdTask int identity not null, IdWorkingDay int null, IdTaskType int not null, IdActionRecurrence int null, Description nvarchar(500) not null, DurationMinutes int null, IsCompleted bit not null, IsInsideClosedList bit not null, SortOrder int not null);
ALTER TABLE Tasks ADD CONSTRAINT Tasks_PK PRIMARY KEY (IdTask);
ALTER TABLE Tasks ADD CONSTRAINT WorkingDays_Tasks_FK1 FOREIGN KEY (IdWorkingDay) REFERENCES WorkingDays(IdWorkingDay) on update no action on delete no action;
ALTER TABLE Tasks ADD CONSTRAINT TaskTypes_Tasks_FK1 FOREIGN KEY (IdTaskType) REFERENCES TaskTypes(IdTaskType) on update no action on delete no action;
ALTER TABLE Tasks ADD CONSTRAINT ActionRecurrences_Tasks_FK1 FOREIGN KEY (IdActionRecurrence) REFERENCES ActionRecurrences(IdActionRecurrence) on update no action on delete no action;

create table UserSettings ( SettingKey nvarchar(100) not null, SettingValue nvarchar(4000) null);
ALTER TABLE UserSettings ADD CONSTRAINT UserSettings_PK PRIMARY KEY (SettingKey);

INSERT INTO TaskTypes (Name, ArgbColour, IsSystem) VALUES ('Common task', -1, 1);
INSERT INTO TaskTypes (Name, ArgbColour, IsSystem) VALUES ('Recurrence', -64, 1);
INSERT INTO TaskTypes (Name, ArgbColour, IsSystem) VALUES ('Current initiative', -4128832, 1);
