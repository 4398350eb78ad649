-- Schema of the chequebook database. The build runs this through the sqlite3 command-line tool
-- to make dbschem.mdb beside the exe; DatabaseHelper.DBConnection copies that file to
-- data\QChqWriter.mdb on first run. Types follow Access: BIT is Yes/No (No unless set, read
-- back as bool), DATETIME a date, CURRENCY money, INT a long integer; text compares without
-- case, as in Access.

CREATE TABLE Company (
    CompanyID TEXT COLLATE NOCASE PRIMARY KEY,
    CompanyName TEXT COLLATE NOCASE,
    Password TEXT,
    SetupDone BIT DEFAULT 0,
    DBVersion INT,
    NextVoucherNumber INT,
    VoucherNumberPrefix TEXT COLLATE NOCASE,
    Address1 TEXT COLLATE NOCASE,
    Address2 TEXT COLLATE NOCASE,
    Phone TEXT COLLATE NOCASE,
    Fax TEXT COLLATE NOCASE,
    Mobile TEXT COLLATE NOCASE,
    Email TEXT COLLATE NOCASE,
    Website TEXT COLLATE NOCASE,
    PrintVoucher BIT DEFAULT 0,
    CurrencyName TEXT COLLATE NOCASE,
    CurrencyChangeName TEXT COLLATE NOCASE,
    HeaderImage BLOB,
    VoucherPrintTopMargin INT,
    VoucherPrintCompanyName BIT DEFAULT 0,
    VoucherPrintHeader BIT DEFAULT 0,
    VoucherPrintCompanyAddress BIT DEFAULT 0
);

-- The one company; its password is blank, as the login's tooltip says, and its vouchers
-- print the company name, as PrintCheckForm does when the setting is unset.
INSERT INTO Company (CompanyID, Password, DBVersion, VoucherPrintCompanyName) VALUES ('1', '', 1, 1);

CREATE TABLE Payee (
    PayeeName TEXT COLLATE NOCASE PRIMARY KEY,
    Phone TEXT COLLATE NOCASE,
    Note TEXT COLLATE NOCASE
);

CREATE TABLE Checkbook (
    CheckbookID INTEGER PRIMARY KEY AUTOINCREMENT,
    CheckBookName TEXT COLLATE NOCASE,
    AccountID TEXT COLLATE NOCASE
);

-- Cheques are saved without a chequebook, so they go to this one and the report can join them.
INSERT INTO Checkbook (CheckbookID, CheckBookName, AccountID) VALUES (1, 'Default', '');

-- UpdateCheck reads the date at index 2, so the columns begin ID, CheckNumber, CheckDate.
CREATE TABLE Cheque (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CheckNumber INT,
    CheckDate DATETIME,
    Amount CURRENCY,
    CheckPayTo TEXT COLLATE NOCASE,
    Being TEXT COLLATE NOCASE,
    NameOnVoucher TEXT COLLATE NOCASE,
    VoucherNumber TEXT COLLATE NOCASE,
    ACPayeeOnly BIT DEFAULT 0,
    NonNego BIT DEFAULT 0,
    IssueDate DATETIME,
    Note1 TEXT COLLATE NOCASE,
    Note2 TEXT COLLATE NOCASE,
    CheckbookID INT DEFAULT 1,
    PayeeID TEXT COLLATE NOCASE,
    Status TEXT COLLATE NOCASE
);

CREATE TABLE PrintTemplate (
    TemplateName TEXT COLLATE NOCASE PRIMARY KEY,
    DateLeft INT, DateTop INT, DateWidth INT, DateHeight INT,
    DateFontName TEXT, DateFontSize REAL, DateFontBold BIT DEFAULT 0, DateFontItalic BIT DEFAULT 0,
    PayeeLeft INT, PayeeTop INT, PayeeWidth INT, PayeeHeight INT,
    PayeeFontName TEXT, PayeeFontSize REAL, PayeeFontBold BIT DEFAULT 0, PayeeFontItalic BIT DEFAULT 0,
    AmountLeft INT, AmountTop INT, AmountWidth INT, AmountHeight INT,
    AmountFontName TEXT, AmountFontSize REAL, AmountFontBold BIT DEFAULT 0, AmountFontItalic BIT DEFAULT 0,
    AWord1Left INT, AWord1Top INT, AWord1Width INT, AWord1Height INT,
    AWord1FontName TEXT, AWord1FontSize REAL, AWord1FontBold BIT DEFAULT 0, AWord1FontItalic BIT DEFAULT 0,
    AWord2Left INT, AWord2Top INT, AWord2Width INT, AWord2Height INT,
    AWord2FontName TEXT, AWord2FontSize REAL, AWord2FontBold BIT DEFAULT 0, AWord2FontItalic BIT DEFAULT 0,
    StampLeft INT, StampTop INT, StampWidth INT, StampHeight INT,
    Stamp2Left INT, Stamp2Top INT, Stamp2Width INT, Stamp2Height INT,
    TopMargin INT,
    LeftMargin INT
);
