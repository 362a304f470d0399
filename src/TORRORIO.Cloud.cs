using System;
using System.Net.Http;


public partial class TORRORIO
{
    //======================================================================================Хмара
    ///Вызовы Хмары TORRORIO: упакованный AC уходит POST-запросом, ответ - упакованный AC.

    /// <summary>
    /// Адрес Хмары: переменная окружения TORRORIO_CLOUD, если задана, иначе адрес портала.
    /// </summary>
    public static string cloud
    {
        // The variable is read on every call, so a change takes effect on the next request.
        get { return Environment.GetEnvironmentVariable("TORRORIO_CLOUD") ?? "https://portal.example"; }
    }

    /// <summary>
    /// One client is shared by all calls.
    /// </summary>
    private static readonly HttpClient http = new HttpClient();

    private static AC Post(string path, AC ac)
    {
        // Blocks the caller until the response arrives. A non-success status throws.
        HttpResponseMessage response = http.PostAsync(cloud + path, new ByteArrayContent(AC.Pack(ac))).GetAwaiter().GetResult();
        response.EnsureSuccessStatusCode();
        // The response body must be a packed AC.
        return AC.Unpack(response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult());
    }

    public static AC PostG3(AC ac)
    {
        return Post("/G3", ac);
    }

    public static string Feedback(string text)
    {
        // t selects the operation, and the reply comes back in text.
        return PostG3(new AC { text = text, t = "Feedback" }).text;
    }

    public static string SendMail(string from, string text)
    {
        return PostG3(new AC { text = text, t = "SendMail", n = from }).text;
    }

    /// <summary>
    /// Строки словаря dic, найденные для слова word, в LstC.
    /// </summary>
    public static AC SearchDicGtk(string dic, string word)
    {
        return Post("/Gtk", new AC { text = dic, t = "SearchDic", n = word });
    }

    public static byte[] GetImageGtk(string name)
    {
        return Post("/Gtk", new AC { text = name, t = "GetImage" }).b;
    }
}
