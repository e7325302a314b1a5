-- CREATE_DATE and LAST_UPDATE_DATE are text: the data layer writes DateTime.Now.ToString() into them
-- Elbevel database: tables and starting rows (SQLite)

CREATE TABLE M_COMPE (
    C_CODE           TEXT NOT NULL PRIMARY KEY,
    NAME             TEXT,
    ST_DATE          DATETIME,
    ED_DATE          DATETIME,
    REMARKS          TEXT,
    CREATE_DATE      TEXT,
    LAST_UPDATE_DATE TEXT
);

CREATE TABLE M_GAME (
    C_CODE           TEXT NOT NULL,
    GAME_CODE        TEXT NOT NULL,
    G_ORDER          INT,
    GAME_NAME        TEXT,
    CREATE_DATE      TEXT,
    LAST_UPDATE_DATE TEXT,
    PRIMARY KEY (C_CODE, GAME_CODE)
);

CREATE TABLE M_BILONG (
    B_CODE           TEXT NOT NULL PRIMARY KEY,
    B_ORDER          INT,
    NAME             TEXT,
    KANA             TEXT,
    FULLNAME         TEXT,
    POST             TEXT,
    ADDRESS1         TEXT,
    ADDRESS2         TEXT,
    MASTER_NAME      TEXT,
    USER_NAME        TEXT,
    TEL              TEXT,
    MOBILE           TEXT,
    FAX              TEXT,
    REMARKS          TEXT,
    CREATE_DATE      TEXT,
    LAST_UPDATE_DATE TEXT
);

CREATE TABLE M_MEMBER (
    M_CODE           TEXT NOT NULL PRIMARY KEY,
    M_ORDER          INT,
    NAME             TEXT,
    KANA             TEXT,
    B_CODE           TEXT,
    BIRTH_YY         INT,
    SEX              TEXT,
    POST             TEXT,
    ADDRESS1         TEXT,
    ADDRESS2         TEXT,
    TEL              TEXT,
    MOBILE           TEXT,
    REMARKS          TEXT,
    CREATE_DATE      TEXT,
    LAST_UPDATE_DATE TEXT
);

CREATE TABLE T_COMPE (
    C_CODE           TEXT NOT NULL,
    T_NO             TEXT NOT NULL,
    M_NAME           TEXT,
    B_NAME           TEXT,
    GAME_NAME        TEXT,
    BIRTH_YY         INT,
    SEED             INT DEFAULT 99999,
    INDEX_NO         INT DEFAULT 0,
    SERIAL_NO        INT DEFAULT 0,
    SEQ_NO           INT DEFAULT 0,
    CREATE_DATE      TEXT,
    LAST_UPDATE_DATE TEXT,
    PRIMARY KEY (C_CODE, T_NO)
);

CREATE TABLE M_RERATION (
    FldNo            INT NOT NULL PRIMARY KEY,
    REMARKS          TEXT,
    TableName        TEXT,
    FieldName        TEXT,
    GameMaster       BIT DEFAULT 0,
    BilongMaster     BIT DEFAULT 0,
    MemberMaster     BIT DEFAULT 0,
    CompeData        BIT DEFAULT 0
);

CREATE TABLE T_RERATION (
    SheetName        TEXT NOT NULL,
    Name             TEXT NOT NULL,
    FldNo            INT,
    PRIMARY KEY (SheetName, Name)
);

CREATE TABLE W_RERATION (
    SheetName        TEXT NOT NULL,
    Name             TEXT NOT NULL,
    FldNo            INT
);

CREATE TABLE M_LISTOUT (
    ID               INTEGER PRIMARY KEY,
    Table_Name       TEXT,
    Field_Name       TEXT,
    Text_Name        TEXT,
    "ORDER"          INT,
    SelectYN         BIT DEFAULT 1,
    SortNo           INT
);

-- Fields an Excel column can be mapped to (ELBEVEL_3220), and which import step writes each (ELBEVEL_3210)
INSERT INTO M_RERATION VALUES (0,  'なし',         NULL,       NULL,          0, 0, 0, 0);
INSERT INTO M_RERATION VALUES (1,  '試合名',       'M_Game',   'GAME_NAME',   1, 0, 0, 1);
INSERT INTO M_RERATION VALUES (2,  '所属略称',     'M_Bilong', 'NAME',        0, 1, 1, 1);
INSERT INTO M_RERATION VALUES (3,  '所属正式名称', 'M_Bilong', 'FULLNAME',    0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (4,  '所属カナ',     'M_Bilong', 'KANA',        0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (5,  '所属郵便番号', 'M_Bilong', 'POST',        0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (6,  '所属住所1',    'M_Bilong', 'ADDRESS1',    0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (7,  '所属住所2',    'M_Bilong', 'ADDRESS2',    0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (8,  '代表者名',     'M_Bilong', 'MASTER_NAME', 0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (9,  '担当者名',     'M_Bilong', 'USER_NAME',   0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (10, '所属電話番号', 'M_Bilong', 'TEL',         0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (11, '所属FAX',      'M_Bilong', 'FAX',         0, 1, 0, 0);
INSERT INTO M_RERATION VALUES (12, '選手名',       'M_Member', 'NAME',        0, 0, 1, 1);
INSERT INTO M_RERATION VALUES (13, '選手カナ',     'M_Member', 'KANA',        0, 0, 1, 0);
INSERT INTO M_RERATION VALUES (14, '年齢',         'M_Member', 'BIRTH_AGE',   0, 0, 1, 1);
INSERT INTO M_RERATION VALUES (15, '性別',         'M_Member', 'SEX',         0, 0, 1, 0);

-- Sort keys offered by ELBEVEL_5110 (M_Member: by affiliation, M_Game: by game) and ELBEVEL_5310 (M_Bilong)
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Member', 'TC.M_NAME',    '選手名',   1, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Member', 'TC.GAME_NAME', '試合名',   2, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Game',   'MB.B_ORDER',   '所属順',   1, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Game',   'MM.KANA',      '選手カナ', 2, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Game',   'TC.M_NAME',    '選手名',   3, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Bilong', 'MB.B_ORDER',   '所属順',   1, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Bilong', 'MB.KANA',      '所属カナ', 2, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Bilong', 'TC.B_NAME',    '所属略称', 3, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Bilong', 'MB.FULLNAME',  '所属正式名称', 4, 1, NULL);
INSERT INTO M_LISTOUT (Table_Name, Field_Name, Text_Name, "ORDER", SelectYN, SortNo) VALUES ('M_Bilong', 'MB.POST',      '郵便番号', 5, 1, NULL);
