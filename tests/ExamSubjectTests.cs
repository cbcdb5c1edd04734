/*
 * Drives the exam subject pages as a signed-in student. choose_subject signs in, opens the page
 * and posts the subject list, so the page reacts as it does when a subject is chosen. The tests
 * check what each subject shows and that, once an exam starts, other student pages send back to
 * it. The real-exam test interleaves two students to show that each session keeps its own exam
 * link.
 */
using Xunit;

public class ExamSubjectTests
{
    static async Task<Browser> choose_subject(string email, string password, string page, string subject_id)
    {
        var browser = await Browser.open_as(email, password, "Student/" + page);
        // Naming the list as sender makes post set __EVENTTARGET to it, which is how the page
        // learns the selection changed.
        await browser.post("DropDownList_subject", new() { ["DropDownList_subject"] = subject_id });
        return browser;
    }

    [Fact]
    public async Task a_practice_exam_starts_and_every_page_then_sends_there()
    {
        var browser = await choose_subject("ben@example.com", "student2", "practice_exam_subject.aspx", "2");
        Assert.Equal("Mechanics, heat and electricity.", browser.text_of("Label_subject_information"));

        await browser.post("Button_next");
        // From here the student's session holds the running exam, so even the settings page
        // redirects to it.
        Assert.EndsWith("/Student/practice_exam.aspx", browser.url);
        await browser.open("Student/settings.aspx");
        Assert.EndsWith("/Student/practice_exam.aspx", browser.url);
    }

    [Fact]
    public async Task a_real_exam_starts_and_every_page_then_sends_there()
    {
        var browser = await choose_subject("ben@example.com", "student2", "real_exam_subject.aspx", "2");
        Assert.Contains("Exam Title :- Physics Final<br /><br />Exam Total Time:- 01:00:00", browser.html);
        Assert.Equal("Mechanics, heat and electricity.", browser.text_of("Label_subject_information"));

        // meanwhile another student chooses and starts another exam
        var other = await choose_subject("asha@example.com", "student1", "real_exam_subject.aspx", "3");
        // The other student has already started a different exam; a shared value would send this
        // student to chemistry-final.
        await browser.post("Button_next");
        Assert.EndsWith("/Student/real_exam.aspx?exam_id=physics-final", browser.url);
        await other.post("Button_next");
        Assert.EndsWith("/Student/real_exam.aspx?exam_id=chemistry-final", other.url);
        await browser.open("Student/settings.aspx");
        Assert.EndsWith("/Student/real_exam.aspx?exam_id=physics-final", browser.url);
    }

    [Fact]
    public async Task a_subject_without_exam_a_given_exam_and_one_not_started_yet()
    {
        // Subject 1 has no real exam, so the next button must stay hidden.
        var browser = await choose_subject("asha@example.com", "student1", "real_exam_subject.aspx", "1");
        Assert.Equal("No exam set for this subject yet.", browser.text_of("Label_total_question"));
        Assert.False(browser.shows("Button_next"));

        // This exam's start lies ahead, so its start time shows and the button stays hidden.
        await browser.post("DropDownList_subject", new() { ["DropDownList_subject"] = "4" });
        Assert.Contains("Exam Title :- Biology Final</div><br /> Exam Start On: 06/01/2099 09:00:00", browser.html);
        Assert.False(browser.shows("Button_next"));

        // This student already has a result for subject 2, which offers the result link in place
        // of the exam.
        await browser.post("DropDownList_subject", new() { ["DropDownList_subject"] = "2" });
        Assert.Equal("You already give this exam.", browser.text_of("Label_total_question"));
        await browser.post("Button_show_result");
        Assert.EndsWith("/Student/real_exam_result.aspx?exam_id=1", browser.url);
    }
}
