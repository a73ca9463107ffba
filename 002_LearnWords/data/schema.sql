-- 白领背单词 数据库结构（learnwords.chx 与 initword.chx 共用）
-- Jet 字段类型按 Mono.Data.Sqlite 的映射写出：是/否 BIT，字节 TINYINT，单精度 REAL，长整型 INT，日期 DATETIME，文本/备注 TEXT，OLE 对象 BLOB
CREATE TABLE Settings (ID BIT, Setstr1 TEXT COLLATE NOCASE, URLString TEXT COLLATE NOCASE, Setstr3 TEXT COLLATE NOCASE, opt1 BIT,
  MiniShowFont BLOB, ForeColor BLOB, BackColor BLOB, Opacity REAL, ShowOrig BIT, ShowTrans BIT, PlayAudio BIT,
  MiniShowInterval TINYINT, Opt2 BIT, Opt3 BIT, opt9 BIT, Setnum1 INT);
-- 我的单词：Objective 为学习目标（A 认读，B 听，C 写，空 运用），Pass 为各题是否通过（每题一位 0/1）
CREATE TABLE WordLearning (WordID TEXT COLLATE NOCASE PRIMARY KEY, FirstTime DATETIME, LastTime DATETIME,
  Status INT DEFAULT 0, ShowTimes INT DEFAULT 0, StudyTimes INT DEFAULT 0, WrongTimes INT DEFAULT 0, RightTimes INT DEFAULT 0,
  Objective TEXT COLLATE NOCASE DEFAULT '', NeedReview BIT DEFAULT 0, Pass TEXT COLLATE NOCASE DEFAULT '');
CREATE TABLE Dictionary (WordID TEXT COLLATE NOCASE PRIMARY KEY, CnDefinition TEXT COLLATE NOCASE, EngDefinition TEXT COLLATE NOCASE,
  Pron TEXT COLLATE NOCASE, Audio BLOB);
CREATE TABLE Sentence (WordID TEXT COLLATE NOCASE, Orig TEXT COLLATE NOCASE, Trans TEXT COLLATE NOCASE, Audio BLOB);
CREATE TABLE mnemonic (WordId TEXT COLLATE NOCASE, mnemonic TEXT COLLATE NOCASE);
CREATE TABLE StudyRecord (StudyDate DATETIME, StudyTime INT DEFAULT 0, ViewTime INT DEFAULT 0, TestTime INT DEFAULT 0);
