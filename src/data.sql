-- data.mdb: the rename history and the functions that a formula (<%...%>) may use.
CREATE TABLE Dates (id INTEGER PRIMARY KEY AUTOINCREMENT, ReNameDate DATETIME);
CREATE TABLE dirs (id INTEGER PRIMARY KEY AUTOINCREMENT, dir TEXT(255));
CREATE TABLE Histroy (id INTEGER PRIMARY KEY AUTOINCREMENT, DateId INTEGER, dirId INTEGER, OldFileName TEXT(255), NewFileName TEXT(255));
CREATE TABLE funcData (xh INTEGER, funcName TEXT(50), title TEXT(100), help TEXT);
INSERT INTO funcData VALUES (1, 'upper', '转换为大写', 'upper(文本)：将文本中的英文字母全部转为大写。例：upper(''abc'') 得到 ABC');
INSERT INTO funcData VALUES (2, 'lower', '转换为小写', 'lower(文本)：将文本中的英文字母全部转为小写。例：lower(''ABC'') 得到 abc');
INSERT INTO funcData VALUES (3, 'substr', '截取文本', 'substr(文本,起始位置,长度)：从起始位置(第一个字符为1)起截取指定长度的文本，起始位置为负数时从右边数起；省略长度时截取到末尾。例：substr(''abcdef'',2,3) 得到 bcd');
INSERT INTO funcData VALUES (4, 'length', '文本长度', 'length(文本)：返回文本的字符数。例：length(''文件01'') 得到 4');
INSERT INTO funcData VALUES (5, 'replace', '替换文本', 'replace(文本,原内容,新内容)：将文本中所有的原内容替换为新内容。例：replace(''a-b-c'',''-'',''_'') 得到 a_b_c');
INSERT INTO funcData VALUES (6, 'trim', '去除两边空格', 'trim(文本)：去除文本两边的空格。例：trim(''  ab  '') 得到 ab');
INSERT INTO funcData VALUES (7, 'ltrim', '去除左边空格', 'ltrim(文本)：去除文本左边的空格。例：ltrim(''  ab'') 得到 ab');
INSERT INTO funcData VALUES (8, 'rtrim', '去除右边空格', 'rtrim(文本)：去除文本右边的空格。例：rtrim(''ab  '') 得到 ab');
INSERT INTO funcData VALUES (9, 'instr', '查找位置', 'instr(文本,查找内容)：返回查找内容在文本中第一次出现的位置，找不到时为0。例：instr(''abcabc'',''c'') 得到 3');
INSERT INTO funcData VALUES (10, 'date', '取日期', 'date(日期)：返回日期的年-月-日。例：date([修改日期]) 得到 2024-03-15');
INSERT INTO funcData VALUES (11, 'time', '取时间', 'time(日期)：返回日期的时:分:秒。例：time([修改日期]) 得到 10:30:00');
INSERT INTO funcData VALUES (12, 'abs', '绝对值', 'abs(数值)：返回数值的绝对值。例：abs(-5) 得到 5');
INSERT INTO funcData VALUES (13, 'round', '四舍五入', 'round(数值,小数位数)：按小数位数四舍五入。例：round(3.1416,2) 得到 3.14');
