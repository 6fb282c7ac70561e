using System.Text;
using System.Security.Cryptography;
using System;
using System.ComponentModel.DataAnnotations;

namespace Renrilix.Qiwi.Entities
{
   
    /// <summary>
    /// An invoice sent to and returned by the wallet API. Every public property except status is
    /// posted when the invoice is issued, see ToDictionary.
    /// </summary>
    public class Bill
    {
        /// <summary>
        /// Номер заказа. Должен быть уникален в рамках магазина
        /// </summary>
        [Required]
        public string bill_id { get; set; }

        /// <summary>
        /// Телефонный номер пользователя в формате tel:+79991112233
        /// </summary>
        [RegularExpression(@"^tel:\+\d{1,15}$")]
        public string user { get; set; }

        /// <summary>
        /// Сумма платежа в валюте ccy, полученный от партнера.
        /// Обязательный параметр.
        /// </summary>
        [Required]
        public decimal amount { get; set; }

        /// <summary>
        /// Валюта выставления счета
        /// </summary>
        public ValuteOld ccy { get; set; }

        /// <summary>
        /// Комментарий к платежу
        /// </summary>
        [StringLength(255)]
        public string comment { get; set; }

        /// <summary>
        /// Дата истечения срока жизни счета
        /// </summary>
        public DateTime lifetime { get; set; }

        /// <summary>
        /// Идентификатор (название)  услуги, оказываемой вами.
        /// Телефон(QIWI/Beeline/Megafon/Tele2/TattelZh/SMARTS)
        /// </summary>
        [StringLength(100)]
        public string prv_name { get; set; }

        /// <summary>
        /// Логин партнера в системе QIWI
        /// </summary>
        [StringLength(100)]
        public string account { get; set; }

        /// <summary>
        /// Passed through as free text, limited to 500 characters by validation.
        /// </summary>
        [StringLength(500)]
        public string extras { get; set; }

        /// <summary>
        /// Статус платежа
        /// </summary>
        public StatusesEnum status { get; set; }

        /// <summary>
        /// Null unless the service reports an error. A null value is formatted as an empty field in
        /// the signature string.
        /// </summary>
        public int? error { get; set; }

        /// <summary>
        /// QIWI обработал запрос, но QIWI не может определить что вернуть партнеру, поэтому команду нужно выполнить самостоятельно.- отправив PUSH уведомление (если партнер его поддерживает) или отправить TCP фрейм через терминал. Доступные значения: PUSH, TMC
        /// </summary>
        public string command { get; set; }

        #region Helpers


        /// <summary>
        /// Возвращает подпись HMAC-SHA1 (в Base64) строки
        /// amount | bill_id | ccy | command | comment | error | prv_name | status | user
        /// </summary>
        public string GetSHA1Hash(string key)
        {
            // Builds the string to sign in the fixed field order below. Reordering the fields or
            // changing their formatting changes the signature, so it must match exactly what the
            // other side computes.
            UTF8Encoding encoding = new UTF8Encoding();

            // The amount's comma is replaced with a dot so that cultures with a comma decimal
            // separator produce the same text. For example 10,50 becomes 10.50. Null fields become
            // empty, so a bill with no comment yields "||" at that position.
            string stringToBeHmac = string.Format(@"{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}",
                amount.ToString().Replace(",", "."),
                bill_id,
                ccy.ToString(),
                command,
                comment,
                error,
                prv_name,
                status.ToString(),
                user);

            var keyByte = encoding.GetBytes(key);
            return Encode(stringToBeHmac, keyByte);
        }

        /// <summary>
        /// Returns the Base64 HMAC-SHA1 of the UTF-8 bytes of the input. For a fixed key and input
        /// the result is always the same 28-character string.
        /// </summary>
        public string Encode(string input, byte[] key)
        {
            using (var hmac = new HMACSHA1(key))
            {
                var inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                return Convert.ToBase64String(hmac.ComputeHash(inputBytes));
            }
        }

        #endregion
    }
}
