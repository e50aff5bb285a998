namespace Web.Include.Info_Detail
{
    public partial class InfoListIco
    {
        protected System.Web.UI.WebControls.Repeater Rep1;
    }
}
