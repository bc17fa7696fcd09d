/* Stand-in for Windows' urlmon.dll (built as liburlmon.so): URLDownloadToFile, through libcurl. */
#include <curl/curl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Writes the body of url to file (Windows path separators allowed): 0 on success, E_FAIL for an
 * unreachable host, an HTTP error or a file that cannot be written (the partial file is removed). */
int URLDownloadToFile(void *caller, const char *url, const char *file, int reserved, void *callback)
{
    char *path = strdup(file ? file : "");
    long status = 0;
    int ok = 0;
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    FILE *out = fopen(path, "wb");
    CURL *curl = curl_easy_init();
    if (out && curl && url)
    {
        curl_easy_setopt(curl, CURLOPT_URL, url);
        curl_easy_setopt(curl, CURLOPT_WRITEDATA, out);
        curl_easy_setopt(curl, CURLOPT_FOLLOWLOCATION, 1L);
        ok = curl_easy_perform(curl) == CURLE_OK
            && curl_easy_getinfo(curl, CURLINFO_RESPONSE_CODE, &status) == CURLE_OK && status < 400;
    }
    if (curl)
        curl_easy_cleanup(curl);
    if (out && fclose(out) != 0)
        ok = 0;
    if (out && !ok)
        remove(path);
    free(path);
    return ok ? 0 : (int)0x80004005;
}
