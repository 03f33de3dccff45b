/*
 * Toolbar item that adds itself to and removes itself from its page's ToolbarItems. OnParentSet
 * records the first Page parent and posts one visibility check to the main thread. After that,
 * every change to the three visibility properties runs UpdateVisibility at once. Changes made
 * before a page is recorded are dropped and take effect only when that posted check runs.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Item da barra que só aparece na plataforma <see cref="OnPlatformVisible"/> (se dada) e enquanto
    /// <see cref="IsVisibleConditional"/> e <see cref="IsVisible"/> valem: entra e sai dos ToolbarItems da página.
    /// </summary>
    public class SOLRITRAToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(SOLRITRAToolbarItem), true, propertyChanged: Changed);

        public static readonly BindableProperty IsVisibleConditionalProperty =
            BindableProperty.Create(nameof(IsVisibleConditional), typeof(bool), typeof(SOLRITRAToolbarItem), true, propertyChanged: Changed);

        public static readonly BindableProperty OnPlatformVisibleProperty =
            BindableProperty.Create(nameof(OnPlatformVisible), typeof(string), typeof(SOLRITRAToolbarItem), null, propertyChanged: Changed);

        /// <summary>
        /// Set once and never cleared, so the item can add itself back after it has removed itself.
        /// </summary>
        private Page _page;

        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public bool IsVisibleConditional { get => (bool)GetValue(IsVisibleConditionalProperty); set => SetValue(IsVisibleConditionalProperty, value); }
        public string OnPlatformVisible { get => (string)GetValue(OnPlatformVisibleProperty); set => SetValue(OnPlatformVisibleProperty, value); }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Only the first Page parent is recorded; when a re-add sets Parent again, _page is
            // already set and nothing new is posted.
            if (Parent is Page page && _page == null)
            {
                // Deferred because an item that starts hidden would otherwise remove itself while
                // ToolbarItems is still adding it.
                _page = page;
                // fora do evento de inclusão na coleção ToolbarItems
                Device.BeginInvokeOnMainThread(UpdateVisibility);
            }
        }

        /// <summary>
        /// Shared by all three properties; it ignores newValue and recomputes visibility from the
        /// current values.
        /// </summary>
        private static void Changed(BindableObject bindable, object oldValue, object newValue)
        {
            ((SOLRITRAToolbarItem)bindable).UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            // Changes before the item has a page end here; the posted check after attaching
            // applies them.
            if (_page == null)
                return;

            // A null or empty OnPlatformVisible means every platform; otherwise it must equal
            // Device.RuntimePlatform exactly, such as "Android" or "iOS". All three conditions
            // must hold.
            bool visible = (string.IsNullOrEmpty(OnPlatformVisible) || OnPlatformVisible == Device.RuntimePlatform)
                && IsVisibleConditional && IsVisible;

            // The Contains checks keep the item from being added twice and make repeated calls
            // harmless.
            if (visible && !_page.ToolbarItems.Contains(this))
                _page.ToolbarItems.Add(this);
            else if (!visible && _page.ToolbarItems.Contains(this))
                _page.ToolbarItems.Remove(this);
        }
    }
}
