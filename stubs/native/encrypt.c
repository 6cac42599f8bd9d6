/* Stand-in (no outside library) for Encrypt.dll, the device maker's routine that scrambles a
   password block before Hardware Setup uploads it to an FK terminal (HardwareManagement1.CardAndRemoteEnroll.cs).
   Encrypt and Decrypt are each other's inverse: every byte is mixed with a fixed key and chained to
   the byte before it. FKAttend.dll's stand-in links this file to read what the program encrypts. */

static const unsigned char KEY[8] = { 0x3C, 0xA5, 0x17, 0x6E, 0xD2, 0x49, 0x8B, 0xF0 };

void Encrypt(unsigned char *buff, int anLen)
{
    unsigned char prev = 0x5A;
    int i;
    for (i = 0; i < anLen; i++)
        prev = buff[i] = (unsigned char)((buff[i] ^ KEY[i % 8]) + prev);
}

void Decrypt(unsigned char *buff, int anLen)
{
    unsigned char prev = 0x5A;
    int i;
    for (i = 0; i < anLen; i++)
    {
        unsigned char c = buff[i];
        buff[i] = (unsigned char)((unsigned char)(c - prev) ^ KEY[i % 8]);
        prev = c;
    }
}
