/*
 * Stand-in for the native WriteFile.dll that SAF.Gbl.Write imports:
 * int Write(string Arquivo, string Texto), strings marshalled as ANSI.
 * Adds the text to the end of the file (the caller deletes an old file first), in the
 * Windows ANSI code page (Windows-1252) as on Windows; Mono hands the strings over in UTF-8.
 * Returns 1 when written, 0 otherwise. Built by SAF/SAF.csproj as libWriteFile.so.
 */
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int Write(const char *Arquivo, const char *Texto)
{
    size_t tamanho = strlen(Texto), livre = tamanho;
    char *ansi = malloc(tamanho + 1), *entrada = (char *)Texto, *saida = ansi;
    iconv_t cd = iconv_open("WINDOWS-1252//TRANSLIT", "UTF-8");
    FILE *f;
    int ok;

    if (ansi == NULL || cd == (iconv_t)-1 || iconv(cd, &entrada, &tamanho, &saida, &livre) == (size_t)-1)
    {
        if (cd != (iconv_t)-1)
            iconv_close(cd);
        free(ansi);
        return 0;
    }
    iconv_close(cd);
    f = fopen(Arquivo, "ab");
    ok = f != NULL && fwrite(ansi, 1, (size_t)(saida - ansi), f) == (size_t)(saida - ansi);
    if (f != NULL)
        ok = fclose(f) == 0 && ok;
    free(ansi);
    return ok;
}
