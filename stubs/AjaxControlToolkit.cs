// Stand-in for AjaxControlToolkit, which is not served here: only its script manager, which
// real_exam_subject.aspx puts on the page for its UpdatePanel.
namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : System.Web.UI.ScriptManager
    {
    }
}
