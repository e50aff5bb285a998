-- Company mini-sites (Cn/, En/): each member's own sections, pages, products, jobs, news, pictures and banners,
-- one set per language (LanguageVersion = ValueNum of the 'LanguageVersion' system class: 0 Cn, 1 En)

-- site navigation and section captions (ValueNum: 201 products, 208 product detail, 501 news, 504 details, 701 jobs ...)
CREATE TABLE CorpSiteSections (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    ValueNum int NOT NULL DEFAULT 0, Title varchar(100), Url varchar(300), Images1 varchar(200), Images2 varchar(200), OrderNum int NOT NULL DEFAULT 0);

-- single pages (ValueNum 2 = company profile on the En home, 3 = the home's left column, 99 = the footer) and groups of them
CREATE TABLE CorpPage (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    ValueNum int NOT NULL DEFAULT 0, Title varchar(200), Content text, ColumnsLocationImage_1 varchar(200));
CREATE TABLE CorpSingleClassPageClass1 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    ValueNum int NOT NULL DEFAULT 0, Title varchar(200), ColumnsLocationImage_1 varchar(200));
CREATE TABLE CorpSingleClassPage (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    CorpSingleClassPageClass1_ValueNum int NOT NULL DEFAULT 0, Title varchar(200), Content text, OrderNum int NOT NULL DEFAULT 0);

-- picture galleries
CREATE TABLE CorpSingleClassImageClass1 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    ValueNum int NOT NULL DEFAULT 0, Title varchar(200));
CREATE TABLE CorpSingleClassImage (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    CorpSingleClassImageClass1_ValueNum int NOT NULL DEFAULT 0, Title varchar(200), Images varchar(200), OrderNum int NOT NULL DEFAULT 0);

-- the company's own product categories (three levels) and product states (new, recommended ...)
CREATE TABLE CorpProductClass1 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    Title varchar(200), Images varchar(200), TxtContent text, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE CorpProductClass2 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, CorpProductClass1_ID int NOT NULL DEFAULT 0,
    Title varchar(200), OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE CorpProductClass3 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, CorpProductClass2_ID int NOT NULL DEFAULT 0,
    Title varchar(200), OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE CorpProductStatus (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0, Title varchar(100));

-- job postings and company news, each with two levels of classes
CREATE TABLE CorpInviteInfoClass1 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0, Title varchar(200));
CREATE TABLE CorpInviteInfoClass2 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, CorpInviteInfoClass1_ID int NOT NULL DEFAULT 0, Title varchar(200));
CREATE TABLE CorpInviteInfo (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    CorpInviteInfoClass1_ID int NOT NULL DEFAULT 0, CorpInviteInfoClass2_ID int NOT NULL DEFAULT 0, Title varchar(200), Content text,
    AddDate timestamp NOT NULL DEFAULT now());
CREATE TABLE CorpNewsClass1 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0, Title varchar(200));
CREATE TABLE CorpNewsClass2 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, CorpNewsClass1_ID int NOT NULL DEFAULT 0, Title varchar(200));
CREATE TABLE CorpNews (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    CorpNewsClass1_ID int NOT NULL DEFAULT 0, CorpNewsClass2_ID int NOT NULL DEFAULT 0, Title varchar(200), Content text,
    AddDate timestamp NOT NULL DEFAULT now());

-- banners by site section (CorpSiteSections_ValueNum; 99 = every section), the home slideshow, friend links
CREATE TABLE CorpFrontBanner (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    CorpSiteSections_ValueNum int NOT NULL DEFAULT 0, FileName varchar(200), Url varchar(300), Width int NOT NULL DEFAULT 0,
    Height int NOT NULL DEFAULT 0, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE CorpFontShutterClass1 (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    ValueNum int NOT NULL DEFAULT 0, Title varchar(100), Width int NOT NULL DEFAULT 0, Height int NOT NULL DEFAULT 0,
    StopTime int NOT NULL DEFAULT 0, ShutterShowTextStatus int NOT NULL DEFAULT 0, TxtColor varchar(20), BgColor varchar(20));
CREATE TABLE CorpFontShutter (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    CorpFontShutterClass1_ValueNum int NOT NULL DEFAULT 0, Title varchar(200), FileName varchar(200), Url varchar(300), OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE CorpFriendshipUrl (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    Title varchar(200), Url varchar(300), OrderNum int NOT NULL DEFAULT 0);

-- the mini-site's customers (pre-fill the order form) and the fields a member hides per table
CREATE TABLE CorpCustomer (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, RealName varchar(100), Telephone varchar(100),
    Msn varchar(100), Email varchar(100), QQ varchar(100));
CREATE TABLE UserHideValue (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, TableName varchar(100) NOT NULL,
    FieldName varchar(100) NOT NULL, Value int NOT NULL DEFAULT 0);

-- hosts of the platform's other services: 2 = the cart host that takes orders and guestbook messages
-- (here the stand-in stubs/cart on this site; run.sh passes the site's port as web_port)
CREATE TABLE SystemDomainSet (id serial PRIMARY KEY, Title varchar(100), Url varchar(300));
INSERT INTO SystemDomainSet (id, Title, Url) VALUES (2, '购物车', 'http://127.0.0.1:' || :'web_port' || '/cart');
SELECT setval('systemdomainset_id_seq', 2);

-- what the cart stand-in stores
CREATE TABLE CartOrder (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, Title varchar(300), Content text,
    OrderRealName varchar(100), OrderTelephone varchar(100), OrderEmail varchar(100), AddDate timestamp NOT NULL DEFAULT now());
CREATE TABLE CartGuestBook (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, LanguageVersion int NOT NULL DEFAULT 0,
    Title varchar(300), RealName varchar(100), QQ varchar(100), Content text, Email varchar(100), CorpName varchar(200),
    Address varchar(200), Telephone varchar(100), Sex int NOT NULL DEFAULT 0, AddDate timestamp NOT NULL DEFAULT now());
