using System.Net;
using System.Text.RegularExpressions;

// the tests share one database, so they run one at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// a visitor of the site that run.sh starts: keeps its cookies and posts each form back as a browser does
public class Browser
{
    /// <summary>
    /// HttpClient keeps cookies by default, so the session cookie set at sign-in goes with every
    /// later request.
    /// </summary>
    readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    /// <summary>
    /// Set by the first read.
    /// </summary>
    public HttpResponseMessage response = null!;
    public string html = "";
    public string url = "";

    public async Task open(string path)
    {
        await read(await client.GetAsync(path));
    }

    public async Task sign_in(string email, string password)
    {
        await open("login.aspx");
        await post("Button_login", new() { ["TextBox_email"] = email, ["TextBox_password"] = password });
    }

    // a new visitor who signs in and opens a page
    public static async Task<Browser> open_as(string email, string password, string path)
    {
        var browser = new Browser();
        await browser.sign_in(email, password);
        await browser.open(path);
        return browser;
    }

    // posts the page's form: every field, the values given by control id, and the button or list that sends it
    public async Task post(string sender, Dictionary<string, string>? values = null, string? file_name = null, byte[]? file = null)
    {
        // A copy, so adding __EVENTTARGET leaves the caller's dictionary unchanged.
        values = new(values ?? []);
        // A list posts back by naming itself in __EVENTTARGET, not through a button field. Without
        // it the page raises no change event.
        var sender_list = Regex.Match(html, "<select name=\"([^\"]*\\$" + sender + ")\"");
        if (sender_list.Success)
        {
            values["__EVENTTARGET"] = sender_list.Groups[1].Value;
        }
        var form = new MultipartFormDataContent();
        foreach (Match input in Regex.Matches(html, "<input ([^>]*)>"))
        {
            string type = attribute(input.Value, "type"), name = attribute(input.Value, "name");
            // With no file_name the file input falls to the branch below and goes as its empty
            // value.
            if (type == "file" && file_name != null)
            {
                form.Add(new ByteArrayContent(file!), name, file_name);
            }
            else if (type != "submit" || name.EndsWith("$" + sender) || name == sender)
            {
                form.Add(new StringContent(value_of(name, values) ?? attribute(input.Value, "value")), name);
            }
        }
        foreach (Match select in Regex.Matches(html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
        {
            string name = select.Groups[1].Value;
            // With no option selected, a browser sends the first one.
            var option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!option.Success)
            {
                option = Regex.Match(select.Value, "<option value=\"([^\"]*)\"");
            }
            form.Add(new StringContent(value_of(name, values) ?? WebUtility.HtmlDecode(option.Groups[1].Value)), name);
        }
        // The action is relative, so it is resolved against the current url, which is the one
        // after any redirects.
        string action = WebUtility.HtmlDecode(Regex.Match(html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
        await read(await client.PostAsync(new Uri(new Uri(url), action), form));
    }

    // the text of the element whose id ends with this control id
    public string text_of(string id)
    {
        // Group 2 stops at the first '<', so only text before any nested tag is returned. An
        // absent id gives "".
        return WebUtility.HtmlDecode(Regex.Match(html, "id=\"(\\w*_)?" + id + "\"[^>]*>(.*?)<", RegexOptions.Singleline).Groups[2].Value);
    }

    // the tag of the element whose id ends with this control id
    public string tag(string id)
    {
        return Regex.Match(html, "<[^>]* id=\"(\\w*_)?" + id + "\"[^>]*>").Value;
    }

    // is that element on the page and not hidden
    public bool shows(string id)
    {
        string found = tag(id);
        // Only an inline display:none counts as hidden. A control that is not rendered has no tag,
        // so it gives "".
        return found != "" && !found.Contains("display:none");
    }

    public string attribute(string tag, string name)
    {
        return WebUtility.HtmlDecode(Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
    }

    static string? value_of(string name, Dictionary<string, string> values)
    {
        // Keys match names such as ctl00$Main$TextBox_email by their ending. Null keeps the page's
        // own value.
        return values.FirstOrDefault(pair => name == pair.Key || name.EndsWith("$" + pair.Key)).Value;
    }

    async Task read(HttpResponseMessage answer)
    {
        response = answer;
        // HttpClient follows redirects, so this is the final url, which the tests check.
        url = answer.RequestMessage!.RequestUri!.ToString();
        html = await answer.Content.ReadAsStringAsync();
    }
}
