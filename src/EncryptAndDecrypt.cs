/*
 * Static helpers over .NET cryptography that convert UTF-8 strings to bytes and back: DES and AES
 * for strings with a caller's key, RSA with a key pair kept in a named key container, MD5 and
 * SHA-256 hex digests, and AES for whole files with a caller's key and IV. Each Encrypt method
 * round-trips only with the matching Decrypt method and the same key (and, for files, IV); the AES
 * string pair also shares the layout in which the IV travels. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace NortaBex
{
    #region 加密解密
    /// <summary>
    /// 加密解密用到属性、方法
    /// </summary>
    class EncryptAndDecrypt
    {
        #region DES加密解密，采用DES对称加密，对称密钥必须为8位
        /// <summary>
        /// 为确保足够的安全性，应选长度至少为 8 字节（64 位）的密钥。尽管密钥为 64 位长（应为 8 字节），但仍可得到 56 位的密钥有效长度，这是因为每个字节的低位被保留用于奇偶校验
        /// </summary>
        /// <param name="key"></param>
        /// <param name="plainText"></param>
        /// <returns></returns>
        internal static byte[] EncryptDES(string plainText, string key)
        {
            // A key that is not 8 characters gives null rather than an exception, so callers must
            // check the result.
            if (key.Length != 8)//8个字节
            {
                return null;
            }
            byte[] keyArr = Encoding.UTF8.GetBytes(key);
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())//实例化 DES 对象
            {
                des.Key = keyArr;//若无IV属性，则采用ECB加密
                // ECB uses no IV, so the key alone decrypts; TransformFinalBlock applies the
                // default PKCS7 padding, making the output a multiple of 8 bytes: 5 bytes of text
                // give 8, 8 give 16.
                des.Mode = CipherMode.ECB;//设置用于对称算法的块密码模式
                using (ICryptoTransform transForm = des.CreateEncryptor())//Returns a symmetric encryptor object.
                {
                    return transForm.TransformFinalBlock(bytes, 0, bytes.Length);//Transforms the specified region of the input byte array and copies the resulting transform to the specified region of the output byte array.
                }
            }
        }
        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="encryptedData">需要解密的数据源</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        internal static string DecryptDES(byte[] encryptedData, string key)
        {
            // A wrong-length key gives an empty string; a key other than the encrypting one can
            // make the padding check in TransformFinalBlock throw.
            if (key.Length != 8)//8个字节
            {
                return string.Empty;
            }

            byte[] keyArr = Encoding.UTF8.GetBytes(key);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())//实例化 DES 对象
            {
                des.Key = keyArr;//初始化密钥
                des.Mode = CipherMode.ECB;
                using (ICryptoTransform transForm = des.CreateDecryptor())//Returns a symmetric decryptor object.
                {
                    byte[] bytes = transForm.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
                    return Encoding.UTF8.GetString(bytes);
                }
            }

        }
        #endregion

        #region AES加密解密
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="plainText">需要加密的数据</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        internal static byte[] EncryptAES(string plainText, string key)
        {
            // The UTF-8 key must come to 16, 24 or 32 bytes, the sizes AES accepts, or the Key
            // setter throws. No mode is set, so the default CBC applies.
            byte[] keyArr = Encoding.UTF8.GetBytes(key);
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.Key = keyArr;
                // A fresh random IV per call makes equal text and key give different output each
                // time, so the IV is stored with the ciphertext.
                aes.GenerateIV();//随机生成向量（获取或设置对称算法的初始化向量,如若加密需要设置向量）
                byte[] ivArr = aes.IV;
                using (ICryptoTransform transForm = aes.CreateEncryptor())//AES 加密
                {
                    byte[] tmpArr = transForm.TransformFinalBlock(bytes, 0, bytes.Length);//加密结果
                    // Layout is the 16-byte IV followed by the ciphertext: 5 bytes of text pad to
                    // 16, so 32 bytes are returned.
                    byte[] output = new byte[tmpArr.Length + ivArr.Length];
                    Array.Copy(ivArr, 0, output, 0, ivArr.Length);//拷贝向量
                    Array.Copy(tmpArr, 0, output, ivArr.Length, tmpArr.Length);//追加加密数据
                    return output;
                }
            }
        }
        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        internal static string DecryptAES(byte[] encryptedData, string key)
        {
            byte[] keyArr = Encoding.UTF8.GetBytes(key);
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                // AES blocks are 128 bits, so the first 16 bytes are the IV and the rest the
                // ciphertext, matching EncryptAES; shorter input makes Array.Copy throw.
                int nBlockByteSizeCount = aes.BlockSize / 8;//获取 对称算法块的大小[以位为单位]
                byte[] ivArr = new byte[nBlockByteSizeCount];
                Array.Copy(encryptedData, 0, ivArr, 0, nBlockByteSizeCount);//拷贝向量
                aes.Key = keyArr;
                aes.IV = ivArr;
                using (ICryptoTransform transForm = aes.CreateDecryptor())//AES 解密
                {
                    byte[] tmpArr = new byte[encryptedData.Length - nBlockByteSizeCount];
                    Array.Copy(encryptedData, nBlockByteSizeCount, tmpArr, 0, tmpArr.Length);//获取真实密文
                    byte[] bytes = transForm.TransformFinalBlock(tmpArr, 0, tmpArr.Length);
                    return Encoding.UTF8.GetString(bytes);
                }
            }
        }
        #endregion

        #region RSA加密解密
        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <returns></returns>
        internal static byte[] EncryptRSA(string plainText)
        {
            // The provider loads the key pair stored under this container name or creates and
            // stores one, so DecryptRSA reopens the same pair; the data decrypts only where that
            // container is available.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "NortaBex" }))//密钥对保存在当前用户的密钥容器中，解密时取同一对密钥
            {
                byte[] bytes = Encoding.UTF8.GetBytes(plainText);
                // true selects OAEP padding, which limits the input to the key's byte length minus
                // 42; longer UTF-8 text makes Encrypt throw.
                return rsa.Encrypt(bytes, true);//指示是否执行直接 System.Security.Cryptography.RSA 公钥加密（System.Security.Cryptography.RSA：加密 (也称为非对称)
            }

        }
        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="encryptedData">密文</param>
        /// <returns></returns>
        internal static string DecryptRSA(byte[] encryptedData)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "NortaBex" }))//加密时所用的密钥容器
            {
                byte[] bytes = rsa.Decrypt(encryptedData, true);
                return Encoding.UTF8.GetString(bytes);
            }
        }
        #endregion

        #region 消息摘要-MD5/包括散列码（也称为一键杂凑算法）
        //MD5：MD5是算法
        internal static string HashMD5(string plainText)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            using (MD5 md5 = new MD5CryptoServiceProvider())//实例化
            {
                byte[] MD5Arr = md5.ComputeHash(bytes);//计算 MD5 散列值
                StringBuilder sb = new StringBuilder();
                foreach (byte b in MD5Arr)
                {
                    // x2 writes each byte as two lowercase hex digits, so the 16-byte digest
                    // becomes 32 characters.
                    sb.Append(b.ToString("x2"));//格式化为16进制的数字
                }

                return sb.ToString();
            }
        }
        //SHA256：SHA256哈希算法
        internal static string HashSHA256(string plainText)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            using (SHA256 sha256 = new SHA256CryptoServiceProvider())//实例化
            {
                byte[] SHA256Arr = sha256.ComputeHash(bytes);//计算 SHA256 散列值

                StringBuilder sb = new StringBuilder();
                foreach (byte b in SHA256Arr)
                {
                    // The 32-byte digest becomes 64 characters.
                    sb.Append(b.ToString("x2"));//格式化为16进制的数字
                }

                return sb.ToString();
            }
        }
        #endregion

        #region 文件加密解密
        /// <summary>
        /// 文件加密
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="outputFile"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        internal static void EncryptFile(string inputFile, string outputFile, string key, string iv)
        {
            // The UTF-8 key must be 16, 24 or 32 bytes and the IV exactly 16, or the setters
            // throw; a missing input file throws at FileMode.Open.
            if (File.Exists(outputFile))
            {
                File.Delete(outputFile);
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(iv);
                using (FileStream input = new FileStream(inputFile, FileMode.Open))
                {
                    using (FileStream output = new FileStream(outputFile, FileMode.Create))
                    {
                        // Disposing the CryptoStream before the output FileStream writes the final
                        // padded block into the file before it closes; the file grows to the next
                        // 16-byte multiple, a whole extra block if already aligned.
                        using (CryptoStream transform = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            input.CopyTo(transform);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 文件解密
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="outputFile"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        internal static void DecryptFile(string inputFile, string outputFile, string key, string iv)
        {
            // Needs the key and IV used by EncryptFile; with others the padding check fails when
            // the CryptoStream is disposed, after the output file has been created.
            if (File.Exists(outputFile))
            {
                File.Delete(outputFile);
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(iv);
                using (FileStream input = new FileStream(inputFile, FileMode.Open))
                {
                    using (FileStream output = new FileStream(outputFile, FileMode.Create))
                    {
                        using (CryptoStream transform = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            input.CopyTo(transform);
                        }
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
