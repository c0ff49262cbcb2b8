-- csLPG のデータベース（cslpg.mdb）の表定義と初期行。`sqlite3 sample < cslpg.sql` でひな形 `sample` を作る。
-- 型: INT = 整数 (Jet の長整数), DOUBLE = 小数, TEXT = 文字列, DATETIME = 日付。数値列はすべて DEFAULT 0。
-- 列の順序が意味を持つ表: tenken, yobi, otheritem, data4oil（列名なしの INSERT）, other1..4（reader[2]）,
-- MareaTanto（reader[1..11]）, Mginko/syugo/cstminfo ほか `select *` で読む表。

-- 顧客 (cstmid<0 は削除済み)
CREATE TABLE cstminfo (
  cstmid INT DEFAULT 0, name TEXT, name2 TEXT, kana TEXT, tel TEXT, jzip TEXT,
  addr1 INT DEFAULT 0, addr2 INT DEFAULT 0, addr3 TEXT, addr12 TEXT, mapnum TEXT,
  heisen INT DEFAULT 0, bomb INT DEFAULT 0, koza INT DEFAULT 0, no_zan INT DEFAULT 0, posCode TEXT,
  kensinjun INT DEFAULT 0, rank INT DEFAULT 0, autokensin INT DEFAULT 0, syugoflag INT DEFAULT 0,
  grp INT DEFAULT 0, noday INT DEFAULT 0, memo1 TEXT, k_name TEXT, k_num TEXT,
  each_prn_point INT DEFAULT 0, nyukin_plan_month INT DEFAULT 0,
  ofix1 INT DEFAULT 0, ofix2 INT DEFAULT 0, ofix3 INT DEFAULT 0, ofix4 INT DEFAULT 0, otherItem TEXT
  , hcenter INT DEFAULT 0
);

-- 検針・請求・入金 (lastflag=1 が顧客ごとの最新行)。前検針日・振替済日は 'MM/dd' の文字列
CREATE TABLE data (
  cstmid INT DEFAULT 0, 検針日 DATETIME, 予想日 DATETIME, 配送日 DATETIME, 前検針日 TEXT,
  指針 DOUBLE DEFAULT 0, 消費量 DOUBLE DEFAULT 0, 平均 DOUBLE DEFAULT 0, 料金 INT DEFAULT 0,
  切指針 DOUBLE DEFAULT 0, 前月残 INT DEFAULT 0, 期間 INT DEFAULT 0, 前指針 DOUBLE DEFAULT 0,
  差引残 INT DEFAULT 0, nyukin_plan INT DEFAULT 0,
  oth1 INT DEFAULT 0, oth2 INT DEFAULT 0, oth3 INT DEFAULT 0, oth4 INT DEFAULT 0,
  prePt INT DEFAULT 0, addPt INT DEFAULT 0, point INT DEFAULT 0, chng TEXT DEFAULT '',
  振替済日 TEXT, 振替済額 INT DEFAULT 0, lastflag INT DEFAULT 0,
  交換日 DATETIME, 前検針日4chng DATETIME, 旧前指針 DOUBLE DEFAULT 0, 旧指針 DOUBLE DEFAULT 0,
  新指針 DOUBLE DEFAULT 0, 旧消費量 DOUBLE DEFAULT 0,
  集金日 DATETIME, 集金額 INT DEFAULT 0, 振替日 DATETIME, 振替額 INT DEFAULT 0,
  請求発行済 INT DEFAULT 0, 領収発行済 INT DEFAULT 0, 検針済 INT DEFAULT 0,
  引渡1 TEXT, 受取1 TEXT, 配送指針 DOUBLE DEFAULT 0
);

-- 保安点検 (列名なしの INSERT: この 13 列の順)
CREATE TABLE tenken (
  cstmid INT DEFAULT 0, tdate DATETIME,
  t0 INT DEFAULT 0, t1 INT DEFAULT 0, t2 INT DEFAULT 0, t3 INT DEFAULT 0, t4 INT DEFAULT 0,
  t5 INT DEFAULT 0, t6 INT DEFAULT 0, t7 INT DEFAULT 0, t8 INT DEFAULT 0, t9 INT DEFAULT 0,
  lastflag INT DEFAULT 0
);

-- 配送
CREATE TABLE haiso (
  cstmid INT DEFAULT 0, hdate DATETIME, pbomb TEXT, rbomb TEXT,
  hmeter DOUBLE DEFAULT 0, rometer DOUBLE DEFAULT 0, rodate DATETIME
);

-- 使用中・予備の容器 (列名なしの INSERT: この 4 列の順)
CREATE TABLE yobi (cstmid INT DEFAULT 0, siyo TEXT, yobi TEXT, yobizan DOUBLE DEFAULT 0);

-- 顧客ごとのその他項目名 (列名なしの INSERT、Rows[i][1..4] で読む)
CREATE TABLE otheritem (cstmid INT DEFAULT 0, oitem1 TEXT, oitem2 TEXT, oitem3 TEXT, oitem4 TEXT);

-- その他請求 1..4 (3 列目の金額を reader[2] で読む)
CREATE TABLE other1 (cstmid INT DEFAULT 0, odate DATETIME, oth1 INT DEFAULT 0);
CREATE TABLE other2 (cstmid INT DEFAULT 0, odate DATETIME, oth2 INT DEFAULT 0);
CREATE TABLE other3 (cstmid INT DEFAULT 0, odate DATETIME, oth3 INT DEFAULT 0);
CREATE TABLE other4 (cstmid INT DEFAULT 0, odate DATETIME, oth4 INT DEFAULT 0);

-- 集合 (集合住宅のグループ)
CREATE TABLE syugo (
  syugoID INT DEFAULT 0, hdate DATETIME, rodate DATETIME, name TEXT, name2 TEXT,
  cstm1 INT DEFAULT 0, cstm2 INT DEFAULT 0,
  guess DOUBLE DEFAULT 0, syohiVol DOUBLE DEFAULT 0, yobiVol DOUBLE DEFAULT 0
);

-- 容器 (期限は和暦の文字列、期限s が日付)
CREATE TABLE bomb (
  整理番号 TEXT COLLATE NOCASE, 容量 INT DEFAULT 0, 記号 TEXT, 番号 TEXT,
  製造 DATETIME, 検査 DATETIME, 期限 TEXT, 期限s DATETIME, location INT DEFAULT 0
);

-- 容器の移動履歴
CREATE TABLE bomb_his (bomb TEXT COLLATE NOCASE, hdate DATETIME, name TEXT);

-- 灯油の配送 (列名なしの INSERT: この 7 列の順)
CREATE TABLE data4oil (
  cstmid INT DEFAULT 0, hdate DATETIME, syohi DOUBLE DEFAULT 0, days INT DEFAULT 0,
  heikin DOUBLE DEFAULT 0, rodate DATETIME, lastflag INT DEFAULT 0
);

-- 灯油の顧客
CREATE TABLE cstminfo4oil (
  cstmid INT DEFAULT 0, name TEXT, name2 TEXT, vol DOUBLE DEFAULT 0, yobi DOUBLE DEFAULT 0,
  tel TEXT, addr1 INT DEFAULT 0, addr2 INT DEFAULT 0, addr3 TEXT, jzip TEXT, addr12 TEXT
);

-- 電話メモ (ハンディへ送る)
CREATE TABLE comment (cstmid INT DEFAULT 0, comment TEXT);

-- 設定 (id=0 が設定。id=N の行は kihonJuryo だけを持つ)
-- bill_trns_omit ほかの文字列列は設定画面のコンボボックスの項目 ('0：省略しない' など) を持ち、先頭 1 文字を数として読む
CREATE TABLE Moptions (
  id INT DEFAULT 0, cstm_keta INT DEFAULT 0, bu_drive TEXT, zdrive TEXT, tax DOUBLE DEFAULT 0,
  bill_trns_omit TEXT, jpost INT DEFAULT 0, print_point TEXT, calc_point TEXT, per_point INT DEFAULT 0,
  nyukin_plan_month TEXT, yobi_zan_of_ippon DOUBLE DEFAULT 0, plan_days INT DEFAULT 0,
  nengo_kanzan INT DEFAULT 0, pre_syohi_prn TEXT, print_other TEXT,
  holdDataYear INT DEFAULT 0, holdHisYear INT DEFAULT 0, genryo_tyosei INT DEFAULT 0, tyosei_prn INT DEFAULT 0,
  tyosei_gaku DOUBLE DEFAULT 0, tyosei_yokoku DOUBLE DEFAULT 0,
  syokai INT DEFAULT 0, tansyuku INT DEFAULT 0, holiday INT DEFAULT 0, sotoZei INT DEFAULT 0,
  kihonJuryo INT DEFAULT 0, orderByPos INT DEFAULT 0
);

-- 金融機関 (id 0 = 集金、id は 0 から連番。cstminfo.koza が id を指す)
CREATE TABLE Mginko (
  id INT DEFAULT 0, 銀行名 TEXT, 銀行番号 INT DEFAULT 0, 銀行名半角カナ TEXT, 口座名 TEXT,
  口座名半角カナ TEXT, 口座番号 TEXT, 事業主番号 TEXT, 振替日 DATETIME, FDFile名 TEXT,
  kouiki INT DEFAULT 0, nokouiki INT DEFAULT 0, kaigyo INT DEFAULT 0, endoffile INT DEFAULT 0, siteiCode TEXT
);

-- 振替日をそろえる金融機関のグループ (Mginko.nokouiki)
CREATE TABLE bankgroup (id INT DEFAULT 0);

-- エリア名・担当者名・配送センタ名 ほか。id ごとに配列 1 本、列 c<k> が配列の要素 [k]
--   id 0 = area, 1 = tanto, 2 = haiso_center, 4 = haiso_center_file, 6 = hanbaiten_code
CREATE TABLE MareaTanto (
  id INT DEFAULT 0, c0 TEXT, c1 TEXT, c2 TEXT, c3 TEXT, c4 TEXT, c5 TEXT,
  c6 TEXT, c7 TEXT, c8 TEXT, c9 TEXT, c10 TEXT
);

-- 屋号 (請求書の見出し) とその他項目名
CREATE TABLE MyagoOthItem (
  id INT DEFAULT 0, yago1 TEXT, yago2 TEXT, yago3 TEXT, yago4 TEXT, yago5 TEXT, yago6 TEXT,
  oth1 TEXT, oth2 TEXT, oth3 TEXT, oth4 TEXT
);

-- 容器の大きさ (kg, 記号, m3)
CREATE TABLE Myoki (kg INT DEFAULT 0, alp TEXT, m3 DOUBLE DEFAULT 0);

-- 旧簡易ガスの料金 (id=1 の行を読み書きする)
CREATE TABLE MkaniGas (
  id INT DEFAULT 0, kihon1 DOUBLE DEFAULT 0, kihon2 DOUBLE DEFAULT 0, kihon3 DOUBLE DEFAULT 0,
  tanka1 DOUBLE DEFAULT 0, tanka2 DOUBLE DEFAULT 0, tanka3 DOUBLE DEFAULT 0,
  fromto1 DOUBLE DEFAULT 0, fromto2 DOUBLE DEFAULT 0, tyosei DOUBLE DEFAULT 0, 改定年月日 DATETIME
);

-- 料金種別 (rank は 0 から連番。十円単位 → Munit.id、四捨五入 → Mround.id)
CREATE TABLE Mryokinsyubetu (
  rank INT DEFAULT 0, 料金種別 TEXT, 十円単位 INT DEFAULT 0, 四捨五入 INT DEFAULT 0,
  基本料金 DOUBLE DEFAULT 0, tyosei_each INT DEFAULT 0, 改定年月日 DATETIME
);

-- 料金表 (rank ごと、index 順。rateAry は累計の上限 m3、-1 で最後の段)
CREATE TABLE Tryokin (rank INT DEFAULT 0, "index" INT DEFAULT 0, rateAry DOUBLE DEFAULT 0, tanka DOUBLE DEFAULT 0);

-- 料金の端数処理の名前
CREATE TABLE Munit (id INT DEFAULT 0, round10 TEXT);
CREATE TABLE Mround (id INT DEFAULT 0, round2 TEXT);

-- 住所 1 (市町村) と住所 2 (町名)。cstminfo.addr1 = pre_jusyo1.code = pre_jusyo2.city, addr2 = pre_jusyo2.code
CREATE TABLE pre_jusyo1 (code INT DEFAULT 0, jusyo TEXT);
CREATE TABLE pre_jusyo2 (city INT DEFAULT 0, code INT DEFAULT 0, jusyo TEXT);


-- ===== 初期行 =====

-- 設定: ConfOpt の既定値
INSERT INTO Moptions (id, cstm_keta, bu_drive, zdrive, tax, bill_trns_omit, jpost, print_point, calc_point,
  per_point, nyukin_plan_month, yobi_zan_of_ippon, plan_days, nengo_kanzan, pre_syohi_prn, print_other,
  holdDataYear, holdHisYear, genryo_tyosei, tyosei_prn, tyosei_gaku, tyosei_yokoku,
  syokai, tansyuku, holiday, sotoZei, kihonJuryo, orderByPos)
VALUES (0, 5, 'G', 'F', 1.1, '0：省略しない', 17, '1：印字する', '0：ガス料金のみ',
  100, '2 : 個別に設定する', 2, 10, 1988, '1：印字する', '0：印字しない',
  2, 5, 0, 0, 0, 0,
  0, 0, 1, 0, 0, 0);

-- 金融機関: id 0 = 集金 (口座振替なし)。銀行は「銀行の登録」で id 1 から足す
INSERT INTO Mginko (id, 銀行名, 銀行番号) VALUES (0, '集金', 0);

-- 容器: 2kg=G 5kg=F 8kg=E 10kg=A 20kg=B 30kg=D 50kg=C
INSERT INTO Myoki (kg, alp, m3) VALUES (2, 'G', 1.0), (5, 'F', 2.5), (8, 'E', 4.0), (10, 'A', 5.0),
  (20, 'B', 10.0), (30, 'D', 15.0), (50, 'C', 25.0);

-- エリア名 (id 0)、担当者名 (id 1, c1..c10)、配送センタ名 (id 2)、そのデータファイル名 (id 4)、販売店コード (id 6)
INSERT INTO MareaTanto (id, c0, c1, c2, c3, c4, c5, c6, c7, c8, c9, c10) VALUES
  (0, '0000番台', '1000番台', '2000番台', '3000番台', '4000番台', '5000番台', '6000番台', '7000番台', '8000番台', '9000番台', ''),
  (1, '', '山田一郎', '', '', '', '', '', '', '', '', ''),
  (2, '自家配送', '配送センタ１', '', '', '', '', '', '', '', '', ''),
  (4, 'dataFile0', 'dataFile1', '', '', '', '', '', '', '', '', ''),
  (6, '0', '0', '', '', '', '', '', '', '', '', '');

-- 屋号とその他項目名 (見本)。oth1..oth4 は 3 文字以上 (検針画面が Substring(0,3) で見出しにする)
INSERT INTO MyagoOthItem (id, yago1, yago2, yago3, yago4, yago5, yago6, oth1, oth2, oth3, oth4) VALUES
  (0, '米穀・食料品・プロパンガス', '山　田　燃　料', '代表者 山田 太郎', '見本市見本町', '（000）00-0000', '',
   'その他', '器具代金', '分割払', 'リース料');

-- 料金の端数処理: 十円単位 0=1円単位 1=10円単位、四捨五入 0=切り捨て 1=四捨五入 (CalcRate.calcRate)
INSERT INTO Munit (id, round10) VALUES (0, '1円単位'), (1, '10円単位');
INSERT INTO Mround (id, round2) VALUES (0, '切り捨て'), (1, '四捨五入');

-- 料金種別 rank 0 (顧客の既定の rank)。金額は 0 の仮の行で、料金種別の画面で入れる
INSERT INTO Mryokinsyubetu (rank, 料金種別, 十円単位, 四捨五入, 基本料金, tyosei_each, 改定年月日)
  VALUES (0, '一般料金', 0, 0, 0, 0, '2019-10-01 00:00:00');
INSERT INTO Tryokin (rank, "index", rateAry, tanka) VALUES (0, 0, 0, 0), (0, 1, -1, 0);

-- 旧簡易ガスの料金 (id=1 を簡易ガスの画面が更新する)。金額は 0
INSERT INTO MkaniGas (id, 改定年月日) VALUES (1, '2019-10-01 00:00:00');

-- 住所 0 (未設定): 顧客一覧が pre_jusyo1/pre_jusyo2 と結合するため
INSERT INTO pre_jusyo1 (code, jusyo) VALUES (0, '');
INSERT INTO pre_jusyo2 (city, code, jusyo) VALUES (0, 0, '');
