/*
 * Two small bindable view models, each holding one value and raising a change notification under
 * that property's name on every set, so a bound view redraws: the zoomed image as raw bytes, and
 * the tooltip text.
 */
using System;
using SyviRia.Dalberio.ViewModel.Interface;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Imagem ampliada (notificação ou anexo).
    /// </summary>
    public class ZoomImageViewModel : BaseViewModel, IZoomImageViewModel
    {
        private byte[] _pageImage;

        public byte[] PageImage
        {
            get => _pageImage;
            // The notification fires on every assignment, including when the same array is
            // assigned again.
            set { _pageImage = value; RaisePropertyChanged(nameof(PageImage)); }
        }
    }

    /// <summary>
    /// Texto de ajuda mostrado num balão.
    /// </summary>
    public class TooltipViewModel : BaseViewModel, ITooltipViewModel
    {
        private string _textoTooltip;

        public string TextoTooltip
        {
            get => _textoTooltip;
            // As with PageImage, setting null or an equal string still raises the notification.
            set { _textoTooltip = value; RaisePropertyChanged(nameof(TextoTooltip)); }
        }
    }
}
