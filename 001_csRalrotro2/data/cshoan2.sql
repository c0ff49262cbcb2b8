-- 保安管理のデータベース cshoan2.mdb の定義と初期行 (SQLite)。
-- ビルドが sqlite3 でこれからひな形 sample を exe の横に作る。
-- 列の順は コードの select * / タブレットへの insert ... values の順。

-- 顧客 (保安の基本情報)
create table kihon (cstmid INT DEFAULT 0, 閉栓 INT DEFAULT 0, 顧客コード TEXT, 地図番号 TEXT, 氏名 TEXT, 氏名2 TEXT,
 電話番号 TEXT, 郵便番号 TEXT, 緊急連絡先 TEXT, 大家または管理会社 TEXT, 点検調査日 DATETIME,
 住所1 INT DEFAULT 0, 住所2 INT DEFAULT 0, 住所3 TEXT, addr12 TEXT, 販売店からの距離 DOUBLE DEFAULT 0,
 緊急出動時間 INT DEFAULT 0, コード1 INT DEFAULT 0, コード1_2 INT DEFAULT 0, コード1_3 INT DEFAULT 0,
 家屋区分1 INT DEFAULT 0, 家屋区分2 INT DEFAULT 0, 保安業務実施者 INT DEFAULT 0);

-- 供給設備
create table kihon3 (cstmid INT DEFAULT 0, Mガス栓 INT DEFAULT 0, Tガス栓 INT DEFAULT 0, ドレン INT DEFAULT 0,
 上部覆 INT DEFAULT 0, 中断設備 INT DEFAULT 0, 供給能力 INT DEFAULT 0, 保連担当 TEXT, 収納覆 INT DEFAULT 0,
 周知年 INT DEFAULT 0, 容器1 INT DEFAULT 0, 容器1数 INT DEFAULT 0, 容器2 INT DEFAULT 0, 容器2数 INT DEFAULT 0,
 容器種別 INT DEFAULT 0, 従業員 TEXT, 標識 INT DEFAULT 0, 気化 INT DEFAULT 0, 火気 INT DEFAULT 0,
 火気距離 INT DEFAULT 0, 点検年 INT DEFAULT 0, 腐食 INT DEFAULT 0, 設置場所 INT DEFAULT 0, 転倒 INT DEFAULT 0,
 選任日 TEXT, 隔壁 INT DEFAULT 0, 集中監視 INT DEFAULT 0);

-- 貯蔵設備
create table kihon4 (cstmid INT DEFAULT 0, 保安距離 INT DEFAULT 0, 屋根 INT DEFAULT 0, 換気口 INT DEFAULT 0,
 柵へい INT DEFAULT 0, 消火器 INT DEFAULT 0, 警戒標 INT DEFAULT 0);

-- ガスメータ
create table meter (cstmid INT DEFAULT 0, id INT DEFAULT 0, 種別 INT DEFAULT 0, メーカー INT DEFAULT 0, 製造番号 TEXT,
 型式 TEXT, 入口 INT DEFAULT 0, 最大流量 DOUBLE DEFAULT 0, 交換期限 DATETIME, 判定 INT DEFAULT 0, 腐食 INT DEFAULT 0,
 割れ INT DEFAULT 0, 漏れ INT DEFAULT 0, 緩み INT DEFAULT 0, 警報表示 INT DEFAULT 0);

-- 調整器
create table reg (cstmid INT DEFAULT 0, id INT DEFAULT 0, 種別 INT DEFAULT 0, メーカー INT DEFAULT 0, 型式 TEXT,
 流量 DOUBLE DEFAULT 0, 製造年月 DATETIME, 有効年月 DATETIME, 判定 INT DEFAULT 0, 腐食 INT DEFAULT 0,
 割れ INT DEFAULT 0, 漏れ INT DEFAULT 0, 緩み INT DEFAULT 0, 老朽化 INT DEFAULT 0, 容量不足 INT DEFAULT 0,
 燃焼器入口 DOUBLE DEFAULT 0, 調整器出口 DOUBLE DEFAULT 0, 調整圧力 DOUBLE DEFAULT 0, 閉塞圧 DOUBLE DEFAULT 0);

-- 接続管
create table stzk (cstmid INT DEFAULT 0, id INT DEFAULT 0, コード2 INT DEFAULT 0, 本数 INT DEFAULT 0,
 長さ DOUBLE DEFAULT 0, 製造年月 DATETIME, 有効年月 DATETIME, 判定 INT DEFAULT 0, 腐食 INT DEFAULT 0,
 割れ INT DEFAULT 0, 漏れ INT DEFAULT 0, 老朽化 INT DEFAULT 0);

-- 安全機器
create table safe (cstmid INT DEFAULT 0, id INT DEFAULT 0, コード3 INT DEFAULT 0, メーカー INT DEFAULT 0,
 製造年月 DATETIME, 有効年月 DATETIME, 判定 INT DEFAULT 0, 腐食 INT DEFAULT 0, 割れ INT DEFAULT 0,
 漏れ INT DEFAULT 0, 老朽化 INT DEFAULT 0);

-- ガス警報器
create table alarm (cstmid INT DEFAULT 0, id INT DEFAULT 0, コード4 INT DEFAULT 0, メーカー INT DEFAULT 0, 型式 TEXT,
 形態 INT DEFAULT 0, 設置場所 INT DEFAULT 0, 規格 INT DEFAULT 0, 数量 INT DEFAULT 0, 必要数 INT DEFAULT 0,
 不足数 INT DEFAULT 0, 指導法定 INT DEFAULT 0, 製造年月 DATETIME, 有効年月 DATETIME, 判定 INT DEFAULT 0);

-- ガス栓
create table sen (cstmid INT DEFAULT 0, id INT DEFAULT 0, コード5 INT DEFAULT 0, コード6 INT DEFAULT 0,
 メーカー INT DEFAULT 0, 型式 TEXT, 口数 INT DEFAULT 0, 流量 DOUBLE DEFAULT 0, 安全装置 INT DEFAULT 0,
 未使用 INT DEFAULT 0, プラグ止 INT DEFAULT 0, ゴムキャップ等 INT DEFAULT 0, 判定 INT DEFAULT 0);

-- 消費機器
create table kigu (cstmid INT DEFAULT 0, id INT DEFAULT 0, 種別 INT DEFAULT 0, メーカー INT DEFAULT 0, 型式 TEXT,
 コード5 INT DEFAULT 0, コード6 INT DEFAULT 0, コード7 INT DEFAULT 0, コード8 INT DEFAULT 0, コード91 INT DEFAULT 0,
 コード92 INT DEFAULT 0, コード10 INT DEFAULT 0, 燃焼状態 INT DEFAULT 0, ガス漏れ INT DEFAULT 0, 規格 INT DEFAULT 0,
 判定 INT DEFAULT 0, 台数 INT DEFAULT 0, 消費量 DOUBLE DEFAULT 0, 製造年月 DATETIME, 設置年月 DATETIME);

create table kigu_seizoNo (cstmid INT DEFAULT 0, id INT DEFAULT 0, seizoNo TEXT);

-- 消費機器の排気
create table kigu2 (cstmid INT DEFAULT 0, id INT DEFAULT 0, 種別 INT DEFAULT 0, コード10 INT DEFAULT 0,
 排気筒 INT DEFAULT 0, 換気扇 INT DEFAULT 0, 給排気開口部 INT DEFAULT 0, ラベル表示 INT DEFAULT 0,
 判定 INT DEFAULT 0, coVal DOUBLE DEFAULT 0);

-- 外観
create table gaikan (cstmid INT DEFAULT 0, id INT DEFAULT 0, ガス管 INT DEFAULT 0, 判定 INT DEFAULT 0,
 腐食 INT DEFAULT 0, 割れ INT DEFAULT 0, つぶれ INT DEFAULT 0, 防食 INT DEFAULT 0, バルブ INT DEFAULT 0,
 固定 INT DEFAULT 0);

-- 埋設管 (区分 5001～5006 は建物の区分)
create table maisetu (cstmid INT DEFAULT 0, 区分 INT DEFAULT 0, prt INT DEFAULT 0, 図面番号 TEXT, 状態 INT DEFAULT 0,
 材料 INT DEFAULT 0, 建築物構造 INT DEFAULT 0, 安全器具 INT DEFAULT 0, 工事年月日 DATETIME, 設置日 DATETIME);

create table maisetu2 (cstmid INT DEFAULT 0, id INT DEFAULT 0, ガス管 INT DEFAULT 0, 埋設部 INT DEFAULT 0,
 地下ピット INT DEFAULT 0, 土壌影響 INT DEFAULT 0, 地盤沈下 INT DEFAULT 0, 判定 INT DEFAULT 0, 腐食 INT DEFAULT 0,
 割れ INT DEFAULT 0, 防食 INT DEFAULT 0);

-- 漏えい検査
create table leaktest (cstmid INT DEFAULT 0, id INT DEFAULT 0, 検査日 DATETIME, 検査方法 INT DEFAULT 0, 結果 INT DEFAULT 0);

-- 工事・気密試験
create table koji (cstmid INT DEFAULT 0, id INT DEFAULT 0, 施工年月日 DATETIME, 検査年月日 DATETIME,
 施工会社 INT DEFAULT 0, 設備士 INT DEFAULT 0, 試験内容 INT DEFAULT 0, 試験器具 INT DEFAULT 0,
 試験対象 INT DEFAULT 0, 試験圧力 DOUBLE DEFAULT 0, 保持時間 INT DEFAULT 0, 差圧力 DOUBLE DEFAULT 0,
 終了圧力 DOUBLE DEFAULT 0, 漏れ INT DEFAULT 0, 判定 INT DEFAULT 0, 配管使用材料 INT DEFAULT 0,
 供給管使用材料 INT DEFAULT 0, A配管 INT DEFAULT 0, A供給管 INT DEFAULT 0, M配管 DOUBLE DEFAULT 0,
 M供給管 DOUBLE DEFAULT 0, 施工後の表示 INT DEFAULT 0);

-- 保安業務の委託
create table itaku_each (cstmid INT DEFAULT 0,
 a保業1 INT DEFAULT 0, a保業2 INT DEFAULT 0, a保業3 INT DEFAULT 0, a保業4 INT DEFAULT 0, a保業5 INT DEFAULT 0,
 a保業6 INT DEFAULT 0, a保業7 INT DEFAULT 0,
 b保業1 INT DEFAULT 0, b保業2 INT DEFAULT 0, b保業3 INT DEFAULT 0, b保業4 INT DEFAULT 0, b保業5 INT DEFAULT 0,
 b保業6 INT DEFAULT 0, b保業7 INT DEFAULT 0);

-- 総合判定
create table sogohantei (cstmid INT DEFAULT 0, 点検調査実施日 DATETIME, 点検調査員名 INT DEFAULT 0,
 総合判定 INT DEFAULT 0, 改善通知事項1 INT DEFAULT 0, 改善通知事項2 INT DEFAULT 0, 改善通知事項3 INT DEFAULT 0);

-- 履歴 (周知など)
create table syuti (cstmid INT DEFAULT 0, id INT DEFAULT 0, 日付 DATETIME, 内容 TEXT, 実施者 INT DEFAULT 0);

-- コード表
create table Mcodetbl (code INT DEFAULT 0 PRIMARY KEY, name TEXT);
create table Mmaker (code INT DEFAULT 0 PRIMARY KEY, name TEXT);
create table Mkigusyubetu (code INT DEFAULT 0 PRIMARY KEY, name TEXT);
create table Mkigusyubetu2 (code INT DEFAULT 0 PRIMARY KEY, name TEXT);
create table Mcenter (code INT DEFAULT 0 PRIMARY KEY, name TEXT);
create table Msetubisi (code INT DEFAULT 0 PRIMARY KEY, name TEXT);
create table Msyuti_bunsyo (code INT DEFAULT 0 PRIMARY KEY, name TEXT);

-- 点検結果の項目名 (ConfOpt.mLabel)
create table Mlabel (id INT DEFAULT 0 PRIMARY KEY, name TEXT);

-- 会社名など (印刷のヘッダ)
create table Myago (id INT DEFAULT 0, yago2 TEXT, yago4 TEXT, yago5 TEXT);

-- オプション (id=0)
create table Moptions (id INT DEFAULT 0, zdrive TEXT, cstm_keta INT DEFAULT 0, tablet INT DEFAULT 0,
 whitePaper INT DEFAULT 0, btprinter INT DEFAULT 0);

-- 住所 (csLPG から写す)
create table pre_jusyo1 (code INT DEFAULT 0, jusyo TEXT);
create table pre_jusyo2 (city INT DEFAULT 0, code INT DEFAULT 0, jusyo TEXT);

--------------------------------------------------------------
-- 初期行
insert into Moptions values (0, 'F', 5, 0, 0, 0);
insert into Myago values (0, '山　田　燃　料', '見本市見本町', '（000）00-0000');

insert into Mlabel values (0, '');
insert into Mlabel values (1, '顧客番号');
insert into Mlabel values (2, '氏名');
insert into Mlabel values (3, '住所');
insert into Mlabel values (4, '電話番号');
insert into Mlabel values (5, '供給用途');
insert into Mlabel values (6, '家屋区分');
insert into Mlabel values (7, '販売店からの距離');
insert into Mlabel values (8, '緊急出動時間');
insert into Mlabel values (9, '緊急連絡先');
insert into Mlabel values (10, '大家または管理会社');
insert into Mlabel values (11, '保安業務実施者');
insert into Mlabel values (12, '点検調査日');
insert into Mlabel values (13, '特記事項');

-- 16, 76 は FormAddSyuti の「すべて「良」にする」が書く
insert into Mcodetbl values (16, '無');
insert into Mcodetbl values (50, 'マイコンメータS');
insert into Mcodetbl values (51, 'マイコンメータE');
insert into Mcodetbl values (52, '膜式メータ');
insert into Mcodetbl values (61, '左入口');
insert into Mcodetbl values (62, '右入口');
insert into Mcodetbl values (76, '良');
insert into Mcodetbl values (77, '否');
-- 配管材料 (MyKoji)
insert into Mcodetbl values (1101, '配管用炭素鋼鋼管');
insert into Mcodetbl values (1102, '圧力配管用炭素鋼鋼管');
insert into Mcodetbl values (1103, 'プラスチック被覆鋼管');
insert into Mcodetbl values (1104, 'ポリエチレン管');
insert into Mcodetbl values (1105, '配管用フレキ管');
insert into Mcodetbl values (1106, 'その他');

-- 100～199 調整器、300～399 ガスメータ
insert into Mmaker values (100, 'その他');
insert into Mmaker values (300, 'その他');

insert into Mkigusyubetu values (1, 'コンロ');
insert into Mkigusyubetu values (2, '給湯器');
insert into Mkigusyubetu values (3, 'ふろがま');
insert into Mkigusyubetu values (4, 'ストーブ');

insert into Mkigusyubetu2 values (1, '開放式');
insert into Mkigusyubetu2 values (2, '半密閉式');
insert into Mkigusyubetu2 values (3, '密閉式');
insert into Mkigusyubetu2 values (4, '屋外式');

insert into Mcenter values (1, '本社');

-- 実施者。0 は「未指定」(FormAddSyuti は 0 を受け付けない)
insert into Msetubisi values (0, '');
insert into Msetubisi values (1, '担当者１');

insert into Msyuti_bunsyo values (1, '供給開始');
insert into Msyuti_bunsyo values (2, '定期保安点検');
insert into Msyuti_bunsyo values (3, '周知');

insert into pre_jusyo1 values (0, '');
insert into pre_jusyo2 values (0, 0, '');
