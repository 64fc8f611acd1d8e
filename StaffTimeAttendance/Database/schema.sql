-- StaffTimeAttendance on PostgreSQL: the tables that the data classes read and write,
-- and the rows that a first sign-in needs (user admin, password admin).
CREATE EXTENSION IF NOT EXISTS pgcrypto;

CREATE TABLE usergroup (usergroup_id serial PRIMARY KEY, usergroupname text NOT NULL, gradelevel int NOT NULL DEFAULT 1);
CREATE TABLE usergroup_rights (usergroup_id int NOT NULL REFERENCES usergroup, right_id int NOT NULL, type text NOT NULL DEFAULT '');
CREATE TABLE users (user_name text PRIMARY KEY, password text NOT NULL, usergroup_id int NOT NULL REFERENCES usergroup);

CREATE TABLE org_levels (level_id serial PRIMARY KEY, level_name text NOT NULL, parent_id int REFERENCES org_levels);
CREATE TABLE designation (titleid serial PRIMARY KEY, titlename text NOT NULL);
CREATE TABLE employee (
    employee_id serial PRIMARY KEY,
    employee_code_id text NOT NULL UNIQUE,
    employee_firstname text NOT NULL,
    father_name text,
    titleid int REFERENCES designation,
    level_id int REFERENCES org_levels,
    category text,
    emp_type text,
    gradelevel int NOT NULL DEFAULT 1,
    swipe_card text,
    reporting_to int REFERENCES employee,
    leave_sanction_authority int REFERENCES employee
);
-- attendance: P present, A absent, L leave, H holiday.
CREATE TABLE attendance (
    employee_id int NOT NULL REFERENCES employee,
    att_date date NOT NULL,
    attendance text NOT NULL,
    ot_hours numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (employee_id, att_date)
);
CREATE TABLE yearsettings (yearsettings_id serial PRIMARY KEY, startyear int NOT NULL, endyear int NOT NULL);
CREATE TABLE transfer (
    transfer_id serial PRIMARY KEY,
    employee_id int NOT NULL REFERENCES employee,
    titleid int REFERENCES designation,
    reporting_to int REFERENCES employee,
    leave_sanction_authority int REFERENCES employee,
    entry_date timestamp NOT NULL
);

INSERT INTO usergroup (usergroupname) VALUES ('Administrator');
-- 0: transfer, 10: terminal master, 22: leave transactions.
INSERT INTO usergroup_rights (usergroup_id, right_id) VALUES (1, 0), (1, 10), (1, 22);
INSERT INTO users VALUES ('admin', crypt('admin', gen_salt('bf')), 1);
