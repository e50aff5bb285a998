-- Shared dictionaries: industries (three levels), regions, system classes
CREATE TABLE BusinessClass1 (id serial PRIMARY KEY, Title varchar(100) NOT NULL, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE BusinessClass2 (id serial PRIMARY KEY, BusinessClass1_ID int NOT NULL DEFAULT 0, Title varchar(100) NOT NULL, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE BusinessClass3 (id serial PRIMARY KEY, BusinessClass2_ID int NOT NULL DEFAULT 0, Title varchar(100) NOT NULL, OrderNum int NOT NULL DEFAULT 0);

CREATE TABLE RegionProvince (id serial PRIMARY KEY, Country_ID int NOT NULL DEFAULT 219, Title varchar(100) NOT NULL, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE RegionCity (id serial PRIMARY KEY, RegionProvince_ID int NOT NULL DEFAULT 0, Title varchar(100) NOT NULL, OrderNum int NOT NULL DEFAULT 0);

CREATE TABLE SystemBigClass (id serial PRIMARY KEY, ClassName varchar(100) NOT NULL, Title varchar(100));
CREATE TABLE SystemSmallClass (id serial PRIMARY KEY, SystemBigClass_ID int NOT NULL, Title varchar(200) NOT NULL, ValueNum int NOT NULL DEFAULT 0, OrderNum int NOT NULL DEFAULT 0);

-- CMS columns and their entries, ad columns and ads
CREATE TABLE WebColumnsClass2 (id serial PRIMARY KEY, WebColumnsClass1_ValueNum int NOT NULL DEFAULT 0, ValueNum int NOT NULL DEFAULT 0,
    Title varchar(100), Width int NOT NULL DEFAULT 0, Height int NOT NULL DEFAULT 0);
CREATE TABLE WebColumnsInfo (id serial PRIMARY KEY, WebColumnsClass2_ID int NOT NULL DEFAULT 0, BusinessClass1_ID int NOT NULL DEFAULT 0,
    Title varchar(200), TitleColor varchar(20), Url varchar(300), FileName varchar(200), TextValue text, Content text,
    Class1Title varchar(100), Class1Url varchar(300), Width int NOT NULL DEFAULT 0, Height int NOT NULL DEFAULT 0,
    OrderNum int NOT NULL DEFAULT 0, AddDate timestamp NOT NULL DEFAULT now());
CREATE TABLE AdsColumnsClass2 (id serial PRIMARY KEY, Title varchar(100), Width int NOT NULL DEFAULT 0, Height int NOT NULL DEFAULT 0);
CREATE TABLE AdsColumnsInfo (id serial PRIMARY KEY, AdsColumnsClass2_ID int NOT NULL DEFAULT 0, Title varchar(200), TitleColor varchar(20),
    Url varchar(300), FileName varchar(200), Class1Title varchar(100), Class1Url varchar(300), EndDate timestamp,
    Width int NOT NULL DEFAULT 0, Height int NOT NULL DEFAULT 0, OrderNum int NOT NULL DEFAULT 0);

-- Industry navigation blocks on the section homes (sl-/bl-/cl-{Url}-1.html)
CREATE TABLE WebBusinessClass2 (id serial PRIMARY KEY, WebBusinessClass1_ID int NOT NULL DEFAULT 0, Title varchar(100), Url varchar(100), OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE WebBusinessClass3 (id serial PRIMARY KEY, WebBusinessClass2_ID int NOT NULL DEFAULT 0, Title varchar(100), Url varchar(100),
    IsNotClass3 int NOT NULL DEFAULT 0, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE WebBusinessClass4 (id serial PRIMARY KEY, WebBusinessClass3_ID int NOT NULL DEFAULT 0, Title varchar(100), Url varchar(100), OrderNum int NOT NULL DEFAULT 0);

-- Paid ads by industry and by search keyword
CREATE TABLE BusinessTextAds (id serial PRIMARY KEY, BusinessClass1_ID int NOT NULL DEFAULT 0, Title varchar(200), TitleColor varchar(20),
    Url varchar(300), EndDate timestamp, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE BusinessImageAds (id serial PRIMARY KEY, BusinessClass1_ID int NOT NULL DEFAULT 0, Title varchar(200), TitleColor varchar(20),
    Url varchar(300), FileName varchar(200), EndDate timestamp, OrderNum int NOT NULL DEFAULT 0);
CREATE TABLE KeyWordsImageAds (id serial PRIMARY KEY, KeyWords varchar(100), Title varchar(200), Url varchar(300), FileName varchar(200), Width int, Height int,
    EndDate timestamp, OrderNum int NOT NULL DEFAULT 0);

-- A member's own domain
CREATE TABLE Domain (id serial PRIMARY KEY, UserInfo_ID int NOT NULL DEFAULT 0, DomainName varchar(200) NOT NULL);

-- Listings: supply offers (products), buy requests, info articles
CREATE TABLE CorpProduct (
    id serial PRIMARY KEY,
    UserInfo_ID int NOT NULL DEFAULT 0,
    LanguageVersion int NOT NULL DEFAULT 0,
    Title varchar(200) NOT NULL,
    KeyWord varchar(200) NOT NULL DEFAULT '',
    SimpleDescription varchar(500),
    Content text,
    MemberPrice int NOT NULL DEFAULT 0,
    Units varchar(20),
    SmallNum int NOT NULL DEFAULT 0,
    MaturityDate timestamp,
    BusinessClass1_ID int NOT NULL DEFAULT 0,
    BusinessClass2_ID int NOT NULL DEFAULT 0,
    BusinessClass3_ID int NOT NULL DEFAULT 0,
    CorpProductClass1_ID int NOT NULL DEFAULT 0,
    CorpProductClass2_ID int NOT NULL DEFAULT 0,
    CorpProductClass3_ID int NOT NULL DEFAULT 0,
    CorpProductStatus_ID int NOT NULL DEFAULT 0,
    Cp_CorpProductImagesUrl varchar(300),
    OrderNum int NOT NULL DEFAULT 0,
    AddDate timestamp NOT NULL DEFAULT now()
);
CREATE TABLE CorpProductImages (id serial PRIMARY KEY, CorpProduct_ID int NOT NULL DEFAULT 0, UserInfo_ID int NOT NULL DEFAULT 0,
    Images varchar(200), OrderNum int NOT NULL DEFAULT 0);

CREATE TABLE CorpBuyInfo (
    id serial PRIMARY KEY,
    UserInfo_ID int NOT NULL DEFAULT 0,
    Title varchar(200) NOT NULL,
    Content text,
    Units varchar(20),
    SmallNum int NOT NULL DEFAULT 0,
    MaturityDate timestamp,
    BusinessClass1_ID int NOT NULL DEFAULT 0,
    BusinessClass2_ID int NOT NULL DEFAULT 0,
    BusinessClass3_ID int NOT NULL DEFAULT 0,
    AddDate timestamp NOT NULL DEFAULT now()
);

CREATE TABLE Info (
    id serial PRIMARY KEY,
    UserInfo_ID int NOT NULL DEFAULT 0,
    Title varchar(200) NOT NULL,
    Content text,
    InfoClass int NOT NULL DEFAULT 0,
    BusinessClass1_ID int NOT NULL DEFAULT 0,
    BusinessClass2_ID int NOT NULL DEFAULT 0,
    BusinessClass3_ID int NOT NULL DEFAULT 0,
    ViewsCount int NOT NULL DEFAULT 0,
    DiscussCount int NOT NULL DEFAULT 0,
    AddDate timestamp NOT NULL DEFAULT now()
);

-- Rows the site needs: member levels, sex, language folders, the member site-management host
INSERT INTO SystemBigClass (id, ClassName, Title) VALUES (1, 'MemberTypeStatus', '会员级别'), (2, 'Sex', '性别'), (3, 'LanguageVersion', '语言版本'), (4, 'UserInfo_ManageUrl', '网站管理地址');
SELECT setval('systembigclass_id_seq', 4);
INSERT INTO SystemSmallClass (SystemBigClass_ID, Title, ValueNum) VALUES
    (1, '普通会员', 1), (1, '建站会员', 2), (1, '铜牌会员', 3), (1, '银牌会员', 4), (1, '金牌会员', 5),
    (2, '男', 1), (2, '女', 2),
    (3, 'Cn', 0), (3, 'En', 1),
    (4, 'http://127.0.0.1:6021', 0);
