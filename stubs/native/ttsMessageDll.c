/* Stand-in for the product's ttsMessageDll.dll (built as libttsMessageDll.so; "_getErrorInfo@12" is
 * mapped in daltavik.Utility.dll.config): the message for a registration status code. */
#include <stdlib.h>
#include <string.h>

char *getErrorInfo(int status, const char *message, int reserved)
{
    const char *text;
    switch (status)
    {
    case 0: text = "Registered."; break;
    case 10001: text = "The license email is empty."; break;
    case 10002: text = "The license code is empty."; break;
    case 10003: text = "The license code is not valid."; break;
    case 10004: text = "This copy cannot be registered."; break;
    default: text = "Unknown error."; break;
    }
    return strdup(text); /* freed by the caller's marshaller */
}
