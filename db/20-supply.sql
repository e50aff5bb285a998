-- Supply channel: the search keywords of offers (ProductKeyWordsService; Include/Supply_Search, Include/GetProductKeyWord)
CREATE TABLE ProductKeyWords (id serial PRIMARY KEY, KeyWords varchar(100) NOT NULL, SearchCount int NOT NULL DEFAULT 0);

