/*
 * Computes font and icon sizes for the views from the named Label sizes, the runtime platform, the
 * device idiom and the display metrics kept on App. Three classifiers sort devices into small,
 * large and medium by scale factor and screen size, and a tablet test builds on the medium case.
 * Each size property starts from a named or fixed size and adds or subtracts fixed offsets by
 * platform and device class. The root-page menu sizes also pass through GetSizeFont, and every
 * value is recomputed on each read.
 */
using Xamarin.Forms;
namespace SyviRia.Dalberio.Views.Style
{
    public static class EduFontSizeStyle
    {
        #region Atributos
        /// <summary>
        /// This width threshold is shared by the small-device check and the tablet check. It is a
        /// static field that is not readonly, so changing it affects both.
        /// </summary>
        private static double DISPLAY_SCREEN_WIDTH_IPAD = 700;
        #endregion

        #region Método

        public static bool DeviceDeMenorTamanho()
        {
            // Small means a scale factor of at most 2 and a width of at most 700. For example, a
            // 2x display 375 wide is small, while one 768 wide is not.
            return App.DisplayScaleFactor <= 2 && App.DisplayScreenWidth <= DISPLAY_SCREEN_WIDTH_IPAD;
        }

        public static bool DeviceDeMaiorTamanho()
        {
            // Large tests height, not width: the scale factor must be at least 3 and the height at
            // least 690. A device cannot be both small and large, because the scale ranges do not
            // overlap.
            return App.DisplayScaleFactor >= 3 && App.DisplayScreenHeight >= 690;
        }

        public static bool DeviceMedianoNoTamanho()
        {
            return !DeviceDeMenorTamanho() && !DeviceDeMaiorTamanho();
        }

        public static bool DeviceIPadOrTablet()
        {
            // Tablet means a medium device at least 700 wide. A width of exactly 700 with a scale
            // factor of 2 or less counts as small, so such a device fails this test.
            return !DeviceDeMenorTamanho() && !DeviceDeMaiorTamanho() && App.DisplayScreenWidth >= DISPLAY_SCREEN_WIDTH_IPAD;
        }
        #endregion


        public static double Large
        {
            get
            {

                var size = Device.GetNamedSize(NamedSize.Large, typeof(Xamarin.Forms.Label));
                // Large grows by 20 on the tablet idiom. This reads Device.Idiom, unlike
                // DeviceIPadOrTablet, which relies on screen metrics.
                if (Device.Idiom == TargetIdiom.Tablet)
                    size = size + 20;

                return size;
            }
        }

        public static double Medium
        {
            get
            {

                var size = Device.GetNamedSize(NamedSize.Medium, typeof(Xamarin.Forms.Label));
                // Android subtracts 3 and the tablet idiom adds 30; both adjustments apply when
                // both conditions hold.
                if (Device.RuntimePlatform == Device.Android)
                    size = size - 3;

                if (Device.Idiom == TargetIdiom.Tablet)
                    size = size + 30;


                return size;
            }
        }

        /// <summary>Possui o valor default
        /// 
        /// </summary>
        public static double Micro
        {
            get
            {
                return Device.GetNamedSize(NamedSize.Micro, typeof(Xamarin.Forms.Label));

            }
        }

        public static double Small
        {
            get
            {
                var size = Device.GetNamedSize(NamedSize.Small, typeof(Xamarin.Forms.Label));
                // Only the first matching branch applies. A tablet gets +10 even on Android, and
                // iOS shrinks by 2 only on small devices.
                if (Device.Idiom == TargetIdiom.Tablet)
                    size = size + 10;
                else if (Device.RuntimePlatform == Device.Android)
                    size = size - 2;
                else if (Device.RuntimePlatform == Device.iOS && EduFontSizeStyle.DeviceDeMenorTamanho())
                    size = size - 2;

                return size;
            }
        }

        public static double SizeImagemListView
        {
            get
            {
                // The base is 60, which becomes 48 on Android and 46 on small iOS devices. On a
                // tablet the result becomes size*2-30, so 60 gives 90 and an Android 48 gives 66.
                var size = 60;
                if (Device.RuntimePlatform == Device.Android)
                    size = size - 12;

                else if (Device.RuntimePlatform == Device.iOS && EduFontSizeStyle.DeviceDeMenorTamanho())
                    size = size - 14;

                if (Device.Idiom == TargetIdiom.Tablet)
                    size = (size * 2) - 30;
                return size;
            }
        }

        public static double TitleListView
        {
            get
            {
                var size = Device.GetNamedSize(NamedSize.Medium, typeof(Xamarin.Forms.Label));
                if (Device.RuntimePlatform == Device.Android)
                    size = size - 3;
                else if (Device.RuntimePlatform == Device.iOS && EduFontSizeStyle.DeviceDeMenorTamanho())
                    size = size - 3;

                if (Device.Idiom == TargetIdiom.Tablet)
                    size = size + 10;

                return size;
            }
        }

        public static double SubTitleListView
        {
            get
            {
                var size = Device.GetNamedSize(NamedSize.Small, typeof(Xamarin.Forms.Label));
                // Android subtracts only 1 here while small iOS subtracts 3, and tablets then add
                // 7 on top.
                if (Device.RuntimePlatform == Device.Android)
                    size = size - 1;
                else if (Device.RuntimePlatform == Device.iOS && EduFontSizeStyle.DeviceDeMenorTamanho())
                    size = size - 3;
                if (Device.Idiom == TargetIdiom.Tablet)
                    size = size + 7;
                return size;
            }
        }

        public static double DataHotaTitleListView
        {
            get
            {
                var size = Device.GetNamedSize(NamedSize.Micro, typeof(Xamarin.Forms.Label));
                // Only phones shrink, by 4 on iOS and by 3 elsewhere; tablets keep the plain micro
                // size.
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    if (Device.RuntimePlatform == Device.iOS)
                        size = size - 4;
                    else
                        size = size - 3;
                }
                return size;
            }
        }

        public static double ContadorTitleListView { get { return Device.GetNamedSize(NamedSize.Micro, typeof(Xamarin.Forms.Label)); } }

        public static double Button { get { return Device.GetNamedSize(NamedSize.Medium, typeof(Xamarin.Forms.Label)); } }

        public static double MediumTextoMensagem
        {
            get
            {
                var size = Device.GetNamedSize(NamedSize.Medium, typeof(Xamarin.Forms.Label));
                if (Device.RuntimePlatform == Device.Android)
                    size = size - 3;
                else if (Device.RuntimePlatform == Device.iOS && EduFontSizeStyle.DeviceDeMenorTamanho())
                    size = size - 3;
                return size;
            }
        }

        public static double SizeIconToFloat
        {
            get
            {
                double size = 40;
                if (Device.RuntimePlatform == Device.Android)
                    size = size - 3;
                else if (Device.RuntimePlatform == Device.iOS && EduFontSizeStyle.DeviceDeMenorTamanho())
                    size = size - 3;
                return size;
            }
        }

        public static double SizeIconMenuRootPage
        {
            get
            {
                var size = EduFontSizeStyle.Large; 

                if (Device.RuntimePlatform == Device.Android)
                {
                    // This yields 22 minus 0.91 times the excess over 22, so a Large of 24 gives
                    // 20.18. Large devices then add 2 and all others subtract 3, since small and
                    // medium together cover every non-large device.
                    size = EduFontSizeStyle.GetSizeFont(size, 22, .91);

                    var isMaior = DeviceDeMaiorTamanho();
                    var isMenor = DeviceDeMenorTamanho();
                    var isNoMedio = DeviceMedianoNoTamanho();

                    if (isMaior)
                        size = size + 2;
                    else if (isMenor || isNoMedio)
                        size = size - 3;
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    // A factor of 0 makes the size exactly 20 on iOS whatever Large was, and
                    // iPad-like screens then get 35.
                    size = EduFontSizeStyle.GetSizeFont(size, 20, 0);                    

                    if(DeviceIPadOrTablet())
                        size = size + 15;

                }
                return size;
            }
        }

        public static double SizeLabelMenuRootPage
        {
            get
            {
                var size = Device.GetNamedSize(NamedSize.Medium, typeof(Xamarin.Forms.Label));

                if (Device.RuntimePlatform == Device.Android)
                {
                    // This yields 18 minus 0.11 times the excess over 18, so a Medium of 20 gives
                    // 17.78.
                    size = EduFontSizeStyle.GetSizeFont(size, 18, .11);

                    var isMaior = DeviceDeMaiorTamanho();
                    var isMenor = DeviceDeMenorTamanho();
                    var isNoMedio = DeviceMedianoNoTamanho();
                    
                    
                    // Large devices lose 2 and every other device loses 3. Non-large devices then
                    // lose 2 more in the next test, so they drop 5 in total.
                    if (isMaior)
                        size = size - 2;
                    else
                        size = size - 3;

                    if (isMenor || isNoMedio)                    
                        size = size - 2;
                    
                }

                else if (Device.RuntimePlatform == Device.iOS)
                {
                    // A factor of 0 fixes the iOS size at 16, which then becomes 22 on iPad-like
                    // screens and 13 everywhere else.
                    size = EduFontSizeStyle.GetSizeFont(size, 16, 0);

                    if (DeviceIPadOrTablet())
                        size = size + 6;
                    else
                        size = size - 3;
                    
                }

                return size;
            }
        }

        /// <summary>
        /// Returns sizeFontDefault minus (current minus default) times fatorPercent; both sign
        /// branches reset the size to the default, so only the scaled difference remains. For
        /// example, (24, 22, .91) gives 22 - 1.82 = 20.18, (20, 22, .5) gives 22 + 1 = 23, and a
        /// factor of 0 returns the default.
        /// </summary>
        private static double GetSizeFont(double sizeFontCurrent, double sizeFontDefault, double fatorPercent = 0)
        {
            var diferenca = (sizeFontCurrent - sizeFontDefault);

            var valuePercent = diferenca * fatorPercent;

            if (diferenca > 0)
                sizeFontCurrent = sizeFontCurrent - diferenca;
            else if (diferenca < 0)
            {
                diferenca = diferenca * -1;
                sizeFontCurrent = sizeFontCurrent + diferenca;
            }


            valuePercent = valuePercent * -1;
            sizeFontCurrent = sizeFontCurrent + valuePercent;

           return sizeFontCurrent;

            
        }
    }
}
