/* Stand-in for enigma_20121019.dll, the native licence-key library that 011 LicenseHelper.EnigmaNet P/Invokes
 * (not to be had: proprietary, Windows-only, algorithm unknown). It knows no key: fdk decodes nothing and leaves the
 * serial number at -1, the mark of an invalid key, so every key is refused; fgac and fgao generate no code. */

void fdk(const char *key, const char *programCode, int *serialNumber, int *macroNumber, int *machineId,
         int *days, int *year, int *month)
{
    *serialNumber = -1;
}

void fgac(int serialNumber, int hardwareId, char *s, int nMaxCount)
{
    if (nMaxCount > 0)
        s[0] = '\0';
}

void fgao(int serialNumber, int hardwareId, char *s, int nMaxCount)
{
    if (nMaxCount > 0)
        s[0] = '\0';
}
