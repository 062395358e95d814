-- Settings database of HSConv for UseSalesOP=0 (C_Const.SQLiteDBName[0] = HSConvP.db), normally made by HSSet.
CREATE TABLE CngBmn(bc_scode TEXT, hs_bcode TEXT, hs_bmselect TEXT, hs_scode TEXT, hs_memcode TEXT, reserve TEXT);
CREATE TABLE ChgGenre(hsdiv TEXT PRIMARY KEY, bcgenre TEXT, reserve TEXT, taxrate TEXT, taxflag TEXT);
CREATE TABLE ChgShiire(hsshiire TEXT, bcshiire TEXT, reserve TEXT);
CREATE TABLE ChgTokui(hstokui TEXT, bctokui TEXT, reserve TEXT);
CREATE TABLE ChgKessai_2(bckessai INTEGER, kessainame TEXT, kessaicode TEXT, reserve TEXT);
CREATE TABLE D_BC(uno INTEGER, name TEXT, assigned_nos TEXT);
CREATE TABLE D_HS(uno INTEGER, itemname TEXT, type TEXT, detail TEXT, sno TEXT);
CREATE TABLE G_BCtoHS(gno INTEGER, name TEXT, assigned_nos TEXT);
CREATE TABLE G_HStoBC(gno INTEGER, itemname TEXT, type TEXT);
CREATE TABLE GetGmst1(koumokuno INTEGER, koumokuname TEXT, koumoColName TEXT, CondID INTEGER, CondText TEXT, CondID2 INTEGER, reserve TEXT);
CREATE TABLE GetGmst2(koumokuno INTEGER, koumokuname TEXT, koumoColName TEXT, CondID INTEGER, CondText TEXT, CondID2 INTEGER, reserve TEXT);
CREATE TABLE GetGmst3(koumokuno INTEGER, koumokuname TEXT, koumoColName TEXT, CondID INTEGER, CondText TEXT, CondID2 INTEGER, reserve TEXT);
-- One shop: POS shop 0001 -> department 1, warehouse 1.
INSERT INTO CngBmn VALUES('0001','1','1','1','','');
