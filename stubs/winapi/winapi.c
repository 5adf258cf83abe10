/*
 * 代役: kernel32.dll の GetPrivateProfileString / WritePrivateProfileString（TVGet.ini の読み書き）と
 * winmm.dll の PlaySound（音の出る装置）。TVGet.exe.config の dllmap / dllentry でここへ結ぶ。
 * clsINIControl と Form1 の DllImport は CharSet 指定なし（Ansi）なので、Mono は文字列を UTF-8 の char* で渡す。
 * 呼ばれ方の分だけ Windows と同じに振る舞う: ファイルやセクションやキーが無ければ既定値、
 * 値が NULL ならそのキーを消す、パスの '\' は '/' に直す、戻り値は写した文字数（終端を除く）。
 * PlaySound は鳴らす装置の代わりで、成功を返す。
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* パスの '\' を '/' にした写し（呼び出し側が free する） */
static char *unix_path(const char *path)
{
	char *p = strdup(path);
	for (char *c = p; *c; c++)
		if (*c == '\\')
			*c = '/';
	return p;
}

/* ファイルを行の並びにする（行末の \r\n / \n は外す）。無ければ 0 行 */
static char **read_lines(const char *path, int *count)
{
	char **lines = NULL;
	*count = 0;
	FILE *fp = fopen(path, "rb");
	if (fp == NULL)
		return NULL;
	char *text = NULL;
	size_t len = 0, cap = 0;
	int ch;
	while ((ch = fgetc(fp)) != EOF) {
		if (len + 1 >= cap) {
			cap = cap ? cap * 2 : 4096;
			text = realloc(text, cap);
		}
		text[len++] = (char)ch;
	}
	fclose(fp);
	if (text == NULL)
		return NULL;
	text[len] = '\0';
	char *start = text;
	while (*start) {
		char *end = strchr(start, '\n');
		size_t n = end ? (size_t)(end - start) : strlen(start);
		char *line = malloc(n + 1);
		memcpy(line, start, n);
		line[n] = '\0';
		if (n > 0 && line[n - 1] == '\r')
			line[n - 1] = '\0';
		lines = realloc(lines, sizeof(char *) * (*count + 1));
		lines[(*count)++] = line;
		if (end == NULL)
			break;
		start = end + 1;
	}
	free(text);
	return lines;
}

static void free_lines(char **lines, int count)
{
	for (int i = 0; i < count; i++)
		free(lines[i]);
	free(lines);
}

/* 前後の空白を除いた範囲 [*s, *s + 戻り値) */
static size_t trim(const char *from, const char *to, const char **s)
{
	while (from < to && (*from == ' ' || *from == '\t'))
		from++;
	while (to > from && (to[-1] == ' ' || to[-1] == '\t'))
		to--;
	*s = from;
	return (size_t)(to - from);
}

/* "[name]" の行なら 1。name が NULL でなければ名前も比べる（大文字小文字を区別しない） */
static int is_section(const char *line, const char *name)
{
	const char *s;
	size_t n = trim(line, line + strlen(line), &s);
	if (n < 2 || s[0] != '[')
		return 0;
	const char *close = memchr(s, ']', n);
	if (close == NULL)
		return 0;
	if (name == NULL)
		return 1;
	n = trim(s + 1, close, &s);
	return n == strlen(name) && strncasecmp(s, name, n) == 0;
}

/* "key=value" の行でキーが合えば値の範囲を返す（前後の空白を除く） */
static int key_value(const char *line, const char *key, const char **value, size_t *len)
{
	const char *eq = strchr(line, '=');
	const char *s;
	if (eq == NULL)
		return 0;
	size_t n = trim(line, eq, &s);
	if (n != strlen(key) || strncasecmp(s, key, n) != 0)
		return 0;
	*len = trim(eq + 1, eq + 1 + strlen(eq + 1), value);
	return 1;
}

/* セクションの見出し行の位置。無ければ -1 */
static int find_section(char **lines, int count, const char *app)
{
	for (int i = 0; i < count; i++)
		if (is_section(lines[i], app))
			return i;
	return -1;
}

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
	char *lpReturnedString, unsigned int nSize, const char *lpFileName)
{
	if (lpReturnedString == NULL || nSize == 0)
		return 0;
	const char *value = lpDefault ? lpDefault : "";
	size_t len = strlen(value);
	char **lines = NULL;
	int count = 0;
	if (lpAppName != NULL && lpKeyName != NULL && lpFileName != NULL) {
		char *path = unix_path(lpFileName);
		lines = read_lines(path, &count);
		free(path);
		int sec = find_section(lines, count, lpAppName);
		for (int i = sec + 1; sec >= 0 && i < count && !is_section(lines[i], NULL); i++) {
			const char *v;
			size_t n;
			if (key_value(lines[i], lpKeyName, &v, &n)) {
				/* 値を囲む引用符は外す */
				if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) {
					v++;
					n -= 2;
				}
				value = v;
				len = n;
				break;
			}
		}
	}
	/* 入りきらなければ nSize - 1 で切る（文字の途中では切らない） */
	if (len > nSize - 1) {
		len = nSize - 1;
		while (len > 0 && ((unsigned char)value[len] & 0xC0) == 0x80)
			len--;
	}
	memcpy(lpReturnedString, value, len);
	lpReturnedString[len] = '\0';
	free_lines(lines, count);
	return (unsigned int)len;
}

int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
	const char *lpFileName)
{
	if (lpAppName == NULL || lpKeyName == NULL || lpFileName == NULL)
		return 0;
	char *path = unix_path(lpFileName);
	int count = 0;
	char **lines = read_lines(path, &count);
	int sec = find_section(lines, count, lpAppName);
	int found = -1, last = sec;
	for (int i = sec + 1; sec >= 0 && i < count && !is_section(lines[i], NULL); i++) {
		const char *v;
		size_t n;
		if (lines[i][0] != '\0')
			last = i;
		if (found < 0 && key_value(lines[i], lpKeyName, &v, &n))
			found = i;
	}
	if (lpString == NULL && found < 0) {
		/* 消すキーが無い: ファイルはそのまま */
		free_lines(lines, count);
		free(path);
		return 1;
	}
	FILE *fp = fopen(path, "wb");
	free(path);
	if (fp == NULL) {
		free_lines(lines, count);
		return 0;
	}
	for (int i = 0; i < count; i++) {
		if (i == found) {
			if (lpString != NULL)
				fprintf(fp, "%s=%s\r\n", lpKeyName, lpString);
			continue;
		}
		fprintf(fp, "%s\r\n", lines[i]);
		if (i == last && found < 0)
			fprintf(fp, "%s=%s\r\n", lpKeyName, lpString);
	}
	if (sec < 0)
		fprintf(fp, "[%s]\r\n%s=%s\r\n", lpAppName, lpKeyName, lpString);
	fclose(fp);
	free_lines(lines, count);
	return 1;
}

int PlaySound(const char *pszSound, void *hmod, unsigned long long fdwSound)
{
	return 1;
}
