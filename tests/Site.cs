/*
 * Test fixture that copies the site to a unique temp directory, starts it on two free ports and
 * waits until the sign-in page answers. Dispose stops the site and deletes the copy. Run is the
 * shared helper for starting processes, and Sql uses it to query the copy's database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;

// A fresh copy of src/, started by start.sh (nginx and fastcgi-mono-server4) on free loopback ports.
public class Site : IDisposable
{
    public readonly string Dir = "/tmp/evretix-" + Guid.NewGuid().ToString("N"), Url;
    readonly Process start;

    public Site()
    {
        string root = Root();
        // The copy drops any database file and run directory brought over from src.
        Run("", "bash", "-c", "cp -r " + root + "/src " + Dir + " && rm -rf " + Dir + "/App_Data/EvreTix.db " + Dir + "/App_Data/run");
        ProcessStartInfo psi = new ProcessStartInfo(root + "/start.sh") { UseShellExecute = false };
        psi.EnvironmentVariables["SITE"] = Dir;
        psi.EnvironmentVariables["PORT"] = FreePort();
        psi.EnvironmentVariables["FCGI_PORT"] = FreePort();
        psi.EnvironmentVariables["NOBUILD"] = "1";
        Url = "http://127.0.0.1:" + psi.EnvironmentVariables["PORT"];
        start = Process.Start(psi);
        // Polls the sign-in page every 500 ms, stops after 120 tries (about 60 s) and continues
        // either way.
        for (int i = 0; i < 120 && Run("", "curl", "-sfo/dev/null", "-w%{http_code}", Url + "/manage/Login.aspx") != "200"; i++) Thread.Sleep(500);
    }

    static string Root([CallerFilePath] string file = "")
    {
        return file.Replace("/tests/Site.cs", "");
    }

    static string FreePort()
    {
        // Port 0 lets the OS choose a free loopback port; the listener is stopped so that start.sh
        // can bind the port.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        string port = ((IPEndPoint)l.LocalEndpoint).Port.ToString();
        l.Stop();
        return port;
    }

    static string Run(string input, params string[] args)
    {
        ProcessStartInfo psi = new ProcessStartInfo(args[0], string.Join(" ", args.Skip(1).Select(a => "'" + a + "'"))) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
        using (Process p = Process.Start(psi))
        {
            // Stdin is written and closed before reading, so sqlite3 sees the end of input and
            // finishes.
            p.StandardInput.Write(input);
            p.StandardInput.Close();
            return p.StandardOutput.ReadToEnd().Trim();
        }
    }

    public string Sql(string sql)
    {
        // Pipes the SQL to sqlite3 on stdin and returns the trimmed output, e.g. "12" for a COUNT.
        return Run(sql, "sqlite3", Dir + "/App_Data/EvreTix.db");
    }

    public void Dispose()
    {
        // Stops start.sh, waits up to 20 s, then removes the copied site.
        Run("", "kill", start.Id.ToString());
        start.WaitForExit(20000);
        Run("", "rm", "-rf", Dir);
    }
}

// Keeps its cookies and posts the page's form back with its hidden and text fields, as a browser does.
public class Browser
{
    /// <summary>
    /// The cookie container keeps the forms sign-in cookie across requests.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    readonly Site site;
    public string Html;
    public Uri At;

    public Browser(Site site, bool signIn = false)
    {
        this.site = site;
        if (signIn)
        {
            Get("/manage/Login.aspx");
            Post("txtName", "admin", "txtPassword", "admin888", "btnLogin", "登录");
        }
    }

    string Read(HttpResponseMessage response)
    {
        // HttpClient follows redirects, so At is the final URL; tests check it, and Post sends to
        // it.
        At = response.RequestMessage.RequestUri;
        return Html = response.Content.ReadAsStringAsync().Result;
    }

    public string Get(string path)
    {
        return Read(http.GetAsync(site.Url + path).Result);
    }

    public string Post(params string[] fields)
    {
        List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
        // Matches text and hidden inputs that have value before name, or name, then id, then
        // value; both forms fill group v.
        foreach (Match m in Regex.Matches(Html, "<input type=\"(?:hidden|text)\"( value=\"(?<v>[^\"]*)\")? name=\"(?<n>[^\"]+)\"( id=\"[^\"]*\" value=\"(?<v>[^\"]*)\")?"))
            if (!fields.Contains(m.Groups["n"].Value)) form.Add(new KeyValuePair<string, string>(m.Groups["n"].Value, WebUtility.HtmlDecode(m.Groups["v"].Value)));
        return Read(http.PostAsync(At, new FormUrlEncodedContent(form)).Result);
    }
}
