namespace Web
{
    public partial class Supply_Search
    {
        protected global::System.Web.UI.WebControls.Literal TitleStr;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Include.Top Top1;
        protected global::Web.Include.Supply_Search.A1 A11;
        protected global::Web.Include.Supply_Search.B1 B11;
        protected global::Web.Include.RightKeyWordsImageAds RightKeyWordsImageAds1;
        protected global::Web.Include.Bottom Bottom1;
    }
}
