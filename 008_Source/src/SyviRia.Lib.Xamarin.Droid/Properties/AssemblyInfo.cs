using SyviRia.Lib.Xamarin.Droid.Renderer;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

// Renderers of the library's controls on Android.
[assembly: ExportRenderer(typeof(SOLRITRAButton), typeof(SOLRITRAButtonRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRABaseLabel), typeof(SOLRITRALabelIconRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRALabelHtml), typeof(SOLRITRALabelHtmlRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRAHtmlFormatedLabel), typeof(SOLRITRAHtmlFormatedLabelRenderer))]
[assembly: ExportRenderer(typeof(DatePicker), typeof(SOLRITRADatePickerRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRABorderlessDatePicker), typeof(SOLRITRABorderlessDatePickerRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRASearchBar), typeof(SOLRITRASearchBarRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRAImageCircle), typeof(SOLRITRAImageCircleRenderer))]
[assembly: ExportRenderer(typeof(SOLRITRACollectionView), typeof(SOLRITRACollectionViewRenderer))]
