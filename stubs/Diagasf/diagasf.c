/* Stand-in for the native log reader diagasf.32.dll (built as libdiagasf.32.so, see kernel32.c) that 011 LogController.Show calls as
 *   Read_Logfile(wchar_t *input, wchar_t *output)   (UTF-16 file names)
 * to render a .dialg diagnostic log as an HTML page. Here a .dialg is read as lines of text; each line becomes a row
 * of the page's table, HTML-escaped. The page is written in UTF-16 (little endian), as LogController reads it back. */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

static char *utf8_name(const uint16_t *name)
{
    size_t n = 0;
    while (name[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint16_t c = name[i];
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

static void put(FILE *out, const char *text)
{
    for (; *text; text++) { fputc((unsigned char)*text, out); fputc(0, out); }
}

static void put_char(FILE *out, int c)
{
    switch (c) {
    case '<': put(out, "&lt;"); break;
    case '>': put(out, "&gt;"); break;
    case '&': put(out, "&amp;"); break;
    case '"': put(out, "&quot;"); break;
    default: fputc(c, out); fputc(0, out); /* ASCII and Latin-1 bytes as UTF-16 code units */
    }
}

void *Read_Logfile(const uint16_t *input, const uint16_t *output)
{
    char *in_name = utf8_name(input), *out_name = utf8_name(output);
    FILE *in = fopen(in_name, "rb"), *out = fopen(out_name, "wb");
    free(in_name);
    free(out_name);
    if (!in || !out) {
        if (in) fclose(in);
        if (out) fclose(out);
        return NULL;
    }
    put(out, "<html><head><title>Log</title></head><body><table class=\"log\">\n<tr><td>");
    int c, newline = 0;
    while ((c = fgetc(in)) != EOF) {
        if (c == '\r') continue;
        if (c == '\n') { newline = 1; continue; }
        if (newline) { put(out, "</td></tr>\n<tr><td>"); newline = 0; }
        put_char(out, c);
    }
    put(out, "</td></tr>\n</table></body></html>\n");
    fclose(in);
    fclose(out);
    return NULL;
}
