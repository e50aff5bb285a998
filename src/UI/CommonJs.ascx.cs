/*
 * Declares CommonJs as a UserControl subclass that adds no members.
 */
namespace Web.UI
{
    public class CommonJs : System.Web.UI.UserControl { }
}
