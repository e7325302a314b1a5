/*
 * Supplies the database connection string and provider name from the "DBINFO" connection-string
 * entry. The parameterless constructor reads the application's own configuration and passes both
 * values through DecryptionCode, which turns hex text into bytes with FromHexString and
 * TripleDES-decrypts them to UTF-8 text. The file-name constructor opens a named configuration
 * file and uses both values as stored, without decryption. Either way, the results are exposed
 * through read-only properties.
 */
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.IO.Compression;

namespace Utility
{
    public class BaseInfo
    {
        //プロパティ
        private string pstrDbConn;
        private string pstrProvNm;

        public BaseInfo()
        {
            try
            {
                // A missing "DBINFO" entry leaves citem null, so the next line throws and the
                // exception is rethrown to the caller.
                ConnectionStringSettings citem = ConfigurationManager.ConnectionStrings["DBINFO"];
                pstrDbConn = DecryptionCode(citem.ConnectionString);
                pstrProvNm = DecryptionCode(citem.ProviderName);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        //指定したExe構成ファイル名を使用してシステム情報を取得する
        public BaseInfo(string strFileName)
        {
            try
            {

                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                // The file name is appended to the application base directory, so it is resolved
                // next to the executable rather than against the current directory.
                fileMap.ExeConfigFilename = System.AppDomain.CurrentDomain.BaseDirectory + strFileName;

                System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                                                              fileMap, ConfigurationUserLevel.None);

                ConnectionStringSettings citem = config.ConnectionStrings.ConnectionStrings["DBINFO"];
                pstrDbConn = citem.ConnectionString;
                pstrProvNm = citem.ProviderName;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the plain text, or an empty string when decryption throws a
        /// CryptographicException such as bad padding; a hex-parsing error from FromHexString is
        /// not caught here and reaches the caller.
        /// </summary>
        public static string DecryptionCode(string setKey)
        {

            byte[] desKey = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY_24BYTES!");

            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = desKey;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;

            ICryptoTransform decryptor = des.CreateDecryptor();

            try
            {
                byte[] encode = FromHexString(setKey);
                byte[] decode = decryptor.TransformFinalBlock(encode, 0, encode.Length);
                return Encoding.UTF8.GetString(decode);
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
            finally
            {
                des.Clear();
            }


        }

        private static byte[] FromHexString(string setKey)
        {
            // Each pair of hex digits becomes one byte; integer division drops an odd trailing
            // digit, so "0A1" yields the single byte 0x0A.
            int intCnt = setKey.Length / 2;
            byte[] ret = new byte[intCnt];
            int idx = 0;

            for (int i = 0; i < intCnt; i++)
            {
                ret[i] = System.Convert.ToByte(setKey.Substring(idx, 2), 16);
                idx += 2;
            }

            return ret;
        }



        public string DbConnectionString
        {
            get { return pstrDbConn; }
            private set { pstrDbConn = value; }
        }

        public string DbProviderName
        {
            get { return pstrProvNm; }
            private set { pstrProvNm = value; }
        }
    }
}
