namespace Web.Include
{
    public partial class RightBusinessAdv
    {
        protected global::Web.Include.PublicInclude.BusinessTextAds BusinessTextAds1;
    }
}
