using Renrilix.Qiwi.Entities;
using System.Collections.Generic;

namespace Renrilix.Qiwi
{
    /// <summary>
    /// Shared constants for the e-wallet payment flow: content types, HTTP verbs, provider
    /// addresses and logins, result codes and bill settings.
    /// </summary>
    public static class Constants
    {
        public const string ApplicationJson = "application/json";
        public const string TextJson = "text/json";
        public const string ApplicationXml = "application/xml";
        public const string textXml = "text/xml";
        /// <summary>
        /// The charset is part of the value, so a header built from it declares UTF-8 for form
        /// bodies.
        /// </summary>
        public const string FormsUrlEncodedContentType = "application/x-www-form-urlencoded; charset=utf-8";
        public const string Basic = "Basic";

        public static class HttpProtocolSettings
        {
            public const string GET = "GET";
            public const string POST = "POST";
            public const string PUT = "PUT";
            public const string PATCH = "PATCH";
            public const string DELETE = "DELETE";
        }

        public static class QiwiAuthorization
        {
            public const string Email = "payments@shop.example";
            public const string Password = "<password>";
        }


        public static class QiwiUrls
        {
            /// <summary>
            /// Format slots: {0} takes the provider account, {1} the bill id. Both must be filled
            /// before the address is used.
            /// </summary>
            public static string BillUrl = "https://w.qiwi.com/api/v2/prv/{0}/bills/{1}";

            /// <summary>
            /// Format slots: {0} provider account, {1} bill id, {2} refund id. All three must be
            /// filled before use.
            /// </summary>
            public static string RefundUrl = "https://w.qiwi.com/api/v2/prv/{0}/bills/{1}/refund/{2}";

            public const string RedirectToPymentForUser = "https://w.qiwi.com/order/external/main.action";

            /// <summary>
            /// Plain http addresses; the user's browser is sent back here after paying or failing.
            /// </summary>
            public const string successUrl = "http://www.shop.example/qiwi/success";

            public const string failUrl = "http://www.shop.example/qiwi/fail";

         }

        /// <summary>
        /// Payment system ids; they are matched against id_epayment_system in the epayment_system
        /// table.
        /// </summary>
        public const int QIWI = 11;

        public const int TERMINAL = 15;

        /// <summary>
        /// The single {0} slot takes the numeric result code, giving one result element per answer.
        /// </summary>
        public const string ResultXmlResponse = "<?xml version=\"1.0\"?>\r\n <result>\r\n <result_code>{0}</result_code>\r\n </result>";

        /// <summary>
        /// Known provider result codes with messages. The third argument marks a subset of codes;
        /// 13 and 300 lack it, while 5, 150 and 210 carry it. The list is static and mutable, so
        /// changes reach every caller.
        /// </summary>
        public static readonly List<ResponseStatus> statuses = new List<ResponseStatus>()
        {
            new ResponseStatus(0, "Успех"), //Возвращается при успешной обработке запроса системой В результате обработки запроса был выставлен счет.
            new ResponseStatus(5, "Неверный формат параметров запроса", true),
            new ResponseStatus(13, "Сервер занят, повторите запрос позже"), //Возвращается при временных неполадках на Сервере. Рекомендуется автоматически повторить запрос через некоторое время.
            new ResponseStatus(150, "Ошибка авторизации", true),//Возвращается при неверной подписи POST/PUT запроса. Не совпадает аутентификационный ключ. Возвращается при неверной идентификации клиента, запрос по HTTPS.
            new ResponseStatus(152, "Не подключен или отключен протокол"),//Возвращается, если сведения о мерчанте не указаны в Личном кабинете или указанные сведения не были верифицированы службой безопасности. или Возвращается, когда протокол не указан в Личном кабинете.
            new ResponseStatus(210, "Счет не найден", true),
            new ResponseStatus(215, "Счет с таким bill_id уже существует", true),
            new ResponseStatus(241, "Сумма слишком мала", true),//Должна быть больше 1 рубля.
            new ResponseStatus(242, "Сумма слишком велика", true),//Максимально допустимая сумма отдельного счета - 15 000 рублей.
            new ResponseStatus(298, "Кошелек с таким номером не зарегистрирован", true),//(только в процессинге Qiwi Visa Wallet)
            new ResponseStatus(300, "Техническая ошибка"),
            new ResponseStatus(303, "Неверный номер телефона"),
            new ResponseStatus(316, "Попытка авторизации заблокированным мерчантом"),
            new ResponseStatus(319, "Нет прав на данную операцию"),
            new ResponseStatus(341, "Обязательный параметр указан неверно или отсутствует в запросе", true),//Доступны только параметры из формы Справочник ошибок.
            new ResponseStatus(1001, "Запрещенная валюта для провайдера", true),//(Доступно только для провайдеров процессинга)
            new ResponseStatus(1003, "Не удалось получить курс конвертации для данной пары валют"),
            new ResponseStatus(1019, "Не удалось определить сотового оператора для мобильной коммерции", true)//(только в процессинге Qiwi Payment Processing)
        };

        /// <summary>
        /// Bill lifetime in days, added to the issue time. With 7, a bill issued on day 1 expires
        /// on day 8. This is a non-const static, so it can be changed at run time.
        /// </summary>
        public static int LifeTimeDeltaInDays = 7;

        public static string RENRILIX = "RENRILIX";

        /// <summary>
        /// When true, the user is taken to the provider's payment page once the bill exists.
        /// </summary>
        public static bool RedirectToQiwiAfterBill = true;

        //Статусы квитанций
        public static class RenrilixAnswerStatuses
        {
            public static ResponseStatus Success = new ResponseStatus(0, "Успех"); //Возвращается при успешной обработке запроса системой В результате обработки запроса был выставлен счет.
            public static ResponseStatus FormatParametersEror = new ResponseStatus(5, "Ошибка формата параметров запроса");
            public static ResponseStatus DatabaseError = new ResponseStatus(13, "Ошибка соединения с базой данных");//Возвращается при временных неполадках на Сервере. Рекомендуется автоматически повторить запрос через некоторое время.
            public static ResponseStatus AuthorizationError = new ResponseStatus(150, "Ошибка проверки пароля");//Возвращается при неверной подписи POST/PUT запроса. Не совпадает аутентификационный ключ. Возвращается при неверной идентификации клиента, запрос по HTTPS.
            public static ResponseStatus AuthorizationSignError = new ResponseStatus(151, "Ошибка проверки подписи");//Возвращается при неверной подписи POST/PUT запроса. Не совпадает аутентификационный ключ. Возвращается при неверной идентификации клиента, запрос по HTTPS.
            public static ResponseStatus ConnectionError = new ResponseStatus(300, "Ошибка связи с сервером"); //Возвращается при неверно указанном коде выставляемого счета или неждиданный ответ Qiwi
        }
    }
}
