using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Both programs and the module stand-in share port 9999, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The forms keep their controls private: the tests reach them by the names the designer gives them.
static class FormFields
{
    public static T Get<T>(this Form form, string name)
    {
        // A name with no such field makes GetField return null, so this throws
        // NullReferenceException.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    public static string[] Items(this Form form, string list)
    {
        return form.Get<ListBox>(list).Items.Cast<string>().ToArray();
    }

    public static void Press(this Form form, string button)
    {
        form.Get<Button>(button).PerformClick();
    }
}
