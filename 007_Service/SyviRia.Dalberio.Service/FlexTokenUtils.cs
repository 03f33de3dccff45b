using System;
using System.Security.Cryptography;
using System.Text;
using SyviRia.Dalberio.Model.DTO;


namespace SyviRia.Dalberio.Service
{
    /// <summary>
    ///     Utilitários para encriptação do cartão SIREPS
    /// </summary>
    public class FlexTokenUtils
    {
        /// <summary>
        /// Criptografa e retorna o texto de acordo com a chave passada 
        /// </summary>
        /// <param name="cardNumber">String a ser Criptografada</param>
        /// <param name="flexibleTokenKeysDto">Chave pública (JWK) para Criptografar o texto</param>
        /// <returns>Retorna o texto criptografado e codificado em Base64</returns>
        public static string Encrypt(string cardNumber, FlexibleTokenKeysDto flexibleTokenKeysDto)
        {
            var cryptography = new RSOAEPCryptography();
            return cryptography.Encrypt(cardNumber, flexibleTokenKeysDto);
        }

        /// <summary>
        /// Classe que realiza o trabalho de criptografia do cartão SIREPS
        /// </summary>
        private class RSOAEPCryptography
        {
            /// <summary>
            /// Realiza a criptografia do número do cartão de acordo com a chave
            /// </summary>
            /// <param name="data">Número do cartão</param>
            /// <param name="flexibleTokenKeysDto">Chave Pública recebida através de uma consulta</param>
            /// <returns>Retorna o número do cartão criptogrado e codificado em Base64</returns>
            public string Encrypt(string data, FlexibleTokenKeysDto flexibleTokenKeysDto)
            {
                string cardCripto = null;
                // The modulus is decoded as Base64Url, the usual JWK encoding. The exponent below
                // goes through standard Base64 decoding.
                byte[] nModulusBytes = System.Buffers.Text.Base64Url.DecodeFromChars(flexibleTokenKeysDto.Jwk.N);
                byte[] eExponentBytes = Convert.FromBase64String(flexibleTokenKeysDto.Jwk.E);
                RSAParameters rsaKeyInfo = new RSAParameters();
                rsaKeyInfo.Modulus = nModulusBytes;
                rsaKeyInfo.Exponent = eExponentBytes;
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(rsaKeyInfo);
                    byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                    // Passing true selects OAEP padding with SHA-1, which limits the plaintext to
                    // key bytes minus 42. A 2048-bit key (256 bytes) accepts at most 214 UTF-8
                    // bytes. The result is a fresh random ciphertext on every call.
                    cardCripto = Convert.ToBase64String(rsa.Encrypt(dataBytes, true));
                }
                return cardCripto;
            }
        }
    }
}
