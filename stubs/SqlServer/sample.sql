-- A small sample for the SQL Server stand-in: dealer 100 with its child dealer 101, a user of 100, a showroom of each.
INSERT INTO dealer (dealer_id, dealer_name, parent_id) VALUES ('100', 'Sample Motors', NULL);
INSERT INTO dealer (dealer_id, dealer_name, parent_id) VALUES ('101', 'Sample Motors North', '100');
INSERT INTO security (dealer_id, user_id, password) VALUES ('100', 'admin', 'secret');
INSERT INTO traffic_showrooms (showroom_id, showroom_name, dealer_id) VALUES ('1', 'Main Showroom', '100');
INSERT INTO traffic_showrooms (showroom_id, showroom_name, dealer_id) VALUES ('2', 'North Showroom', '101');
