-- Buy-request channel: search keywords (bs-…html, Include/GetBuyInfoKeyWord.aspx); each search adds 1 to SearchCount
CREATE TABLE BuyInfoKeyWords (
    id serial PRIMARY KEY,
    KeyWords varchar(100) NOT NULL,
    SearchCount int NOT NULL DEFAULT 0
);

-- Buy_Detail.aspx.cs reads CorpInfo.Sex.ToString() (a sex value number): a company saved without one (Register) has 0, not NULL
ALTER TABLE CorpInfo ALTER COLUMN Sex SET DEFAULT '0';
UPDATE CorpInfo SET Sex='0' WHERE Sex IS NULL;
ALTER TABLE CorpInfo ALTER COLUMN Sex SET NOT NULL;
