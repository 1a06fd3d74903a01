-- H7601DK 店別売上日報　データベース定義 (PostgreSQL)
-- 数値の日付は yyyyMMdd

-- システム（会社ごとの期首月・締日　締日 0 は月末）
CREATE TABLE SYSTM (
	KAISYA	integer	PRIMARY KEY,
	HAJIME	integer	NOT NULL DEFAULT 1,
	SIME	integer	NOT NULL DEFAULT 0
);

-- 店舗
CREATE TABLE TENPO (
	KAISYA		integer	NOT NULL,
	TENPO		integer	NOT NULL,
	TENPO_NM	varchar(40)	NOT NULL DEFAULT '',
	PRIMARY KEY (KAISYA, TENPO)
);

-- 部門（BKUBN2 0:集計 1:集計外 2:売上のみ）
CREATE TABLE BUMON (
	KAISYA		integer	NOT NULL,
	BUMON		integer	NOT NULL,
	BUMON_NM	varchar(40)	NOT NULL DEFAULT '',
	BKUBN2		integer	NOT NULL DEFAULT 0,
	PRIMARY KEY (KAISYA, BUMON)
);

-- 予算（店舗・部門・日別の売上予算）
CREATE TABLE YOSAN (
	TENPO	integer	NOT NULL,
	BUMON	integer	NOT NULL,
	Y_DATE	integer	NOT NULL,
	B_URKEI	numeric(13)	NOT NULL DEFAULT 0,
	PRIMARY KEY (TENPO, BUMON, Y_DATE)
);

-- ＰＯＳ売上明細（テーブル 34）
-- KUBN 1:売上 2:返品 93:指定・たばこ返品 94:店内拡売券
CREATE TABLE URTZM (
	TENPO	integer	NOT NULL,
	BUMON	integer	NOT NULL,
	S_DATE	integer	NOT NULL,
	SYOHN	bigint	NOT NULL DEFAULT 0,
	DENP	integer	NOT NULL DEFAULT 0,
	REGKB	integer	NOT NULL DEFAULT 0,
	REGNO	integer	NOT NULL DEFAULT 0,
	KOSU	numeric(9)	NOT NULL DEFAULT 0,
	URKEI	numeric(13)	NOT NULL DEFAULT 0,
	UKEI	numeric(13)	NOT NULL DEFAULT 0,
	DKEI	numeric(13)	NOT NULL DEFAULT 0,
	KUBN	integer	NOT NULL DEFAULT 1
);
CREATE INDEX URTZM_DATE ON URTZM (S_DATE);

-- メッセージ
CREATE TABLE MSG (
	MSG_NO	integer	PRIMARY KEY,
	MSG	varchar(100)	NOT NULL
);

INSERT INTO SYSTM (KAISYA, HAJIME, SIME) VALUES (1, 4, 0);

INSERT INTO MSG (MSG_NO, MSG) VALUES
	(15, '該当するデータがありません。'),
	(17, '入力項目に誤りがあります。'),
	(20, 'ファイルの書込みでエラーが発生しました。'),
	(21, 'ファイルの選択が取り消されました。'),
	(22, 'ＰＤＦファイルが他のプログラムで使用中です。'),
	(23, 'ＣＳＶファイルが他のプログラムで使用中です。'),
	(26, 'ＣＳＶファイルを書込み中です。'),
	(27, 'ＣＳＶファイルの書込みが終了しました。'),
	(28, 'ＰＤＦファイルを準備中です。'),
	(29, 'ＰＤＦファイルを書込み中です。'),
	(37, '集計中です。しばらくお待ちください。'),
	(90, '画面定義ファイルが読み込めません。');
