-- Settings database of HSConv for UseSalesOP=1 (C_Const.SQLiteDBName[1] = HSConv.db), normally made by HSSet.
CREATE TABLE CngBmn(bc_scode TEXT, hs_bcode TEXT, hs_bmselect TEXT, hs_scode TEXT, hs_memcode TEXT, reserve TEXT);
CREATE TABLE ChgGenre(hsdiv TEXT PRIMARY KEY, bcgenre TEXT, reserve TEXT, taxrate TEXT, taxflag TEXT);
CREATE TABLE ChgShiire(hsshiire TEXT, bcshiire TEXT, reserve TEXT);
CREATE TABLE ChgTokui(hstokui TEXT, bctokui TEXT, reserve TEXT);
CREATE TABLE D_BC(uno INTEGER, name TEXT, assigned_nos TEXT);
CREATE TABLE D_HS(uno INTEGER, itemname TEXT, type TEXT, detail TEXT, sno TEXT);
CREATE TABLE G_BCtoHS(gno INTEGER, name TEXT, assigned_nos TEXT);
CREATE TABLE G_HStoBC(gno INTEGER, itemname TEXT, type TEXT);
CREATE TABLE GetGmst1(koumokuno INTEGER, koumokuname TEXT, koumoColName TEXT, CondID INTEGER, CondText TEXT, CondID2 INTEGER, reserve TEXT);
CREATE TABLE GetGmst2(koumokuno INTEGER, koumokuname TEXT, koumoColName TEXT, CondID INTEGER, CondText TEXT, CondID2 INTEGER, reserve TEXT);
CREATE TABLE GetGmst3(koumokuno INTEGER, koumokuname TEXT, koumoColName TEXT, CondID INTEGER, CondText TEXT, CondID2 INTEGER, reserve TEXT);
CREATE TABLE CaseGCode(ケース商品コード TEXT, 商品コード TEXT, 商品名 TEXT, 入数 INTEGER, 単価 INTEGER, 原価 INTEGER);
-- One shop: POS shop 0001 -> department 1 (slot 1), warehouse 1, customer 1234567 for its sales.
INSERT INTO CngBmn VALUES('0001','1','1','1','1234567','');
-- Goods file GM: one row per CSV column, in column order, with the goods properties it fills.
INSERT INTO G_BCtoHS VALUES(1,'会社コード','');
INSERT INTO G_BCtoHS VALUES(2,'店舗コード','');
INSERT INTO G_BCtoHS VALUES(3,'商品コード','1');
INSERT INTO G_BCtoHS VALUES(4,'商品名','2');
INSERT INTO G_BCtoHS VALUES(5,'商品名カナ','3');
INSERT INTO G_BCtoHS VALUES(6,'部門コード','4');
INSERT INTO G_BCtoHS VALUES(7,'売価','5');
INSERT INTO G_BCtoHS VALUES(8,'原価','6');
INSERT INTO G_BCtoHS VALUES(9,'在庫管理','7');
INSERT INTO G_HStoBC VALUES(1,'strCode','1');
INSERT INTO G_HStoBC VALUES(2,'strNm1','1');
INSERT INTO G_HStoBC VALUES(3,'strKcode','1');
INSERT INTO G_HStoBC VALUES(4,'lBun1','0');
INSERT INTO G_HStoBC VALUES(5,'cyBaika1BaraTank','0');
INSERT INTO G_HStoBC VALUES(6,'cyGenBaraTank','0');
INSERT INTO G_HStoBC VALUES(7,'lZkf','0');
-- SD journal: one D_BC row per SD column, in column order (uno 1 = column 0). Column 24 (商品コード)
-- fills the detail's goods code, 25 (商品名) its name, 38 (単価) its price and 39 (数量) its quantity.
-- D_HS uno 1 is the unassigned entry.
INSERT INTO D_HS VALUES(1,'割当なし','1','0','');
INSERT INTO D_HS VALUES(2,'strSho','1','1','1');
INSERT INTO D_HS VALUES(3,'strName','1','1','1');
INSERT INTO D_HS VALUES(4,'cyTank','0','1','1');
INSERT INTO D_HS VALUES(5,'dSuu','0','1','1');
WITH RECURSIVE c(n) AS (SELECT 1 UNION ALL SELECT n+1 FROM c WHERE n < 132)
INSERT INTO D_BC SELECT n, 'SD' || (n-1), CASE n WHEN 25 THEN '2' WHEN 26 THEN '3' WHEN 39 THEN '4' WHEN 40 THEN '5' ELSE '' END FROM c;
