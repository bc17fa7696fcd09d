/* Stand-in for the product's licence check reglib.dll (built as libreglib.so; its "_checkRegCode@4"
 * entry is mapped in daltavik.Utility.dll.config). A licence server stand-in: it never registers. */
typedef struct
{
    const char *userName;
    const char *productName;
    const char *version;
    const char *companyName;
    const char *md5LicenseCode;
} RegistrationInfo;

int checkRegCode(const RegistrationInfo *info)
{
    if (!info->userName || !*info->userName)
        return 10001; /* REGISTER_STATUS_USERNAMEEMPTY */
    if (!info->md5LicenseCode || !*info->md5LicenseCode)
        return 10002; /* REGISTER_STATUS_LICENSEEMPTY */
    return 10003;     /* REGISTER_STATUS_LICENSEERROR */
}
