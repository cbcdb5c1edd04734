/*
 * Checks the settings pages in a shared database, which is why tests run one at a time and leave
 * data as they found it. change_password signs in with one password, then posts the current one
 * and the new one typed twice. upload posts the profile image form with an optional file. The
 * tests cover a password change and its refusals, the account update and the unique email check,
 * and the image upload with its type, presence and size checks.
 */
using Xunit;

public class SettingsTests
{
    static async Task<Browser> change_password(string password, string current, string new_password)
    {
        var browser = await Browser.open_as("ben@example.com", password, "Student/change_password.aspx");
        // Confirm gets the same value, so only the current password and length rules can refuse
        // it.
        await browser.post("btn_change", new() { ["TextBox_current_password"] = current, ["TextBox_new_password"] = new_password, ["TextBox_confirm_new_password"] = new_password });
        return browser;
    }

    [Fact]
    public async Task the_password_is_changed_and_the_new_one_signs_in()
    {
        var browser = await change_password("student2", "student2", "secret22");
        Assert.Equal("Your password changed successfully!", browser.text_of("Label_successfull_change_password"));

        // signed in with the new password, the student sets the old one back
        browser = await change_password("secret22", "secret22", "student2");
        Assert.Equal("Your password changed successfully!", browser.text_of("Label_successfull_change_password"));
    }

    [Fact]
    public async Task a_wrong_current_password_or_a_short_new_one_is_refused()
    {
        var browser = await change_password("student2", "wrong-password", "secret22");
        Assert.True(browser.shows("CustomValidator_current_password_match"));
        Assert.Equal("", browser.text_of("Label_successfull_change_password"));

        browser = await change_password("student2", "student2", "short");
        Assert.True(browser.shows("CustomValidator_password_length"));
        // A short new password fails only the length rule; the current password matched, so its
        // validator stays hidden.
        Assert.False(browser.shows("CustomValidator_current_password_match"));
        Assert.Equal("", browser.text_of("Label_successfull_change_password"));
    }

    [Fact]
    public async Task the_account_is_updated_and_shown_again()
    {
        var browser = await Browser.open_as("asha@example.com", "student1", "Student/account_settings.aspx");
        // Fields not given are posted with the values the page rendered, so only last name and
        // country change.
        await browser.post("Button_update", new() { ["TextBox_last_name"] = "O'Brien", ["dropdownlist_country"] = "Spain" });
        Assert.Equal("Your data changed successfully.", browser.text_of("Label_successfull_update_account"));

        await browser.open("Student/account_settings.aspx");
        // Reopening the page reads the values back from the database, so the apostrophe must have
        // gone through as data.
        Assert.Equal("O'Brien", browser.attribute(browser.tag("TextBox_last_name"), "value"));
        Assert.Contains("<option selected=\"selected\" value=\"Spain\">", browser.html);
    }

    [Fact]
    public async Task an_email_that_another_user_has_is_refused()
    {
        var browser = await Browser.open_as("asha@example.com", "student1", "Student/account_settings.aspx");
        // This email belongs to another user, so the update is refused and the success label stays
        // empty.
        await browser.post("Button_update", new() { ["TextBox_email"] = "ben@example.com" });
        Assert.True(browser.shows("customvalid_unique_email"));
        Assert.Equal("", browser.text_of("Label_successfull_update_account"));
    }

    static async Task<Browser> upload(string? file_name, byte[]? file)
    {
        var browser = await Browser.open_as("ben@example.com", "student2", "Student/change_profile_image.aspx");
        // No values are given, so every other field posts back as rendered.
        await browser.post("btn_change_profile_image", null, file_name, file);
        return browser;
    }

    [Fact]
    public async Task a_png_is_saved_and_shown_and_back_returns_to_settings()
    {
        byte[] png = [137, 80, 78, 71, 13, 10, 26, 10];
        var browser = await upload("me.png", png);
        Assert.Equal("Your profile image changed successfully.", browser.text_of("Label_file_upload"));

        await browser.open("Student/change_profile_image.aspx");
        string image = browser.attribute(browser.tag("Image_profile_image"), "src");
        // The stored path keeps the uploaded file's extension.
        Assert.Equal("../images/student_profile_images/2.png", image);
        await browser.open("Student/" + image);
        // The served file must hold exactly the bytes that were sent.
        Assert.Equal(png, await browser.response.Content.ReadAsByteArrayAsync());

        await browser.open("Student/change_profile_image.aspx");
        await browser.post("btn_back");
        Assert.EndsWith("/Student/settings.aspx", browser.url);
    }

    [Fact]
    public async Task a_gif_no_file_or_a_file_over_5_mb_is_refused()
    {
        var browser = await upload("me.gif", [1, 2, 3]);
        Assert.Equal("Please select a valid file. File allowed only .jpg, .jpeg, .png", browser.text_of("Label_file_upload"));

        // With no file name the file input posts as a plain text field, so the server sees no
        // file.
        browser = await upload(null, null);
        Assert.Equal("Please select a file.", browser.text_of("Label_file_upload"));

        // 5 × 1024 × 1024 + 1 = 5,242,881 bytes, one byte over the limit.
        browser = await upload("big.png", new byte[5 * 1024 * 1024 + 1]);
        Assert.Equal("You can upload only 5MB file.", browser.text_of("Label_file_upload"));
    }
}
