using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

// The page tests share one site and one database: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A browser for page tests: keeps cookies and posts forms back with their hidden fields.</summary>
public class Web
{
    public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
    public readonly CookieContainer Cookies = new CookieContainer();
    readonly HttpClient http;
    public string Html = "";
    public HttpStatusCode Status;
    public string Location;
    Uri last;

    public Web()
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(Site) };
    }

    /// <summary>A browser already signed in as the seeded administrator.</summary>
    public static Web Admin()
    {
        var w = new Web();
        w.Submit("/manage/system/login.aspx", "Button1", new Dictionary<string, string> { { "txtAdminName", "admin" }, { "txtAdminPass", "admin" } });
        return w;
    }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    /// <summary>Opens the page, then posts its form with the given fields, as a click on button (a control's name, or null).</summary>
    public string Submit(string path, string button, IDictionary<string, string> fields, IDictionary<string, byte[]> files = null)
    {
        Get(path);
        return PostBack(path, button, fields, files);
    }

    /// <summary>Posts the form of the page last shown back to path, as Submit does without opening the page first.</summary>
    public string PostBack(string path, string button, IDictionary<string, string> fields, IDictionary<string, byte[]> files = null)
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        if (button != null) form[button] = "x";
        foreach (var f in fields) form[f.Key] = f.Value;
        HttpContent body;
        if (files == null) body = new FormUrlEncodedContent(form);
        else
        {
            var multi = new MultipartFormDataContent();
            foreach (var f in form) multi.Add(new StringContent(f.Value), f.Key);
            foreach (var f in files) multi.Add(new ByteArrayContent(f.Value), f.Key.Split('|')[0], f.Key.Split('|')[1]);
            body = multi;
        }
        return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = body });
    }

    /// <summary>Like a browser, each request names the page before it as its Referer.</summary>
    string Send(HttpRequestMessage req)
    {
        req.Headers.Referrer = last;
        last = new Uri(http.BaseAddress, req.RequestUri);
        var res = http.SendAsync(req).Result;
        Status = res.StatusCode;
        Location = res.Headers.Location?.ToString();
        return Html = res.Content.ReadAsStringAsync().Result;
    }

    public string Cookie(string name) => Cookies.GetCookies(new Uri(Site))[name]?.Value;
}
