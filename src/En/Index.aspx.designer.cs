namespace Web.En
{
    public partial class Index
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Web.En.Include.Top Top1;

        protected global::Web.Cn.Include.Index_Left Index_Left1;

        protected global::System.Web.UI.WebControls.Literal IndexCompany;

        protected global::System.Web.UI.WebControls.Repeater Rep2;

        protected global::Web.Cn.Include.Index_Right Index_Right1;

        protected global::Web.En.Include.Bottom Bottom1;
    }
}
