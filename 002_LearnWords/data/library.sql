-- 白领背单词 词库（learnwords.wl）
-- wordclass.class 为词表代码串：1-7 分级词汇，A-C 职称英语，D-F 大学英语，G-P 其他，Z 疯狂英语365句
CREATE TABLE wordclass (wordid TEXT COLLATE NOCASE, class TEXT);
CREATE TABLE wordslist (wordid TEXT COLLATE NOCASE);
INSERT INTO wordclass (wordid, class) VALUES
('word', '2'), ('apple', '1'), ('book', '1'), ('computer', '3'), ('remember', '3D'),
('study', '2'), ('happy', '12'), ('water', '12'), ('language', '3D'), ('dictionary', 'D'),
('beautiful', '3'), ('important', 'D'), ('travel', '3D'), ('friend', '1'),
('How are you?', 'Z'), ('Nice to meet you.', 'Z'), ('Thank you very much.', 'Z'), ('See you tomorrow.', 'Z');
INSERT INTO wordslist (wordid) VALUES
('apple'), ('beautiful'), ('book'), ('computer'), ('dictionary'), ('friend'), ('happy'),
('important'), ('language'), ('remember'), ('study'), ('travel'), ('water'), ('word');
