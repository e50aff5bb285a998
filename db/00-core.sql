-- Members and their companies
CREATE TABLE UserInfo (
    id serial PRIMARY KEY,
    PackageUserName varchar(100),
    UserName varchar(100) NOT NULL,
    Password varchar(100),
    AddDate timestamp NOT NULL DEFAULT now(),
    InfoAuditStatus int NOT NULL DEFAULT 0,
    LastLoginIp varchar(100),
    MemberTypeStatus int NOT NULL DEFAULT 1,
    CustomersAllocateStatus int NOT NULL DEFAULT 0,
    Agent_ID int NOT NULL DEFAULT 0,
    InfoCheckStatus int NOT NULL DEFAULT 0,
    DefaultPageHtmlCode text,
    DefaultUrl varchar(200),
    DefaultUrlLanguageVersion int NOT NULL DEFAULT 0
);

CREATE TABLE CorpInfo (
    id serial PRIMARY KEY,
    UserInfo_ID int NOT NULL DEFAULT 0,
    LanguageVersion int NOT NULL DEFAULT 0,
    Corpname varchar(200),
    RealName varchar(100),
    Sex varchar(10) NOT NULL DEFAULT '0',
    Address varchar(200),
    Postcode varchar(20),
    Telephone varchar(100),
    Cellularphone varchar(100),
    Fax varchar(100),
    Email varchar(100),
    QQ varchar(100),
    Url varchar(200),
    RegionProvince_ID int NOT NULL DEFAULT 0,
    RegionCity_ID int NOT NULL DEFAULT 0,
    BusinessClass1_ID int NOT NULL DEFAULT 0,
    BusinessClass2_ID int NOT NULL DEFAULT 0,
    BusinessClass3_ID int NOT NULL DEFAULT 0,
    OptimizerTitle varchar(200),
    OptimizerDescription varchar(500),
    OptimizerKeywords varchar(500),
    PageHtmlCode text,
    SiteOpenStaturs int NOT NULL DEFAULT 0,
    AddDate timestamp NOT NULL DEFAULT now()
);

-- A member's function switches (UserInfo_CartOpenStatus, UserInfo_ManageStatus, ...) and front-end settings (CorpProduct_PageSize, ...)
CREATE TABLE UserFunction (
    id serial PRIMARY KEY,
    UserInfo_ID int NOT NULL,
    FunctionName varchar(100) NOT NULL,
    Value int NOT NULL DEFAULT 0
);

CREATE TABLE UserFrontFunctionSet (
    id serial PRIMARY KEY,
    UserInfo_ID int NOT NULL,
    FunctionName varchar(100) NOT NULL,
    Value int NOT NULL DEFAULT 0
);

-- Sensitive words (Manage/InfoCheckKeyWord.aspx, Common.Util.CheckInfomationByAdd)
CREATE TABLE InfoCheckKeyWord (
    id serial PRIMARY KEY,
    Title varchar(100) NOT NULL
);
