/*
 * Gives derived services a single ExtHttpClient and a set of request helpers that share one
 * pattern: send, read the body as a string, and convert it to T through DeserializeObjectAsync.
 * Every helper catches exceptions, logs them with the URL and returns default(T), so a null result
 * is the only failure signal callers get. The client is built once in the constructor from two
 * virtual hooks. Header and timeout methods change that shared client for all later calls. The
 * form-field helpers also append the Token property as a token field before sending.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Net.HttpClient;
using Newtonsoft.Json;
using HttpContent = MvvmCrossLib.Net.HttpClient.HttpContent;

namespace MvvmCrossLib.Service
{
    /// <summary>
    /// базовый класс для http
    /// </summary>
    public class BaseHttpService
    {
        /// <summary>
        /// Set in Init from the constructor and shared by every request, so header and timeout
        /// changes persist across calls.
        /// </summary>
        private ExtHttpClient Client;

        /// <summary>
        /// токен для авторизации
        /// </summary>
        public string? Token { get; set; }

        public BaseHttpService()
        {
            // Init calls virtual hooks, so derived overrides run before the derived class's
            // constructor body and cannot rely on fields that body sets.
            Init();
        }

        private void Init()
        {
            Client = new ExtHttpClient(GetCredentials());
            var httpClient = GetHttpClient();
            // A null from GetHttpClient keeps the HttpClient that ExtHttpClient already holds.
            if (httpClient != null) Client.Client = httpClient;
        }

        protected virtual System.Net.Http.HttpClient? GetHttpClient()
        {
            return null;
        }

        protected virtual ICredentials? GetCredentials()
        {
            return null;
        }

        /// <summary>
        /// Добавление токена в заголоаок http запроса
        /// </summary>
        /// <param name="token"></param>
        public void AddBearerAuthorization(string token)
        {
            // The null-conditional skips the header when Client is unset instead of throwing.
            Client?.AddAuthorizationHeader("Bearer", token);
        }

        /// <summary>
        /// Изменить таймаут подключения
        /// </summary>
        /// <param name="seconds"></param>
        public void SetClientTimeout(int seconds)
        {
            // Seconds are converted to a TimeSpan, so 30 gives a 30-second timeout for every later
            // request.
            Client.SetClientTimeout(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>
        /// Десерриализация объекта
        /// </summary>
        /// <param name="value"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Task<T?> DeserializeObjectAsync<T>(string? value)
        {
            try
            {
                // When T is string, the raw text is returned through Convert.ChangeType and skips
                // JSON parsing, so a plain-text body is not rejected as invalid JSON.
                if (typeof(T) == typeof(string))
                    return Task.FromResult<T?>((T?) Convert.ChangeType(value, typeof(T)));
                return Task.FromResult<T?>(JsonConvert.DeserializeObject<T>(value));
            }
            catch (Exception ex)
            {
                // Any conversion error is logged together with the input text and ends in
                // default(T), which is null for reference types.
                Logs.LogEx(ex, "DeserializeObjectAsync Value: " + value);
            }

            return Task.FromResult<T?>(default(T));
        }

        /// <summary>
        /// Выполнить delete запрос
        /// </summary>
        /// <param name="url"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> DeleteAsync<T>(string? url)
        {
            try
            {
                using var result = await Client.DeleteAsync(url);
                // The body is deserialized whatever the status code, so an error body that happens
                // to parse as T is returned as a normal result.
                return await DeserializeObjectAsync<T>(await result.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "DeleteAsync Url: " + url);
            }

            return default(T);
        }

        /// <summary>
        /// Выполнить put запрос
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fields"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> PutAsync<T>(string? url, List<HttpContent> fields)
        {
            try
            {
                // AddBaseParametrs adds the token to the caller's list itself rather than to a
                // copy.
                var data = AddBaseParametrs(fields);
                using var result = await Client.PutAsync(url, data);
                T? ret = await DeserializeObjectAsync<T>(await result.Content.ReadAsStringAsync());
                return ret;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "PutAsync Url: " + url);
            }

            return default(T);
        }

        /// <summary>
        /// Выполнить post запрос
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fields"></param>
        /// <param name="isSendLog"></param>
        /// <param name="contentType"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> PostAsync<T>(string? url, List<HttpContent> fields, bool isSendLog = false,
            string contentType = "")
        {
            try
            {
                var data = AddBaseParametrs(fields);
                using var result = await Client.PostAsync(url, data, contentType);
                using var content = result.Content;
                string? resultContent = await content.ReadAsStringAsync();
                // The full response text is logged with the caller's isSendLog flag; as in
                // DeleteAsync, the status code is not checked before deserializing.
                Logs.LogInfo("url=" + url + ", responce=" + resultContent, isSendLog);
                return await DeserializeObjectAsync<T>(resultContent);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "PostAsync Url: " + url);
            }

            return default(T);
        }

        /// <summary>
        /// Выполнить отправку json-объекта запрос
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> PostJsonAsync<T>(string? url, string json)
        {
            try
            {
                using var result = await Client.PostJsonAsync(url, json);
                string? resultContent = await result.Content.ReadAsStringAsync();
                // The response is logged with the send flag off, and the JSON is posted exactly as
                // given, without the token field the form helpers add.
                Logs.LogInfo(resultContent, false);
                T? ret = await DeserializeObjectAsync<T>(resultContent);
                return ret;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "PostJsonAsync Url: " + url);
            }

            return default(T);
        }

        /// <summary>
        /// Выполнить post запрос для отправки потока байтов
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fields"></param>
        /// <param name="isSendLog"></param>
        /// <param name="contentType"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> PostStreamAsync<T>(string? url, List<HttpContent> fields, bool isSendLog = false,
            string contentType = "")
        {
            try
            {
                var data = AddBaseParametrs(fields);
                // Same flow as PostAsync, except that the fields go through the client's stream
                // posting.
                using var result = await Client.PostStreamAsync(url, data, contentType);
                using var content = result.Content;
                string? resultContent = await content.ReadAsStringAsync();
                Logs.LogInfo("url=" + url + ", responce=" + resultContent, isSendLog);
                return await DeserializeObjectAsync<T>(resultContent);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "PostStreamAsync Url: " + url);
            }

            return default(T);
        }

        /// <summary>
        /// Выполнить отправку файла на сервер
        /// </summary>
        /// <param name="url"></param>
        /// <param name="filePath"></param>
        /// <param name="fields"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> UploadFile<T>(string? url, string filePath, List<HttpContent> fields)
        {
            try
            {
                var data = AddBaseParametrs(fields);
                // The client returns a result object whose Response text is parsed; no status is
                // consulted here.
                string? content = (await Client.UploadFile(url, filePath, data)).Response;
                Logs.LogInfo(content);
                return await DeserializeObjectAsync<T>(content);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "UploadFile Url: " + url);
            }

            return default(T);
        }

        /// <summary>
        /// Выполнить get запрос
        /// </summary>
        /// <param name="url"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T?> GetAsync<T>(string? url)
        {
            string? response = "";
            try
            {
                // ConfigureAwait(false) lets the continuations run off the caller's
                // synchronization context.
                using var result = await Client.GetAsync(url).ConfigureAwait(false);
                if (result.IsSuccessStatusCode)
                {
                    response = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // Only the first 100 characters are logged: a 250-character body logs 100,
                    // while a 40-character body logs all 40.
                    Logs.LogInfo(url + " response = " + response.Substring(0, response.Length > 100 ? 100 : response.Length));
                    // Unlike the other helpers, deserialization happens only for a success status
                    // code.
                    return await DeserializeObjectAsync<T>(response);
                }

                // A failed status builds a diagnostic string from the URL, status code, content
                // object and request message. That string is logged with the send flag set, and
                // the method falls through to default(T).
                var errorString = new StringBuilder(url);
                errorString.Append("statusCode = " + result.StatusCode);
                errorString.Append("content = " + result.Content);
                errorString.Append("requestMessage = " + result.RequestMessage);
                Logs.LogInfo(errorString.ToString(), true);
            }
            catch (Exception ex)
            {
                // response still holds the empty string unless the failure happened after the body
                // was read.
                Logs.LogInfo("GetAsync response - " + response, true);
                Logs.LogEx(ex, "GetAsync Url: " + url, true);
            }

            return default(T);
        }

        /// <summary>
        /// Добавить заголовок
        /// </summary>
        /// <param name="sheme"></param>
        /// <param name="param"></param>
        public void AddAuthorizationHeader(string? sheme, string param)
        {
            Client.AddAuthorizationHeader(sheme, param);
        }

        /// <summary>
        /// Добавить заголовок в запрос
        /// </summary>
        /// <param name="key"></param>
        /// <param name="param"></param>
        public void AddRequestHeaderValue(string? key, string param)
        {
            Client.AddDefaultRequestHeaders(key, param);
        }

        /// <summary>
        /// Очистить заголовки
        /// </summary>
        public void ClearHeader()
        {
            Client.ClearHeader();
        }

        /// <summary>
        /// Освободить список объектов
        /// </summary>
        /// <param name="fields"></param>
        public void DisposeFields(List<HttpContent> fields)
        {
            Client.DisposeFields(fields);
        }

        private List<HttpContent> AddBaseParametrs(List<HttpContent> fields)
        {
            // Only a non-null Token adds a token field; the list is modified in place and then
            // returned.
            if (Token != null) fields.Add(new HttpContent(@"token", Token));
            return fields;
        }
    }
}
