-- 店別売上日報　サンプルデータ（本日を基準に本年・昨年の売上と予算を作る）
INSERT INTO TENPO (KAISYA, TENPO, TENPO_NM) VALUES (1, 1, '本店'), (1, 2, '駅前店'), (1, 3, '新店');
INSERT INTO BUMON (KAISYA, BUMON, BUMON_NM, BKUBN2) VALUES (1, 10, '食品', 0), (1, 20, 'たばこ', 1), (1, 30, '雑貨', 2);

INSERT INTO YOSAN (TENPO, BUMON, Y_DATE, B_URKEI)
SELECT t, b, to_char(current_date - d, 'YYYYMMDD')::integer, 2000 + t * 100
FROM generate_series(1, 3) t, unnest(ARRAY[10, 30]) b, generate_series(0, 40) d;

-- 本年：店舗ごと日ごとに伝票 1〜4（定価売上・売変・たばこ・返品）
INSERT INTO URTZM (TENPO, BUMON, S_DATE, SYOHN, DENP, REGKB, REGNO, KOSU, URKEI, UKEI, DKEI, KUBN)
SELECT t, v.b, to_char(current_date - d, 'YYYYMMDD')::integer, 4901234567890 + v.n, v.n, 1, 1, v.k, v.u + t * 100, v.l + t * 100, v.c, v.kb
FROM generate_series(1, 3) t, generate_series(0, 40) d,
	(VALUES (1, 10, 3, 3000, 3000, 2100, 1), (2, 30, 2, 1500, 2000, 900, 1), (3, 20, 1, 600, 600, 540, 1),
		(4, 10, -1, -500, -500, -350, 2), (5, 10, 0, 0, 0, 0, 94)) AS v(n, b, k, u, l, c, kb);

-- 昨年：新店（3）は売上なし
INSERT INTO URTZM (TENPO, BUMON, S_DATE, SYOHN, DENP, REGKB, REGNO, KOSU, URKEI, UKEI, DKEI, KUBN)
SELECT t, 10, to_char(current_date - interval '1 year' - d * interval '1 day', 'YYYYMMDD')::integer, 4901234567891, 1, 1, 1, 4, 4000, 4000, 2800, 1
FROM generate_series(1, 2) t, generate_series(-40, 40) d;
