/*
 * Gathers app-wide helpers. Two parameterless events let callers ask subscribers to reload or to
 * update the main layout. Other members check an address format, post the active account's assets
 * to the backend and store the returned balances, make MD5 hex digests, and encrypt text with AES
 * under a password-derived key. The rest request MAUI permissions, create JWTs and test for a
 * login. Shared state lives in the static Setting class: LoadCurrency and checkLogin read it, and
 * LoadCurrency also writes Setting.assetsActive, so an active account, user and network must be
 * set before a balance fetch can succeed.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace VelteVik.Servies
{
    public class EventService
    {
        /// <summary>
        /// Read from Setting.BaseUrl on every access, so a changed base URL takes effect on the
        /// next request.
        /// </summary>
        private string _baseUrl => Setting.BaseUrl;

        public event Action ReloadAndRefreshRequested;

        /// <summary>
        /// Calls every handler synchronously on the caller's thread; when there are no subscribers,
        /// the null-conditional call does nothing.
        /// </summary>
        public void RaiseReloadAndRefreshRequest()
        {
            ReloadAndRefreshRequested?.Invoke();
        }

        public event Action UpdateMainLayoutRequested;

        /// <summary>
        /// Follows the same pattern as the reload event: with no subscribers, raising it does
        /// nothing.
        /// </summary>
        public void RaiseUpdateMainLayoutRequest()
        {
            UpdateMainLayoutRequested?.Invoke();
        }

        #region[check bsc address]
        /// <summary>
        /// Returns true only for "0x" followed by exactly 40 hex digits in either case, for example
        /// "0x" plus 40 characters from 0-9a-f, 42 in all. It checks the format only, and a
        /// mixed-case address passes without any checksum test.
        /// </summary>
        public bool IsValidEthereumAddress(string address)
        {
            // A null address fails here, and an empty one fails the length test below. Because the
            // length is already fixed at 42, the pattern's "+" can only match exactly 40 hex
            // digits.
            if (address == null)
            {
                return false;
            }

            // Ethereum address must be 42 characters long (20 bytes)
            if (address.Length != 42)
            {
                return false;
            }

            // Ethereum address must start with "0x"
            if (!Regex.IsMatch(address, "^0x[0-9a-fA-F]+$"))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region[load user currency]
        /// <summary>
        /// Posts the active account's assets on the active network and, on a success status,
        /// replaces Setting.assetsActive with the list the server returns. IsSuccess stays false
        /// when a required Setting value is missing, when the user id is not positive, or when the
        /// status is not a success. Exceptions from the HTTP call or from JSON parsing are not
        /// caught and reach the caller.
        /// </summary>
        public async Task<AmountCurrencyResponse> LoadCurrency()
        {
            var returnResponse = new AmountCurrencyResponse();
            returnResponse.IsSuccess = false;

            // All four conditions must hold; otherwise the account, user or network needed to
            // build the request would be missing.
            if (Setting.accountActive != null && Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0 && Setting.networksActive != null)
            {
                var networkActive = Setting.networksActive;
                // Keeps only the assets whose Network equals the active network's IdNetworks; for
                // example, an account with tokens on two networks sends only those on the current
                // one, and if none match an empty list is posted.
                var asset = Setting.accountActive.Asset.Where(x => x.Network == networkActive.IdNetworks).ToList();
                var currency = new AmountCurrencyModel
                {
                    Asset = asset,
                    networks = networkActive,
                    walletAddress = Setting.accountActive.Address,
                };

                // A new HttpClient is created for each call and disposed when the call ends.
                using (HttpClient client = new HttpClient())
                {
                    // Joins Setting.BaseUrl and the relative path by plain concatenation.
                    string url = this._baseUrl + APIs.GetAmountCurrency;

                    var jsonContent = JsonConvert.SerializeObject(currency);
                    var response = await client.PostAsync(url, new StringContent(jsonContent, System.Text.Encoding.UTF8, "application/json"));

                    if (response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsStringAsync();
                        returnResponse.IsSuccess = true;
                        // The body is parsed as a bare JSON array of Asset, not as an
                        // AmountCurrencyResponse object.
                        returnResponse.Asset = JsonConvert.DeserializeObject<List<Asset>>(result);
                        // Only a successful fetch updates the shared asset list, so a failed fetch
                        // leaves the previous list in place.
                        Setting.assetsActive = returnResponse.Asset;

                    }

                }
            }
            return returnResponse;
        }

        /// <summary>
        /// Hashes the string's Encoding.Default bytes with MD5 and returns the 16-byte digest as 32
        /// lower-case hex characters; for example, a digest byte of 0x0A becomes "0a" because of
        /// the "x2" format.
        /// </summary>
        public string Md5Encode(string strEnc)
        {
            byte[] bytes = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.Default.GetBytes(strEnc));
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append(bytes[i].ToString("x2"));
            }

            return builder.ToString();
        }

        #endregion

        #region[encrypt and decrypts]

        /// <summary>
        /// Encrypts UTF-8 text with AES in ECB mode with PKCS7 padding, using the key from
        /// GenerateKey, and returns Base64. DecryptText with the same key string reverses it. ECB
        /// uses no IV, so the same text and key always give the same output and no IV has to be
        /// stored.
        /// </summary>
        public static string EncryptText(string source, string encryptionKey)
        {
            using (var aes = Aes.Create())
            {
                // aes.KeySize is the instance's default of 256 bits, so the derived key is 32
                // bytes long.
                var key = GenerateKey(encryptionKey, aes.KeySize);
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
                using (var memoryStream = new MemoryStream())
                {
                    // The CryptoStream is disposed before ToArray so the final padded block is
                    // flushed into the memory stream; reading the stream any earlier would drop
                    // that block.
                    using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        var assBytes = System.Text.Encoding.UTF8.GetBytes(source);
                        cryptoStream.Write(assBytes, 0, assBytes.Length);
                    }
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses EncryptText: decodes the Base64, decrypts with AES-ECB under the same derived
        /// key, strips the PKCS7 padding, then reads the text with StreamReader's default UTF-8
        /// decoding. Input that is not valid Base64 throws FormatException, and a wrong key usually
        /// fails the padding check and throws a CryptographicException.
        /// </summary>
        public static string DecryptText(string source, string encryptionKey)
        {
            using (var aes = Aes.Create())
            {
                var key = GenerateKey(encryptionKey, aes.KeySize);
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                using (var memoryStream = new MemoryStream(Convert.FromBase64String(source)))
                using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                using (var streamReader = new StreamReader(cryptoStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Derives the AES key from a string by hashing its UTF-8 bytes with SHA-256 and keeping
        /// the first keySize/8 bytes; for 256 bits that is all 32 hash bytes, and for 128 bits the
        /// first 16. Equal strings always give the same key, which is what lets DecryptText undo
        /// EncryptText.
        /// </summary>
        private static byte[] GenerateKey(string key, int keySize)
        {
            using (var sha256 = SHA256.Create())
            {
                var keyBytes = System.Text.Encoding.UTF8.GetBytes(key);
                return sha256.ComputeHash(keyBytes).Take(keySize / 8).ToArray();
            }
        }
        #endregion
        /// <summary>
        /// Returns true at once if camera access is already granted; otherwise it prompts once and
        /// returns true only if that prompt grants access.
        /// </summary>
        public async Task<bool> RequestCameraPermission()
        {
            var status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.Camera>();
            if (status == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                return true;

            var newStatus = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.Camera>();

            if (newStatus == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
            {
                // Permission granted, you can proceed with using the camera
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks storage read and write permissions, prompts only for whichever is not yet
        /// granted, and returns true only when both end up granted; for example, read granted and
        /// write still denied after its prompt gives false.
        /// </summary>
        public async Task<bool> RequestStoragePermission()
        {
            var readStatus = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageRead>();
            var writeStatus = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();

            if (readStatus == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted && writeStatus == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                return true;

            if (readStatus != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                readStatus = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageRead>();

            if (writeStatus != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                writeStatus = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();

            if (readStatus == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted && writeStatus == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
            {
                // Permissions granted, proceed with storage operations
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a JWT signed with HMAC-SHA256 over the UTF-8 bytes of secretKey. The token
        /// carries the given issuer and audience, fixed name and role claims, and an expiry
        /// expirationMinutes after the current local time, and is returned in compact string form.
        /// </summary>
        public static string GenerateJwtToken(string audience, int expirationMinutes, string issuer, string secretKey)
        {
            var securityKey = new SymmetricSecurityKey(System.Text.Encoding.UTF8.GetBytes(secretKey));
            var credentials = new SigningCredentials(securityKey, SecurityAlgorithms.HmacSha256);

            var claims = new List<Claim>
            {
                new Claim(ClaimTypes.Name, "VelteVikApp"),
                new Claim(ClaimTypes.Role, "Admin")
            };

            var token = new JwtSecurityToken(
                issuer: issuer,
                audience: audience,
                claims: claims,
                expires: DateTime.Now.AddMinutes(expirationMinutes),
                signingCredentials: credentials
            );

            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        /// <summary>
        /// Treats the user as logged in when UserBasicDetail exists and its UserID is above zero,
        /// the same test that LoadCurrency applies.
        /// </summary>
        public static bool checkLogin()
        {
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0)
            {
                return true;
            }
            return false;
        }
    }
}
