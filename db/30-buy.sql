-- Buy-request channel: search keywords (bs-…html, Include/GetBuyInfoKeyWord.aspx); each search adds 1 to SearchCount
CREATE TABLE BuyInfoKeyWords (
    id serial PRIMARY KEY,
    KeyWords varchar(100) NOT NULL,
    SearchCount int NOT NULL DEFAULT 0
);

