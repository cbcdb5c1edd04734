/*
 * Checks sign-in and the guard on student pages: a student lands on the subject choice and may
 * open settings, a failed sign-in leaves the visitor sent to the login page, and a faculty user is
 * sent to their own area. The user type sits in each user's session, so one sign-in does not
 * change another's.
 */
using Xunit;

public class SignInTests
{
    [Fact]
    public async Task a_student_signs_in_and_opens_settings()
    {
        var browser = new Browser();
        await browser.sign_in("asha@example.com", "student1");
        // Students go straight to choosing a real exam subject.
        Assert.EndsWith("/Student/real_exam_subject.aspx", browser.url);

        await browser.open("Student/settings.aspx");
        Assert.EndsWith("/Student/settings.aspx", browser.url);
        Assert.Contains("href=\"change_password.aspx\"", browser.html);
    }

    [Fact]
    public async Task a_wrong_password_signs_nobody_in()
    {
        var browser = new Browser();
        await browser.sign_in("asha@example.com", "wrong");
        Assert.Equal("Wrong email or password.", browser.text_of("Label_login"));
        await browser.open("Student/settings.aspx");
        // No user id was stored, so the guard sends the visitor back to the login page.
        Assert.EndsWith("/login.aspx", browser.url);
    }

    [Fact]
    public async Task the_guard_sends_faculty_to_their_area()
    {
        var student = new Browser();
        await student.sign_in("asha@example.com", "student1");
        // A faculty sign-in happens after the student's, in a separate browser and session.
        var browser = await Browser.open_as("carla@example.com", "faculty1", "Student/settings.aspx");
        Assert.EndsWith("/Faculty/Default.aspx", browser.url);

        // the student who signed in first is still a student
        await student.open("Student/settings.aspx");
        Assert.EndsWith("/Student/settings.aspx", student.url);
    }
}
