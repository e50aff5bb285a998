-- Supply channel: the search keywords of offers (ProductKeyWordsService; Include/Supply_Search, Include/GetProductKeyWord)
CREATE TABLE ProductKeyWords (id serial PRIMARY KEY, KeyWords varchar(100) NOT NULL, SearchCount int NOT NULL DEFAULT 0);

-- Supply_Detail.aspx splits CorpProduct.KeyWord and calls CorpInfo.Sex.ToString(): neither is NULL
ALTER TABLE CorpProduct ALTER COLUMN KeyWord SET DEFAULT '';
ALTER TABLE CorpInfo ALTER COLUMN Sex SET DEFAULT '';
