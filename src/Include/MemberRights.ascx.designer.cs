namespace Web.Include
{
    public partial class MemberRights
    {
        protected global::Web.Include.PublicInclude.WebFeature WebFeature1;
        protected global::Web.Include.PublicInclude.WebFeature WebFeature2;
        protected global::Web.Include.PublicInclude.WebFeature WebFeature3;
        protected global::Web.Include.PublicInclude.WebFeature WebFeature4;
        protected global::Web.Include.PublicInclude.WebFeature WebFeature5;
    }
}
