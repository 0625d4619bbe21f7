-- Cyribex database (Mr_Data.mdb), Jet DDL. Statements end with a semicolon.

CREATE TABLE Business (
  BusinessGuid TEXT(50) PRIMARY KEY, BusinessID LONG DEFAULT 0, HandNum TEXT(50), UserID LONG DEFAULT 0, UserName TEXT(50),
  BusinessDate DATETIME, BusinessTime TEXT(20), CustomerID TEXT(50), CustomerType TEXT(50), CardSN TEXT(50),
  Totals CURRENCY DEFAULT 0, PayCash CURRENCY DEFAULT 0, PayVisa CURRENCY DEFAULT 0, PayGift CURRENCY DEFAULT 0,
  KeepAccounts CURRENCY DEFAULT 0, PayCard CURRENCY DEFAULT 0, TechnicSale CURRENCY DEFAULT 0, ProductSale CURRENCY DEFAULT 0,
  CardSale CURRENCY DEFAULT 0, CardStore CURRENCY DEFAULT 0, State YESNO DEFAULT False, SalonName TEXT(50), Remark MEMO,
  Promotion TEXT(50), StoreAmount CURRENCY DEFAULT 0, RemoveOdd CURRENCY DEFAULT 0);

CREATE TABLE Business_Card (
  AutoID COUNTER, BusinessGuid TEXT(50), Business_ListGuid TEXT(50), ID TEXT(50), IName TEXT(50), INum CURRENCY DEFAULT 0,
  IPrice CURRENCY DEFAULT 0, IAgio CURRENCY DEFAULT 0, ITotal CURRENCY DEFAULT 0, IType TEXT(50), CardSN TEXT(50),
  CardFund CURRENCY DEFAULT 0, IsDel YESNO DEFAULT False, IRemark TEXT(255));

CREATE TABLE Business_Technic (
  AutoID COUNTER, BusinessGuid TEXT(50), Business_ListGuid TEXT(50), ID TEXT(50), IName TEXT(50), INum CURRENCY DEFAULT 0,
  IPrice CURRENCY DEFAULT 0, IAgio CURRENCY DEFAULT 0, ITotal CURRENCY DEFAULT 0, IType TEXT(50),
  CardTechnicAutoID LONG DEFAULT 0, IRemark TEXT(255));

CREATE TABLE Business_Product (
  AutoID COUNTER, BusinessGuid TEXT(50), Business_ListGuid TEXT(50), ID TEXT(50), IName TEXT(50), INum CURRENCY DEFAULT 0,
  IPrice CURRENCY DEFAULT 0, IAgio CURRENCY DEFAULT 0, ITotal CURRENCY DEFAULT 0, IType TEXT(50), IRemark TEXT(255));

CREATE TABLE Business_List_Deduct (
  AutoID COUNTER, Business_ListGuid TEXT(50), DeductID LONG DEFAULT 0, WorkPost TEXT(50), EmployeeID TEXT(20),
  EmployeeName TEXT(50), IsDesignate YESNO DEFAULT False, DeductMoney CURRENCY DEFAULT 0);

CREATE TABLE Card (
  IGuid TEXT(50) PRIMARY KEY, ID TEXT(50) UNIQUE, Name TEXT(50), Jm TEXT(50), Type TEXT(50), Price CURRENCY DEFAULT 0,
  TechnicAgio CURRENCY DEFAULT 1, ProductAgio CURRENCY DEFAULT 1, Fund CURRENCY DEFAULT 0, TimeLimit LONG DEFAULT 0, Remark TEXT(255));

CREATE TABLE Card_Technic (
  AutoGuid TEXT(50) PRIMARY KEY, CardGuid TEXT(50), TechnicGuid TEXT(50), TechnicID TEXT(50), TechnicName TEXT(50),
  TechnicNum CURRENCY DEFAULT 0, AveragePrice CURRENCY DEFAULT 0, Remark TEXT(255));

CREATE TABLE ComboBoxItems (ID COUNTER, Type TEXT(50) UNIQUE, Items MEMO);

CREATE TABLE Customer (
  CustomerID TEXT(50) PRIMARY KEY, CustomerJm TEXT(50), CustomerName TEXT(50), CustomerSex TEXT(10), CustomerBirthday DATETIME,
  CustomerWork TEXT(50), CustomerPhone TEXT(50), CustomerMobilePhone TEXT(50), CustomerEmail TEXT(50), CustomerAddress TEXT(255),
  LastComeTime DATETIME, ComeToShopNum LONG DEFAULT 0, KeepAccountsSum CURRENCY DEFAULT 0, ConsumeTotal CURRENCY DEFAULT 0,
  TotalPoint LONG DEFAULT 0, CustomerRemark TEXT(255));

CREATE TABLE Customer_Card (
  AutoID COUNTER, CardSN TEXT(50) UNIQUE, CardGuid TEXT(50), CardName TEXT(50), CardBalance CURRENCY DEFAULT 0,
  CustomerID TEXT(50), CardPassword TEXT(50), CardState TEXT(20), BuyCardDate DATETIME);

CREATE TABLE Customer_Card_Technic (
  AutoID COUNTER, CardSN TEXT(50), CardName TEXT(50), IGuid TEXT(50), TechnicID TEXT(50), TechnicName TEXT(50),
  TechnicBuyNum CURRENCY DEFAULT 0, AveragePrice CURRENCY DEFAULT 0, TechnicSpareNum CURRENCY DEFAULT 0);

CREATE TABLE Deduct (
  DeductID COUNTER, IGuid TEXT(50), IName TEXT(50), WorkPost TEXT(50), DeductMode TEXT(50), Designate CURRENCY DEFAULT 0,
  Rotate CURRENCY DEFAULT 0, Cost CURRENCY DEFAULT 0, IDefault CURRENCY DEFAULT 0, SetInfo MEMO);

CREATE TABLE Employee (
  AutoGuid TEXT(50) PRIMARY KEY, EmployeeID TEXT(20) UNIQUE, EmployeeName TEXT(50), EmployeeSex TEXT(10), EmployeeBirthday DATETIME,
  EmployeeType TEXT(50), EmployeePhone TEXT(50), EmployeeMobilePhone TEXT(50), EmployeeEmail TEXT(50), EmployeeAddress TEXT(255),
  EmployeeRemark TEXT(255));

CREATE TABLE Expense (
  ID COUNTER, BusinessDate DATETIME, Type TEXT(50), SubName TEXT(50), UserName TEXT(50), Total CURRENCY DEFAULT 0,
  SalonName TEXT(50), Remark TEXT(255));

CREATE TABLE Product (
  IGuid TEXT(50) PRIMARY KEY, ID TEXT(50) UNIQUE, Name TEXT(50), Jm TEXT(50), Price CURRENCY DEFAULT 0, Type TEXT(50),
  Code TEXT(50), Remark TEXT(255), Nodis YESNO DEFAULT False);

CREATE TABLE Promotion (
  ID COUNTER, Name TEXT(50), TechnicAgio CURRENCY DEFAULT 1, ProductAgio CURRENCY DEFAULT 1, StartDate DATETIME, EndDate DATETIME,
  AutoRun YESNO DEFAULT False, Member YESNO DEFAULT False, Remark TEXT(255));

CREATE TABLE SMSInfo (SMSID COUNTER, SType TEXT(50), SInfo MEMO);

CREATE TABLE Stock (
  SalonName TEXT(50), ProductID TEXT(50), ProductName TEXT(50), ProductNum CURRENCY DEFAULT 0, PRIMARY KEY (SalonName, ProductID));

CREATE TABLE Stock_List (
  ID COUNTER, SalonName TEXT(50), BusinessDate DATETIME, Type TEXT(50), Total CURRENCY DEFAULT 0, UserName TEXT(50),
  Summary TEXT(255), Content MEMO, Remark TEXT(255), InOrTo TEXT(50), BusinessGuid TEXT(50));

CREATE TABLE Stock_List_Mx (
  ID COUNTER, ProductID TEXT(50), ProductName TEXT(50), INum CURRENCY DEFAULT 0, IPrice CURRENCY DEFAULT 0,
  ITotal CURRENCY DEFAULT 0, IRemark TEXT(255), BusinessGuid TEXT(50));

CREATE TABLE SysInfo (ID COUNTER, SysName TEXT(50) UNIQUE, SetValue MEMO);

CREATE TABLE Technic (
  IGuid TEXT(50) PRIMARY KEY, ID TEXT(50) UNIQUE, Name TEXT(50), Jm TEXT(50), Price CURRENCY DEFAULT 0, Type TEXT(50),
  Remark TEXT(255), Nodis YESNO DEFAULT False);

CREATE TABLE UserManage (
  UserID COUNTER, UserName TEXT(50) UNIQUE, UserPassword TEXT(50), UserRights MEMO, UserRemark TEXT(255), Manage YESNO DEFAULT False);

CREATE TABLE WorkAttendance (
  EmployeeID TEXT(20), EmployeeName TEXT(50), BusinessDate DATETIME, WorkOder TEXT(50), StartTime TEXT(20), EndTime TEXT(20),
  SalonName TEXT(50), State TEXT(20));

CREATE TABLE WorkTime (ID COUNTER, WorkOrder TEXT(50), StartWorkTime TEXT(20), EndWorkTime TEXT(20));

-- Saved queries
CREATE VIEW SalesMx AS
  SELECT BusinessGuid, Business_ListGuid, ID, IName, INum, IPrice, IAgio, ITotal, IType, IRemark FROM Business_Card
  UNION ALL SELECT BusinessGuid, Business_ListGuid, ID, IName, INum, IPrice, IAgio, ITotal, IType, IRemark FROM Business_Technic
  UNION ALL SELECT BusinessGuid, Business_ListGuid, ID, IName, INum, IPrice, IAgio, ITotal, IType, IRemark FROM Business_Product;

-- The sold lines with their bill's number, date and salon (报表中心's 销售明细)
CREATE VIEW BusinessSalesMx AS
  SELECT Business.BusinessID, Business.HandNum, Business.BusinessDate, Business.SalonName,
    SalesMx.ID, SalesMx.IName, SalesMx.INum, SalesMx.IPrice, SalesMx.IAgio, SalesMx.ITotal, SalesMx.IType
  FROM Business INNER JOIN SalesMx ON Business.BusinessGuid = SalesMx.BusinessGuid;

-- The service lines with their bill's card, number and date (a card's 续加次数 and 扣减次数 records)
CREATE VIEW CardTechnicMx AS
  SELECT Business.BusinessID, Business.HandNum, Business.BusinessDate, Business.CardSN,
    Business_Technic.ID, Business_Technic.IName, Business_Technic.INum, Business_Technic.IPrice, Business_Technic.ITotal, Business_Technic.IType
  FROM Business INNER JOIN Business_Technic ON Business.BusinessGuid = Business_Technic.BusinessGuid;

-- Each stock voucher with its product lines (产品出入库明细)
CREATE VIEW StockMx AS
  SELECT Stock_List.BusinessDate, Stock_List.Type, Stock_List.SalonName, Stock_List.InOrTo, Stock_List.UserName, Stock_List.Summary,
    Stock_List_Mx.ProductID, Stock_List_Mx.ProductName, Stock_List_Mx.INum, Stock_List_Mx.IPrice, Stock_List_Mx.ITotal, Stock_List.BusinessGuid
  FROM Stock_List INNER JOIN Stock_List_Mx ON Stock_List.BusinessGuid = Stock_List_Mx.BusinessGuid;

CREATE VIEW DeductMx AS
  SELECT Business.BusinessID, Business.BusinessGuid AS [Business.BusinessGuid], Business.BusinessDate, Business.BusinessTime,
    Business.SalonName, Business.HandNum, Business.CustomerID, Business.CardSN, Business.UserName,
    SalesMx.ID, SalesMx.IName, SalesMx.INum, SalesMx.IPrice, SalesMx.IAgio, SalesMx.ITotal, SalesMx.IType,
    Business_List_Deduct.Business_ListGuid, Business_List_Deduct.DeductID, Business_List_Deduct.WorkPost,
    Business_List_Deduct.EmployeeID, Business_List_Deduct.EmployeeName, Business_List_Deduct.IsDesignate,
    Business_List_Deduct.DeductMoney, Deduct.DeductMode, Deduct.Designate, Deduct.Rotate, Deduct.Cost
  FROM ((Business INNER JOIN SalesMx ON Business.BusinessGuid = SalesMx.BusinessGuid)
    INNER JOIN Business_List_Deduct ON SalesMx.Business_ListGuid = Business_List_Deduct.Business_ListGuid)
    LEFT JOIN Deduct ON Business_List_Deduct.DeductID = Deduct.DeductID;

CREATE VIEW EmployeeTechnicMx AS
  SELECT Business.BusinessID, Business.BusinessGuid AS [Business.BusinessGuid], Business.BusinessDate, Business.BusinessTime,
    Business.SalonName, Business.HandNum, Business.CustomerID, Business.CardSN, Business.UserName,
    Business_Technic.ID, Business_Technic.IName, Business_Technic.INum, Business_Technic.IPrice, Business_Technic.IAgio, Business_Technic.ITotal, Business_Technic.IType,
    Business_List_Deduct.Business_ListGuid, Business_List_Deduct.DeductID, Business_List_Deduct.WorkPost,
    Business_List_Deduct.EmployeeID, Business_List_Deduct.EmployeeName, Business_List_Deduct.IsDesignate,
    Business_List_Deduct.DeductMoney, Deduct.DeductMode, Deduct.Designate, Deduct.Rotate, Deduct.Cost
  FROM ((Business INNER JOIN Business_Technic ON Business.BusinessGuid = Business_Technic.BusinessGuid)
    INNER JOIN Business_List_Deduct ON Business_Technic.Business_ListGuid = Business_List_Deduct.Business_ListGuid)
    LEFT JOIN Deduct ON Business_List_Deduct.DeductID = Deduct.DeductID;

CREATE VIEW EmployeeProductMx AS
  SELECT Business.BusinessID, Business.BusinessGuid AS [Business.BusinessGuid], Business.BusinessDate, Business.BusinessTime,
    Business.SalonName, Business.HandNum, Business.CustomerID, Business.CardSN, Business.UserName,
    Business_Product.ID, Business_Product.IName, Business_Product.INum, Business_Product.IPrice, Business_Product.IAgio, Business_Product.ITotal, Business_Product.IType,
    Business_List_Deduct.Business_ListGuid, Business_List_Deduct.DeductID, Business_List_Deduct.WorkPost,
    Business_List_Deduct.EmployeeID, Business_List_Deduct.EmployeeName, Business_List_Deduct.IsDesignate,
    Business_List_Deduct.DeductMoney, Deduct.DeductMode, Deduct.Designate, Deduct.Rotate, Deduct.Cost
  FROM ((Business INNER JOIN Business_Product ON Business.BusinessGuid = Business_Product.BusinessGuid)
    INNER JOIN Business_List_Deduct ON Business_Product.Business_ListGuid = Business_List_Deduct.Business_ListGuid)
    LEFT JOIN Deduct ON Business_List_Deduct.DeductID = Deduct.DeductID;

CREATE VIEW EmployeeCardMx AS
  SELECT Business.BusinessID, Business.BusinessGuid AS [Business.BusinessGuid], Business.BusinessDate, Business.BusinessTime,
    Business.SalonName, Business.HandNum, Business.CustomerID, Business.CardSN, Business.UserName,
    Business_Card.ID, Business_Card.IName, Business_Card.INum, Business_Card.IPrice, Business_Card.IAgio, Business_Card.ITotal, Business_Card.IType,
    Business_List_Deduct.Business_ListGuid, Business_List_Deduct.DeductID, Business_List_Deduct.WorkPost,
    Business_List_Deduct.EmployeeID, Business_List_Deduct.EmployeeName, Business_List_Deduct.IsDesignate,
    Business_List_Deduct.DeductMoney, Deduct.DeductMode, Deduct.Designate, Deduct.Rotate, Deduct.Cost
  FROM ((Business INNER JOIN Business_Card ON Business.BusinessGuid = Business_Card.BusinessGuid)
    INNER JOIN Business_List_Deduct ON Business_Card.Business_ListGuid = Business_List_Deduct.Business_ListGuid)
    LEFT JOIN Deduct ON Business_List_Deduct.DeductID = Deduct.DeductID;

CREATE VIEW CustomerCardList AS
  SELECT Customer.CustomerName, Customer.CustomerJm, Customer.CustomerSex, Customer.CustomerMobilePhone, Customer.CustomerBirthday,
    Customer_Card.CardSN, Customer_Card.CardGuid, Customer_Card.CardName, Customer_Card.CardBalance, Customer_Card.CardState,
    Customer_Card.BuyCardDate, Customer_Card.CustomerID
  FROM Customer_Card INNER JOIN Customer ON Customer_Card.CustomerID = Customer.CustomerID;

-- 顾客管理's list: a customer once per card (once if it has none), so a customer is found by card number too
CREATE VIEW CustomerList AS
  SELECT Customer.*, Customer_Card.CardSN
  FROM Customer LEFT JOIN Customer_Card ON Customer.CustomerID = Customer_Card.CustomerID;

-- The first operator: admin, empty password (the program's hash of ""), a manager with no rights taken away
INSERT INTO UserManage (UserName, UserPassword, UserRights, UserRemark, Manage) VALUES ('admin', '-1235634588', '', '', True);

-- The promotion scheme that 优惠活动 edits (the program has no add or delete for it): full price, not running
INSERT INTO Promotion (Name, TechnicAgio, ProductAgio, AutoRun, Member, Remark) VALUES ('优惠活动', 1, 1, False, False, '');
