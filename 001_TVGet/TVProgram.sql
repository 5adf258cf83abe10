-- TVProgram.mdb の中身（SQLite）。ビルドがこれから空の TVProgram.mdb を TVGet.exe の隣に作る。
-- ID は Jet のオートナンバーと同じく 1 から振り、消した番号は使い直さない（AUTOINCREMENT）。
CREATE TABLE SerchProgram (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	重要度 INTEGER,
	延長フラグ INTEGER,
	チャンネル番号 TEXT,
	放送局名 TEXT,
	放送開始日時 DATETIME,
	終了時刻 DATETIME,
	番組名 TEXT,
	内容 TEXT,
	ジャンル TEXT,
	URL TEXT,
	検索結果 TEXT,
	放送ジャンル TEXT,
	実行結果 INTEGER,
	コメント TEXT,
	放送局名2 TEXT,
	文字列1 TEXT,
	文字列2 TEXT,
	数値列1 INTEGER,
	数値列2 INTEGER
);
