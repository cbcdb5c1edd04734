/*
 * Checks the student result pages. A student who gave an exam sees its totals, while a student
 * without that result is sent back to choosing a subject. The result page lists given exams by
 * title, shows the chosen one and returns its PDF, and a student with no results gets only the
 * no-result panel.
 */
using Xunit;

public class ResultTests
{
    [Fact]
    public async Task a_real_exam_result_shows_its_totals_to_a_student_who_gave_it()
    {
        var browser = await Browser.open_as("asha@example.com", "student1", "Student/real_exam_result.aspx?exam_id=1");
        Assert.Equal("46", browser.text_of("Label_total_question_attempt"));
        Assert.Equal("77", browser.text_of("Label_total_obtain_marks"));

        // Signing in again in the same browser replaces the session's user with one who has no
        // result for exam 1.
        await browser.sign_in("ben@example.com", "student2");
        await browser.open("Student/real_exam_result.aspx?exam_id=1");
        Assert.EndsWith("/Student/real_exam_subject.aspx", browser.url);
    }

    [Fact]
    public async Task the_result_page_shows_a_chosen_exam_and_its_pdf()
    {
        var browser = await Browser.open_as("asha@example.com", "student1", "Student/result.aspx");
        // Each option carries the exam id as value and its title as text.
        Assert.Contains("<option value=\"1\">Physics Final</option>", browser.html);

        await browser.post("DropDownList_exam_title", new() { ["DropDownList_exam_title"] = "1" });
        Assert.Equal("41", browser.text_of("Label_total_correct_answer_number"));
        Assert.Equal("77", browser.text_of("Label_total_obtain_marks"));

        await browser.post("generate_result");
        Assert.Equal("application/pdf", browser.response.Content.Headers.ContentType!.MediaType);
        // html holds the raw PDF body, so the report lines appear as page text in the form (name:
        // value) '.
        Assert.StartsWith("%PDF-", browser.html);
        Assert.Contains("(exam_title: Physics Final) '", browser.html);
        Assert.Contains("(total_obtain_marks: 77) '", browser.html);
    }

    [Fact]
    public async Task a_student_without_results_sees_the_no_result_panel()
    {
        var browser = await Browser.open_as("ben@example.com", "student2", "Student/result.aspx");
        Assert.True(browser.shows("Panel_no_exam_result"));
        Assert.False(browser.shows("DropDownList_exam_title"));
    }
}
