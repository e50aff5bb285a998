-- Back-office employees (Manage/index.aspx, Manage/InfoCheckKeyWord.aspx); Password is the MD5 (upper-case hex)
CREATE TABLE Employee (
    id serial PRIMARY KEY,
    UserName varchar(100) NOT NULL,
    Password varchar(100) NOT NULL
);

-- The first employee, so that a fresh start can log in: admin / admin888
INSERT INTO Employee (UserName, Password) VALUES ('admin', upper(md5('admin888')));
