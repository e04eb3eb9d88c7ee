-- The dealer's sales database: what the two parts read and write.
CREATE TABLE dealer (
    dealer_id varchar(20) NOT NULL PRIMARY KEY,
    dealer_name varchar(100) NOT NULL,
    parent_id varchar(20) NULL
);
CREATE TABLE security (
    dealer_id varchar(20) NOT NULL,
    user_id varchar(50) NOT NULL,
    password varchar(50) NOT NULL
);
CREATE TABLE traffic_showrooms (
    showroom_id varchar(20) NOT NULL PRIMARY KEY,
    showroom_name varchar(100) NOT NULL,
    dealer_id varchar(20) NOT NULL
);
-- One shift: an employee's start and end time at a showroom on a date, as the schedule gives them.
CREATE TABLE scheduler (
    dealer_id varchar(20) NOT NULL,
    showroom_id varchar(20) NOT NULL,
    emp_id varchar(20) NOT NULL,
    work_date varchar(20) NOT NULL,
    time_start varchar(20) NULL,
    time_end varchar(20) NULL
);
GO
-- Records a shift, replacing an earlier one of the same showroom, employee and date.
CREATE PROCEDURE update_scheduler
    @dealer_id varchar(20),
    @showroom_id varchar(20),
    @emp_id varchar(20),
    @datetime varchar(20),
    @timestart varchar(20),
    @timeend varchar(20)
AS
DELETE FROM scheduler WHERE showroom_id = @showroom_id AND emp_id = @emp_id AND work_date = @datetime;
INSERT INTO scheduler (dealer_id, showroom_id, emp_id, work_date, time_start, time_end)
VALUES (@dealer_id, @showroom_id, @emp_id, @datetime, @timestart, @timeend);
GO
