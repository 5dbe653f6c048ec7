namespace ALF.SYSTEM
{
    /// <summary>
    /// Stand-in: the decryption of the program's own encrypted stored-procedure files is not
    /// written here. Md5Decrypt decodes nothing and returns "", so a caller that executes the
    /// result gets the server's error text.
    /// </summary>
    public static class EncryptionTool
    {
        public static string Md5Decrypt(string cipherText, string key)
        {
            return "";
        }
    }
}
