CREATE TABLE admins (Id INTEGER PRIMARY KEY, adminname TEXT, password TEXT);
CREATE TABLE bills (B_Id INTEGER PRIMARY KEY, I_Id INT, b_quantity INT, date TEXT, cust_Id INT);
CREATE TABLE companies (comp_Id INTEGER PRIMARY KEY, comp_name TEXT);
CREATE TABLE customers (cust_Id INTEGER PRIMARY KEY, cust_name TEXT);
CREATE TABLE feedbacks (Id INTEGER PRIMARY KEY, name TEXT, message TEXT);
CREATE TABLE gbills (Id INTEGER PRIMARY KEY, name TEXT, price TEXT, date TEXT);
CREATE TABLE items (I_Id INTEGER PRIMARY KEY, iname TEXT, icolor TEXT, comp_Id INT, iprice INT, quantity INT, warranty TEXT, image TEXT);
INSERT INTO admins (adminname, password) VALUES ('admin', 'admin');
