-- Company channel: searched company keywords (cs-…html, Include/GetCompanyInfoKeyWord.aspx)
CREATE TABLE CorpInfoKeyWords (
    id serial PRIMARY KEY,
    KeyWords varchar(100) NOT NULL,
    SearchCount int NOT NULL DEFAULT 0
);

