/*
 * Thin async wrappers for GET and POST over a single static HttpClient shared by every instance.
 * Each method throws through EnsureSuccessStatusCode when the status is not a success code. The
 * file downloads stream the response body to disk, and the JSON methods parse the whole body into
 * a JsonDocument.
 */
#nullable enable

using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Symerix.Net;

/// <summary>
/// HTTP通信クラスの機能を提供します。
/// </summary>
/// <remarks>インスタンスを複数作成しないで使い回してください。</remarks>
public class Http
{
    /// <summary>
    /// Static, so all instances reuse one client and its connections.
    /// </summary>
    protected static HttpClient _httpClient = new();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Http()
    {
    }

    /// <summary>
    /// GET
    /// </summary>
    /// <param name="url">URL</param>
    /// <returns>テキストデータ</returns>
    public async Task<string> GetTextAsync(string url)
    {
        using HttpResponseMessage response = await _httpClient.GetAsync(url);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// GET
    /// </summary>
    /// <param name="fpath">出力ファイル</param>
    /// <param name="url">URL</param>
    public async Task GetFileAsync(string fpath, string url)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(url));
        // ResponseHeadersRead returns once the headers arrive, letting the body be streamed to the
        // file instead of buffered in memory.
        using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();
        using Stream strm = await response.Content.ReadAsStreamAsync();
        using FileStream outputFs = new(fpath, FileMode.Create, FileAccess.Write, FileShare.None);
        // FileMode.Create overwrites an existing file.
        strm.CopyTo(outputFs);
    }

    public async Task GetTextFileSjisAsync(string url, string fpath)
    {
        using HttpResponseMessage rslt = await _httpClient.GetAsync(url);
        rslt.EnsureSuccessStatusCode();
        // Registering the code-pages provider makes "Shift_JIS" available on .NET Core, where
        // GetEncoding would otherwise fail for it; this runs on every call.
        Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        var enc = Encoding.GetEncoding("Shift_JIS");
        string txt = string.Empty;
        using (Stream strm = await rslt.Content.ReadAsStreamAsync())
        {
            // A byte-order mark in the body overrides Shift_JIS. The text is then written with
            // StreamWriter's default UTF-8, so the saved file is UTF-8.
            using (TextReader rdr = new StreamReader(strm, enc, true))
            {
                txt = await rdr.ReadToEndAsync();
                using var fs = new StreamWriter(fpath);
                fs.Write(txt);
            }
        }
    }
    /// <summary>
    /// GET
    /// </summary>
    /// <param name="url">URL</param>
    /// <returns>JSON データ</returns>
    public async Task<JsonDocument> GetJson(string url)
    {
        using HttpResponseMessage response = await _httpClient.GetAsync(url);
        response.EnsureSuccessStatusCode();
        // The returned JsonDocument is disposable, and disposing it is the caller's job.
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// POST
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="content">content</param>
    /// <returns>JSON データ</returns>
    public async Task<JsonDocument> PostJson(string url, HttpContent content)
    {
        using HttpResponseMessage response = await _httpClient.PostAsync(url, content);
        response.EnsureSuccessStatusCode();
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync());
    }
}
