-- Info channel: search keywords, article reviews; BBS search keywords (suggestions in the header search box)
CREATE TABLE InfoKeyWords (id serial PRIMARY KEY, KeyWords varchar(100) NOT NULL, SearchCount int NOT NULL DEFAULT 0);
CREATE TABLE BBSKeyWords (id serial PRIMARY KEY, KeyWords varchar(100) NOT NULL, SearchCount int NOT NULL DEFAULT 0);
CREATE TABLE InfoReviews (
    id serial PRIMARY KEY,
    Info_ID int NOT NULL DEFAULT 0,
    ReplyUserInfo_ID int NOT NULL DEFAULT 0,
    Corpname varchar(200),
    IPAddress varchar(20),
    Content text,
    AddDate timestamp NOT NULL DEFAULT now()
);
