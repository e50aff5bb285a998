-- Company channel: searched company keywords (cs-…html, Include/GetCompanyInfoKeyWord.aspx)
CREATE TABLE CorpInfoKeyWords (
    id serial PRIMARY KEY,
    KeyWords varchar(100) NOT NULL,
    SearchCount int NOT NULL DEFAULT 0
);

-- A company's industry, for browsing companies by category (cl-…html)
ALTER TABLE CorpInfo ADD COLUMN IF NOT EXISTS BusinessClass1_ID int NOT NULL DEFAULT 0;
ALTER TABLE CorpInfo ADD COLUMN IF NOT EXISTS BusinessClass2_ID int NOT NULL DEFAULT 0;
ALTER TABLE CorpInfo ADD COLUMN IF NOT EXISTS BusinessClass3_ID int NOT NULL DEFAULT 0;
