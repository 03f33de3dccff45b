namespace SyviRia.Dalberio.Views.Page
{
    partial class TimelineV2Page
    {
        private global::SyviRia.Dalberio.Views.Page.BaseContentView page;
        private global::Xamarin.Forms.ListView listViewItem;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(TimelineV2Page));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Dalberio.Views.Page.BaseContentView>(this, "page");
            listViewItem = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "listViewItem");

            var itemTemplate = new global::Xamarin.Forms.ControlTemplate(LoadDataTemplate);
            Resources["TimelineV2ComImagemControlTemplate"] = itemTemplate;
            Resources["TimelineV2SemImagemControlTemplate"] = itemTemplate;
            Resources["Timeline1ControlTemplate"] = itemTemplate;
            listViewItem.ItemTemplate = new global::SyviRia.Dalberio.Views.DataTemplates.TimelineV2DataTemplateSelector
            {
                TimelineV2ComImagemANDROIDDataTemplate = CreateWithImageTemplate(),
                TimelineV2SemImagemANDROIDDataTemplate = CreateWithoutImageTemplate(),
                TimelineV2ComImagemIOSDataTemplate = CreateSelectableWithImageTemplate(),
                TimelineV2SemImagemIOSDataTemplate = new global::Xamarin.Forms.DataTemplate(CreateSelectableTimelineCell)
            };
        }
    }
}
