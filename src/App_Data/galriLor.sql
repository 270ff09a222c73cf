-- galriLor database: the tables the code reads and writes. run.sh makes App_Data/galriLor.db from this file when it is missing.
CREATE TABLE UserMain (id INTEGER PRIMARY KEY AUTOINCREMENT, UserId TEXT, UserName TEXT, UserPassword TEXT, UserMail TEXT, Address TEXT, ZipCode TEXT, HomePhone TEXT, UserQQ TEXT, UserMSN TEXT, Country TEXT, Province TEXT, City TEXT, Birthday TEXT, Mobile TEXT, Sex TEXT, ReMark TEXT, RegTime DATETIME, LoginTime DATETIME, UserRate TEXT DEFAULT '1');
CREATE TABLE ShopCard (ItemID INTEGER PRIMARY KEY AUTOINCREMENT, CardID TEXT, ProdId TEXT, Price DECIMAL, ShopSum INT, ShopTime DATETIME);
CREATE TABLE ProdMain (ProdNum INTEGER PRIMARY KEY AUTOINCREMENT, ProdId TEXT, ProdName TEXT, Model TEXT, PriceList DECIMAL, PriceOrigin DECIMAL, ProdDisc TEXT, MemoSpec TEXT, Class1 TEXT, Class2 TEXT, TuiJian TEXT, tejia TEXT, AddTime DATETIME, Simg TEXT, Bimg TEXT, IsShow TEXT, ReadSum INT DEFAULT 0);
CREATE TABLE Fav (ItemID INTEGER PRIMARY KEY AUTOINCREMENT, ProdId TEXT, UserId TEXT, AddTime DATETIME);
CREATE TABLE OrderList (OrderNum TEXT, UserId TEXT, OrderTime DATETIME, PayType TEXT, PayPrice TEXT, RecName TEXT, RecAddress TEXT, ZipCode TEXT, ReMark TEXT, RecPhone TEXT, RecMail TEXT, UserRate TEXT, State TEXT DEFAULT '0', AdminReMark TEXT);
CREATE TABLE OrderDetail (OrderNum TEXT, UserId TEXT, ProdId TEXT, OrderTime DATETIME, BuyPrice DECIMAL, ShopSum INT);
CREATE TABLE GBook (ItemID INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Content TEXT, Name TEXT, email TEXT, AddTime DATETIME, ip TEXT, IsRe INT, Sex TEXT, qq TEXT, HomePage TEXT, FromWhere TEXT, Pic TEXT, Reply TEXT, ReTime DATETIME);
CREATE TABLE News (NewsID INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Content TEXT, ClassID INT, AddTime DATETIME);
CREATE TABLE NewsClass (ClassID INTEGER PRIMARY KEY AUTOINCREMENT, ClassName TEXT, Sort INT);
CREATE TABLE ShopClass (ClassID INTEGER PRIMARY KEY AUTOINCREMENT, ClassName TEXT, Sort INT, ParentID INT);
